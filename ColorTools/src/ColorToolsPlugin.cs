/*
 * Exposes one page titled "Colors", tied to ColorControl, under the name "Color Tools"; every
 * Pages call returns the same static array.
 */
using System;
using DevelopersToolbox;

namespace ColorTools
{
	public class ColorToolsPlugin : IPlugin
	{
		private const String NAME = "Color Tools";

		private static readonly IPage[] PAGES = 
		    {
                new Page(new Guid("23853A71-87EB-47d8-9168-34D7C626E5C6"), "Colors", typeof(ColorControl)),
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
