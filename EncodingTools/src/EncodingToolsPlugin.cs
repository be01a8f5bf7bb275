/*
 * Registers a single page, labelled "Encoding", that hosts StringEncodingControl under a fixed
 * Guid, and names the plugin.
 */
using System;
using DevelopersToolbox;

namespace EncodingTools
{
    public class EncodingToolsPlugin : IPlugin
    {
        const string NAME = "Encoding Tools";
        /// <summary>
        /// Static and shared, so every plugin instance returns this same array, and a caller
        /// writing into it changes it for all.
        /// </summary>
        static readonly IPage[] PAGES = new IPage[]
        {
            new Page( new Guid("0CB959D9-6685-45C0-B33F-AF8A40D20577"), "Encoding", typeof( StringEncodingControl ) )
        };

        public IPage[] Pages
        {
            get
            {
                return PAGES;
            }
        }

        public string Name
        {
            get
            {
                return NAME;
            }
        }
    }
}
