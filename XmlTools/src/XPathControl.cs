/*
 * Runs an XPath expression against the XML chosen in the embedded source selector and lists the
 * outer XML of every matched node in the results box. The GO button and the public Execute follow
 * the same path: load the source, select nodes, build the listing, then record the file name and
 * expression in their histories. Any failure replaces the results with the exception text and
 * leaves both histories unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace XmlTools
{
	public class XPathControl : UserControl, DevelopersToolbox.IExecutableTool
	{
		private SplitContainer _split;
		private ComboBox _xpath;
		private Button _evaluate;
		private TextBox _results;
		private XmlSourceSelect _sourceSelect;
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
			_xpath = new ComboBox();
			_sourceSelect = new XmlSourceSelect();
			_results = new TextBox();
			_split = new SplitContainer();
			_evaluate = new Button();
			GroupBox xpathGroupBox = new GroupBox();
			GroupBox sourceGroupBox = new GroupBox();
			GroupBox resultsGroupBox = new GroupBox();
			xpathGroupBox.SuspendLayout();
			sourceGroupBox.SuspendLayout();
			resultsGroupBox.SuspendLayout();
			_split.Panel1.SuspendLayout();
			_split.Panel2.SuspendLayout();
			_split.SuspendLayout();
			SuspendLayout();
			xpathGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			xpathGroupBox.Controls.Add(_xpath);
			xpathGroupBox.Location = new System.Drawing.Point(3, 3);
			xpathGroupBox.Name = "xpathGroupBox";
			xpathGroupBox.Size = new System.Drawing.Size(557, 50);
			xpathGroupBox.TabIndex = 6;
			xpathGroupBox.TabStop = false;
			xpathGroupBox.Text = "XPath";
			_xpath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_xpath.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			_xpath.AutoCompleteSource = AutoCompleteSource.ListItems;
			_xpath.FormattingEnabled = true;
			_xpath.Location = new System.Drawing.Point(6, 19);
			_xpath.Name = "_xpath";
			_xpath.Size = new System.Drawing.Size(545, 21);
			_xpath.TabIndex = 0;
			sourceGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			sourceGroupBox.Controls.Add(_sourceSelect);
			sourceGroupBox.Location = new System.Drawing.Point(3, 59);
			sourceGroupBox.Name = "sourceGroupBox";
			sourceGroupBox.Size = new System.Drawing.Size(557, 97);
			sourceGroupBox.TabIndex = 7;
			sourceGroupBox.TabStop = false;
			sourceGroupBox.Text = "Source";
			_sourceSelect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_sourceSelect.Location = new System.Drawing.Point(6, 19);
			_sourceSelect.Name = "_sourceSelect";
			_sourceSelect.Size = new System.Drawing.Size(545, 72);
			_sourceSelect.TabIndex = 0;
			resultsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			resultsGroupBox.Controls.Add(_results);
			resultsGroupBox.Location = new System.Drawing.Point(3, 3);
			resultsGroupBox.Name = "resultsGroupBox";
			resultsGroupBox.Size = new System.Drawing.Size(557, 192);
			resultsGroupBox.TabIndex = 5;
			resultsGroupBox.TabStop = false;
			resultsGroupBox.Text = "Results";
			_results.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_results.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_results.Location = new System.Drawing.Point(6, 19);
			_results.Multiline = true;
			_results.Name = "_results";
			_results.ScrollBars = ScrollBars.Both;
			_results.Size = new System.Drawing.Size(545, 167);
			_results.TabIndex = 0;
			_results.WordWrap = false;
			_split.Dock = DockStyle.Fill;
			_split.Location = new System.Drawing.Point(0, 0);
			_split.Name = "_split";
			_split.Orientation = Orientation.Horizontal;
			_split.Panel1.Controls.Add(_evaluate);
			_split.Panel1.Controls.Add(sourceGroupBox);
			_split.Panel1.Controls.Add(xpathGroupBox);
			_split.Panel1MinSize = 180;
			_split.Panel2.Controls.Add(resultsGroupBox);
			_split.Panel2MinSize = 100;
			_split.Size = new System.Drawing.Size(563, 390);
			_split.SplitterDistance = 188;
			_split.TabIndex = 11;
			_evaluate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_evaluate.Location = new System.Drawing.Point(485, 162);
			_evaluate.Name = "_evaluate";
			_evaluate.Size = new System.Drawing.Size(75, 23);
			_evaluate.TabIndex = 11;
			_evaluate.Text = "GO!";
			_evaluate.UseVisualStyleBackColor = true;
			_evaluate.Click += new System.EventHandler(_evaluate_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_split);
			Name = "XPathControl";
			Size = new System.Drawing.Size(563, 390);
			xpathGroupBox.ResumeLayout(false);
			sourceGroupBox.ResumeLayout(false);
			resultsGroupBox.ResumeLayout(false);
			resultsGroupBox.PerformLayout();
			_split.Panel1.ResumeLayout(false);
			_split.Panel2.ResumeLayout(false);
			_split.ResumeLayout(false);
			ResumeLayout(false);
		}

		public XPathControl()
		{
			InitializeComponent();
		}

		private void _evaluate_Click(object sender, EventArgs e)
		{
			Execute();
		}

		/// <summary>
		/// Moves the current expression to the top of the history and removes any earlier equal
		/// entry, so it appears only once. Text is set again after the list edit so the box still
		/// shows the expression.
		/// </summary>
		private void AddXPathToList()
		{
			string text = _xpath.Text;
			_xpath.Items.Remove(text);
			_xpath.Items.Insert(0, text);
			_xpath.Text = text;
		}

		public void Execute()
		{
			try
			{
				XmlDocument doc = _sourceSelect.XmlDocument;

				XmlNodeList nodes = doc.SelectNodes(_xpath.Text);

				var buffer = new System.Text.StringBuilder();

				int iter = 1;
				int count = nodes.Count;
				foreach (XmlNode n in nodes)
				{
					// Each header gives the node's 1-based position and the total, so the second
					// of three matches starts with "- (2/3)".
					buffer.AppendLine(string.Format("- ({0}/{1}) -----------------------------------", iter, count));
					buffer.AppendLine(n.OuterXml);
					iter++;
				}

				_results.Text = buffer.ToString();

				_sourceSelect.AddTextToDropDown();
				AddXPathToList();
			}
			catch (Exception x)
			{
				_results.Text = x.ToString();
			}
		}
	}
}
