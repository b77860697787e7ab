using System.Windows.Forms;

namespace CrmDemo.Controls
{
    public partial class ContactRoleRowControl : UserControl
    {
        /// <summary>
        /// Only lays out the controls; no event handlers are wired here.
        /// </summary>
        public ContactRoleRowControl()
        {
            InitializeComponent();
        }        
    }
}
