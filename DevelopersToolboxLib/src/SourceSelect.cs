/*
 * Lets the user pick typed text or a file as the input and turns that choice into bytes on demand.
 * The two radio buttons decide which source Data reads. Entering the file box or the text box, or
 * choosing a file with Browse, checks the matching radio button, so the source used is the one
 * last touched. Nothing is read until Data is called.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    /// <summary>
    /// Where the data to work on comes from: text typed into the box, or a file chosen by name.
    /// </summary>
    public class SourceSelect : UserControl
    {
        private TextBox _sourceText;
        private ComboBox _sourceFileName;
        private RadioButton _sourceSelectText;
        private Button _sourceFileNameBrowse;
        private RadioButton _sourceSelectFileName;
        private OpenFileDialog _sourceOpenFileDialog;
        private IContainer components = null;

        public SourceSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The file's bytes, or the typed text's bytes in the system code page; a missing file
        /// throws here.
        /// </summary>
        public byte[] Data
        {
            get
            {
                // The file branch wins whenever its radio button is checked, even when the name
                // box is empty, in which case ReadAllBytes throws on the empty path.
                if (_sourceSelectFileName.Checked)
                {
                    // The whole file is read on each call, so its current contents are used.
                    return File.ReadAllBytes(_sourceFileName.Text);
                }
                // Example: "AB" gives the two bytes 0x41 0x42 in an ASCII-compatible code page.
                return Encoding.Default.GetBytes(_sourceText.Text);
            }
        }

        /// <summary>
        /// Mono's text and combo boxes keep their own colour, so the page's colour (red for a
        /// source that failed) is handed on to both.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            _sourceText.ForeColor = ForeColor;
            _sourceFileName.ForeColor = ForeColor;
        }

        private void _sourceFileNameBrowse_Click(object sender, EventArgs e)
        {
            if (_sourceOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Checked before the name is set, so the selection matches even if the name box
                // never receives focus.
                _sourceSelectFileName.Checked = true;
                _sourceFileName.Text = _sourceOpenFileDialog.FileName;
            }
        }

        private void _sourceFileName_Enter(object sender, EventArgs e)
        {
            // Focusing a box picks its source; the radio buttons share one parent, so checking one
            // clears the other.
            _sourceSelectFileName.Checked = true;
        }

        private void _sourceText_Enter(object sender, EventArgs e)
        {
            _sourceSelectText.Checked = true;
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
            this._sourceText = new System.Windows.Forms.TextBox();
            this._sourceFileName = new System.Windows.Forms.ComboBox();
            this._sourceSelectText = new System.Windows.Forms.RadioButton();
            this._sourceFileNameBrowse = new System.Windows.Forms.Button();
            this._sourceSelectFileName = new System.Windows.Forms.RadioButton();
            this._sourceOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // _sourceSelectFileName
            // 
            this._sourceSelectFileName.AutoSize = true;
            this._sourceSelectFileName.Location = new System.Drawing.Point(3, 4);
            this._sourceSelectFileName.Name = "_sourceSelectFileName";
            this._sourceSelectFileName.Size = new System.Drawing.Size(75, 17);
            this._sourceSelectFileName.TabIndex = 0;
            this._sourceSelectFileName.Text = "File Name:";
            this._sourceSelectFileName.UseVisualStyleBackColor = true;
            // 
            // _sourceFileName
            // 
            this._sourceFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._sourceFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._sourceFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this._sourceFileName.Location = new System.Drawing.Point(84, 3);
            this._sourceFileName.Name = "_sourceFileName";
            this._sourceFileName.Size = new System.Drawing.Size(388, 21);
            this._sourceFileName.TabIndex = 1;
            this._sourceFileName.Enter += new System.EventHandler(this._sourceFileName_Enter);
            // 
            // _sourceFileNameBrowse
            // 
            this._sourceFileNameBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._sourceFileNameBrowse.Location = new System.Drawing.Point(478, 3);
            this._sourceFileNameBrowse.Name = "_sourceFileNameBrowse";
            this._sourceFileNameBrowse.Size = new System.Drawing.Size(75, 23);
            this._sourceFileNameBrowse.TabIndex = 2;
            this._sourceFileNameBrowse.Text = "Browse...";
            this._sourceFileNameBrowse.UseVisualStyleBackColor = true;
            this._sourceFileNameBrowse.Click += new System.EventHandler(this._sourceFileNameBrowse_Click);
            // 
            // _sourceSelectText
            // 
            this._sourceSelectText.AutoSize = true;
            this._sourceSelectText.Checked = true;
            this._sourceSelectText.Location = new System.Drawing.Point(3, 33);
            this._sourceSelectText.Name = "_sourceSelectText";
            this._sourceSelectText.Size = new System.Drawing.Size(49, 17);
            this._sourceSelectText.TabIndex = 3;
            this._sourceSelectText.TabStop = true;
            this._sourceSelectText.Text = "Text:";
            this._sourceSelectText.UseVisualStyleBackColor = true;
            // 
            // _sourceText
            // 
            this._sourceText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._sourceText.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sourceText.Location = new System.Drawing.Point(84, 30);
            this._sourceText.Multiline = true;
            this._sourceText.Name = "_sourceText";
            this._sourceText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._sourceText.Size = new System.Drawing.Size(469, 148);
            this._sourceText.TabIndex = 4;
            this._sourceText.Enter += new System.EventHandler(this._sourceText_Enter);
            // 
            // _sourceOpenFileDialog
            // 
            this._sourceOpenFileDialog.Filter = "All Files (*.*)|*.*";
            // 
            // SourceSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._sourceText);
            this.Controls.Add(this._sourceSelectText);
            this.Controls.Add(this._sourceFileNameBrowse);
            this.Controls.Add(this._sourceFileName);
            this.Controls.Add(this._sourceSelectFileName);
            this.Name = "SourceSelect";
            this.Size = new System.Drawing.Size(556, 181);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
