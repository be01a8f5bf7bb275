/*
 * Converts one duration between units: editing any box parses its text, turns it into milliseconds
 * and passes it to UpdateTime, which rewrites every other box from that one value. A month counts
 * as 30 days and a year as 365. Text that fails to parse turns only the edited box red and leaves
 * the others as they were. Writing the other boxes fires their own handlers, and _inUpdateTime
 * stops those nested calls from recomputing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTools
{
    public class TimeConversionControl : UserControl
    {
        private Label label1;
        private TextBox _hours;
        private TextBox _minutes;
        private Label label2;
        private TextBox _seconds;
        private Label label3;
        private TextBox _milliseconds;
        private Label label4;
        private TextBox _time;
        private Label label5;
        private TextBox _days;
        private Label label6;
        private TextBox _weeks;
        private Label label7;
        private TextBox _months;
        private Label label8;
        private TextBox _years;
        private Label label9;
        /// <summary>
        /// True only while UpdateTime writes boxes; nested handlers still parse their new text and
        /// reset their colour, but their UpdateTime calls return at once.
        /// </summary>
        private Boolean _inUpdateTime;
        private IContainer components = null;

        public TimeConversionControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( Boolean disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this._hours = new System.Windows.Forms.TextBox();
            this._minutes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._seconds = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._milliseconds = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._time = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._days = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._weeks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._months = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._years = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 43, 112 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 38, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Hours:";
            // 
            // _hours
            // 
            this._hours.Location = new System.Drawing.Point( 87, 109 );
            this._hours.Name = "_hours";
            this._hours.Size = new System.Drawing.Size( 189, 20 );
            this._hours.TabIndex = 5;
            this._hours.TextChanged += new System.EventHandler( this._hours_TextChanged );
            // 
            // _minutes
            // 
            this._minutes.Location = new System.Drawing.Point( 87, 135 );
            this._minutes.Name = "_minutes";
            this._minutes.Size = new System.Drawing.Size( 189, 20 );
            this._minutes.TabIndex = 6;
            this._minutes.TextChanged += new System.EventHandler( this._minutes_TextChanged );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 34, 138 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 47, 13 );
            this.label2.TabIndex = 2;
            this.label2.Text = "Minutes:";
            // 
            // _seconds
            // 
            this._seconds.Location = new System.Drawing.Point( 87, 161 );
            this._seconds.Name = "_seconds";
            this._seconds.Size = new System.Drawing.Size( 189, 20 );
            this._seconds.TabIndex = 7;
            this._seconds.TextChanged += new System.EventHandler( this._seconds_TextChanged );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 29, 164 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 52, 13 );
            this.label3.TabIndex = 4;
            this.label3.Text = "Seconds:";
            // 
            // _milliseconds
            // 
            this._milliseconds.Location = new System.Drawing.Point( 87, 187 );
            this._milliseconds.Name = "_milliseconds";
            this._milliseconds.Size = new System.Drawing.Size( 189, 20 );
            this._milliseconds.TabIndex = 8;
            this._milliseconds.TextChanged += new System.EventHandler( this._milliseconds_TextChanged );
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 14, 190 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 67, 13 );
            this.label4.TabIndex = 6;
            this.label4.Text = "Milliseconds:";
            // 
            // _time
            // 
            this._time.Location = new System.Drawing.Point( 87, 213 );
            this._time.Name = "_time";
            this._time.Size = new System.Drawing.Size( 189, 20 );
            this._time.TabIndex = 9;
            this._time.TextChanged += new System.EventHandler( this._time_TextChanged );
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 48, 216 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 33, 13 );
            this.label5.TabIndex = 8;
            this.label5.Text = "Time:";
            // 
            // _days
            // 
            this._days.Location = new System.Drawing.Point( 87, 83 );
            this._days.Name = "_days";
            this._days.Size = new System.Drawing.Size( 189, 20 );
            this._days.TabIndex = 4;
            this._days.TextChanged += new System.EventHandler( this._days_TextChanged );
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 47, 86 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 34, 13 );
            this.label6.TabIndex = 10;
            this.label6.Text = "Days:";
            // 
            // _weeks
            // 
            this._weeks.Location = new System.Drawing.Point( 87, 57 );
            this._weeks.Name = "_weeks";
            this._weeks.Size = new System.Drawing.Size( 189, 20 );
            this._weeks.TabIndex = 3;
            this._weeks.TextChanged += new System.EventHandler( this._weeks_TextChanged );
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 37, 60 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 44, 13 );
            this.label7.TabIndex = 12;
            this.label7.Text = "Weeks:";
            // 
            // _months
            // 
            this._months.Location = new System.Drawing.Point( 87, 31 );
            this._months.Name = "_months";
            this._months.Size = new System.Drawing.Size( 189, 20 );
            this._months.TabIndex = 2;
            this._months.TextChanged += new System.EventHandler( this._months_TextChanged );
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 36, 34 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 45, 13 );
            this.label8.TabIndex = 14;
            this.label8.Text = "Months:";
            // 
            // _years
            // 
            this._years.Location = new System.Drawing.Point( 87, 5 );
            this._years.Name = "_years";
            this._years.Size = new System.Drawing.Size( 189, 20 );
            this._years.TabIndex = 1;
            this._years.TextChanged += new System.EventHandler( this._years_TextChanged );
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 44, 8 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 37, 13 );
            this.label9.TabIndex = 16;
            this.label9.Text = "Years:";
            // 
            // TimeConversionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._years );
            this.Controls.Add( this.label9 );
            this.Controls.Add( this._months );
            this.Controls.Add( this.label8 );
            this.Controls.Add( this._weeks );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this._days );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this._time );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this._milliseconds );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this._seconds );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this._minutes );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this._hours );
            this.Controls.Add( this.label1 );
            this.Name = "TimeConversionControl";
            this.Size = new System.Drawing.Size( 279, 265 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        private void _years_TextChanged( object sender, EventArgs e )
        {
            try
            {
                UpdateTime( Convert.ToDouble( _years.Text )*365*24*60*60*1000, _years );
                _years.ForeColor = Color.Black;
            }
            catch
            {
                _years.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// With 30-day months, 12 months is 360 days and shows as about 0.986 years, not 1.
        /// </summary>
        private void _months_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTime( Convert.ToDouble( _months.Text )*30*24*60*60*1000, _months );
                _months.ForeColor = Color.Black;
            }
            catch
            {
                _months.ForeColor = Color.Red;
            }
        }

        private void _weeks_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTime( Convert.ToDouble( _weeks.Text )*7*24*60*60*1000, _weeks );
                _weeks.ForeColor = Color.Black;
            }
            catch
            {
                _weeks.ForeColor = Color.Red;
            }
        }

        private void _days_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTime( Convert.ToDouble( _days.Text )*24*60*60*1000, _days );
                _days.ForeColor = Color.Black;
            }
            catch
            {
                _days.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Example: 1.5 hours is 5,400,000 ms, written back as 90 minutes, 5400 seconds, 0.0625
        /// days and 01:30:00.
        /// </summary>
        private void _hours_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTime( Convert.ToDouble( _hours.Text )*60*60*1000, _hours );
                _hours.ForeColor = Color.Black;
            }
            catch
            {
                _hours.ForeColor = Color.Red;
            }
        }

        private void _minutes_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTime( Convert.ToDouble( _minutes.Text )*60*1000, _minutes );
                _minutes.ForeColor = Color.Black;
            }
            catch
            {
                _minutes.ForeColor = Color.Red;
            }
        }

        private void _seconds_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTime( Convert.ToDouble( _seconds.Text )*1000, _seconds );
                _seconds.ForeColor = Color.Black;
            }
            catch
            {
                _seconds.ForeColor = Color.Red;
            }
        }

        private void _milliseconds_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTime( Convert.ToDouble( _milliseconds.Text ), _milliseconds );
                _milliseconds.ForeColor = Color.Black;
            }
            catch
            {
                _milliseconds.ForeColor = Color.Red;
            }
        }

        private void _time_TextChanged(object sender, EventArgs e)
        {
            // TimeSpan.Parse takes forms such as 1.02:03:04.5
            // (days.hours:minutes:seconds.fraction); text it rejects throws and turns the box red.
            try
            {
                TimeSpan time = TimeSpan.Parse( _time.Text );
                // The cast drops any sub-millisecond part. Passing _time keeps the span text being
                // typed from being replaced.
                UpdateTime( (Int64) time.TotalMilliseconds, _time );
                _time.ForeColor = Color.Black;
            }
            catch
            {
                _time.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Each box gets the whole value divided by its unit, not a remainder, so 90,000 ms shows
        /// as 1.5 minutes and 0.025 hours.
        /// </summary>
        private void UpdateTime(Double millis, TextBox edited)
        {
            if(!_inUpdateTime)
            {
                try
                {
                    _inUpdateTime = true;

                    // The edited box keeps its text, so a value being typed, such as "1.", is not
                    // rewritten under the caret.
                    if( edited != _milliseconds ) _milliseconds.Text = Convert.ToString( millis );
                    if( edited != _seconds ) _seconds.Text = Convert.ToString( millis/1000 );
                    if( edited != _minutes ) _minutes.Text = Convert.ToString( millis/60/1000 );
                    if( edited != _hours ) _hours.Text = Convert.ToString( millis/60/60/1000 );
                    if( edited != _days ) _days.Text = Convert.ToString( millis/24/60/60/1000 );
                    if( edited != _weeks ) _weeks.Text = Convert.ToString( millis/7/24/60/60/1000 );
                    if( edited != _months ) _months.Text = Convert.ToString( millis/30/24/60/60/1000 );
                    if( edited != _years ) _years.Text = Convert.ToString( millis/365/24/60/60/1000 );

                    if( edited != _time )
                    {
                        // If FromMilliseconds throws for a value too large, finally clears the
                        // flag and the caller's catch turns the edited box red after the numeric
                        // boxes were rewritten.
                        TimeSpan time = TimeSpan.FromMilliseconds( millis );
                        _time.Text = time.ToString();
                    }
                }
                finally
                {
                    _inUpdateTime = false;
                }
            }
        }
    }
}
