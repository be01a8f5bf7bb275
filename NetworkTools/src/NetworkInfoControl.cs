/*
 * Builds an HTML report of the machine's network interfaces and shows it in the embedded browser.
 * Execute writes a style block, then for each interface a heading and a table of description, type
 * with speed, status, MAC, unicast, gateway and DNS addresses, with a rule between interfaces. The
 * helper methods turn addresses and speed into cell text. The report is built on the first paint
 * and rebuilt on each Refresh click.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using DevelopersToolbox;

namespace NetworkTools {
	public partial class NetworkInfoControl : UserControl, IExecutableTool {
		/// <summary>
		/// Cleared after the first paint, so painting builds the report only once; later rebuilds
		/// come from Refresh.
		/// </summary>
		private bool _firstTime = true;

		public NetworkInfoControl() {
			InitializeComponent();
		}

		public void Execute() {
			// Keeps the <hr/> out before the first interface, so rules only separate entries.
			bool first = true;
			var text = new StringBuilder();

			// Setup a style for tables
			text.AppendLine("<style>");
			text.AppendLine("h1 {");
			text.AppendLine("  font-size: 15pt;");
			text.AppendLine("  padding: 0;");
			text.AppendLine("  margin: 0;");
			text.AppendLine("}");
			text.AppendLine("table {");
			text.AppendLine("  margin-left: 3em;");
			text.AppendLine("}");
			text.AppendLine("table tr th {");
			text.AppendLine("  text-align: right;");
			text.AppendLine("}");
			text.AppendLine("</style>");

			// With no interfaces the page holds only the style block.
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces()) {
				if (!first) {
					// Put in an HR if we aren't first
					text.AppendLine("<hr/>");
				}

				// List off device & it's basic info
				text.AppendLine(string.Format("<h1>{0}</h1>", networkInterface.Name));

				// Simplify properties sub-object
				IPInterfaceProperties properties = networkInterface.GetIPProperties();

				// Table output
				text.AppendLine("<table>");
				text.AppendLine(string.Format("  <tr><th>Description:</th><td>{0}</td></tr>", networkInterface.Description));
				text.AppendLine(string.Format("  <tr><th>Type:</th><td>{0} {1}</td></tr>", networkInterface.NetworkInterfaceType, SpeedToString(networkInterface.Speed)));
				text.AppendLine(string.Format("  <tr><th>Status:</th><td>{0}</td></tr>", networkInterface.OperationalStatus));
				text.AppendLine(string.Format("  <tr><th>MAC:</th><td>{0}</td></tr>", PhysicalAddressToString(networkInterface.GetPhysicalAddress())));
				text.AppendLine(string.Format("  <tr><th>IP Addresses:</th><td>{0}</td></tr>", IpAddressToString(properties.UnicastAddresses)));
				text.AppendLine(string.Format("  <tr><th>Gateway:</th><td>{0}</td></tr>", IpAddressToString(properties.GatewayAddresses)));
				text.AppendLine(string.Format("  <tr><th>DNS Servers:</th><td>{0}</td></tr>", IpAddressToString(properties.DnsAddresses)));
				text.AppendLine("</table>");

				first = false;
			}

			// Each call replaces the whole page, so Refresh never stacks copies.
			_info.DocumentText = text.ToString();
		}

		/// <summary>
		/// Each address is followed by a &lt;br/&gt;, so several addresses stack in one cell; an
		/// empty collection gives an empty cell.
		/// </summary>
		private string IpAddressToString(System.Collections.Generic.IEnumerable<IPAddress> addresses) {
			var buf = new StringBuilder();
			foreach (IPAddress address in addresses) {
				buf.AppendLine(string.Format("{0}<br/>", address));
			}
			return buf.ToString();
		}

		private string IpAddressToString(System.Collections.Generic.IEnumerable<GatewayIPAddressInformation> addresses) {
			var buf = new StringBuilder();
			foreach (GatewayIPAddressInformation address in addresses) {
				buf.AppendLine(string.Format("{0}<br/>", address.Address));
			}
			return buf.ToString();
		}

		private string IpAddressToString(System.Collections.Generic.IEnumerable<UnicastIPAddressInformation> addresses) {
			var buf = new StringBuilder();
			foreach (UnicastIPAddressInformation address in addresses) {
				buf.AppendLine(string.Format("{0}<br/>", address.Address));
			}
			return buf.ToString();
		}

		/// <summary>
		/// Bytes are joined with hyphens as two hex digits each. For example, bytes 10 and 255 give
		/// "a" and "ff", which become "0a-ff" after padding and "0A-FF" after ToUpper. No bytes
		/// gives an empty string.
		/// </summary>
		private string PhysicalAddressToString(PhysicalAddress address) {
			var buf = new StringBuilder();
			bool first = true;
			foreach (byte b in address.GetAddressBytes()) {
				if (!first) {
					buf.Append("-");
				}

				// Ensure leading 0
				if (b < 16) {
					buf.Append("0");
				}
				buf.Append(Convert.ToString(b, 16));

				first = false;
			}
			return buf.ToString().ToUpper();
		}

		/// <summary>
		/// For example, 1500000000 becomes "1.5Gb" and 100000000 becomes "100Mb"; "0.##" drops
		/// trailing zeros.
		/// </summary>
		private string SpeedToString(long speed) {
			if (speed >= 1000000000) {
				return (speed/1000000000.0).ToString("0.##Gb");
			}
			else {
				return (speed/1000000.0).ToString("0.##Mb");
			}
		}

		private void _refresh_Click(object sender, EventArgs e) {
			Execute();
		}

		/// <summary>
		/// Building the report is deferred to the first paint, not the constructor.
		/// </summary>
		private void NetworkInfoControl_Paint(object sender, PaintEventArgs e) {
			if (_firstTime) {
				Execute();
				_firstTime = false;
			}
		}
	}
}
