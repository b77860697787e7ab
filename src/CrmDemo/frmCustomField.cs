/*
 * Builds a dialog that adds a new custom field to the Product module or edits the label and
 * searchable flag of an existing one. A caller creates the form, sets the module, the field name
 * and the new-or-edit flag through the setters, then shows it; Load opens the shared connection
 * and, in edit mode, fills the controls from the ProductV view. Validating handlers record
 * per-control messages in an ErrorProvider, and Save reads those messages back before creating or
 * updating the field. After a successful save the form closes and then raises SaveClicked so the
 * caller can refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmDemo
{  
    public class frmCustomField : Form
    {
        /// <summary>
        /// Signature of SaveClicked; it carries no data, so listeners must reload whatever they
        /// show.
        /// </summary>
        internal delegate void SaveClickHandler();
        /// <summary>
        /// Static, so every instance of this form shares one connection object; Load,
        /// loadProductFieldData and populateDropdownListCombo each open or replace it.
        /// </summary>
        private static SqlConnection conn = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Defaults to create mode; setNew(false) must be called before the form loads for edit
        /// mode to take effect.
        /// </summary>
        private bool isNewField = true;
        /// <summary>
        /// Holds the per-control validation messages that isValidationSuccessfull reads back; an
        /// empty message means that control passed.
        /// </summary>
        private ErrorProvider errorProvider1 = new ErrorProvider();

        private Panel panel1;
        private ComboBox cboDataType;
        private Label lblDataType;
        private TextBox txtFieldLabel;
        private TextBox txtFieldName;
        private Label lblFieldLabel;
        private Label lblFieldName;
        private Button btnCancel;
        private Button btnSave;
        private Button btnAddItem;
        private ComboBox cboDropdownList;
        private Label lblDropDownList;
        private Label lblValidationError;
        private Label label1;
        private CheckBox chkSearchable;
        private Label lblSearchable;

        /// <summary>
        /// Only "Product" is handled by the create, update and load switches; any other value makes
        /// those steps do nothing.
        /// </summary>
        private String module;
        /// <summary>
        /// Identifies the field being edited; updateCustomField uses this value rather than the
        /// read-only text box.
        /// </summary>
        private String fieldName;
        private String fieldLabel;
        /// <summary>
        /// Name of the table holding the dropdown items, passed to the add-item dialogs.
        /// </summary>
        private String dropdownTable;
        private bool searchable;

        /// <summary>
        /// Releases designer components when disposing explicitly, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkSearchable = new System.Windows.Forms.CheckBox();
            this.lblSearchable = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblValidationError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.cboDropdownList = new System.Windows.Forms.ComboBox();
            this.lblDropDownList = new System.Windows.Forms.Label();
            this.cboDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.txtFieldLabel = new System.Windows.Forms.TextBox();
            this.txtFieldName = new System.Windows.Forms.TextBox();
            this.lblFieldLabel = new System.Windows.Forms.Label();
            this.lblFieldName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.chkSearchable);
            this.panel1.Controls.Add(this.lblSearchable);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblValidationError);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnAddItem);
            this.panel1.Controls.Add(this.cboDropdownList);
            this.panel1.Controls.Add(this.lblDropDownList);
            this.panel1.Controls.Add(this.cboDataType);
            this.panel1.Controls.Add(this.lblDataType);
            this.panel1.Controls.Add(this.txtFieldLabel);
            this.panel1.Controls.Add(this.txtFieldName);
            this.panel1.Controls.Add(this.lblFieldLabel);
            this.panel1.Controls.Add(this.lblFieldName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 443);
            this.panel1.TabIndex = 0;
            // 
            // chkSearchable
            // 
            this.chkSearchable.AutoSize = true;
            this.chkSearchable.Location = new System.Drawing.Point(121, 190);
            this.chkSearchable.Name = "chkSearchable";
            this.chkSearchable.Size = new System.Drawing.Size(15, 14);
            this.chkSearchable.TabIndex = 14;
            this.chkSearchable.UseVisualStyleBackColor = true;
            // 
            // lblSearchable
            // 
            this.lblSearchable.AutoSize = true;
            this.lblSearchable.Location = new System.Drawing.Point(44, 191);
            this.lblSearchable.Name = "lblSearchable";
            this.lblSearchable.Size = new System.Drawing.Size(64, 13);
            this.lblSearchable.TabIndex = 13;
            this.lblSearchable.Text = "Searchable:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(348, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "(space not allowed)";
            // 
            // lblValidationError
            // 
            this.lblValidationError.AutoSize = true;
            this.lblValidationError.ForeColor = System.Drawing.Color.Red;
            this.lblValidationError.Location = new System.Drawing.Point(71, 24);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Size = new System.Drawing.Size(0, 13);
            this.lblValidationError.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(256, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(99, 359);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddItem.Location = new System.Drawing.Point(306, 218);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(25, 23);
            this.btnAddItem.TabIndex = 8;
            this.btnAddItem.Text = "+";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Visible = false;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // cboDropdownList
            // 
            this.cboDropdownList.FormattingEnabled = true;
            this.cboDropdownList.Items.AddRange(new object[] {
            "-None-"});
            this.cboDropdownList.Location = new System.Drawing.Point(121, 220);
            this.cboDropdownList.Name = "cboDropdownList";
            this.cboDropdownList.Size = new System.Drawing.Size(160, 21);
            this.cboDropdownList.TabIndex = 7;
            this.cboDropdownList.Text = "-None-";
            this.cboDropdownList.Visible = false;
            // 
            // lblDropDownList
            // 
            this.lblDropDownList.AutoSize = true;
            this.lblDropDownList.Location = new System.Drawing.Point(8, 223);
            this.lblDropDownList.Name = "lblDropDownList";
            this.lblDropDownList.Size = new System.Drawing.Size(106, 13);
            this.lblDropDownList.TabIndex = 6;
            this.lblDropDownList.Text = "Dropdown List Items:";
            this.lblDropDownList.Visible = false;
            // 
            // cboDataType
            // 
            this.cboDataType.FormattingEnabled = true;
            this.cboDataType.Items.AddRange(new object[] {
            "-None-",
            "Text",
            "DropDownList",
            "Boolean",
            "Number",
            "Numeric",
            "DateTime"});
            this.cboDataType.Location = new System.Drawing.Point(121, 148);
            this.cboDataType.Name = "cboDataType";
            this.cboDataType.Size = new System.Drawing.Size(160, 21);
            this.cboDataType.TabIndex = 5;
            this.cboDataType.Text = "Text";
            this.cboDataType.SelectedIndexChanged += new System.EventHandler(this.cboDataType_SelectedIndexChanged);
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.ForeColor = System.Drawing.Color.Red;
            this.lblDataType.Location = new System.Drawing.Point(43, 151);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(64, 13);
            this.lblDataType.TabIndex = 4;
            this.lblDataType.Text = "*Data Type:";
            // 
            // txtFieldLabel
            // 
            this.txtFieldLabel.Location = new System.Drawing.Point(121, 107);
            this.txtFieldLabel.Name = "txtFieldLabel";
            this.txtFieldLabel.Size = new System.Drawing.Size(191, 20);
            this.txtFieldLabel.TabIndex = 3;
            // 
            // txtFieldName
            // 
            this.txtFieldName.Location = new System.Drawing.Point(121, 66);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(191, 20);
            this.txtFieldName.TabIndex = 2;
            // 
            // lblFieldLabel
            // 
            this.lblFieldLabel.AutoSize = true;
            this.lblFieldLabel.ForeColor = System.Drawing.Color.Red;
            this.lblFieldLabel.Location = new System.Drawing.Point(42, 110);
            this.lblFieldLabel.Name = "lblFieldLabel";
            this.lblFieldLabel.Size = new System.Drawing.Size(65, 13);
            this.lblFieldLabel.TabIndex = 1;
            this.lblFieldLabel.Text = "*Field Label:";
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = true;
            this.lblFieldName.ForeColor = System.Drawing.Color.Red;
            this.lblFieldName.Location = new System.Drawing.Point(41, 68);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(67, 13);
            this.lblFieldName.TabIndex = 0;
            this.lblFieldName.Text = "*Field Name:";
            // 
            // frmCustomField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(496, 443);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomField";
            this.Text = "Custom Field";
            this.Load += new System.EventHandler(this.frmCustomField_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Raised only after a successful create or update, and only after the form has been
        /// closed.
        /// </summary>
        internal event SaveClickHandler SaveClicked;

        public frmCustomField()
        {
            InitializeComponent();
            // Must run after InitializeComponent because it attaches handlers to controls that
            // call creates.
            registerValidationEvents();
        }

        /// <summary>
        /// Stores the new connection in the shared static field and leaves it open.
        /// </summary>
        private void initializeDbConnection()
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
        }

        public void setModule(String module)
        {
            this.module = module;
        }

        public void setFieldName(String fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setFieldLabel(String fieldLabel)
        {
            this.fieldLabel = fieldLabel;
        }

        public void setDropdownTable(String table)
        {
            this.dropdownTable = table;
        }

        public void setSearchable(bool val)
        {
            this.searchable = val;
        }

        /// <summary>
        /// Read by Load and by Save, so it must be set before the form is shown.
        /// </summary>
        public void setNew(bool value) { isNewField = value; }
        public bool isNew() { return isNewField; }

        /// <summary>
        /// Both branches run the same validation gate; only the persistence call differs, create in
        /// new mode and update in edit mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (isNewField)
            {
                // Re-checks every recorded error and the required fields, since the user may press
                // Save without leaving a box that still has bad input.
                if (isValidationSuccessfull() == true)
                {
                    lblValidationError.Text = "";

                    createCustomField();
                    // Closing first means listeners that run in the handler below see the form
                    // already closed.
                    this.Close();
                    // Copying the event to a local before the null check avoids a race if the last
                    // subscriber detaches in between.
                    SaveClickHandler handler = SaveClicked;
                    if (handler != null)
                    {
                        handler();
                    }
                }
                else
                {
                    lblValidationError.Text = "Please fix the validation errors before saving";
                }
            }
            else
            {
                if (isValidationSuccessfull() == true)
                {
                    lblValidationError.Text = "";
                    updateCustomField();
                    this.Close();
                    SaveClickHandler handler = SaveClicked;
                    if (handler != null)
                    {
                        handler();
                    }
                }
                else
                {
                    lblValidationError.Text = "Please fix the validation errors before saving";
                }
            }
        }

        /// <summary>
        /// Reads the values from the controls, not from the setter fields, because in create mode
        /// nothing was loaded from the database.
        /// </summary>
        private void createCustomField()
        {
            List<long> lstIds = null;
            String fldName = txtFieldName.Text;
            String fldLabel = txtFieldLabel.Text;
            String fldType = cboDataType.Text;
            String tableName = null;
            bool searchable = chkSearchable.Checked;

            if (fldType.Equals("DropDownList"))
            {
                // The dropdown table name is derived from the field name, e.g. a field "Colour"
                // gets the table "Product_Colour"; other types leave it null.
                tableName = "Product_" + txtFieldName.Text; 
            }

            // Both existence checks run against Product whatever the module, and the field is
            // added only if neither finds the name.
            bool isCustomFld = EditTableUtils.isCustomFieldExists_Product(fldName);
            bool isStaticFld = EditTableUtils.isStaticFieldExists_Product(fldName);

            switch (module)
            {
                case "Product" :
                    if (!isCustomFld && !isStaticFld)
                    {
                        lstIds = EditTableUtils.getAllProductIds();

                        // With no products, one call without an id records the field; otherwise it
                        // is added once per product, e.g. three product ids give three calls.
                        if (lstIds.Count == 0)
                        {
                            EditTableUtils.addProductCustomField(fldName, fldLabel, fldType, tableName, searchable);
                        }
                        else
                        {
                            foreach (long id in lstIds)
                            {
                                EditTableUtils.addProductCustomField(id, fldName, fldLabel, fldType, tableName, searchable);
                            }
                        }

                        // The items table is created before items are inserted, and the items come
                        // from the combo as it stands, including its initial "-None-" entry.
                        if (fldType.Equals("DropDownList"))
                        {
                            EditTableUtils.createDropdownTableIfDoesNotExist(tableName);
                            EditTableUtils.addItemsToDropdownTable(tableName, getListFromCombo());
                        }
                    }
                    else
                    {
                        // Both messages can appear if the name exists as custom and static at
                        // once.
                        if (isCustomFld)
                            MessageBox.Show("The custom field '" + fldName + "' already exists ");
                        if (isStaticFld)
                            MessageBox.Show("The static field '" + fldName + "' already exists ");
                    }

                    break;
            }
        }

        /// <summary>
        /// Copies every combo entry, in display order, as its string form.
        /// </summary>
        private List<String> getListFromCombo()
        {
            List<String> lst = new List<String>();
            for (int i = 0; i < cboDropdownList.Items.Count; i++)
                lst.Add(cboDropdownList.Items[i].ToString());

            return lst;
        }

        /// <summary>
        /// Only the label and searchable flag are written; name and data type are locked in edit
        /// mode.
        /// </summary>
        private void updateCustomField()
        {
            String fldLabel = txtFieldLabel.Text;
            bool searchable = chkSearchable.Checked;

            switch (module)
            {
                case "Product" :
                    EditTableUtils.updateProductCustomField(fieldName, fldLabel, searchable);
                    break;
            }
        }

        #region validation

        /// <summary>
        /// An alphanumeric name of up to 150 characters clears the error, e.g. 151 characters sets
        /// the limit message; when the alphanumeric check fails, an empty box gets the required
        /// message and anything else the no-space message.
        /// </summary>
        protected void txtFieldName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumeric(txtFieldName.Text, false) == true)
            {
                if (txtFieldName.Text.Length > 150)
                {
                    errorProvider1.SetError(txtFieldName, "The maximum characters limit is " + 150);
                }
                else
                {
                    errorProvider1.SetError(txtFieldName, "");
                }
            }
            else
            {
                if (txtFieldName.Text.Equals(""))
                    errorProvider1.SetError(txtFieldName, "This is a required field");
                else
                    errorProvider1.SetError(txtFieldName, "Not a valid alphanumeric value. Space not allowed");
            }

            // Only clears the summary label when the whole form now passes; it never sets it.
            if (isValidationSuccessfull() == true)
            {
                lblValidationError.Text = "";
            }
        }

        /// <summary>
        /// Same pattern as the name check, but the label may contain the special characters
        /// StringUtils allows.
        /// </summary>
        protected void txtFieldLabel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtFieldLabel.Text) == true)
            {
                if (txtFieldLabel.Text.Length > 150)
                {
                    errorProvider1.SetError(txtFieldLabel, "The maximum characters limit is " + 150);
                }
                else
                {
                    errorProvider1.SetError(txtFieldLabel, "");
                }
            }
            else
            {
                if (txtFieldLabel.Text.Equals(""))
                    errorProvider1.SetError(txtFieldLabel, "This is a required field");
                else
                    errorProvider1.SetError(txtFieldLabel, "Not a valid alphanumeric value");
            }

            if (isValidationSuccessfull() == true)
            {
                lblValidationError.Text = "";
            }
        }

        /// <summary>
        /// The data type must pass the alphanumeric check and must not be the none choice; isNone
        /// decides which of the two messages applies on failure.
        /// </summary>
        protected void cboDataType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumeric(cboDataType.Text, true) == true && StringUtils.isNone(cboDataType.Text) == false)
            {
                errorProvider1.SetError(cboDataType, "");
            }
            else
            {
                if (StringUtils.isNone(cboDataType.Text))
                    errorProvider1.SetError(cboDataType, "This is a required field");
                else
                    errorProvider1.SetError(cboDataType, "Not an Alphanumeric value.");
            }

            if (isValidationSuccessfull() == true)
            {
                lblValidationError.Text = "";
            }
        }

        /// <summary>
        /// Attached here rather than in the designer code, so these three controls validate when
        /// focus leaves them.
        /// </summary>
        private void registerValidationEvents()
        {
            txtFieldName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFieldName_Validating);
            txtFieldLabel.Validating += new System.ComponentModel.CancelEventHandler(this.txtFieldLabel_Validating);
            cboDataType.Validating += new System.ComponentModel.CancelEventHandler(this.cboDataType_Validating);
        }

        /// <summary>
        /// ErrorProvider returns an empty string for a control with no error, so a control never
        /// visited counts as passing; the required-field check below covers that case.
        /// </summary>
        private bool isValidationSuccessfull()
        {
            List<String> lstErrors = new List<String>();

            lstErrors.Add(errorProvider1.GetError(txtFieldName));
            lstErrors.Add(errorProvider1.GetError(txtFieldLabel));
            lstErrors.Add(errorProvider1.GetError(cboDataType));

            int valCount = 0;
            foreach (String s in lstErrors)
            {
                if (s.Equals("")) valCount++;
            }

            // All three messages must be empty, e.g. one error message gives a count of 2 of 3 and
            // returns false without checking required fields.
            if (valCount == lstErrors.Count)
            {
                if (requiredFieldsSet() == true)
                {
                    return true;
                }
                else
                {
                    // Records required-field messages so the user sees which box is empty, then
                    // reports failure.
                    setRequiredFieldValidationMessage();
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Sets a message for each empty or unset control independently, so several can be flagged
        /// in one pass.
        /// </summary>
        private void setRequiredFieldValidationMessage()
        {
            if (cboDataType.Text.Equals("-None-"))
                errorProvider1.SetError(cboDataType, "This is a required field");
            if (txtFieldName.Text.Equals(""))
                errorProvider1.SetError(txtFieldName, "This is a required field");
            if (txtFieldLabel.Text.Equals(""))
                errorProvider1.SetError(txtFieldLabel, "This is a required field");
        }

        /// <summary>
        /// Tests only for empty text; the "-None-" data type is caught by the data type validating
        /// handler instead.
        /// </summary>
        private bool requiredFieldsSet()
        {
            bool isSet = !cboDataType.Text.Equals("")
                      && !txtFieldName.Text.Equals("")
                      && !txtFieldLabel.Text.Equals("");

            return isSet;
        }

        #endregion

        /// <summary>
        /// The connection is opened here before any mode check, so both modes have conn assigned.
        /// </summary>
        private void frmCustomField_Load(object sender, EventArgs e)
        {
            initializeDbConnection();

            if (isNewField == true)
            {

            }
            else
            {
                // In edit mode the name and data type cannot change, matching updateCustomField,
                // which writes only label and searchable.
                txtFieldName.ReadOnly = true;
                cboDataType.Enabled = false;
                switch(module) 
                {
                    case "Product":
                        loadProductFieldData(fieldName);
                            
                        break;
                }
            }
        }

        /// <summary>
        /// The parameterized query looks up one field by name, with null sent as an empty string;
        /// only the first row is read.
        /// </summary>
        private void loadProductFieldData(String fieldName)
        {
            String commandText = "select distinct(FieldName), FieldLabel, DataType, DropDownTable, Searchable from ProductV where FieldName = @FieldName order by FieldName";
            String dropDownTable = null;
            String dataType = "";
            bool searchable = false;

            try
            {
                // Replaces the shared connection with a fresh one, so the connection opened in
                // Load is no longer referenced here.
                conn = CrmDatabase.GetConnection();
                SqlCommand command = new SqlCommand(commandText, conn);
                command.Parameters.AddWithValue("@FieldName", fieldName ?? "");
                conn.Open();

                command.CommandType = System.Data.CommandType.Text;
                SqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    reader.Read();
                    txtFieldName.Text = fieldName;
                    // Columns are read by position: 1 label, 2 data type, 3 dropdown table, 4
                    // searchable.
                    txtFieldLabel.Text = DataReaderUtils.GetStringOrNull(reader, 1);
                    cboDataType.Text = DataReaderUtils.GetStringOrNull(reader, 2);
                    chkSearchable.Checked = reader.GetBoolean(4);
                    dataType = DataReaderUtils.GetStringOrNull(reader, 2);
                    dropDownTable = DataReaderUtils.GetStringOrNull(reader, 3);
                    searchable = reader.GetBoolean(4);

                    // Stores the loaded values so later steps, such as updateCustomField and the
                    // add-item dialog, work from what the database holds.
                    this.fieldName = fieldName;
                    this.dropdownTable = dropDownTable;
                    this.fieldLabel = DataReaderUtils.GetStringOrNull(reader, 1);
                    this.searchable = searchable;
                            
                    if (dataType.Equals("DropDownList"))
                    {
                        // Fills the items combo from the stored table before showing the dropdown
                        // controls.
                        populateDropdownListByTableName(dropDownTable);
                        lblDropDownList.Visible = true;
                        cboDropdownList.Visible = true;
                        btnAddItem.Visible = true;
                    }
                    else
                    {
                        lblDropDownList.Visible = false;
                        cboDropdownList.Visible = false;
                        btnAddItem.Visible = false;
                    }

                    // Searchable is offered only for Text and DropDownList, as in
                    // cboDataType_SelectedIndexChanged.
                    if (dataType.Equals("Text") || dataType.Equals("DropDownList"))
                    {
                        chkSearchable.Enabled = true;
                    }
                    else
                    {
                        chkSearchable.Enabled = false;
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (InvalidOperationException invOpEx)
            {
                MessageBox.Show(invOpEx.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closing here leaves the shared connection closed, which
                // populateDropdownListCombo relies on when it calls Open.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Appends to the combo without clearing it, so the designer "-None-" entry stays first.
        /// </summary>
        private void populateDropdownListByTableName(String dropdownTableName)
        {
            List<String> lst = EditTableUtils.getDropdownTableItems(dropdownTableName);

            foreach (String s in lst)
            {
                cboDropdownList.Items.Add(s);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        /// <summary>
        /// Edit mode uses frmAddItem, whose callback reloads the whole list from the table; create
        /// mode uses frmAddComboItem, whose callback appends to the combo only, and the items are
        /// written later by createCustomField.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            if (!isNewField)
            {
                frmAddItem frmAddItem = new frmAddItem();
                frmAddItem.setName(dropdownTable);
                frmAddItem.setCustomDropDownTableFlag(true);
                frmAddItem.AddForCustomFieldClicked += new frmAddItem.AddForCustomFieldClickHandler(HandleDropdownTableAddItem_Clicked);
                frmAddItem.ShowDialog();
            }
            else
            {
                frmAddComboItem frmAddComboItem = new frmAddComboItem();
                frmAddComboItem.setName(dropdownTable);
                frmAddComboItem.AddClicked += new frmAddComboItem.AddClickHandler(HandleDropdownTableAddComboItem_Clicked);
                frmAddComboItem.ShowDialog();
            }
        }

        private void HandleDropdownTableAddItem_Clicked(String dropdownTable, String selected)
        {
            // Reloads from the database so the combo reflects what the add dialog stored.
            populateDropdownListCombo(dropdownTable);
        }

        private void HandleDropdownTableAddComboItem_Clicked(String selected)
        {
            // Kept only in the combo until Save, where getListFromCombo copies it into the
            // dropdown table.
            cboDropdownList.Items.Add(selected);
        }

        /// <summary>
        /// Wraps the name in brackets and doubles any closing bracket, e.g. "a]b" becomes "[a]]b]";
        /// null becomes "[]".
        /// </summary>
        private static String quoteIdentifier(String name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Reached only through the edit-mode add dialog; for Product, loadProductFieldData has
        /// already closed the shared connection, so Open here can succeed.
        /// </summary>
        private void populateDropdownListCombo(String dropdownTable)
        {
            cboDropdownList.Items.Clear();
            // A table name cannot be a SQL parameter, so it is bracket-quoted instead.
            String commandText = "Select * from " + quoteIdentifier(dropdownTable);

            try
            {
                conn.Open();
                SqlCommand command = new SqlCommand(commandText, conn);
                command.CommandType = System.Data.CommandType.Text;
                SqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Takes each row's second column as the item text.
                        cboDropdownList.Items.Add(reader.GetString(1));
                    }
                }
            }
            catch (InvalidOperationException invOpEx)
            {
                MessageBox.Show(invOpEx.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Non-searchable types also clear the checkbox, so a hidden stale tick is not saved by
        /// createCustomField.
        /// </summary>
        private void cboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDataType.Text.Equals("Text") || cboDataType.Text.Equals("DropDownList"))
            {
                lblSearchable.Enabled = true;
                chkSearchable.Enabled = true;
            }
            else
            {
                lblSearchable.Enabled = false;
                chkSearchable.Enabled = false;
                chkSearchable.Checked = false;
            }

            // The dropdown list controls are shown only for DropDownList, which is the only type
            // that creates an items table.
            if (cboDataType.Text.Equals("DropDownList"))
            {
                lblDropDownList.Visible = true;
                cboDropdownList.Visible = true;
                btnAddItem.Visible = true;
            }
            else
            {
                lblDropDownList.Visible = false;
                cboDropdownList.Visible = false;
                btnAddItem.Visible = false;
            }
        }
    }
}
