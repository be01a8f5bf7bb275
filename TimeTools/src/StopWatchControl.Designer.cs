namespace TimeTools
{
    partial class StopWatchControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._events = new System.Windows.Forms.ListBox();
            this._startStop = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._startTime = new System.Windows.Forms.TextBox();
            this._stopTime = new System.Windows.Forms.TextBox();
            this._timer = new System.Windows.Forms.TextBox();
            this._refreshTimer = new System.Windows.Forms.Timer(this.components);
            this._reset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _events
            // 
            this._events.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._events.FormattingEnabled = true;
            this._events.Location = new System.Drawing.Point(211, 5);
            this._events.Name = "_events";
            this._events.Size = new System.Drawing.Size(304, 238);
            this._events.TabIndex = 0;
            // 
            // _startStop
            // 
            this._startStop.Location = new System.Drawing.Point(24, 73);
            this._startStop.Name = "_startStop";
            this._startStop.Size = new System.Drawing.Size(75, 23);
            this._startStop.TabIndex = 2;
            this._startStop.Text = "Start";
            this._startStop.UseVisualStyleBackColor = true;
            this._startStop.Click += new System.EventHandler(this._startStop_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Start:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Stop:";
            // 
            // _startTime
            // 
            this._startTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._startTime.Location = new System.Drawing.Point(59, 5);
            this._startTime.Name = "_startTime";
            this._startTime.ReadOnly = true;
            this._startTime.Size = new System.Drawing.Size(146, 13);
            this._startTime.TabIndex = 5;
            this._startTime.Text = "0000-00-00 00:00:00.000";
            // 
            // _stopTime
            // 
            this._stopTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._stopTime.Location = new System.Drawing.Point(59, 24);
            this._stopTime.Name = "_stopTime";
            this._stopTime.ReadOnly = true;
            this._stopTime.Size = new System.Drawing.Size(146, 13);
            this._stopTime.TabIndex = 6;
            this._stopTime.Text = "0000-00-00 00:00:00.000";
            // 
            // _timer
            // 
            this._timer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._timer.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._timer.Location = new System.Drawing.Point(24, 43);
            this._timer.Name = "_timer";
            this._timer.ReadOnly = true;
            this._timer.Size = new System.Drawing.Size(181, 24);
            this._timer.TabIndex = 7;
            this._timer.Text = "00.00:00:00.000";
            // 
            // _refreshTimer
            // 
            this._refreshTimer.Interval = 10;
            this._refreshTimer.Tick += new System.EventHandler(this._refreshTimer_Tick);
            // 
            // _reset
            // 
            this._reset.Location = new System.Drawing.Point(105, 73);
            this._reset.Name = "_reset";
            this._reset.Size = new System.Drawing.Size(75, 23);
            this._reset.TabIndex = 8;
            this._reset.Text = "Reset";
            this._reset.UseVisualStyleBackColor = true;
            this._reset.Click += new System.EventHandler(this._reset_Click);
            // 
            // StopWatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._reset);
            this.Controls.Add(this._timer);
            this.Controls.Add(this._stopTime);
            this.Controls.Add(this._startTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._startStop);
            this.Controls.Add(this._events);
            this.Name = "StopWatchControl";
            this.Size = new System.Drawing.Size(518, 247);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox _events;
        private System.Windows.Forms.Button _startStop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _startTime;
        private System.Windows.Forms.TextBox _stopTime;
        private System.Windows.Forms.TextBox _timer;
        private System.Windows.Forms.Timer _refreshTimer;
        private System.Windows.Forms.Button _reset;
    }
}
