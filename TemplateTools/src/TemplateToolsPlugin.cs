/*
 * Registers the template editor with the toolbox as a plugin named "Template Tools" that offers a
 * single page.
 */
using System;
using DevelopersToolbox;

namespace TemplateTools
{
    /// <summary>
    /// Template tools plugin
    /// </summary>
    public class TemplateToolsPlugin : IPlugin
    {
        private const string NAME = "Template Tools";
        /// <summary>
        /// The fixed Guid identifies the page and pairs it with the title "Template" and the
        /// TemplateControl type.
        /// </summary>
        private static readonly IPage[] PAGES =
        {
            new Page(new Guid("6C7D05AB-477F-4458-9889-59C0658950E7"), "Template", typeof(TemplateControl)),
        };

        public IPage[] Pages
        {
            get { return PAGES; }
        }

        /// <summary>
        /// The plugin name.
        /// </summary>
        public string Name
        {
            get { return NAME; }
        }
    }
}
