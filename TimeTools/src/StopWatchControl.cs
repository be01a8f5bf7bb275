/*
 * A stopwatch control: the Start/Stop button toggles between StartTimer and StopTimer, and while
 * running a refresh timer repeatedly redraws the total elapsed time. Time from finished runs
 * accumulates in _storedTime, and each run adds the span since _start when it stops. Reset stops
 * the watch, clears the total and the displays, and logs the reset in the event list.
 */
using System;
using System.Windows.Forms;

namespace TimeTools
{
    public partial class StopWatchControl : UserControl
    {
        private bool _isRunning;
        private DateTime _start, _stop;
        /// <summary>
        /// Sum of all finished runs since the last reset; the current run is added from _start only
        /// on display or stop.
        /// </summary>
        private TimeSpan _storedTime = new TimeSpan();

        public StopWatchControl()
        {
            InitializeComponent();
        }

        private void _startStop_Click(object sender, EventArgs e)
        {
            if (_isRunning)
            {
                StopTimer();
            }
            else
            {
                StartTimer();            
            }
        }

        private void _refreshTimer_Tick(object sender, EventArgs e)
        {
            // For example, 5 s stored plus 2 s since _start shows 7 s.
            TimeSpan totalDuration = _storedTime + (DateTime.Now - _start);
            _timer.Text = TimeFormatHelpers.FormatTimeSpan(totalDuration);
        }

        private void AddEvent(DateTime eventTime, TimeSpan timeSpan, string message)
        {
            string item = string.Format("{0} -- {1} -- {2}", TimeFormatHelpers.FormatDateTime(eventTime), TimeFormatHelpers.FormatTimeSpan(timeSpan), message);
            int newIndex = _events.Items.Add(item);
            // Selecting the new entry moves the list's selection to the latest event.
            _events.SetSelected(newIndex, true);
        }

        private void _reset_Click(object sender, EventArgs e)
        {
            // StopTimer also runs when already stopped; it logs only if running, and the lines
            // below overwrite its changes.
            StopTimer();

            _storedTime = new TimeSpan();
            _startTime.Text = "0000-00-00 00:00:00.000";
            _stopTime.Text = "0000-00-00 00:00:00.000";
            _timer.Text = "00.00:00:00.000";
            
            AddEvent(DateTime.Now, _storedTime, "Timer reset");
        }

        private void StartTimer()
        {
            _start = DateTime.Now;
            _startTime.Text = TimeFormatHelpers.FormatDateTime(_start);
            _stopTime.Text = "0000-00-00 00:00:00.000";
            
            _startStop.Text = "Stop";
            // _isRunning still holds the previous state here, so this check must precede the
            // assignment below.
            if (!_isRunning)
            {
                // Only add an event if we stopped
                AddEvent(_start, _storedTime, "Timer started");
            }

            _refreshTimer.Enabled = true;
            _isRunning = true;
        }

        private void StopTimer()
        {
            _refreshTimer.Enabled = false;

            _stop = DateTime.Now;
            _stopTime.Text = TimeFormatHelpers.FormatDateTime(_stop);
            
            _startStop.Text = "Start";
            
            TimeSpan duration = DateTime.Now - _start;
            _timer.Text = TimeFormatHelpers.FormatTimeSpan(_storedTime + duration);
            
            _storedTime += duration;

            // Checked before _isRunning is cleared below, for the same reason as in StartTimer.
            if (_isRunning)
            {
                // Only add an event if we started
                AddEvent(_stop, _storedTime, "Timer stopped");
            }

            _isRunning = false;                
        }
    }
}
