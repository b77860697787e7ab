using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    public class FieldValueLabelControl : UserControl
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
            this.lblFieldValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFieldValue
            // 
            this.lblFieldValue.AutoSize = true;
            this.lblFieldValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldValue.Location = new System.Drawing.Point(12, 9);
            this.lblFieldValue.Name = "lblFieldValue";
            this.lblFieldValue.Size = new System.Drawing.Size(68, 15);
            this.lblFieldValue.TabIndex = 0;
            this.lblFieldValue.Text = "Field Value";
            // 
            // FieldValueLabelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFieldValue);
            this.Name = "FieldValueLabelControl";
            this.Size = new System.Drawing.Size(246, 33);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label lblFieldValue;
        private int index;
        private bool exist;
        private DataModel.FieldValueKey key;
        private string fieldName;

        internal FieldValueLabelControl(DataModel.FieldValueKey key)
        {
            InitializeComponent();
            this.key = key;
        }
        internal DataModel.FieldValueKey getKey()
        {
            return this.key;
        }

        internal void setKey(DataModel.FieldValueKey key)
        {
            this.key = key;
        }

        public int getIndex()
        {
            return this.index;
        }

        public void setIndex(int i)
        {
            this.index = i;
        }

        public string getFieldName()
        {
            return this.fieldName;
        }

        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setIsExist(bool value)
        {
            this.exist = value;
        }

        public bool isExist()
        {
            return this.exist;
        }

        public void setFieldValueLabel(string value)
        {
            this.lblFieldValue.Text = value;
        }

        public string getFieldValueLabel()
        {
            return this.lblFieldValue.Text;
        }
    }
}
