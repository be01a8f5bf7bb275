/*
 * Converts one integer between binary, octal, decimal, hexadecimal and character form. Editing a
 * numeric box parses its text in that base, and on success UpdateNumber rewrites all five boxes.
 * Text that fails to parse turns red and leaves the other boxes as they were. Typing in the
 * character box sends the key's code instead of its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BinaryTools
{
    public class ConversionControl : UserControl
    {
        private TextBox _binary;
        private TextBox _octal;
        private TextBox _decimal;
        private TextBox _hexadecimal;
        private TextBox _character;
        /// <summary>
        /// Set while UpdateNumber writes the boxes, since each write raises a TextChanged handler
        /// that would call UpdateNumber again.
        /// </summary>
        private bool _inUpdateNumber;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConversionControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this._binary = new System.Windows.Forms.TextBox();
            this._octal = new System.Windows.Forms.TextBox();
            this._decimal = new System.Windows.Forms.TextBox();
            this._hexadecimal = new System.Windows.Forms.TextBox();
            this._character = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(41, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(39, 13);
            label1.TabIndex = 0;
            label1.Text = "Binary:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(45, 39);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 13);
            label2.TabIndex = 2;
            label2.Text = "Octal:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(32, 65);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(48, 13);
            label3.TabIndex = 4;
            label3.Text = "Decimal:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(9, 91);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(71, 13);
            label4.TabIndex = 6;
            label4.Text = "Hexadecimal:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(24, 117);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(56, 13);
            label6.TabIndex = 10;
            label6.Text = "Character:";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _binary
            // 
            this._binary.Location = new System.Drawing.Point(86, 10);
            this._binary.Name = "_binary";
            this._binary.Size = new System.Drawing.Size(254, 20);
            this._binary.TabIndex = 1;
            this._binary.TextChanged += new System.EventHandler(this._binary_TextChanged);
            // 
            // _octal
            // 
            this._octal.Location = new System.Drawing.Point(86, 36);
            this._octal.Name = "_octal";
            this._octal.Size = new System.Drawing.Size(100, 20);
            this._octal.TabIndex = 3;
            this._octal.TextChanged += new System.EventHandler(this._octal_TextChanged);
            // 
            // _decimal
            // 
            this._decimal.Location = new System.Drawing.Point(86, 62);
            this._decimal.Name = "_decimal";
            this._decimal.Size = new System.Drawing.Size(100, 20);
            this._decimal.TabIndex = 5;
            this._decimal.TextChanged += new System.EventHandler(this._decimal_TextChanged);
            // 
            // _hexadecimal
            // 
            this._hexadecimal.Location = new System.Drawing.Point(86, 88);
            this._hexadecimal.Name = "_hexadecimal";
            this._hexadecimal.Size = new System.Drawing.Size(100, 20);
            this._hexadecimal.TabIndex = 7;
            this._hexadecimal.TextChanged += new System.EventHandler(this._hexadecimal_TextChanged);
            // 
            // _character
            // 
            this._character.Location = new System.Drawing.Point(86, 114);
            this._character.Name = "_character";
            this._character.Size = new System.Drawing.Size(42, 20);
            this._character.TabIndex = 11;
            this._character.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._character_KeyPress);
            // 
            // ConversionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._character);
            this.Controls.Add(label6);
            this.Controls.Add(this._hexadecimal);
            this.Controls.Add(label4);
            this.Controls.Add(this._decimal);
            this.Controls.Add(label3);
            this.Controls.Add(this._octal);
            this.Controls.Add(label2);
            this.Controls.Add(this._binary);
            this.Controls.Add(label1);
            this.Name = "ConversionControl";
            this.Size = new System.Drawing.Size(343, 144);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void _binary_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // UpdateNumber also rewrites this box, so typing "01" is turned into "1" as soon
                // as it parses.
                UpdateNumber(Convert.ToInt32(_binary.Text, 2));
                _binary.ForeColor = Color.Black;
            }
            catch
            {
                _binary.ForeColor = Color.Red;
            }
        }

        private void _octal_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateNumber(Convert.ToInt32(_octal.Text, 8));
                _octal.ForeColor = Color.Black;
            }
            catch
            {
                _octal.ForeColor = Color.Red;
            }
        }

        private void _decimal_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateNumber(Convert.ToInt32(_decimal.Text, 10));
                _decimal.ForeColor = Color.Black;
            }
            catch
            {
                _decimal.ForeColor = Color.Red;
            }
        }

        private void _hexadecimal_TextChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateNumber(Convert.ToInt32(_hexadecimal.Text, 16));
                _hexadecimal.ForeColor = Color.Black;
            }
            catch
            {
                _hexadecimal.ForeColor = Color.Red;
            }
        }

        private void _character_KeyPress(object sender, KeyPressEventArgs e)
        {
            UpdateNumber(e.KeyChar);
            // Marking the key handled keeps the TextBox from inserting it, so the box only shows
            // the character written by UpdateNumber; Backspace arrives here as code 8.
            e.Handled = true;
        }

        private void UpdateNumber(int i)
        {
            if (_inUpdateNumber)
            {
                return;
            }

            try
            {
                _inUpdateNumber = true;

                _binary.Text = Convert.ToString(i, 2);
                _octal.Text = Convert.ToString(i, 8);
                _decimal.Text = Convert.ToString(i, 10);
                // Base 16 output is lowercase two's complement for negatives, so decimal -1 shows
                // as "ffffffff", which parses back to -1.
                _hexadecimal.Text = Convert.ToString(i, 16);
                // The code is shown as its character, so 65 appears as "A".
                _character.Text = String.Format("{0}", (char)i);
            }
            finally
            {
                // Cleared in finally so a failing write cannot leave the guard set and block every
                // later update.
                _inUpdateNumber = false;
            }
        }
    }
}
