/*
 * Keeps one byte array and two text views of it in step: setting Data rewrites both views, and
 * typing in one view parses the input into the array and rewrites only the other view. A shared
 * flag marks writes made by the code, so the change handlers skip them and the two views don't
 * feed each other in a loop. Hex that doesn't parse turns the hex view red and leaves the bytes
 * untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    /// <summary>
    /// Shows Data as text (system code page) on one tab and as its bytes in hex on the other.
    /// Typing in a view changes Data only where that input is allowed; elsewhere the view is read
    /// only.
    /// </summary>
    public class BinaryOrStringEditor : UserControl
    {
        private TabControl _views;
        private TabPage _textPage;
        private TabPage _binaryPage;
        private TextBox _text;
        private TextBox _binary;
        /// <summary>
        /// Starts empty, so reading Data before it is set gives zero bytes rather than null.
        /// </summary>
        private byte[] _data = new byte[0];
        /// <summary>
        /// True only while SetViewText is writing a box; both handlers test it to ignore writes
        /// made by the code.
        /// </summary>
        private bool _inUpdateViews;
        private IContainer components = null;

        public BinaryOrStringEditor()
        {
            InitializeComponent();
        }

        public byte[] Data
        {
            get { return _data; }
            set
            {
                // The caller's array is kept as is, not copied, so later changes to it appear only
                // at the next refresh.
                _data = value;
                UpdateViews();
            }
        }

        public bool TextInputAllowed
        {
            get { return !_text.ReadOnly; }
            set { _text.ReadOnly = !value; }
        }

        public bool BinaryInputAllowed
        {
            get { return !_binary.ReadOnly; }
            set { _binary.ReadOnly = !value; }
        }

        private void UpdateViews()
        {
            SetViewText(_text, Encoding.Default.GetString(_data));
            // Example: bytes 0x48 0x69 give "48-69" from BitConverter and then "48 69", the
            // spacing the hex handler splits on.
            SetViewText(_binary, BitConverter.ToString(_data).Replace('-', ' '));
            // Clears any red left by bad hex, since the box now shows valid bytes again.
            _binary.ForeColor = Color.Black;
        }

        /// <summary>
        /// Writes a view under the flag, so its change handler doesn't parse the text back.
        /// </summary>
        private void SetViewText(TextBox view, string text)
        {
            try
            {
                _inUpdateViews = true;
                view.Text = text;
            }
            finally
            {
                // Reset in finally so that an exception during the write can't leave all later
                // typing ignored.
                _inUpdateViews = false;
            }
        }

        /// <summary>
        /// Only the other view is rewritten, so the text being typed keeps its caret and layout.
        /// </summary>
        private void _text_TextChanged(object sender, EventArgs e)
        {
            if (!_inUpdateViews && TextInputAllowed)
            {
                // Characters the code page can't hold are replaced during encoding, so Data may
                // not turn back into exactly the text typed.
                _data = Encoding.Default.GetBytes(_text.Text);
                SetViewText(_binary, BitConverter.ToString(_data).Replace('-', ' '));
                _binary.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Hex bytes separated by white space; text that isn't one turns the box red and leaves
        /// Data as it was.
        /// </summary>
        private void _binary_TextChanged(object sender, EventArgs e)
        {
            if (!_inUpdateViews && BinaryInputAllowed)
            {
                try
                {
                    // Any run of spaces, tabs or line breaks separates bytes and empty entries are
                    // dropped, so an empty box gives zero bytes.
                    string[] hexBytes = _binary.Text.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    byte[] data = new byte[hexBytes.Length];
                    for (int i = 0; i < hexBytes.Length; i++)
                    {
                        // Each token is read in base 16: "ff" gives 255, while "1FF" overflows a
                        // byte and "zz" is a format error; either one ends in the catch.
                        data[i] = Convert.ToByte(hexBytes[i], 16);
                    }
                    // Assigned only after every token has parsed, so a failure partway through
                    // keeps the previous bytes.
                    _data = data;
                    SetViewText(_text, Encoding.Default.GetString(_data));
                    _binary.ForeColor = Color.Black;
                }
                catch
                {
                    // The text stays as typed so the user can correct it.
                    _binary.ForeColor = Color.Red;
                }
            }
        }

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
            this._views = new System.Windows.Forms.TabControl();
            this._textPage = new System.Windows.Forms.TabPage();
            this._binaryPage = new System.Windows.Forms.TabPage();
            this._text = new System.Windows.Forms.TextBox();
            this._binary = new System.Windows.Forms.TextBox();
            this._views.SuspendLayout();
            this._textPage.SuspendLayout();
            this._binaryPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // _views
            // 
            this._views.Controls.Add(this._textPage);
            this._views.Controls.Add(this._binaryPage);
            this._views.Dock = System.Windows.Forms.DockStyle.Fill;
            this._views.Location = new System.Drawing.Point(0, 0);
            this._views.Name = "_views";
            this._views.SelectedIndex = 0;
            this._views.Size = new System.Drawing.Size(556, 206);
            this._views.TabIndex = 0;
            // 
            // _textPage
            // 
            this._textPage.Controls.Add(this._text);
            this._textPage.Location = new System.Drawing.Point(4, 22);
            this._textPage.Name = "_textPage";
            this._textPage.Size = new System.Drawing.Size(548, 180);
            this._textPage.TabIndex = 0;
            this._textPage.Text = "Text";
            this._textPage.UseVisualStyleBackColor = true;
            // 
            // _binaryPage
            // 
            this._binaryPage.Controls.Add(this._binary);
            this._binaryPage.Location = new System.Drawing.Point(4, 22);
            this._binaryPage.Name = "_binaryPage";
            this._binaryPage.Size = new System.Drawing.Size(548, 180);
            this._binaryPage.TabIndex = 1;
            this._binaryPage.Text = "Binary";
            this._binaryPage.UseVisualStyleBackColor = true;
            // 
            // _text
            // 
            this._text.Dock = System.Windows.Forms.DockStyle.Fill;
            this._text.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._text.Multiline = true;
            this._text.Name = "_text";
            this._text.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._text.TabIndex = 0;
            this._text.TextChanged += new System.EventHandler(this._text_TextChanged);
            // 
            // _binary
            // 
            this._binary.Dock = System.Windows.Forms.DockStyle.Fill;
            this._binary.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._binary.Multiline = true;
            this._binary.Name = "_binary";
            this._binary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._binary.TabIndex = 0;
            this._binary.TextChanged += new System.EventHandler(this._binary_TextChanged);
            // 
            // BinaryOrStringEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._views);
            this.Name = "BinaryOrStringEditor";
            this.Size = new System.Drawing.Size(556, 206);
            this._views.ResumeLayout(false);
            this._textPage.ResumeLayout(false);
            this._textPage.PerformLayout();
            this._binaryPage.ResumeLayout(false);
            this._binaryPage.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
