using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using DevelopersToolbox;

namespace NetworkTools {
	public partial class PingControl : UserControl, IExecutableTool {
		/// <summary>
		/// Width of the graph's X window in milliseconds; the graph never shows more than the
		/// latest 60000 ms of samples.
		/// </summary>
		private const double _timeInMsToDisplayInGraph = 60000;

		private readonly Ping _ping = new Ping();
		/// <summary>
		/// Manual-reset so one Set both wakes the pinging thread from its one-second wait and keeps
		/// later waits from blocking until Execute resets it.
		/// </summary>
		private readonly EventWaitHandle _stopWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
		private Thread _thread;
		private bool _stop;
		private string _hostName;
		private DateTime _startTime;

		public PingControl() {
			InitializeComponent();
			_ping.PingCompleted += _ping_PingCompleted;
			_resultsGraph.DataSets = new[] {
				                              new DataSet {
					                                          Color = System.Drawing.Color.Blue,
					                                          DataPoints = new DataPoint[0]
				                                          }
			                              };
		}

		private void _ping_PingCompleted(object sender, PingCompletedEventArgs e) {
			try {
				// PingCompleted can arrive off the UI thread, so results are marshalled onto it;
				// if the handle is gone, BeginInvoke throws and the loop is told to stop.
				BeginInvoke(new MethodInvoker(() => PingResultsReceived(e)));
			} catch (Exception) {
				_stop = true;
				_stopWaitHandle.Set();
			}
		}

		private void PingResultsReceived(PingCompletedEventArgs e) {
			if (e.Error != null) {
				_results.Text += string.Format("{0}\n", e.Error.Message);
				_results.Select(_results.TextLength, 0);
				_results.ScrollToCaret();
			}
			if (e.Reply != null) {
				_results.Text += string.Format("{0}\n", ReplyToString(e.Reply));
				_results.Select(_results.TextLength, 0);
				_results.ScrollToCaret();

				// X is milliseconds since Execute, so the first reply lands near 1000 and the axis
				// starts at zero for each new run.
				int timeStamp = (int) (DateTime.Now - _startTime).TotalMilliseconds;

				var lineData = new List<DataPoint>(_resultsGraph.DataSets[0].DataPoints);
				var newPoint = new DataPoint {
					                             X = timeStamp,
					                             Y = e.Reply.RoundtripTime
				                             };
				lineData.Add(newPoint);

				// Adjust ranges
				_resultsGraph.MaxX = lineData[lineData.Count - 1].X;
				// Until a minute has passed MinX stays at 0; after that the window slides, e.g. a
				// point at 75000 gives MinX 15000 and MaxX 75000.
				_resultsGraph.MinX = Math.Max(0, _resultsGraph.MaxX - _timeInMsToDisplayInGraph);
				_resultsGraph.MaxX = _resultsGraph.MinX + _timeInMsToDisplayInGraph;

				// Remove old data
				while (lineData.Count > 0 && lineData[0].X < _resultsGraph.MinX) {
					lineData.RemoveAt(0);
				}

				// Adjust the Y scale
				_resultsGraph.MinY = 0;
				// Starting from MinValue lets the first point always set the maximum; the +1 keeps
				// MaxY above every point, including a flat run of all-zero replies.
				_resultsGraph.MaxY = double.MinValue;

				foreach (DataPoint lineDataItem in lineData) {
					if (lineDataItem.Y + 1 > _resultsGraph.MaxY) _resultsGraph.MaxY = lineDataItem.Y + 1;
				}

				_resultsGraph.DataSets[0].DataPoints = lineData.ToArray();
				_resultsGraph.Refresh();
			}
		}

		private string ReplyToString(PingReply reply) {
			if (reply.Status == IPStatus.Success) {
				// Options and Buffer are only read for successful replies; other statuses print
				// just the status name. An IPv6 reply has no Options, so no TTL.
				if (reply.Options == null) return string.Format("Reply from {0}: bytes={1} time={2}ms", reply.Address, reply.Buffer.Length, reply.RoundtripTime);
				return string.Format("Reply from {0}: bytes={1} time={2}ms TTL={3}", reply.Address, reply.Buffer.Length, reply.RoundtripTime, reply.Options.Ttl);
			}
			else {
				return string.Format("{0}", reply.Status);
			}
		}

		private void _pingButton_Click(object sender, EventArgs e) {
			if (_thread != null) {
				Stop();
			}
			else {
				Execute();
			}
		}

		/// <summary>
		/// Join blocks the UI thread until the pinging thread sees _stop, at most one wait cycle.
		/// </summary>
		private void Stop() {
			_stop = true;
			_stopWaitHandle.Set();
			_thread.Join();
			_thread = null;

			_pingButton.Text = "Ping";
		}

		public void Execute() {
			if (_thread != null) {
				Stop();
			}

			_pingButton.Text = "Stop";

			_results.Text = "";
			_resultsGraph.DataSets[0].DataPoints = new DataPoint[0];
			_startTime = DateTime.Now;
			_hostName = _address.Text;
			_stop = false;
			// Reset must follow clearing _stop so the new thread waits the full second instead of
			// falling through on a handle left set by Stop.
			_stopWaitHandle.Reset();
			_thread = new Thread(PingThread);
			_thread.Start();
		}

		private void PingThread() {
			while (!_stop) {
				// Waits up to one second between pings, returning early when Stop sets the handle.
				_stopWaitHandle.WaitOne(1000, false);
				if (_stop) return;
				try {
					// SendAsync throws if the previous ping is still pending, so a slow reply
					// drops that tick instead of stacking requests.
					_ping.SendAsync(_hostName, null);
				}
				catch (InvalidOperationException) {
				}
				catch (Exception x) {
					// Mono throws here for a host that can't be found, where .NET completes the
					// ping with the error; either way its error line is shown.
					try {
						BeginInvoke(new MethodInvoker(() => _results.Text += string.Format("{0}\n", x.Message)));
					} catch (Exception) {
						return;
					}
				}
			}
		}

		private void _address_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				Execute();
			}
		}
	}
}
