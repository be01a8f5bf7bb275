/*
 * Tests the Time Conversion and Stop Watch pages. Typing in any unit box or the time box rewrites
 * all the others, and text that does not parse turns its box red without changing the rest. The
 * stop watch is clicked through two runs separated by a pause, and must total only the runs and
 * log one line per click and reset.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class TimeToolsTests
    {
        [Fact]
        public void TimeConversionRewritesEveryUnitAndTheTimeBox()
        {
            Control page = Toolbox.ShowPage("Time Conversion");
            TextBox hours = Toolbox.Find<TextBox>(page, "_hours");
            TextBox time = Toolbox.Find<TextBox>(page, "_time");

            // From 36 hours: 36×60 = 2160 minutes, 36/24 = 1.5 days, and 36×3,600,000 =
            // 129,600,000 ms. As a TimeSpan this is 1 day 12 hours, so 1.12:00:00.
            hours.Text = "36";
            Assert.Equal("2160", Toolbox.Find<TextBox>(page, "_minutes").Text);
            Assert.Equal("1.5", Toolbox.Find<TextBox>(page, "_days").Text);
            Assert.Equal("129600000", Toolbox.Find<TextBox>(page, "_milliseconds").Text);
            Assert.Equal("1.12:00:00", time.Text);

            // 02:30:00 gives 2.5 hours and 2.5×60 = 150 minutes.
            time.Text = "02:30:00";
            Assert.Equal("150", Toolbox.Find<TextBox>(page, "_minutes").Text);
            Assert.Equal("2.5", hours.Text);
            Assert.Equal("02:30:00", time.Text);

            TextBox weeks = Toolbox.Find<TextBox>(page, "_weeks");
            weeks.Text = "two";
            // Only the bad box turns red. The hours box still holds 2.5 from the last valid input.
            Assert.Equal(Color.Red, weeks.ForeColor);
            Assert.Equal("2.5", hours.Text);
            time.Text = "not a span";
            Assert.Equal(Color.Red, time.ForeColor);

            // The box being typed in keeps its text.
            hours.Text = "1.";
            Assert.Equal("1.", hours.Text);
            // "1." still parses as one hour, so minutes become 60 while the typed text is left as
            // it is.
            Assert.Equal("60", Toolbox.Find<TextBox>(page, "_minutes").Text);
        }

        [Fact]
        public void StopWatchSumsTheRunsWithoutThePauseAndLogsEachEvent()
        {
            Control page = Toolbox.ShowPage("Stop Watch");
            TextBox readout = Toolbox.Find<TextBox>(page, "_timer");
            ListBox events = Toolbox.Find<ListBox>(page, "_events");

            // Two runs of about 300 ms each make about 600 ms in total. Had the 1000 ms pause been
            // counted, the total would exceed the 950 ms upper bound, and the range leaves slack
            // for timer and scheduling delay.
            Toolbox.Click(page, "_startStop");
            Thread.Sleep(300);
            Toolbox.Click(page, "_startStop");
            Thread.Sleep(1000);
            Toolbox.Click(page, "_startStop");
            Thread.Sleep(300);
            Toolbox.Click(page, "_startStop");

            // The readout has the form days.hours:minutes:seconds.milliseconds, with two-digit
            // days.
            TimeSpan total = TimeSpan.ParseExact(readout.Text, @"dd\.hh\:mm\:ss\.fff", null);
            Assert.InRange(total.TotalMilliseconds, 550, 950);
            // Each of the four clicks logs one event, so items 2 and 3 belong to the second run.
            Assert.Equal(4, events.Items.Count);
            Assert.EndsWith("Timer started", (string)events.Items[2]);
            Assert.EndsWith("Timer stopped", (string)events.Items[3]);

            Toolbox.Click(page, "_reset");
            Assert.Equal("00.00:00:00.000", readout.Text);
            // Reset adds a fifth entry, prefixed with the zeroed readout.
            Assert.EndsWith("00.00:00:00.000 -- Timer reset", (string)events.Items[4]);
        }
    }
}
