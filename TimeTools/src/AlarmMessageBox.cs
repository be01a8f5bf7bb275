/*
 * A top-most window shown when the alarm fires, whose Snooze and Off buttons call the matching
 * public methods on the AlarmClockControl it was built with, then close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTools
{
    public class AlarmMessageBox : Form
    {
        private Label label1;
        private Button _snooze;
        private Button _off;
        private readonly AlarmClockControl _parent;
        private IContainer components = null;

        public AlarmMessageBox(AlarmClockControl parent)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            _parent = parent;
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
            this._snooze = new System.Windows.Forms.Button();
            this._off = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 12, 9 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 159, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Alarm from Developer\'s Toolbox.";
            // 
            // _snooze
            // 
            this._snooze.Location = new System.Drawing.Point( 15, 35 );
            this._snooze.Name = "_snooze";
            this._snooze.Size = new System.Drawing.Size( 150, 23 );
            this._snooze.TabIndex = 1;
            this._snooze.Text = "Snooze";
            this._snooze.UseVisualStyleBackColor = true;
            this._snooze.Click += new System.EventHandler( this._snooze_Click );
            // 
            // _off
            // 
            this._off.Location = new System.Drawing.Point( 171, 35 );
            this._off.Name = "_off";
            this._off.Size = new System.Drawing.Size( 150, 23 );
            this._off.TabIndex = 2;
            this._off.Text = "Off";
            this._off.UseVisualStyleBackColor = true;
            this._off.Click += new System.EventHandler( this._off_Click );
            // 
            // AlarmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 336, 69 );
            this.Controls.Add( this._off );
            this.Controls.Add( this._snooze );
            this.Controls.Add( this.label1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alarm";
            this.TopMost = true;
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        /// <summary>
        /// If the alarm was already stopped, Snooze changes nothing, but the window still closes.
        /// </summary>
        private void _snooze_Click( object sender, EventArgs e )
        {
            _parent.Snooze();
            Close();
        }

        private void _off_Click( object sender, EventArgs e )
        {
            _parent.Off();
            Close();
        }
    }
}
