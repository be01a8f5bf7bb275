/*
 * Tests the network pages by opening each one in its own window and working its controls as a user
 * would. Network Info must build without throwing, both when executed and when its refresh button
 * is clicked. Ping is started with Enter and must log replies and add graph points while it runs,
 * then stop on a click. A second run against a host that cannot be reached must clear the earlier
 * run and show no replies.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class NetworkToolsTests
    {
        [Fact]
        public void NetworkInfoBuildsItsPageOnExecuteAndOnRefresh()
        {
            Control page = Toolbox.ShowPage("Network Info");
            // The cast sits inside the lambda, so a page control that does not implement
            // IExecutableTool is recorded as an exception and fails the test.
            Assert.Null(Record.Exception(() => ((IExecutableTool)page).Execute()));
            Assert.Null(Record.Exception(() => Toolbox.Click(page, "_refresh")));
        }

        [Fact]
        public void PingRepliesEverySecondWithLinesAndGraphPointsUntilStopped()
        {
            Control page = Toolbox.ShowPage("Ping");
            RichTextBox results = Toolbox.Find<RichTextBox>(page, "_results");
            LineGraphControl graph = Toolbox.Find<LineGraphControl>(page, "_resultsGraph");
            Button ping = Toolbox.Find<Button>(page, "_pingButton");

            Toolbox.Find<TextBox>(page, "_address").Text = "127.0.0.1";
            // Invoking the protected OnKeyPress with a carriage return acts as pressing Enter in
            // the address box, and that alone must start the ping.
            Toolbox.Call(Toolbox.Find<TextBox>(page, "_address"), "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("Stop", ping.Text);
            // WaitFor pumps the message loop, so the page's timed work can run; two graph points
            // show at least two replies arrived. On failure, the log text is shown as the message.
            Assert.True(Toolbox.WaitFor(() => graph.DataSets[0].DataPoints.Length >= 2, 5000), results.Text);
            ping.PerformClick();

            Assert.Equal("Ping", ping.Text);
            Assert.StartsWith("Reply from 127.0.0.1: bytes=", results.Lines[0]);
            Assert.True(graph.MaxX > graph.MinX && graph.MaxY > graph.MinY);

            Toolbox.Find<TextBox>(page, "_address").Text = "no-such-host.invalid";
            ping.PerformClick();
            Assert.True(Toolbox.WaitFor(() => results.Text.Length > 0, 5000));
            ping.PerformClick();
            Assert.DoesNotContain("Reply from", results.Text);
            // The data points from the first run must be gone, so starting a new run clears the
            // graph.
            Assert.Empty(graph.DataSets[0].DataPoints);
        }
    }
}
