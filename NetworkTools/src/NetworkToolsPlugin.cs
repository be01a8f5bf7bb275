using System;
using DevelopersToolbox;

namespace NetworkTools {
	public class NetworkToolsPlugin : IPlugin {
		private const string NAME = "Network Tools";

		/// <summary>
		/// The Guids are fixed so the toolbox recognizes these pages between sessions.
		/// </summary>
		private static readonly IPage[] PAGES = new IPage[] {
			new Page(new Guid("EBC61CD5-8270-477B-9F93-D45AFC12120D"), "Network Info", typeof(NetworkInfoControl)),
			new Page(new Guid("5CD39403-BA8E-4019-B19E-ED96DADCA4F4"), "Ping", typeof(PingControl)),
		};

		public IPage[] Pages {
			get { return PAGES; }
		}

		public string Name {
			get { return NAME; }
		}
	}
}
