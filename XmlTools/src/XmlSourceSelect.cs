/*
 * Lets the user supply XML either as a file name or as pasted text, with two radio buttons
 * recording which one is active. Entering the file box, entering the text box or choosing a file
 * in the browse dialog switches the radio to match. XmlData returns the raw bytes of the active
 * source, and XmlDocument parses those bytes into a new document on every access, so each read
 * loads the file again. AddTextToDropDown keeps a most-recent-first list of file names, and
 * SetXmlText fills the text box from code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace XmlTools
{
	public class XmlSourceSelect : UserControl
	{
		private RichTextBox _sourceXml;
		private ComboBox _sourceFileName;
		private RadioButton _sourceSelectXml;
		private Button _sourceFileNameBrowse;
		private RadioButton _sourceSelectFileName;
		private OpenFileDialog _sourceOpenFileDialog;
		private IContainer components = null;

		public XmlSourceSelect()
		{
			InitializeComponent();
		}

		private void _sourceFileNameBrowse_Click(object sender, EventArgs e)
		{
			DialogResult result = _sourceOpenFileDialog.ShowDialog(this);

			if (result == DialogResult.OK)
			{
				_sourceSelectFileName.Checked = true;
				_sourceFileName.Text = _sourceOpenFileDialog.FileName;
				_sourceFileName.Select();
			}
		}

		public byte[] XmlData
		{
			get
			{
				if (_sourceSelectFileName.Checked)
				{
					// The file is read on every access, and a missing or unreadable path throws to
					// the caller.
					return File.ReadAllBytes(_sourceFileName.Text);
				}
				// Pasted text is encoded as UTF-8, the encoding the parser assumes without a
				// declaration; a declaration of another encoding in the text may disagree.
				return Encoding.UTF8.GetBytes(_sourceXml.Text);
			}
		}

		public XmlDocument XmlDocument
		{
			get
			{
				using (Stream s = new MemoryStream(XmlData))
				{
					XmlDocument doc = new XmlDocument();
					// With no resolver set, external references such as a DTD are not fetched
					// during loading.
					doc.XmlResolver = null;
					doc.Load(s);
					return doc;
				}
			}
		}

		private void _sourceFileName_Enter(object sender, EventArgs e)
		{
			_sourceSelectFileName.Checked = true;
		}

		private void _sourceXml_Enter(object sender, EventArgs e)
		{
			_sourceSelectXml.Checked = true;
		}

		public void AddTextToDropDown()
		{
			// Only file names go into the history, so pasted text is never added.
			if (_sourceSelectFileName.Checked)
			{
				string text = _sourceFileName.Text;
				_sourceFileName.Items.Remove(text);
				_sourceFileName.Items.Insert(0, text);
				_sourceFileName.Text = text;
			}
		}

		public void SetXmlText(string xml)
		{
			_sourceXml.Text = xml;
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
			_sourceXml = new RichTextBox();
			_sourceFileName = new ComboBox();
			_sourceSelectXml = new RadioButton();
			_sourceFileNameBrowse = new Button();
			_sourceSelectFileName = new RadioButton();
			_sourceOpenFileDialog = new OpenFileDialog();
			SuspendLayout();
			_sourceXml.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_sourceXml.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_sourceXml.Location = new System.Drawing.Point(84, 30);
			_sourceXml.Name = "_sourceXml";
			_sourceXml.Size = new System.Drawing.Size(488, 135);
			_sourceXml.TabIndex = 13;
			_sourceXml.Text = "";
			_sourceXml.Enter += new System.EventHandler(_sourceXml_Enter);
			_sourceFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_sourceFileName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			_sourceFileName.AutoCompleteSource = AutoCompleteSource.FileSystem;
			_sourceFileName.FormattingEnabled = true;
			_sourceFileName.Location = new System.Drawing.Point(84, 3);
			_sourceFileName.Name = "_sourceFileName";
			_sourceFileName.Size = new System.Drawing.Size(407, 21);
			_sourceFileName.TabIndex = 12;
			_sourceFileName.Enter += new System.EventHandler(_sourceFileName_Enter);
			_sourceSelectXml.AutoSize = true;
			_sourceSelectXml.Location = new System.Drawing.Point(3, 33);
			_sourceSelectXml.Name = "_sourceSelectXml";
			_sourceSelectXml.Size = new System.Drawing.Size(50, 17);
			_sourceSelectXml.TabIndex = 11;
			_sourceSelectXml.Text = "XML:";
			_sourceSelectXml.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			_sourceSelectXml.UseVisualStyleBackColor = true;
			_sourceFileNameBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_sourceFileNameBrowse.Location = new System.Drawing.Point(497, 3);
			_sourceFileNameBrowse.Name = "_sourceFileNameBrowse";
			_sourceFileNameBrowse.Size = new System.Drawing.Size(75, 23);
			_sourceFileNameBrowse.TabIndex = 10;
			_sourceFileNameBrowse.Text = "Browse...";
			_sourceFileNameBrowse.UseVisualStyleBackColor = true;
			_sourceFileNameBrowse.Click += new System.EventHandler(_sourceFileNameBrowse_Click);
			_sourceSelectFileName.AutoSize = true;
			_sourceSelectFileName.Checked = true;
			_sourceSelectFileName.Location = new System.Drawing.Point(3, 4);
			_sourceSelectFileName.Name = "_sourceSelectFileName";
			_sourceSelectFileName.Size = new System.Drawing.Size(75, 17);
			_sourceSelectFileName.TabIndex = 9;
			_sourceSelectFileName.TabStop = true;
			_sourceSelectFileName.Text = "File Name:";
			_sourceSelectFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			_sourceSelectFileName.UseVisualStyleBackColor = true;
			_sourceOpenFileDialog.Filter = "XML Files (*.xml;*.xsl)|*.xml;*.xsl|All Files (*.*)|*.*";
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_sourceXml);
			Controls.Add(_sourceFileName);
			Controls.Add(_sourceSelectXml);
			Controls.Add(_sourceFileNameBrowse);
			Controls.Add(_sourceSelectFileName);
			Name = "XmlSourceSelect";
			Size = new System.Drawing.Size(575, 168);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
