/*
 * Runs an alarm clock inside a user control: a one-second timer shows the current time and, while
 * Enabled is checked and no alarm is sounding, compares the parsed alarm text with DateTime.Now.
 * When that time has passed, it sets _alarmSounding, enables Snooze and Off, loops the chosen
 * sound and opens an AlarmMessageBox whose buttons call the same public Snooze and Off methods.
 * Any edit of the alarm text, typed or made by a button, unchecks Enabled through
 * _time_TextChanged, and only Snooze re-arms the alarm by itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using DevelopersToolbox;

namespace TimeTools
{
    public class AlarmClockControl : UserControl
    {
        private Label label1;
        private TextBox _time;
        private Button _soundLocationBrowse;
        private TextBox _soundLocation;
        private Label label2;
        private Button _setNow;
        private Button _setPlus10Minutes;
        private Button _setPlus1Hour;
        private Timer _alarmTimer;
        private IContainer components = null;
        private CheckBox _enabled;
        private Label label3;
        private Button _snooze;
        private Button _off;
        private TextBox _currentTime;
        private Label label4;
        /// <summary>
        /// Set when the alarm fires and cleared by Snooze or Off; while set, the tick skips its
        /// check, so the sound and message box start once per firing.
        /// </summary>
        private Boolean _alarmSounding = false;

        // SoundPlayer
        private readonly SoundPlayer _soundPlayer = new SoundPlayer();

        public AlarmClockControl()
        {
            InitializeComponent();
            // This runs _soundLocation_TextChanged, which gives the name to the player only if
            // File.Exists finds it; a relative name is looked up from the current directory.
            _soundLocation.Text = "alarm_clock_1.wav";
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( Boolean disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// _alarmTimer is created enabled at 1000 ms, so ticks need no further start, and Snooze
        /// and Off start disabled until an alarm fires.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this._time = new System.Windows.Forms.TextBox();
            this._soundLocationBrowse = new System.Windows.Forms.Button();
            this._soundLocation = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._setNow = new System.Windows.Forms.Button();
            this._setPlus10Minutes = new System.Windows.Forms.Button();
            this._setPlus1Hour = new System.Windows.Forms.Button();
            this._alarmTimer = new System.Windows.Forms.Timer( this.components );
            this._enabled = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this._snooze = new System.Windows.Forms.Button();
            this._off = new System.Windows.Forms.Button();
            this._currentTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 42, 52 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 33, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Time:";
            // 
            // _time
            // 
            this._time.Location = new System.Drawing.Point( 81, 49 );
            this._time.Name = "_time";
            this._time.Size = new System.Drawing.Size( 220, 20 );
            this._time.TabIndex = 1;
            this._time.TextChanged += new System.EventHandler( this._time_TextChanged );
            // 
            // _soundLocationBrowse
            // 
            this._soundLocationBrowse.Location = new System.Drawing.Point( 307, 102 );
            this._soundLocationBrowse.Name = "_soundLocationBrowse";
            this._soundLocationBrowse.Size = new System.Drawing.Size( 75, 23 );
            this._soundLocationBrowse.TabIndex = 2;
            this._soundLocationBrowse.Text = "Browse...";
            this._soundLocationBrowse.UseVisualStyleBackColor = true;
            this._soundLocationBrowse.Click += new System.EventHandler( this._soundLocationBrowse_Click );
            // 
            // _soundLocation
            // 
            this._soundLocation.Location = new System.Drawing.Point( 81, 104 );
            this._soundLocation.Name = "_soundLocation";
            this._soundLocation.Size = new System.Drawing.Size( 220, 20 );
            this._soundLocation.TabIndex = 3;
            this._soundLocation.TextChanged += new System.EventHandler( this._soundLocation_TextChanged );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 5, 107 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 70, 13 );
            this.label2.TabIndex = 4;
            this.label2.Text = "Alarm Sound:";
            // 
            // _setNow
            // 
            this._setNow.Location = new System.Drawing.Point( 81, 75 );
            this._setNow.Name = "_setNow";
            this._setNow.Size = new System.Drawing.Size( 75, 23 );
            this._setNow.TabIndex = 5;
            this._setNow.Text = "Now";
            this._setNow.UseVisualStyleBackColor = true;
            this._setNow.Click += new System.EventHandler( this._setNow_Click );
            // 
            // _setPlus10Minutes
            // 
            this._setPlus10Minutes.Location = new System.Drawing.Point( 162, 75 );
            this._setPlus10Minutes.Name = "_setPlus10Minutes";
            this._setPlus10Minutes.Size = new System.Drawing.Size( 75, 23 );
            this._setPlus10Minutes.TabIndex = 6;
            this._setPlus10Minutes.Text = "+10 Minutes";
            this._setPlus10Minutes.UseVisualStyleBackColor = true;
            this._setPlus10Minutes.Click += new System.EventHandler( this._setPlus10Minutes_Click );
            // 
            // _setPlus1Hour
            // 
            this._setPlus1Hour.Location = new System.Drawing.Point( 243, 75 );
            this._setPlus1Hour.Name = "_setPlus1Hour";
            this._setPlus1Hour.Size = new System.Drawing.Size( 75, 23 );
            this._setPlus1Hour.TabIndex = 7;
            this._setPlus1Hour.Text = "+1 Hour";
            this._setPlus1Hour.UseVisualStyleBackColor = true;
            this._setPlus1Hour.Click += new System.EventHandler( this._setPlus1Hour_Click );
            // 
            // _alarmTimer
            // 
            this._alarmTimer.Enabled = true;
            this._alarmTimer.Interval = 1000;
            this._alarmTimer.Tick += new System.EventHandler( this._alarmTimer_Tick );
            // 
            // _enabled
            // 
            this._enabled.AutoSize = true;
            this._enabled.Location = new System.Drawing.Point( 81, 4 );
            this._enabled.Name = "_enabled";
            this._enabled.Size = new System.Drawing.Size( 15, 14 );
            this._enabled.TabIndex = 8;
            this._enabled.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 26, 4 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 49, 13 );
            this.label3.TabIndex = 9;
            this.label3.Text = "Enabled:";
            // 
            // _snooze
            // 
            this._snooze.Enabled = false;
            this._snooze.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._snooze.Location = new System.Drawing.Point( 81, 130 );
            this._snooze.Name = "_snooze";
            this._snooze.Size = new System.Drawing.Size( 130, 23 );
            this._snooze.TabIndex = 10;
            this._snooze.Text = "Snooze";
            this._snooze.UseVisualStyleBackColor = true;
            this._snooze.Click += new System.EventHandler( this._snooze_Click );
            // 
            // _off
            // 
            this._off.Enabled = false;
            this._off.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._off.Location = new System.Drawing.Point( 217, 131 );
            this._off.Name = "_off";
            this._off.Size = new System.Drawing.Size( 130, 23 );
            this._off.TabIndex = 11;
            this._off.Text = "Off";
            this._off.UseVisualStyleBackColor = true;
            this._off.Click += new System.EventHandler( this._off_Click );
            // 
            // _currentTime
            // 
            this._currentTime.BackColor = System.Drawing.SystemColors.Control;
            this._currentTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._currentTime.Location = new System.Drawing.Point( 81, 27 );
            this._currentTime.Name = "_currentTime";
            this._currentTime.Size = new System.Drawing.Size( 220, 13 );
            this._currentTime.TabIndex = 12;
            this._currentTime.Text = "0000-00-00 00:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 5, 27 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 70, 13 );
            this.label4.TabIndex = 13;
            this.label4.Text = "Current Time:";
            // 
            // AlarmClockControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.label4 );
            this.Controls.Add( this._currentTime );
            this.Controls.Add( this._off );
            this.Controls.Add( this._snooze );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this._enabled );
            this.Controls.Add( this._setPlus1Hour );
            this.Controls.Add( this._setPlus10Minutes );
            this.Controls.Add( this._setNow );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this._soundLocation );
            this.Controls.Add( this._soundLocationBrowse );
            this.Controls.Add( this._time );
            this.Controls.Add( this.label1 );
            this.Name = "AlarmClockControl";
            this.Size = new System.Drawing.Size( 439, 173 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private void _setNow_Click( object sender, EventArgs e )
        {
            // If the user hits "now", they probably don't want the alarm to change
            _enabled.Checked = false;

            _time.Text = TimeFormatHelpers.FormatDateTime( DateTime.Now );
        }

        private void _setPlus10Minutes_Click( object sender, EventArgs e )
        {
            // Text that DateTime.Parse rejects throws here, and the catch only turns the box red.
            try
            {
                _enabled.Checked = false;
                // Get the current time
                DateTime time = DateTime.Parse( _time.Text );

                // Update the time
                time += new TimeSpan( 0, 0, 10, 0 );
                // A parsed 23:55 becomes 00:05 of the next day; writing it runs _time_TextChanged,
                // which unchecks Enabled again.
                _time.Text = TimeFormatHelpers.FormatDateTime( time );
                _time.ForeColor = Color.Black;
            }
            catch
            {
                _time.ForeColor = Color.Red;
            }
        }

        private void _setPlus1Hour_Click( object sender, EventArgs e )
        {
            try
            {
                _enabled.Checked = false;
                // Get the current time
                DateTime time = DateTime.Parse( _time.Text );

                // Update the time
                time += new TimeSpan( 0, 1, 0, 0 );
                _time.Text = TimeFormatHelpers.FormatDateTime( time );
                _time.ForeColor = Color.Black;
            }
            catch
            {
                _time.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// This runs on changes made by code as well as by typing, so every new alarm text leaves
        /// the alarm disarmed; the parse only picks the colour.
        /// </summary>
        private void _time_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _enabled.Checked = false;
                DateTime.Parse( _time.Text );
                _time.ForeColor = Color.Black;
            }
            catch
            {
                _time.ForeColor = Color.Red;
            }
        }

        private void _alarmTimer_Tick(object sender, EventArgs e)
        {
            _currentTime.Text = TimeFormatHelpers.FormatDateTimeWithoutMillis( DateTime.Now );

            DateTime alarmTime;

            // The strict comparison fires on the first tick after the alarm time; while an alarm
            // sounds, nothing here runs.
            if( _enabled.Checked && !_alarmSounding )
            {
                // Bad text only turns red; the alarm stays enabled and is tried again next tick.
                if( !DateTime.TryParse( _time.Text, out alarmTime ) )
                {
                    _time.ForeColor = Color.Red;
                }
                else if( DateTime.Now > alarmTime )
                {
                    // Alarm
                    _alarmSounding = true;
                    _snooze.Enabled = true;
                    _snooze.ForeColor = SystemColors.ControlText;
                    _off.Enabled = true;
                    _off.ForeColor = SystemColors.ControlText;
                    try
                    {
                        // Load reads the file now, so one deleted since it was chosen throws here
                        // and not later off this thread; a file that is not a wave may throw on play.
                        _soundPlayer.Load();
                        _soundPlayer.PlayLooping();
                    }
                    catch
                    {
                        // A failed load or play only marks the sound box red; the buttons are
                        // already enabled and the message box still opens.
                        _soundLocation.ForeColor = Color.Red;
                    }

                    AlarmMessageBox messageBox = new AlarmMessageBox( this );
                    // Show is modeless, so the timer keeps ticking while the window is open.
                    messageBox.Show( this );
                }
            }
        }

        private void _snooze_Click( object sender, EventArgs e )
        {
            Snooze();
        }

        /// <summary>
        /// Does nothing unless an alarm is sounding. Ten minutes are added to the alarm time, not
        /// to the current time, so an alarm at 07:00 snoozed at 07:15 becomes 07:10 and fires on
        /// the next tick. Enabled is re-checked after the text is written, because that write
        /// unchecks it; if the text no longer parses, only the sound stops.
        /// </summary>
        public void Snooze()
        {
            if( _alarmSounding )
            {
                _alarmSounding = false;
                _soundPlayer.Stop();

                try
                {
                    // Get the current time
                    DateTime time = DateTime.Parse( _time.Text );

                    time += new TimeSpan( 0, 0, 10, 0 );
                    _time.Text = TimeFormatHelpers.FormatDateTime( time );

                    _snooze.Enabled = false;
                    _snooze.ForeColor = SystemColors.ControlText;
                    _enabled.Checked = true;

                    _time.ForeColor = Color.Black;
                }
                catch
                {
                    _time.ForeColor = Color.Red;
                }
            }
        }

        private void _off_Click(object sender, EventArgs e)
        {
            Off();
        }

        /// <summary>
        /// Stops and disarms whether or not an alarm is sounding; the alarm text is kept.
        /// </summary>
        public void Off()
        {
            _alarmSounding = false;
            
            _soundPlayer.Stop();
            _enabled.Checked = false;
            _snooze.Enabled = false;
            _snooze.ForeColor = SystemColors.ControlText;
            _off.Enabled = false;
            _off.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// A missing file or a path the setter rejects leaves the player's previous location in use
        /// and only turns the box red.
        /// </summary>
        private void _soundLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if( File.Exists( _soundLocation.Text ) )
                {
                    _soundPlayer.SoundLocation = _soundLocation.Text;
                    _soundLocation.ForeColor = Color.Black;
                }
                else
                {
                    _soundLocation.ForeColor = Color.Red;
                }
            }
            catch
            {
                _soundLocation.ForeColor = Color.Red;
            }
        }

        private void _soundLocationBrowse_Click( object sender, EventArgs e )
        {
            // The chosen path goes through _soundLocation.Text, so the TextChanged handler checks
            // it; a cancelled dialog changes nothing.
            using( var dialog = new OpenFileDialog
                {
                    Filter = "Sound Files (*.wav)|*.wav|All Files (*.*)|*.*"
                } )
            {
                DialogResult result = dialog.ShowDialog( this );

                if( result == DialogResult.OK )
                {
                    _soundLocation.Text = dialog.FileName;
                }
            }
        }
    }

    public class TimeFormatHelpers
    {
        public static String FormatDateTime( DateTime dt )
        {
            return dt.ToString( "yyyy-MM-dd HH:mm:ss.fff" );
        }

        /// <summary>
        /// Zero-pads each part, so 1 day, 2 h, 3 min, 4 s and 5 ms gives 01.02:03:04.005.
        /// </summary>
        public static String FormatTimeSpan( TimeSpan span )
        {
            return "" + span.Days.ToString( "00" ) + "." + span.Hours.ToString( "00" ) + ":" +
                   span.Minutes.ToString( "00" ) + ":" + span.Seconds.ToString( "00" ) + "." +
                   span.Milliseconds.ToString( "000" );
        }

        public static String FormatDateTimeWithoutMillis( DateTime dt )
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
