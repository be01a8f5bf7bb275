/*
 * Holds a page's fixed Guid, its title and its control type, and builds a fresh control from that
 * type on each request, so every tab gets its own instance.
 */
using System;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    public class Page : IPage
    {
        private readonly Guid _guid;
        private readonly string _title;
        private readonly Type _controlType;

        /// <summary>
        /// The control type needs a public parameterless constructor.
        /// </summary>
        public Page(Guid guid, string title, Type controlType)
        {
            _guid = guid;
            _title = title;
            _controlType = controlType;
        }

        public Guid Guid
        {
            get { return _guid; }
        }

        public string Title
        {
            get { return _title; }
        }

        public Control CreateControl()
        {
            // Activator calls the parameterless constructor; a type without one throws here, and a
            // type that isn't a Control fails the cast.
            return (Control)Activator.CreateInstance(_controlType);
        }
    }
}
