using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CrmDemo
{
	public class frmOrganizeView : System.Windows.Forms.Form
	{
		//------------------------------------------------------
		//Dialog Design , controls are declared below
		private System.Windows.Forms.Button btnLeft;
		private System.Windows.Forms.Button btnRight;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ListBox listSelected;
		private System.Windows.Forms.ListBox listUnselected;
		private System.Windows.Forms.Label lblSelectedList;
		private System.Windows.Forms.Label lblUnselectedList;
		private System.Windows.Forms.Label lblInfo;
		//Internal Variables
		//If button clicked , SaveClicked event will be raised
		internal delegate void SaveClickHandler();
		private SaveClickHandler SE;

		internal event SaveClickHandler SaveClicked
		{
			add {
				SaveClickHandler ptr_SEObj = null;
				SaveClickHandler ptr_SE = this.SE;
				SaveClickHandler ptr_SEPrevious;
				do {
					ptr_SEPrevious = ptr_SE;
					ptr_SEObj = (SaveClickHandler)System.Delegate.Combine(ptr_SEPrevious, value);
					ptr_SE = System.Threading.Interlocked.CompareExchange(ref this.SE, ptr_SEObj, ptr_SEPrevious);
				} while (ptr_SE != ptr_SEPrevious);
			}
			remove {
				SaveClickHandler ptr_SEObj = null;
				SaveClickHandler ptr_SE = this.SE;
				SaveClickHandler ptr_SEPrevious;
				do {
					ptr_SEPrevious = ptr_SE;
					ptr_SEObj = (SaveClickHandler)System.Delegate.Remove(ptr_SEPrevious, value);
					ptr_SE = System.Threading.Interlocked.CompareExchange(ref this.SE, ptr_SEObj, ptr_SEPrevious);
				} while (ptr_SE != ptr_SEPrevious);
			}
		}
		private string module;

		//Constructor
		public frmOrganizeView() : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public void setModule(string module)
		{
			this.module = module;
		}
		private void btnRight_Click(object sender, System.EventArgs e)
		{
			if (listUnselected.SelectedItems.Count > 0) {
				var takeOut = listUnselected.SelectedItems[0].ToString();
				listUnselected.Items.Remove(takeOut);
				listSelected.Items.Add(takeOut);
			} else {
				MessageBox.Show("No item selected in the Unselected list");
			}
		}

		private void btnLeft_Click(object sender, System.EventArgs e)
		{
			//If Selected list has no items selected
			if (listSelected.SelectedItems.Count > 0) {
				var takeOut = listSelected.SelectedItems[0].ToString();
				listSelected.Items.Remove(takeOut);
				listUnselected.Items.Add(takeOut);
			} else {
				MessageBox.Show("No item selected in the Selected list");
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			//Save the Selected and Unselected items in the Setting files
			var unselectedItems = new System.Collections.Specialized.StringCollection();
			var selectedItems = new System.Collections.Specialized.StringCollection();
			//Storing items in the string collections
			string item;
			foreach (string item_loopVariable in listUnselected.Items) {
				item = item_loopVariable;
				unselectedItems.Add(item);
			}
			foreach (var item_loopVariable in listSelected.Items) {
				item = item_loopVariable.ToString();
				selectedItems.Add(item);
			}
			//----creating user.config files------

			//save the items depending upon the module
			switch (this.module) {
				case "Account":
					ModuleViewSettings.Default["AccountUnselected"] = unselectedItems;
					ModuleViewSettings.Default["AccountSelected"] = selectedItems;
					break;
				case "Contact":
					ModuleViewSettings.Default["ContactUnselected"] = unselectedItems;
					ModuleViewSettings.Default["ContactSelected"] = selectedItems;
					break;
				case "Lead":
					ModuleViewSettings.Default["LeadUnselected"] = unselectedItems;
					ModuleViewSettings.Default["LeadSelected"] = selectedItems;
					break;
				case "Opportunity":
					ModuleViewSettings.Default["OpportunityUnselected"] = unselectedItems;
					ModuleViewSettings.Default["OpportunitySelected"] = selectedItems;
					break;
				case "Task":
					ModuleViewSettings.Default["TaskUnselected"] = unselectedItems;
					ModuleViewSettings.Default["TaskSelected"] = selectedItems;
					break;
				case "Event":
					ModuleViewSettings.Default["EventUnselected"] = unselectedItems;
					ModuleViewSettings.Default["EventSelected"] = selectedItems;
					break;
				case "Call":
					ModuleViewSettings.Default["CallUnselected"] = unselectedItems;
					ModuleViewSettings.Default["CallSelected"] = selectedItems;
					break;
				case "Case":
					ModuleViewSettings.Default["CaseUnselected"] = unselectedItems;
					ModuleViewSettings.Default["CaseSelected"] = selectedItems;
					break;
				case "Solution":
					ModuleViewSettings.Default["SolutionUnselected"] = unselectedItems;
					ModuleViewSettings.Default["SolutionSelected"] = selectedItems;
					break;
				case "Product":
					ModuleViewSettings.Default["ProductUnselected"] = unselectedItems;
					ModuleViewSettings.Default["ProductSelected"] = selectedItems;
					break;
				case "Vendor":
					ModuleViewSettings.Default["VendorUnselected"] = unselectedItems;
					ModuleViewSettings.Default["VendorSelected"] = selectedItems;
					break;
				case "Quote":
					ModuleViewSettings.Default["QuoteUnselected"] = unselectedItems;
					ModuleViewSettings.Default["QuoteSelected"] = selectedItems;
					break;
				case "SalesOrder":
					ModuleViewSettings.Default["SalesOrderUnselected"] = unselectedItems;
					ModuleViewSettings.Default["SalesOrderSelected"] = selectedItems;
					break;
				case "Invoice":
					ModuleViewSettings.Default["InvoiceUnselected"] = unselectedItems;
					ModuleViewSettings.Default["InvoiceSelected"] = selectedItems;
					break;
				case "PurchaseOrder":
					ModuleViewSettings.Default["PurchaseOrderUnselected"] = unselectedItems;
					ModuleViewSettings.Default["PurchaseOrderSelected"] = selectedItems;
					break;
				case "Campaign":
					ModuleViewSettings.Default["CampaignUnselected"] = unselectedItems;
					ModuleViewSettings.Default["CampaignSelected"] = selectedItems;
					break;
				case "Expense":
					ModuleViewSettings.Default["ExpenseUnselected"] = unselectedItems;
					ModuleViewSettings.Default["ExpenseSelected"] = selectedItems;
					break;
			}
			//creates new settings files
			ModuleViewSettings.Default.Save();
			SaveClickHandler ptrSE = this.SE;
			if (((ptrSE != null))) {
				ptrSE();
			}
			this.Close();
		}

		private void frmOrganizeView_Load(object sender, System.EventArgs e)
		{
			var selectedItems = new System.Collections.Specialized.StringCollection();
			var unselectedItems = new System.Collections.Specialized.StringCollection();
			//----------setting items---------
			lblInfo.Text = "Select and reorder the Related Items to be listed in the " + module + " View ";
			this.Text = "Organize " + module + " View";
			switch (this.module) {
				case "Account":
					selectedItems = ModuleViewSettings.Default.AccountSelected;
					unselectedItems = ModuleViewSettings.Default.AccountUnselected;
					break;
				case "Contact":
					selectedItems = ModuleViewSettings.Default.ContactSelected;
					unselectedItems = ModuleViewSettings.Default.ContactUnselected;
					break;
				case "Lead":
					selectedItems = ModuleViewSettings.Default.LeadSelected;
					unselectedItems = ModuleViewSettings.Default.LeadUnselected;
					break;
				case "Opportunity":
					selectedItems = ModuleViewSettings.Default.OpportunitySelected;
					unselectedItems = ModuleViewSettings.Default.OpportunityUnselected;
					break;
				case "Task":
					selectedItems = ModuleViewSettings.Default.TaskSelected;
					unselectedItems = ModuleViewSettings.Default.TaskUnselected;
					break;
				case "Event":
					selectedItems = ModuleViewSettings.Default.EventSelected;
					unselectedItems = ModuleViewSettings.Default.EventUnselected;
					break;
				case "Call":
					selectedItems = ModuleViewSettings.Default.CallSelected;
					unselectedItems = ModuleViewSettings.Default.CallUnselected;
					break;
				case "Case":
					selectedItems = ModuleViewSettings.Default.CaseSelected;
					unselectedItems = ModuleViewSettings.Default.CaseUnselected;
					break;
				case "Solution":
					selectedItems = ModuleViewSettings.Default.SolutionSelected;
					unselectedItems = ModuleViewSettings.Default.SolutionUnselected;
					break;
				case "Product":
					selectedItems = ModuleViewSettings.Default.ProductSelected;
					unselectedItems = ModuleViewSettings.Default.ProductUnselected;
					break;
				case "Vendor":
					selectedItems = ModuleViewSettings.Default.VendorSelected;
					unselectedItems = ModuleViewSettings.Default.VendorUnselected;
					break;
				case "Quote":
					selectedItems = ModuleViewSettings.Default.QuoteSelected;
					unselectedItems = ModuleViewSettings.Default.QuoteUnselected;
					break;
				case "SalesOrder":
					selectedItems = ModuleViewSettings.Default.SalesOrderSelected;
					unselectedItems = ModuleViewSettings.Default.SalesOrderunselected;
					break;
				case "Invoice":
					selectedItems = ModuleViewSettings.Default.InvoiceSelected;
					unselectedItems = ModuleViewSettings.Default.InvoiceUnselected;
					break;
				case "PurchaseOrder":
					selectedItems = ModuleViewSettings.Default.PurchaseOrderSelected;
					unselectedItems = ModuleViewSettings.Default.PurchaseOrderUnselected;
					break;
				case "Campaign":
					selectedItems = ModuleViewSettings.Default.CampaignSelected;
					unselectedItems = ModuleViewSettings.Default.CampaignUnselected;
					break;
				case "Expense":
					selectedItems = ModuleViewSettings.Default.ExpenseSelected;
					unselectedItems = ModuleViewSettings.Default.ExpenseUnselected;
					break;
			}
			//-----------fill up listboxes from stringcollection-------
			string item;
			if ((selectedItems != null)) {
				foreach (string item_loopVariable in selectedItems) {
					item = item_loopVariable;
					listSelected.Items.Add(item);
				}
			}
			if ((unselectedItems != null)) {
				foreach (string item_loopVariable in unselectedItems) {
					item = item_loopVariable;
					listUnselected.Items.Add(item);
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.btnLeft = new System.Windows.Forms.Button();
			this.btnRight = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.listSelected = new System.Windows.Forms.ListBox();
			this.listUnselected = new System.Windows.Forms.ListBox();
			this.lblSelectedList = new System.Windows.Forms.Label();
			this.lblUnselectedList = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//btnLeft
			//
			this.btnLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.btnLeft.Location = new System.Drawing.Point(230, 222);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.Size = new System.Drawing.Size(34, 23);
			this.btnLeft.TabIndex = 17;
			this.btnLeft.Text = "<--";
			this.btnLeft.UseVisualStyleBackColor = true;
			this.btnLeft.Click += new System.EventHandler(btnLeft_Click);
			//
			//btnRight
			//
			this.btnRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.btnRight.Location = new System.Drawing.Point(230, 176);
			this.btnRight.Name = "btnRight";
			this.btnRight.Size = new System.Drawing.Size(34, 23);
			this.btnRight.TabIndex = 16;
			this.btnRight.Text = "-->";
			this.btnRight.UseVisualStyleBackColor = true;
			this.btnRight.Click += new System.EventHandler(btnRight_Click);
			//
			//btnClose
			//
			this.btnClose.Location = new System.Drawing.Point(286, 406);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 15;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			//
			//btnSave
			//
			this.btnSave.Location = new System.Drawing.Point(134, 406);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 14;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(btnSave_Click);
			//
			//listSelected
			//
			this.listSelected.FormattingEnabled = true;
			this.listSelected.Location = new System.Drawing.Point(286, 95);
			this.listSelected.Name = "listSelected";
			this.listSelected.Size = new System.Drawing.Size(165, 238);
			this.listSelected.TabIndex = 13;
			//
			//listUnselected
			//
			this.listUnselected.FormattingEnabled = true;
			this.listUnselected.Location = new System.Drawing.Point(44, 95);
			this.listUnselected.Name = "listUnselected";
			this.listUnselected.Size = new System.Drawing.Size(165, 238);
			this.listUnselected.TabIndex = 12;
			//
			//lblSelectedList
			//
			this.lblSelectedList.AutoSize = true;
			this.lblSelectedList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblSelectedList.Location = new System.Drawing.Point(283, 73);
			this.lblSelectedList.Name = "lblSelectedList";
			this.lblSelectedList.Size = new System.Drawing.Size(107, 17);
			this.lblSelectedList.TabIndex = 11;
			this.lblSelectedList.Text = "Selected List:";
			//
			//lblUnselectedList
			//
			this.lblUnselectedList.AutoSize = true;
			this.lblUnselectedList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblUnselectedList.Location = new System.Drawing.Point(41, 74);
			this.lblUnselectedList.Name = "lblUnselectedList";
			this.lblUnselectedList.Size = new System.Drawing.Size(125, 17);
			this.lblUnselectedList.TabIndex = 10;
			this.lblUnselectedList.Text = "Unselected List:";
			//
			//lblInfo
			//
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(22, 23);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(289, 13);
			this.lblInfo.TabIndex = 9;
			this.lblInfo.Text = "Select and reorder the Related Items to be listed in the View";
			//
			//frmOrganizeView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(499, 462);
			this.Controls.Add(this.btnLeft);
			this.Controls.Add(this.btnRight);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.listSelected);
			this.Controls.Add(this.listUnselected);
			this.Controls.Add(this.lblSelectedList);
			this.Controls.Add(this.lblUnselectedList);
			this.Controls.Add(this.lblInfo);
			this.Name = "frmOrganizeView";
			this.Text = "Organize View";
			this.Load += new System.EventHandler(frmOrganizeView_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}

}
