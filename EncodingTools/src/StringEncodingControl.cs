/*
 * Applies the chosen encoder to the source bytes and shows the result in the output editor. The
 * combo box holds EncoderItem wrappers. Each button click reads the selected item's encoder and
 * runs Encode or Decode on the source data. On success it replaces the output and sets the source
 * text to black; on failure it turns the source red. InitializeComponent places the source,
 * buttons and combo box in the upper split panel and the output in the lower.
 */
using DevelopersToolbox;
using System;
using System.Drawing;

namespace EncodingTools
{
    public class StringEncodingControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Pairs an encoder with a label; the combo box displays items through ToString, so the
        /// label is the visible text.
        /// </summary>
        public class EncoderItem
        {
            private string name;
            public string Name
            {
                // The getter is private, so outside code reads the label only through ToString.
                private get { return name; }
                set { name = value; }
            }
            private IEncoder encoder;
            public IEncoder Encoder
            {
                get { return encoder; }
                private set { encoder = value; }
            }

            public EncoderItem(string name, IEncoder encoder)
            {
                this.Name = name;
                this.Encoder = encoder;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button _encode;
        private System.Windows.Forms.Button _decode;
        private SourceSelect _source;
        private System.Windows.Forms.ComboBox _encodingTypes;
        private BinaryOrStringEditor _output;
        private System.ComponentModel.IContainer components = null;

        public StringEncodingControl()
        {
            InitializeComponent();

            _encodingTypes.Items.Add(new EncoderItem("Base-64", new Base64Encoder()));
            // Preselecting the first item keeps SelectedEncoderItem non-null. Otherwise a click
            // would dereference null, and the catch would turn the source red.
            _encodingTypes.SelectedIndex = 0;
        }

        /// <summary>
        /// This cast holds because only EncoderItem objects are ever added to the list.
        /// </summary>
        EncoderItem SelectedEncoderItem { get { return (EncoderItem)_encodingTypes.SelectedItem; } }

        private void _encode_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing file throws from Data; the catch turns the source red and leaves
                // the output as it was.
                byte[] output = SelectedEncoderItem.Encoder.Encode(_source.Data);

                _output.Data = output;
                _source.ForeColor = Color.Black;
            }
            catch
            {
                _source.ForeColor = Color.Red;
            }
        }

        private void _decode_Click(object sender, EventArgs e)
        {
            try
            {
                // Input that is not valid Base-64 text, or a missing file, throws.
                byte[] output = SelectedEncoderItem.Encoder.Decode(_source.Data);

                _output.Data = output;
                _source.ForeColor = Color.Black;
            }
            catch
            {
                _source.ForeColor = Color.Red;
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

        /// <summary>
        /// Layout is suspended until every child is configured. The buttons and combo box anchor
        /// bottom-right, so they stay just above the splitter when the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._encodingTypes = new System.Windows.Forms.ComboBox();
            this._encode = new System.Windows.Forms.Button();
            this._decode = new System.Windows.Forms.Button();
            this._source = new SourceSelect();
            this._output = new BinaryOrStringEditor();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this._encodingTypes);
            this.splitContainer1.Panel1.Controls.Add(this._encode);
            this.splitContainer1.Panel1.Controls.Add(this._decode);
            this.splitContainer1.Panel1.Controls.Add(this._source);
            this.splitContainer1.Panel2.Controls.Add(this._output);
            this.splitContainer1.Size = new System.Drawing.Size(562, 432);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 1;
            // 
            // _encodingTypes
            // 
            this._encodingTypes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._encodingTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._encodingTypes.FormattingEnabled = true;
            this._encodingTypes.Location = new System.Drawing.Point(222, 190);
            this._encodingTypes.Name = "_encodingTypes";
            this._encodingTypes.Size = new System.Drawing.Size(175, 21);
            this._encodingTypes.TabIndex = 4;
            // 
            // _encode
            // 
            this._encode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._encode.Location = new System.Drawing.Point(403, 190);
            this._encode.Name = "_encode";
            this._encode.Size = new System.Drawing.Size(75, 23);
            this._encode.TabIndex = 3;
            this._encode.Text = "Encode";
            this._encode.UseVisualStyleBackColor = true;
            this._encode.Click += new System.EventHandler(this._encode_Click);
            // 
            // _decode
            // 
            this._decode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._decode.Location = new System.Drawing.Point(484, 190);
            this._decode.Name = "_decode";
            this._decode.Size = new System.Drawing.Size(75, 23);
            this._decode.TabIndex = 2;
            this._decode.Text = "Decode";
            this._decode.UseVisualStyleBackColor = true;
            this._decode.Click += new System.EventHandler(this._decode_Click);
            // 
            // _source
            // 
            this._source.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._source.Location = new System.Drawing.Point(3, 3);
            this._source.Name = "_source";
            this._source.Size = new System.Drawing.Size(556, 181);
            this._source.TabIndex = 1;
            // 
            // _output
            // 
            this._output.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._output.BinaryInputAllowed = true;
            this._output.Data = new byte[0];
            this._output.Location = new System.Drawing.Point(3, 3);
            this._output.Name = "_output";
            this._output.Size = new System.Drawing.Size(556, 206);
            this._output.TabIndex = 0;
            this._output.TextInputAllowed = true;
            // 
            // StringEncodingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "StringEncodingControl";
            this.Size = new System.Drawing.Size(562, 432);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
