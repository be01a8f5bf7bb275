using System;

namespace DevelopersToolbox
{
    /// <summary>
    /// A tool plugin: PluginLoader creates every public implementation it finds in the DLLs
    /// beside the program, and the host shows its pages.
    /// </summary>
    public interface IPlugin
    {
        IPage[] Pages { get; }

        string Name { get; }
    }
}
