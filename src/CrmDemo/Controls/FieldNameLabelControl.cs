/*
 * A clickable field-name label that also stores an index, a field name and exist/required flags
 * for its owner. Clicking the label raises FieldNameLabel_Clicked with the stored index, so a
 * handler can tell which label was clicked. The required flag is turned into red text, or black
 * otherwise, only when the control's Load event runs. setRequired must therefore be called before
 * the control is first loaded, because a later call changes the flag but not the colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    public partial class FieldNameLabelControl : UserControl 
    {
        public event FieldNameLabel_ClickedHandler FieldNameLabel_Clicked;
        public delegate void FieldNameLabel_ClickedHandler(int idx);

        private int index = 0;
        private bool exist = false;
        private bool required = false;
        private String fieldName = String.Empty;

        public FieldNameLabelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the owner set the index at creation instead of calling setIndex afterwards.
        /// </summary>
        public FieldNameLabelControl(int index)
        {
            InitializeComponent();
            this.index = index;
        }

        public int getIndex()
        {
            return index;
        }
        public void setIndex(int i)
        {
            index = i;
        }
        public String getFieldName()
        {
            return fieldName;
        }
        public void setFieldName(String fieldName)
        {
            this.fieldName = fieldName;
        }
        public void setIsExist(bool value)
        {
            exist = value;
        }
        public bool isExist()
        {
            return exist;
        }

        public void setRequired(bool value)
        {
            required = value;
        }
        public bool isRequired()
        {
            return required;
        }

        /// <summary>
        /// Hooked to the inner label's Click, so only clicks on the text raise the event, not
        /// clicks on the rest of the control.
        /// </summary>
        private void lblFieldName_Click(object sender, EventArgs e)
        {
            if (this.FieldNameLabel_Clicked != null)
            {
                //raise the event
                this.FieldNameLabel_Clicked(index);
            }
        }

        public void setFieldNameLabel(String value)
        {
            lblFieldName.Text = value;
        }

        /// <summary>
        /// Runs once when the control first loads, so the colour reflects the required flag as it
        /// was at that moment.
        /// </summary>
        private void FieldNameLabelControl_Load(object sender, EventArgs e)
        {
            if (required)
            {
                lblFieldName.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lblFieldName.ForeColor = System.Drawing.Color.Black;
            }
        }
    }
}
