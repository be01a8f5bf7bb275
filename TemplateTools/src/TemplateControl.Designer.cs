namespace TemplateTools
{
    partial class TemplateControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._template = new System.Windows.Forms.TextBox();
            this._fields = new System.Windows.Forms.TableLayoutPanel();
            this._output = new System.Windows.Forms.TextBox();
            this.templateGroupBox = new System.Windows.Forms.GroupBox();
            this.fieldsGroupBox = new System.Windows.Forms.GroupBox();
            this.outputGroupBox = new System.Windows.Forms.GroupBox();
            this.templateGroupBox.SuspendLayout();
            this.fieldsGroupBox.SuspendLayout();
            this.outputGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // templateGroupBox
            // 
            this.templateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.templateGroupBox.Controls.Add(this._template);
            this.templateGroupBox.Location = new System.Drawing.Point(3, 3);
            this.templateGroupBox.Name = "templateGroupBox";
            this.templateGroupBox.Size = new System.Drawing.Size(580, 150);
            this.templateGroupBox.TabIndex = 0;
            this.templateGroupBox.TabStop = false;
            this.templateGroupBox.Text = "Template";
            // 
            // _template
            // 
            this._template.AcceptsReturn = true;
            this._template.Dock = System.Windows.Forms.DockStyle.Fill;
            this._template.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._template.Multiline = true;
            this._template.Name = "_template";
            this._template.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._template.TabIndex = 0;
            this._template.TextChanged += new System.EventHandler(this._template_TextChanged);
            // 
            // fieldsGroupBox
            // 
            this.fieldsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fieldsGroupBox.Controls.Add(this._fields);
            this.fieldsGroupBox.Location = new System.Drawing.Point(3, 159);
            this.fieldsGroupBox.Name = "fieldsGroupBox";
            this.fieldsGroupBox.Size = new System.Drawing.Size(220, 306);
            this.fieldsGroupBox.TabIndex = 1;
            this.fieldsGroupBox.TabStop = false;
            this.fieldsGroupBox.Text = "Fields";
            // 
            // _fields
            // 
            this._fields.AutoScroll = true;
            this._fields.ColumnCount = 2;
            this._fields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this._fields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._fields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fields.Name = "_fields";
            this._fields.TabIndex = 0;
            // 
            // outputGroupBox
            // 
            this.outputGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputGroupBox.Controls.Add(this._output);
            this.outputGroupBox.Location = new System.Drawing.Point(229, 159);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.Size = new System.Drawing.Size(354, 306);
            this.outputGroupBox.TabIndex = 2;
            this.outputGroupBox.TabStop = false;
            this.outputGroupBox.Text = "Output";
            // 
            // _output
            // 
            this._output.Dock = System.Windows.Forms.DockStyle.Fill;
            this._output.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._output.Multiline = true;
            this._output.Name = "_output";
            this._output.ReadOnly = true;
            this._output.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._output.TabIndex = 0;
            // 
            // TemplateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outputGroupBox);
            this.Controls.Add(this.fieldsGroupBox);
            this.Controls.Add(this.templateGroupBox);
            this.Name = "TemplateControl";
            this.Size = new System.Drawing.Size(586, 468);
            this.templateGroupBox.ResumeLayout(false);
            this.templateGroupBox.PerformLayout();
            this.fieldsGroupBox.ResumeLayout(false);
            this.outputGroupBox.ResumeLayout(false);
            this.outputGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox _template;
        private System.Windows.Forms.TableLayoutPanel _fields;
        private System.Windows.Forms.TextBox _output;
        private System.Windows.Forms.GroupBox templateGroupBox;
        private System.Windows.Forms.GroupBox fieldsGroupBox;
        private System.Windows.Forms.GroupBox outputGroupBox;
    }
}
