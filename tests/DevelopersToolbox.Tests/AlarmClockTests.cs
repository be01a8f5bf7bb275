/*
 * Drives the Alarm Clock page as a user would: set buttons, an unparsable time, an alarm already
 * due, snooze and off, then a sound file deleted after it was chosen. Ringing is awaited by
 * polling the Off button for up to 2.5 seconds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DevelopersToolbox.Tests
{
    public class AlarmClockTests
    {
        [Fact]
        public void AlarmSetsItsTimeRingsWhenPastAndSnoozesOrGoesOff()
        {
            Control page = Toolbox.ShowPage("Alarm Clock");
            TextBox time = Toolbox.Find<TextBox>(page, "_time");
            CheckBox enabled = Toolbox.Find<CheckBox>(page, "_enabled");
            Button snooze = Toolbox.Find<Button>(page, "_snooze");
            Button off = Toolbox.Find<Button>(page, "_off");
            Assert.Equal(Color.Black, Toolbox.Find<TextBox>(page, "_soundLocation").ForeColor);

            Toolbox.Click(page, "_setNow");
            DateTime now = DateTime.Parse(time.Text);
            Assert.InRange(now, DateTime.Now.AddSeconds(-5), DateTime.Now);
            // The two buttons add to the shown time, so 10 minutes plus 1 hour gives now + 70
            // minutes.
            Toolbox.Click(page, "_setPlus10Minutes");
            Toolbox.Click(page, "_setPlus1Hour");
            Assert.Equal(now.AddMinutes(70), DateTime.Parse(time.Text));
            // Text that does not parse as a time marks the box red.
            time.Text = "soon";
            Assert.Equal(Color.Red, time.ForeColor);

            // An alarm a second in the past is already due, so enabling it rings at once.
            DateTime alarm = DateTime.Now.AddSeconds(-1);
            time.Text = alarm.ToString("yyyy-MM-dd HH:mm:ss.fff");
            enabled.Checked = true;
            Assert.True(Toolbox.WaitFor(() => off.Enabled, 2500));
            Assert.True(snooze.Enabled);
            Form popUp = Application.OpenForms.OfType<Form>().Single(f => f.Text == "Alarm");

            Toolbox.Click(popUp, "_snooze");
            // Snooze counts from the alarm time, not from now: an alarm at 12:00:00.000 moves to
            // 12:10:00.000. The alarm stays on, and the pop-up and the page's Snooze are hidden
            // and disabled.
            Assert.Equal(alarm.AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss.fff"), time.Text);
            Assert.True(enabled.Checked);
            Assert.False(snooze.Enabled);
            Assert.False(popUp.Visible);

            off.PerformClick();
            Assert.False(enabled.Checked);
            Assert.False(off.Enabled);

            // A sound file deleted after it was chosen turns its box red; the alarm still pops up.
            TextBox sound = Toolbox.Find<TextBox>(page, "_soundLocation");
            File.Copy("alarm_clock_1.wav", "gone.wav", true);
            sound.Text = "gone.wav";
            File.Delete("gone.wav");
            time.Text = alarm.ToString("yyyy-MM-dd HH:mm:ss.fff");
            enabled.Checked = true;
            Assert.True(Toolbox.WaitFor(() => off.Enabled, 2500));
            Assert.Equal(Color.Red, sound.ForeColor);
            // Only a visible Alarm form matches, so a pop-up hidden earlier does not count.
            Assert.Single(Application.OpenForms.OfType<Form>(), f => f.Text == "Alarm" && f.Visible);
            off.PerformClick();
        }
    }
}
