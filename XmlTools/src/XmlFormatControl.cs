/*
 * Pretty-prints the XML chosen in the embedded source selector into the lower box by writing the
 * document through an indenting XmlWriter over a StringWriter. Errors from loading or writing
 * replace the output with the exception text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace XmlTools
{
	public class XmlFormatControl : UserControl, DevelopersToolbox.IExecutableTool
	{
		private XmlSourceSelect _sourceXml;
		private SplitContainer splitContainer1;
		private Button _formatXmlButton;
		private RichTextBox _formattedXml;
		private IContainer components = null;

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
			_formatXmlButton = new Button();
			_sourceXml = new XmlSourceSelect();
			_formattedXml = new RichTextBox();
			splitContainer1 = new SplitContainer();
			GroupBox groupBox1 = new GroupBox();
			GroupBox groupBox2 = new GroupBox();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			groupBox1.Controls.Add(_formatXmlButton);
			groupBox1.Controls.Add(_sourceXml);
			groupBox1.Location = new System.Drawing.Point(3, 3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(580, 228);
			groupBox1.TabIndex = 1;
			groupBox1.TabStop = false;
			groupBox1.Text = "Source XML";
			_formatXmlButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_formatXmlButton.Location = new System.Drawing.Point(499, 199);
			_formatXmlButton.Name = "_formatXmlButton";
			_formatXmlButton.Size = new System.Drawing.Size(75, 23);
			_formatXmlButton.TabIndex = 1;
			_formatXmlButton.Text = "GO!";
			_formatXmlButton.UseVisualStyleBackColor = true;
			_formatXmlButton.Click += new System.EventHandler(_formatXmlButton_Click);
			_sourceXml.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_sourceXml.Location = new System.Drawing.Point(6, 19);
			_sourceXml.Name = "_sourceXml";
			_sourceXml.Size = new System.Drawing.Size(568, 174);
			_sourceXml.TabIndex = 0;
			groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			groupBox2.Controls.Add(_formattedXml);
			groupBox2.Location = new System.Drawing.Point(3, 3);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(580, 224);
			groupBox2.TabIndex = 3;
			groupBox2.TabStop = false;
			groupBox2.Text = "Formatted XML";
			_formattedXml.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_formattedXml.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_formattedXml.Location = new System.Drawing.Point(6, 19);
			_formattedXml.Name = "_formattedXml";
			_formattedXml.Size = new System.Drawing.Size(568, 199);
			_formattedXml.TabIndex = 0;
			_formattedXml.Text = "";
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.Location = new System.Drawing.Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = Orientation.Horizontal;
			splitContainer1.Panel1.Controls.Add(groupBox1);
			splitContainer1.Panel2.Controls.Add(groupBox2);
			splitContainer1.Size = new System.Drawing.Size(586, 468);
			splitContainer1.SplitterDistance = 234;
			splitContainer1.TabIndex = 2;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(splitContainer1);
			Name = "XmlFormatControl";
			Size = new System.Drawing.Size(586, 468);
			groupBox1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}

		public XmlFormatControl()
		{
			InitializeComponent();
		}

		private void _formatXmlButton_Click(object sender, EventArgs e)
		{
			Execute();
		}

		public void Execute()
		{
			try
			{
				XmlDocument doc = _sourceXml.XmlDocument;

				var buffer = new System.Text.StringBuilder();
				using (TextWriter tw = new StringWriter(buffer))
				{

					var settings = new XmlWriterSettings();
					settings.Indent = true;
					using (var writer = XmlWriter.Create(tw, settings))
					{
						doc.WriteTo(writer);
					}
				}
				// Both writers have been disposed by this point, so everything they buffered has
				// been flushed into the StringBuilder before it is read.
				_formattedXml.Text = buffer.ToString();
			}
			catch (Exception x)
			{
				_formattedXml.Text = x.ToString();
			}
		}
	}
}
