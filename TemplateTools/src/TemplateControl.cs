using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateTools
{
    public partial class TemplateControl : UserControl
    {
        /// <summary>
        /// Every value typed, by field name, so a value stays with its field when the template
        /// changes.
        /// </summary>
        private readonly Dictionary<string, string> _fieldValues = new Dictionary<string, string>();

        /// <summary>
        /// The designer builds the page's controls.
        /// </summary>
        public TemplateControl()
        {
            InitializeComponent();
        }

        private void _template_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // "${}" throws here, before anything else changes.
                TemplateFieldDefinition[] fields = TemplateHelper.GetFieldDefinitions(_template.Text);
                _template.ForeColor = Color.Black;
                UpdateFields(fields);
                UpdateOutput();
            }
            catch
            {
                _template.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// One label and value box per field, the box named after its field.
        /// </summary>
        private void UpdateFields(TemplateFieldDefinition[] fields)
        {
            _fields.SuspendLayout();
            _fields.Controls.Clear();
            _fields.RowStyles.Clear();
            // The last row takes the space left, so the fields stay together at the top.
            _fields.RowCount = fields.Length + 1;
            foreach (TemplateFieldDefinition field in fields)
            {
                _fields.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                string value;
                _fieldValues.TryGetValue(field.Name, out value);

                Label label = new Label();
                label.AutoSize = true;
                label.Text = field.Name + ":";
                label.Anchor = AnchorStyles.Right;

                TextBox valueBox = new TextBox();
                valueBox.Name = field.Name;
                valueBox.Text = value;
                valueBox.Dock = DockStyle.Fill;
                valueBox.TextChanged += new EventHandler(_fieldValue_TextChanged);

                _fields.Controls.Add(label);
                _fields.Controls.Add(valueBox);
            }
            _fields.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _fields.ResumeLayout();
        }

        private void _fieldValue_TextChanged(object sender, EventArgs e)
        {
            TextBox valueBox = (TextBox)sender;
            _fieldValues[valueBox.Name] = valueBox.Text;
            try
            {
                UpdateOutput();
            }
            catch
            {
                // The boxes stay from the last template that parsed; the one now typed doesn't.
                _template.ForeColor = Color.Red;
            }
        }

        private void UpdateOutput()
        {
            _output.Text = TemplateHelper.Render(_template.Text, _fieldValues);
        }
    }
}
