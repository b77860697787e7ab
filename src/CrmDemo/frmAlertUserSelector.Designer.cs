using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace CrmDemo
{
    public partial class frmAlertUserSelector : Form
    {
        private List<UserAccount> selectedUsers = new List<UserAccount>();
        private String owner = "";
        private static SqlConnection conn = null;
        private System.ComponentModel.IContainer components = null;

        internal delegate void OKClickHandler(List<UserAccount> users);
        internal event OKClickHandler OKClicked;

        public frmAlertUserSelector()
        {
            InitializeComponent();
        }

        internal void setSelectedUsers(List<UserAccount> ids) {
            this.selectedUsers = ids;
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (this.listUnselected.SelectedItems.Count > 0) {
                string item = listUnselected.SelectedItems[0].ToString();
                this.listUnselected.Items.Remove(item);
                this.listSelected.Items.Add(item);
                this.selectedUsers.Add(EditTableUtils.getUserByName(item));
            }
            else
            {
                MessageBox.Show("No item selected in the Unselected list");
            }
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (this.listSelected.SelectedItems.Count > 0)
            {
                string item = this.listSelected.SelectedItems[0].ToString();
                if (!item.Equals(this.owner))
                {
                    this.listSelected.Items.Remove(item);
                    this.listUnselected.Items.Add(item);
                    UserAccount user = EditTableUtils.getUserByName(item);
                    this.removeUserFromSelectedUsers(user.getUsername());
                }
                else
                    MessageBox.Show("The owner of the alert can't be removed from the Selected User list");
            }
            else {
                MessageBox.Show("No item selected in the Selected list");
            }
        }

        private void removeUserFromSelectedUsers(String username) {
            int index = 0;
            foreach (UserAccount u in this.selectedUsers.ToList()) {
                if (u.getUsername().Equals(username)) {
                    this.selectedUsers.RemoveAt(index);
                }
                index++;
            }
        }

        private void frmAlertUserSelector_Load(object sender, EventArgs e)
        {
            List<UserAccount> users = EditTableUtils.getAllActiveUsers();
            this.owner = EditTableUtils.getUserFullNameByUserId(Constants.USERID);
            String fullName = "";

            foreach (UserAccount u in users)
            {
                fullName = u.getFirstName() + " " + u.getLastName();
                if(this.isUserExistsInSelectedUsers(u))
                    this.listSelected.Items.Add(fullName);
                else
                    this.listUnselected.Items.Add(fullName);
            }
        }

        private Boolean isUserExistsInSelectedUsers(UserAccount user) {
            Boolean exists = false;
            foreach(UserAccount u in this.selectedUsers) {
                if(u.getUsername().Equals(user.getUsername()))
                    {exists = true;}
            }
            return exists;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (OKClicked != null) OKClicked(this.selectedUsers);

            this.Close();
        }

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
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.listSelected = new System.Windows.Forms.ListBox();
            this.listUnselected = new System.Windows.Forms.ListBox();
            this.lblSelectedList = new System.Windows.Forms.Label();
            this.lblUnselectedList = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnLeft
            // 
            this.btnLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeft.Location = new System.Drawing.Point(210, 193);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(34, 23);
            this.btnLeft.TabIndex = 33;
            this.btnLeft.Text = "<--";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRight.Location = new System.Drawing.Point(210, 147);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(34, 23);
            this.btnRight.TabIndex = 32;
            this.btnRight.Text = "-->";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(266, 342);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 342);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listSelected
            // 
            this.listSelected.FormattingEnabled = true;
            this.listSelected.Location = new System.Drawing.Point(266, 66);
            this.listSelected.Name = "listSelected";
            this.listSelected.Size = new System.Drawing.Size(165, 238);
            this.listSelected.TabIndex = 29;
            // 
            // listUnselected
            // 
            this.listUnselected.FormattingEnabled = true;
            this.listUnselected.Location = new System.Drawing.Point(24, 66);
            this.listUnselected.Name = "listUnselected";
            this.listUnselected.Size = new System.Drawing.Size(165, 238);
            this.listUnselected.TabIndex = 28;
            // 
            // lblSelectedList
            // 
            this.lblSelectedList.AutoSize = true;
            this.lblSelectedList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedList.Location = new System.Drawing.Point(265, 44);
            this.lblSelectedList.Name = "lblSelectedList";
            this.lblSelectedList.Size = new System.Drawing.Size(123, 17);
            this.lblSelectedList.TabIndex = 27;
            this.lblSelectedList.Text = "Selected Users:";
            // 
            // lblUnselectedList
            // 
            this.lblUnselectedList.AutoSize = true;
            this.lblUnselectedList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnselectedList.Location = new System.Drawing.Point(21, 45);
            this.lblUnselectedList.Name = "lblUnselectedList";
            this.lblUnselectedList.Size = new System.Drawing.Size(141, 17);
            this.lblUnselectedList.TabIndex = 26;
            this.lblUnselectedList.Text = "Unselected Users:";
            // 
            // frmAlertUserSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 409);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.listSelected);
            this.Controls.Add(this.listUnselected);
            this.Controls.Add(this.lblSelectedList);
            this.Controls.Add(this.lblUnselectedList);
            this.Name = "frmAlertUserSelector";
            this.Text = "Alert User Selecter";
            this.Load += new System.EventHandler(this.frmAlertUserSelector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListBox listSelected;
        private System.Windows.Forms.ListBox listUnselected;
        private System.Windows.Forms.Label lblSelectedList;
        private System.Windows.Forms.Label lblUnselectedList;
    }
}
