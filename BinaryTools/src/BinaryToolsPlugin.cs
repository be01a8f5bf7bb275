/*
 * Registers the ASCII chart and the conversion control as the two pages of a plugin named "Binary
 * Tools". Each page pairs a fixed Guid and a title with the control type to show.
 */
using System;
using DevelopersToolbox;

namespace BinaryTools
{
    public class BinaryToolsPlugin : IPlugin
    {
        private const string NAME = "Binary Tools";

        private static readonly IPage[] PAGES = new IPage[] {
            new Page(new Guid("9C61403E-5451-4e9e-9BEA-C5B557E9EE90"), "ASCII Chart", typeof(AsciiChart)),
            new Page(new Guid("A5F822F5-3456-40e6-9F9C-F0CFF9DE9785"), "Binary Conversion", typeof(ConversionControl))
        };

        public IPage[] Pages
        {
            get { return PAGES; }
        }

        public string Name
        {
            get { return NAME; }
        }
    }
}
