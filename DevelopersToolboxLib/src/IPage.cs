using System;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    /// <summary>
    /// One page of a plugin. The Guid is fixed, so the user's choice of pages is found again
    /// between sessions.
    /// </summary>
    public interface IPage
    {
        Guid Guid { get; }

        string Title { get; }

        /// <summary>
        /// Creates a new instance of the page's control.
        /// </summary>
        Control CreateControl();
    }
}
