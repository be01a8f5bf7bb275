/*
 * Registers three tool pages under the name "XML Tools", each pairing a fixed Guid and a title
 * with the control type that shows it. The static array is shared by all instances and returned as
 * is, so every caller gets the same array object.
 */
using System;
using DevelopersToolbox;

namespace XmlTools
{
	public class XmlToolsPlugin : IPlugin
	{
		#region IPlugin impl
		private const string NAME = "XML Tools";

		private static readonly IPage[] PAGES = new IPage[] {
			new Page(new Guid("E2F1AEB5-798C-4382-A047-A46AD0DD1106"), "XML Format", typeof(XmlFormatControl)),
			new Page(new Guid("BB6CF00D-2ACE-46f6-8AD2-238B57BD3D7A"), "XPath", typeof(XPathControl)),
			new Page(new Guid("A13DC7B9-EF47-4488-8E06-2ABD5D69A342"), "XSL", typeof(XslControl)),
		};

		public IPage[] Pages
		{
			get { return PAGES; }
		}

		public string Name
		{
			get { return NAME; }
		}
		#endregion
	}
}
