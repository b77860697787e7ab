/*
 * Loads one expense row from the database and builds two editable views of it: a short header
 * panel and a longer module-info panel. A single SqlDataReader row feeds every value; each field
 * gets a FieldValueKey and a matching display control, which is stored in fieldValueControls under
 * that key. The method then replaces the contents of tlpHeader and tlpModuleInfo and wires each
 * value control to the form's event handlers, choosing the handler by control type. It sets
 * receiptAttachmentId and lblName as side effects and ends by calling showExpenseFields.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo.Controls;
using CrmDemo.DataModel;
using System.Security.Cryptography;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Rebuilds both expense panels for the expense whose ExpenseNumber equals id. If no row
        /// matches, it returns before touching any panel, field or label, so whatever the panels
        /// showed before stays on screen.
        /// </summary>
        private void populateExpenseFields(long id)
        {
            // Replaces the form-level conn with a connection from CrmDatabase on every call,
            // before the query runs.
            conn = CrmDatabase.GetConnection();

            SqlDataReader sdr;
            // Column positions used below: 0 ExpenseNumber, 1 owner full name, 2 ExpenseDate, 3
            // category, 4 Amount, 5 ReferenceNumber, 6 Notes, 7 Created, 8 Modified, 9 modifier
            // full name, 10 ReceiptAttachmentId, 11 owner UserId, 12 modifier UserId. The left
            // outer joins keep the expense row even when the owner, category or modifier is
            // missing; those columns then come back null. The id is passed to sqlDataReader
            // separately from the query text, which ends at "= ".
            sdr = sqlDataReader("select e.ExpenseNumber, ua.FirstName + ' ' + ua.LastName As ExpenseOwner, e.ExpenseDate, ec.Category As CategoryName,e.Amount, e.ReferenceNumber, e.Notes, e.Created, e.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, e.ReceiptAttachmentId, ua.UserId, ua2.UserId   from Expense e left outer join UserAccount ua on ua.UserId = e.ExpenseOwnerId left outer join ExpenseCategory ec on ec.Id = e.CategoryNameId left outer join UserAccount ua2 on ua2.UserId = e.ModifiedBy where e.ExpenseNumber = ", id);
            // Read moves to the first result row. Only that row is used; any later rows are never
            // read.
            if (!sdr.Read())
            {
                sdr.Close();
                return;
            }

            // Header label row indexes count up from 0, giving owner 0, date 1, category 2, amount
            // 3 and reference 4. A leading "*" in the label text goes together with
            // setRequired(true).
            int tlpHeaderRowIndex = 0;
            FieldNameLabelControl fieldNameExpenseOwner = new FieldNameLabelControl(tlpHeaderRowIndex++);
            fieldNameExpenseOwner.setFieldNameLabel("Expense Owner");

            FieldNameLabelControl fieldNameExpenseDate = new FieldNameLabelControl(tlpHeaderRowIndex++);
            fieldNameExpenseDate.setFieldNameLabel("*Expense Date");
            fieldNameExpenseDate.setRequired(true);

            FieldNameLabelControl fieldNameCategoryName = new FieldNameLabelControl(tlpHeaderRowIndex++);
            fieldNameCategoryName.setFieldNameLabel("*Category Name");
            fieldNameCategoryName.setRequired(true);

            FieldNameLabelControl fieldNameAmount = new FieldNameLabelControl(tlpHeaderRowIndex++);
            fieldNameAmount.setFieldNameLabel("*Amount");
            fieldNameAmount.setRequired(true);

            FieldNameLabelControl fieldNameReferenceNumber = new FieldNameLabelControl(tlpHeaderRowIndex++);
            fieldNameReferenceNumber.setFieldNameLabel("Reference #");

            // The module panel keeps its own row counter and its own label instances. A WinForms
            // control can have only one parent, so the header labels cannot also be added to
            // tlpModuleInfo. Rows here run from owner 0 to Modified By 7.
            int tlpModuleRowIndex = 0;
            FieldNameLabelControl fieldNameExpenseOwnerModule = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameExpenseOwnerModule.setFieldNameLabel("Expense Owner");

            FieldNameLabelControl fieldNameExpenseDateModule = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameExpenseDateModule.setFieldNameLabel("*Expense Date");
            fieldNameExpenseDateModule.setRequired(true);

            FieldNameLabelControl fieldNameCategoryNameModule = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameCategoryNameModule.setFieldNameLabel("*Category Name");
            fieldNameCategoryNameModule.setRequired(true);

            FieldNameLabelControl fieldNameAmountModule = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameAmountModule.setFieldNameLabel("*Amount");
            fieldNameAmountModule.setRequired(true);

            FieldNameLabelControl fieldNameReferenceNumberModule = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameReferenceNumberModule.setFieldNameLabel("Reference #");

            FieldNameLabelControl fieldNameNotes = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameNotes.setFieldNameLabel("Notes");

            FieldNameLabelControl fieldNameCreatedBy = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameCreatedBy.setFieldNameLabel("Created By");

            FieldNameLabelControl fieldNameModifiedBy = new FieldNameLabelControl(tlpModuleRowIndex++);
            fieldNameModifiedBy.setFieldNameLabel("Modified By");

            // fieldNameIndex is not reset between panels. The header keys get 0–4, and the module
            // keys carry on from 5 to 12 (notes 10, created 11, modified 12). The same field
            // therefore gets a different index in each panel.
            int fieldNameIndex = 0;
            // fieldName and fieldValue are reused for every field. Each key and control is given
            // the values held at the time it is built, so the fieldValue assignment must come
            // before its FieldValueKey.
            String fieldName, fieldValue = "";
            fieldName = Expense.ExpenseOwner.ToString();
            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 1);
            // The header owner key is built with index 0, this expense id, table "Expense" and the
            // owner's full name from column 1. The name comes back null when the join found no
            // user.
            FieldValueKey fieldValueExpenseOwner = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl fieldValueExpenseOwnerControl = new FieldValueLinkControl(fieldValueExpenseOwner);
            fieldValueExpenseOwnerControl.setFieldName(fieldName);
            fieldValueExpenseOwnerControl.setFieldValueLink(fieldValue);
            fieldValueExpenseOwnerControl.setModule(ModuleLink.UserAccount.ToString());
            // The owner link targets the UserAccount module using column 11, the owner's UserId,
            // not the display name.
            fieldValueExpenseOwnerControl.setModuleId(DataReaderUtils.GetInt32OrNull(sdr, 11));
            this.fieldValueControls[fieldValueExpenseOwner.getKey()] = fieldValueExpenseOwnerControl;

            // The date comes from a DateTime helper but is assigned to the String fieldValue, so
            // the key and control receive it as text.
            fieldValue = DataReaderUtils.GetDateTimeOrNull(sdr, 2);
            fieldName = Expense.ExpenseDate.ToString();
            FieldValueKey fieldValueExpenseDate = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 fieldValueExpenseDateControl = new FieldValueEditableControl5(fieldValueExpenseDate);
            fieldValueExpenseDateControl.setFieldName(fieldName);
            fieldValueExpenseDateControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueExpenseDate.getKey()] = fieldValueExpenseDateControl;

            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 3);
            fieldName = Expense.CategoryName.ToString();
            FieldValueKey fieldValueCategoryName = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl2 fieldValueCategoryNameControl = new FieldValueEditableControl2(fieldValueCategoryName);
            // The category list is loaded before the current value is set. Each category control
            // loads its own list, so EditTableUtils.getExpenseCategoryItems runs twice per call.
            fieldValueCategoryNameControl.populateCombo(EditTableUtils.getExpenseCategoryItems());
            fieldValueCategoryNameControl.setFieldName(fieldName);
            fieldValueCategoryNameControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueCategoryName.getKey()] = fieldValueCategoryNameControl;

            fieldValue = DataReaderUtils.GetDecimalOrNull(sdr, 4);
            fieldName = Expense.Amount.ToString();
            FieldValueKey fieldValueAmount = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueAmountControl = new FieldValueEditableControl(fieldValueAmount);
            fieldValueAmountControl.setFieldName(fieldName);
            fieldValueAmountControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueAmount.getKey()] = fieldValueAmountControl;

            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 5);
            fieldName = Expense.ReferenceNumber.ToString();
            FieldValueKey fieldValueReferenceNumber = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueReferenceNumberControl = new FieldValueEditableControl(fieldValueReferenceNumber);
            fieldValueReferenceNumberControl.setFieldName(fieldName);
            fieldValueReferenceNumberControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueReferenceNumber.getKey()] = fieldValueReferenceNumberControl;

            // lblName shows the category name (column 3), not the expense number. It is null when
            // the category join finds no row.
            lblName.Text = DataReaderUtils.GetStringOrNull(sdr, 3);

            // The module panel repeats the five header fields with fresh keys and fresh controls.
            // Each panel's controls are stored and wired on their own.
            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 1);
            fieldName = Expense.ExpenseOwner.ToString();
            FieldValueKey fieldValueExpenseOwnerModule = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl fieldValueExpenseOwnerModuleControl = new FieldValueLinkControl(fieldValueExpenseOwnerModule);
            fieldValueExpenseOwnerModuleControl.setFieldName(fieldName);
            fieldValueExpenseOwnerModuleControl.setFieldValueLink(fieldValue);
            fieldValueExpenseOwnerModuleControl.setModule(ModuleLink.UserAccount.ToString());
            fieldValueExpenseOwnerModuleControl.setModuleId(DataReaderUtils.GetInt32OrNull(sdr, 11));
            this.fieldValueControls[fieldValueExpenseOwnerModule.getKey()] = fieldValueExpenseOwnerModuleControl;

            fieldValue = DataReaderUtils.GetDateTimeOrNull(sdr, 2);
            fieldName = Expense.ExpenseDate.ToString();
            FieldValueKey fieldValueExpenseDateModule = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl5 fieldValueExpenseDateModuleControl = new FieldValueEditableControl5(fieldValueExpenseDateModule);
            fieldValueExpenseDateModuleControl.setFieldName(fieldName);
            fieldValueExpenseDateModuleControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueExpenseDateModule.getKey()] = fieldValueExpenseDateModuleControl;

            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 3);
            fieldName = Expense.CategoryName.ToString();
            FieldValueKey fieldValueCategoryNameModule = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl2 fieldValueCategoryNameModuleControl = new FieldValueEditableControl2(fieldValueCategoryNameModule);
            fieldValueCategoryNameModuleControl.populateCombo(EditTableUtils.getExpenseCategoryItems());
            fieldValueCategoryNameModuleControl.setFieldName(fieldName);
            fieldValueCategoryNameModuleControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueCategoryNameModule.getKey()] = fieldValueCategoryNameModuleControl;

            fieldValue = DataReaderUtils.GetDecimalOrNull(sdr, 4);
            fieldName = Expense.Amount.ToString();
            FieldValueKey fieldValueAmountModule = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueAmountModuleControl = new FieldValueEditableControl(fieldValueAmountModule);
            fieldValueAmountModuleControl.setFieldName(fieldName);
            fieldValueAmountModuleControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueAmountModule.getKey()] = fieldValueAmountModuleControl;

            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 5);
            fieldName = Expense.ReferenceNumber.ToString();
            FieldValueKey fieldValueReferenceNumberModule = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueReferenceNumberModuleControl = new FieldValueEditableControl(fieldValueReferenceNumberModule);
            fieldValueReferenceNumberModuleControl.setFieldName(fieldName);
            fieldValueReferenceNumberModuleControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueReferenceNumberModule.getKey()] = fieldValueReferenceNumberModuleControl;

            // Notes (column 6) appears only in the module panel.
            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 6);
            fieldName = Expense.Notes.ToString();
            FieldValueKey fieldValueNotesModule = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fieldValueNotesModuleControl = new FieldValueEditableControl(fieldValueNotesModule);
            fieldValueNotesModuleControl.setFieldName(fieldName);
            fieldValueNotesModuleControl.setFieldValueLabel(fieldValue);
            this.fieldValueControls[fieldValueNotesModule.getKey()] = fieldValueNotesModuleControl;

            // The "Created By" row reuses the owner's name and UserId rather than a separate
            // creator column. It pairs them with the Created timestamp.
            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 1); ;
            fieldName = Expense.ExpenseOwner.ToString();
            FieldValueKey fieldValueExpenseOwnerModule2 = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());

            FieldValueLinkAndLabelControl fieldValueExpenseOwnerModuleControl2 = new FieldValueLinkAndLabelControl(fieldValueExpenseOwnerModule2);
            fieldValueExpenseOwnerModuleControl2.setFieldName(fieldName);
            fieldValueExpenseOwnerModuleControl2.setFieldValueLink(fieldValue);

            // A link-and-label control shows the person as a link and the timestamp as plain text.
            // Here column 7, Created, is the label.
            fieldValue = DataReaderUtils.GetDateTimeOrNull(sdr, 7);
            fieldValueExpenseOwnerModuleControl2.setFieldValueLabel(fieldValue);
            fieldValueExpenseOwnerModuleControl2.setModule(ModuleLink.UserAccount.ToString());
            fieldValueExpenseOwnerModuleControl2.setModuleId(DataReaderUtils.GetInt32OrNull(sdr, 11));
            this.fieldValueControls[fieldValueExpenseOwnerModule2.getKey()] = fieldValueExpenseOwnerModuleControl2;


            // The modifier comes from the second UserAccount join: column 9 is the name, column 8
            // the Modified timestamp, and column 12 the UserId for the link.
            fieldValue = DataReaderUtils.GetStringOrNull(sdr, 9);
            fieldName = Expense.ModifiedBy.ToString();
            FieldValueKey fieldValueModifiedBy = new FieldValueKey(fieldNameIndex++, id, "Expense", fieldName, fieldValue, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fieldValueModifiedByControl = new FieldValueLinkAndLabelControl(fieldValueModifiedBy);
            fieldValueModifiedByControl.setFieldName(fieldName);
            fieldValueModifiedByControl.setFieldValueLink(fieldValue);

            fieldValue = DataReaderUtils.GetDateTimeOrNull(sdr, 8);
            fieldValueModifiedByControl.setFieldValueLabel(fieldValue);
            fieldValueModifiedByControl.setModule(ModuleLink.UserAccount.ToString());
            fieldValueModifiedByControl.setModuleId(DataReaderUtils.GetInt32OrNull(sdr, 12));

            this.fieldValueControls[fieldValueModifiedBy.getKey()] = fieldValueModifiedByControl; ;

            // Expense Module Specific Fields
            receiptAttachmentId = DataReaderUtils.GetInt32OrNull(sdr, 10);

            // Actual Layout Changes
            tlpHeader.Controls.Clear();
            // The panels are cleared first so rows from a previously shown record do not pile up.
            // Add is called without a cell position, so TableLayoutPanel fills the next free cell,
            // and each label/value pair lands side by side only if the panel has two columns. The
            // order of the Add calls is therefore the on-screen order.
            tlpHeader.Controls.Add(fieldNameExpenseOwner);
            tlpHeader.Controls.Add(fieldValueExpenseOwnerControl);
            tlpHeader.Controls.Add(fieldNameExpenseDate);
            tlpHeader.Controls.Add(fieldValueExpenseDateControl);
            tlpHeader.Controls.Add(fieldNameCategoryName);
            tlpHeader.Controls.Add(fieldValueCategoryNameControl);
            tlpHeader.Controls.Add(fieldNameAmount);
            tlpHeader.Controls.Add(fieldValueAmountControl);
            tlpHeader.Controls.Add(fieldNameReferenceNumber);
            tlpHeader.Controls.Add(fieldValueReferenceNumberControl);

            // The module panel is refilled the same way, label first and then value, for all eight
            // rows.
            tlpModuleInfo.Controls.Clear();
            tlpModuleInfo.Controls.Add(fieldNameExpenseOwnerModule);
            tlpModuleInfo.Controls.Add(fieldValueExpenseOwnerModuleControl);
            tlpModuleInfo.Controls.Add(fieldNameExpenseDateModule);
            tlpModuleInfo.Controls.Add(fieldValueExpenseDateModuleControl);
            tlpModuleInfo.Controls.Add(fieldNameCategoryNameModule);
            tlpModuleInfo.Controls.Add(fieldValueCategoryNameModuleControl);
            tlpModuleInfo.Controls.Add(fieldNameAmountModule);
            tlpModuleInfo.Controls.Add(fieldValueAmountModuleControl);
            tlpModuleInfo.Controls.Add(fieldNameReferenceNumberModule);
            tlpModuleInfo.Controls.Add(fieldValueReferenceNumberModuleControl);
            tlpModuleInfo.Controls.Add(fieldNameNotes);
            tlpModuleInfo.Controls.Add(fieldValueNotesModuleControl);
            // Modified By is added before Created By. On screen, that Add order decides which row
            // comes first.
            tlpModuleInfo.Controls.Add(fieldNameModifiedBy);
            tlpModuleInfo.Controls.Add(fieldValueModifiedByControl);
            // The Created By label is paired with fieldValueExpenseOwnerModuleControl2, the
            // owner-plus-Created-date control built above.
            tlpModuleInfo.Controls.Add(fieldNameCreatedBy);
            tlpModuleInfo.Controls.Add(fieldValueExpenseOwnerModuleControl2);

            // header

            registerHeaderLinkEvents (fieldValueExpenseOwnerControl);
            // Each control type has its own registration method: link controls use
            // registerHeaderLinkEvents, FieldValueEditableControl5 uses
            // registerHeaderEditableEvents5, FieldValueEditableControl2 uses
            // registerHeaderEditableEvents2, and plain FieldValueEditableControl uses
            // registerHeaderEditableEvents. Registration happens after the controls are placed in
            // their panels.
            registerHeaderEditableEvents5 (fieldValueExpenseDateControl);
            registerHeaderEditableEvents2 (fieldValueCategoryNameControl);
            registerHeaderEditableEvents (fieldValueAmountControl);
            registerHeaderEditableEvents (fieldValueReferenceNumberControl);

            // module info
            registerHeaderLinkEvents (fieldValueExpenseOwnerModuleControl);
            // Controls in the module panel are wired through the same header registration methods
            // as the header panel's controls.
            registerHeaderEditableEvents5 (fieldValueExpenseDateModuleControl);
            registerHeaderEditableEvents2 (fieldValueCategoryNameModuleControl);
            registerHeaderEditableEvents(fieldValueAmountModuleControl);
            registerHeaderEditableEvents(fieldValueReferenceNumberModuleControl);
            registerHeaderEditableEvents(fieldValueNotesModuleControl);
            // The Created By and Modified By controls are both link-and-label controls, so both
            // use registerHeaderLinkAndLabelEvents.
            registerHeaderLinkAndLabelEvents(fieldValueExpenseOwnerModuleControl2);
            registerHeaderLinkAndLabelEvents(fieldValueModifiedByControl);
            // showExpenseFields runs last, once both panels hold the new controls,
            // receiptAttachmentId is set and lblName is updated. It is not reached when no row was
            // found.
            showExpenseFields();
        }
    }
}
