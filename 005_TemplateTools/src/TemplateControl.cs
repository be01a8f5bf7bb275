using System.Windows.Forms;

namespace TemplateTools
{
    public partial class TemplateControl : UserControl
    {
        /// <summary>
        /// The designer builds the page's controls.
        /// </summary>
        public TemplateControl()
        {
            InitializeComponent();
        }
    }
}
