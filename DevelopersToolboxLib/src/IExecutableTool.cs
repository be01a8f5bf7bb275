using System;

namespace DevelopersToolbox
{
    /// <summary>
    /// A page that runs on the main window's Execute command (F5).
    /// </summary>
    public interface IExecutableTool
    {
        void Execute();
    }
}
