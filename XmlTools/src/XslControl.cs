/*
 * Lays out, in the two panels of a horizontal split, two XmlSourceSelect boxes for the source XML
 * and the stylesheet, a GO! button and a results box. The button and the toolbox's Execute call
 * both run the same transform. A success or a failure always ends in the results box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace XmlTools
{
	public class XslControl : UserControl, DevelopersToolbox.IExecutableTool
	{
		private SplitContainer _split;
		private XmlSourceSelect _sourceXml;
		private XmlSourceSelect _sourceXsl;
		private Button _transform;
		private TextBox _results;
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
			_sourceXml = new XmlSourceSelect();
			_sourceXsl = new XmlSourceSelect();
			_results = new TextBox();
			_split = new SplitContainer();
			_transform = new Button();
			GroupBox xmlGroupBox = new GroupBox();
			GroupBox xslGroupBox = new GroupBox();
			GroupBox resultsGroupBox = new GroupBox();
			xmlGroupBox.SuspendLayout();
			xslGroupBox.SuspendLayout();
			resultsGroupBox.SuspendLayout();
			_split.Panel1.SuspendLayout();
			_split.Panel2.SuspendLayout();
			_split.SuspendLayout();
			SuspendLayout();
			xmlGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			xmlGroupBox.Controls.Add(_sourceXml);
			xmlGroupBox.Location = new System.Drawing.Point(3, 3);
			xmlGroupBox.Name = "xmlGroupBox";
			xmlGroupBox.Size = new System.Drawing.Size(580, 125);
			xmlGroupBox.TabIndex = 0;
			xmlGroupBox.TabStop = false;
			xmlGroupBox.Text = "Source XML";
			_sourceXml.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_sourceXml.Location = new System.Drawing.Point(6, 19);
			_sourceXml.Name = "_sourceXml";
			_sourceXml.Size = new System.Drawing.Size(568, 100);
			_sourceXml.TabIndex = 0;
			xslGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			xslGroupBox.Controls.Add(_sourceXsl);
			xslGroupBox.Location = new System.Drawing.Point(3, 134);
			xslGroupBox.Name = "xslGroupBox";
			xslGroupBox.Size = new System.Drawing.Size(580, 125);
			xslGroupBox.TabIndex = 1;
			xslGroupBox.TabStop = false;
			xslGroupBox.Text = "XSL";
			_sourceXsl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_sourceXsl.Location = new System.Drawing.Point(6, 19);
			_sourceXsl.Name = "_sourceXsl";
			_sourceXsl.Size = new System.Drawing.Size(568, 100);
			_sourceXsl.TabIndex = 0;
			_transform.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_transform.Location = new System.Drawing.Point(508, 265);
			_transform.Name = "_transform";
			_transform.Size = new System.Drawing.Size(75, 23);
			_transform.TabIndex = 2;
			_transform.Text = "GO!";
			_transform.UseVisualStyleBackColor = true;
			_transform.Click += new System.EventHandler(_transform_Click);
			resultsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			resultsGroupBox.Controls.Add(_results);
			resultsGroupBox.Location = new System.Drawing.Point(3, 3);
			resultsGroupBox.Name = "resultsGroupBox";
			resultsGroupBox.Size = new System.Drawing.Size(580, 168);
			resultsGroupBox.TabIndex = 0;
			resultsGroupBox.TabStop = false;
			resultsGroupBox.Text = "Results";
			_results.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_results.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_results.Location = new System.Drawing.Point(6, 19);
			_results.Multiline = true;
			_results.Name = "_results";
			_results.ScrollBars = ScrollBars.Both;
			_results.Size = new System.Drawing.Size(568, 143);
			_results.TabIndex = 0;
			_results.WordWrap = false;
			_split.Dock = DockStyle.Fill;
			_split.Location = new System.Drawing.Point(0, 0);
			_split.Name = "_split";
			_split.Orientation = Orientation.Horizontal;
			_split.Panel1.Controls.Add(_transform);
			_split.Panel1.Controls.Add(xslGroupBox);
			_split.Panel1.Controls.Add(xmlGroupBox);
			_split.Panel1MinSize = 200;
			_split.Panel2.Controls.Add(resultsGroupBox);
			_split.Panel2MinSize = 100;
			_split.Size = new System.Drawing.Size(586, 468);
			_split.SplitterDistance = 291;
			_split.TabIndex = 0;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_split);
			Name = "XslControl";
			Size = new System.Drawing.Size(586, 468);
			xmlGroupBox.ResumeLayout(false);
			xslGroupBox.ResumeLayout(false);
			resultsGroupBox.ResumeLayout(false);
			resultsGroupBox.PerformLayout();
			_split.Panel1.ResumeLayout(false);
			_split.Panel2.ResumeLayout(false);
			_split.ResumeLayout(false);
			ResumeLayout(false);
		}

		public XslControl()
		{
			InitializeComponent();
		}

		private void _transform_Click(object sender, EventArgs e)
		{
			Execute();
		}

		public void Execute()
		{
			try
			{
				XmlDocument xml = _sourceXml.XmlDocument;
				XmlDocument xsl = _sourceXsl.XmlDocument;

				var transform = new XslCompiledTransform();
				// The stylesheet is compiled before any input is read, so a bad XSL fails here and
				// never reaches Transform.
				transform.Load(xsl);

				var buffer = new System.Text.StringBuilder();
				// The transform writes into the StringBuilder through the StringWriter, and the
				// using block closes the writer before the text is read out.
				using (TextWriter tw = new StringWriter(buffer))
				{
					transform.Transform(xml, null, tw);
				}
				_results.Text = buffer.ToString();

				// As on the XPath page, only a successful transform remembers the file names.
				_sourceXml.AddTextToDropDown();
				_sourceXsl.AddTextToDropDown();
			}
			catch (Exception x)
			{
				// Any failure, from loading either document to the transform itself, shows its
				// full exception text in place of the output.
				_results.Text = x.ToString();
			}
		}
	}
}
