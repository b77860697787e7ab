/*
 * Reads one product row by id, with its owner, vendor, manufacturer, category, usage unit and last
 * modifier joined in, and turns it into pairs of a field-name label and a value control spread
 * over five table panels of the form. Each value control is built around a FieldValueKey that
 * carries its ordinal, the product id, the "Product" module name, the field name, the value as
 * text and a data type tag, and is stored in the shared fieldValueControls map under that key. The
 * reader must be positioned on the row before any column is read, every panel is cleared before it
 * is refilled, and event handlers are attached only after all controls exist. showProductFields is
 * called last, once the panels hold the new controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Rebuilds the product detail panels for the given product id, or returns early and leaves
        /// the panels as they were when no row comes back; it also replaces the form's conn field
        /// and sets lblName.
        /// </summary>
        private void populateProductFields(long id)
        {
            // Stores the connection in the form-level conn field rather than a local, so the
            // sqlDataReader helper and other form members can reach it after this method returns.
            conn = CrmDatabase.GetConnection();
            // The id is passed to the helper separately from the query text, which ends at "where
            // p.ProductId = ". Column positions the reads below depend on: 0 ProductId, 1 owner
            // full name, 2 ProductName, 3 ProductCode, 4 ProductActive, 5 VendorId, 6 VendorName,
            // 7 Manufacturer, 8 Category, 9 to 12 the sales and support dates, 13 UnitPrice, 14
            // CommissionRate, 15 Tax, 16 Taxable, 17 Unit, 18 QuantityOrdered, 19 QuantityInStock,
            // 20 ReorderLevel, 21 Handler, 22 QuantityInDemand, 23 Description, 24 Created, 25
            // Modified, 26 modifier full name, 27 BarCode, 28 owner UserId, 29 modifier UserId.
            // Inserting a column shifts every later index.
            SqlDataReader dr = sqlDataReader("select p.ProductId,ua.FirstName + ' ' + ua.LastName As FullName" +
                ", p.ProductName, p.ProductCode, p.ProductActive,p.VendorId, v.VendorName, m.Manufacturer" +
                ",pc.Category,p.SalesStartDate, p.SalesEndDate,p.SupportStartDate, p.SupportExpiryDate" +
                ",p.UnitPrice, p.CommissionRate, p.Tax, p.Taxable, uu.Unit" +
                ",p.QuantityOrdered,p.QuantityInStock, p.ReorderLevel, p.Handler, p.QuantityInDemand" +
                ", p.Description,p.Created, p.Modified" +
                ",  ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, p.BarCode, ua.UserId, ua2.UserId" +
                "   from Product p" +
                " inner join UserAccount ua on p.ProductOwnerId = ua.UserId" +
                " left outer join Vendor v on p.VendorId = v.VendorId" +
                " left outer join Manufacturer m on p.ManufacturerId = m.Id" +
                " left outer join ProductCategory pc on p.ProductCategoryId = pc.Id" +
                " left outer join UsageUnit uu on p.UsageUnitId = uu.Id" +
                " left outer join UserAccount ua2 on p.ModifiedBy = ua2.UserId" +
                " where p.ProductId = ", id);
            // The owner join is an inner join, so a product whose owner account is missing returns
            // no row, the same as an unknown id. The other joins are left outer joins, so a
            // missing vendor, manufacturer, category, unit or modifier only yields null columns.
            if (!dr.Read())
            {
                // On a miss the reader is closed and nothing below runs, so the panels keep
                // whatever the previous call put in them.
                dr.Close();
                return;
            }
            // Gives each name label an ordinal from 0 to 28 in creation order. This order must
            // stay in step with the order the value keys are created below, because both counters
            // start at zero.
            int i = 0;

            // The first five labels belong to the header panel and repeat names that appear again
            // in the lower panels. Each label object can sit in only one panel, so every repeated
            // name needs its own label instance.
            CrmDemo.Controls.FieldNameLabelControl label10 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label10.setFieldNameLabel("Product Category");
            CrmDemo.Controls.FieldNameLabelControl label13 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label13.setFieldNameLabel("Unit Price");
            CrmDemo.Controls.FieldNameLabelControl label15 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label15.setFieldNameLabel("Vendor Name");
            CrmDemo.Controls.FieldNameLabelControl label18 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label18.setFieldNameLabel("Qty Ordered");
            CrmDemo.Controls.FieldNameLabelControl label19 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label19.setFieldNameLabel("Qty In Stock");
            CrmDemo.Controls.FieldNameLabelControl label1 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label1.setFieldNameLabel("Product Owner");
            CrmDemo.Controls.FieldNameLabelControl label2 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            // The leading asterisk is part of the label text itself. setRequired is called on top
            // of it, and the matching value control is also marked required.
            label2.setFieldNameLabel("*Product Name");
            label2.setRequired(true);
            CrmDemo.Controls.FieldNameLabelControl label3 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label3.setFieldNameLabel("Product Code");
            CrmDemo.Controls.FieldNameLabelControl label5 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label5.setFieldNameLabel("VendorName");
            CrmDemo.Controls.FieldNameLabelControl label8 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label8.setFieldNameLabel("Product Active");
            CrmDemo.Controls.FieldNameLabelControl label9 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label9.setFieldNameLabel("Manufacturer");
            CrmDemo.Controls.FieldNameLabelControl label11 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label11.setFieldNameLabel("Product Category");
            CrmDemo.Controls.FieldNameLabelControl label12 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label12.setFieldNameLabel("Sales Start Date");
            CrmDemo.Controls.FieldNameLabelControl label14 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label14.setFieldNameLabel("Sales End Date");
            CrmDemo.Controls.FieldNameLabelControl label16 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label16.setFieldNameLabel("Support Start Date");
            CrmDemo.Controls.FieldNameLabelControl label17 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label17.setFieldNameLabel("Support Expiry Date");
            CrmDemo.Controls.FieldNameLabelControl label20 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label20.setFieldNameLabel("Created By");
            CrmDemo.Controls.FieldNameLabelControl label23 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label23.setFieldNameLabel("Modified By");
            CrmDemo.Controls.FieldNameLabelControl label30 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label30.setFieldNameLabel("Unit Price");
            CrmDemo.Controls.FieldNameLabelControl label31 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label31.setFieldNameLabel("Commission Rate");
            CrmDemo.Controls.FieldNameLabelControl label32 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label32.setFieldNameLabel("Tax");
            CrmDemo.Controls.FieldNameLabelControl label33 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label33.setFieldNameLabel("Taxable");
            CrmDemo.Controls.FieldNameLabelControl label34 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label34.setFieldNameLabel("Usage Unit");
            CrmDemo.Controls.FieldNameLabelControl label35 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label35.setFieldNameLabel("Qty Ordered");
            CrmDemo.Controls.FieldNameLabelControl label36 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label36.setFieldNameLabel("Qty In Stock");
            CrmDemo.Controls.FieldNameLabelControl label37 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label37.setFieldNameLabel("Reorder Level");
            CrmDemo.Controls.FieldNameLabelControl label38 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label38.setFieldNameLabel("Handler");
            CrmDemo.Controls.FieldNameLabelControl label39 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label39.setFieldNameLabel("Qty In Demand");
            CrmDemo.Controls.FieldNameLabelControl label40 = new CrmDemo.Controls.FieldNameLabelControl(i++);
            label40.setFieldNameLabel("Description");

            // Resets the counter so value keys get the same ordinals as their labels. Example:
            // label11 is the twelfth label created and gets ordinal 11, and fieldValueKey12 is the
            // twelfth key created and also gets 11, and both are Product Category.
            i = 0;
            // Every key below carries this module name together with the product id, tying each
            // control back to the Product record it edits.
            String module = "Product";
            // Reused for every field as a scratch holder for the current value text; each key
            // captures it at construction time.
            String fieldValue = "";

            // Column 8 is the category name from the outer join, so it may be missing when the
            // product has no category.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 8);

            // Arguments in order: ordinal, product id, module, field name from the Product enum's
            // member name, display value, and the data type tag as an enum member name.
            CrmDemo.DataModel.FieldValueKey fieldValueKey1 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.ProductCategory.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            // FieldValueEditableControl2 is the combo-based editor; this one is filled with
            // category items before the current name is set as its label.
            CrmDemo.Controls.FieldValueEditableControl2 fieldValueEditableControl = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKey1);
            fieldValueEditableControl.populateCombo(EditTableUtils.getProductCategoryItems());
            fieldValueEditableControl.setFieldName(Product.ProductCategory.ToString());
            fieldValueEditableControl.setFieldValueLabel(fieldValue);
            // Registers the control in the shared map under the key's own getKey result, so later
            // event handling can find the control from its key.
            fieldValueControls[fieldValueKey1.getKey()] = fieldValueEditableControl;

            // GetDecimalOrNull result is assigned straight to the string holder, so the helper
            // returns the price already as text.
            fieldValue = DataReaderUtils.GetDecimalOrNull(dr, 13);

            CrmDemo.DataModel.FieldValueKey fieldValueKey2 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.UnitPrice.ToString(), fieldValue, DataTypes.Numeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl1 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey2);
            fieldValueEditableControl1.setFieldName(Product.UnitPrice.ToString());
            fieldValueEditableControl1.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey2.getKey()] = fieldValueEditableControl1;

            // Column 6 is the vendor name, but the key uses the VendorId field name. This link
            // control gets no setModule or setModuleId call, unlike the owner link below.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 6);

            CrmDemo.DataModel.FieldValueKey fieldValueKey3 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.VendorId.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueLinkControl fieldValueLinkControl = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKey3);
            fieldValueLinkControl.setFieldName(Product.VendorId.ToString());
            fieldValueLinkControl.setFieldValueLink(fieldValue);
            fieldValueControls[fieldValueKey3.getKey()] = fieldValueLinkControl;

            // The Int32 helper result is turned to text with ToString, so what an empty quantity
            // shows depends on what GetInt32OrNull returns for a null column.
            fieldValue = DataReaderUtils.GetInt32OrNull(dr, 18).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey4 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.QuantityOrdered.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl2 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey4);
            fieldValueEditableControl2.setFieldName(Product.QuantityOrdered.ToString());
            fieldValueEditableControl2.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey4.getKey()] = fieldValueEditableControl2;

            fieldValue = DataReaderUtils.GetInt32OrNull(dr, 19).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey5 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.QuantityInStock.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl3 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey5);
            fieldValueEditableControl3.setFieldName(Product.QuantityInStock.ToString());
            fieldValueEditableControl3.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey5.getKey()] = fieldValueEditableControl3;

            // The form title label shows the product name from column 2. The same column is read
            // again below for the editable Product Name field.
            lblName.Text = DataReaderUtils.GetStringOrNull(dr, 2);

            // Column 1 is the concatenated owner first and last name. It comes from the inner
            // join, so it is present whenever a row was returned.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 1);

            CrmDemo.DataModel.FieldValueKey fieldValueKey6 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.ProductOwner.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLinkControl fieldValueLinkControl1 = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKey6);
            fieldValueLinkControl1.setFieldName(Product.ProductOwner.ToString());
            fieldValueLinkControl1.setFieldValueLink(fieldValue);
            // Unlike the vendor links, the owner link is pointed at the UserAccount module with
            // the owner's id from column 28, so it can address that user record.
            fieldValueLinkControl1.setModule(ModuleLink.UserAccount.ToString());
            fieldValueLinkControl1.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 28));
            fieldValueControls[fieldValueKey6.getKey()] = fieldValueLinkControl1;

            // Same column as lblName, now wrapped in an editable control that is marked required
            // before its name and value are set.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 2);

            CrmDemo.DataModel.FieldValueKey fieldValueKey7 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.ProductName.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl4 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey7);
            fieldValueEditableControl4.setRequired(true);
            fieldValueEditableControl4.setFieldName(Product.ProductName.ToString());
            fieldValueEditableControl4.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey7.getKey()] = fieldValueEditableControl4;

            // Product code from column 3, shown in a plain editable text control.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 3);

            CrmDemo.DataModel.FieldValueKey fieldValueKey8 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.ProductCode.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl5 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey8);
            fieldValueEditableControl5.setFieldName(Product.ProductCode.ToString());
            fieldValueEditableControl5.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey8.getKey()] = fieldValueEditableControl5;

            // A second vendor link for the module info panel, built from the same column 6 and the
            // same field name as the header one.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 6);

            CrmDemo.DataModel.FieldValueKey fieldValueKey9 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.VendorId.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueLinkControl fieldValueLinkControl2 = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKey9);
            fieldValueLinkControl2.setFieldName(Product.VendorId.ToString());
            fieldValueLinkControl2.setFieldValueLink(fieldValue);
            fieldValueControls[fieldValueKey9.getKey()] = fieldValueLinkControl2;

            // GetBoolean throws when the column holds NULL, so ProductActive must be non-null for
            // this method to finish. The bool's ToString yields "True" or "False" for the label
            // text.
            fieldValue = dr.GetBoolean(4).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey10 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.ProductActive.ToString(), fieldValue, DataTypes.Boolean.ToString());
            CrmDemo.Controls.FieldValueEditableCheckboxControl fieldValueEditableCheckboxControl = new CrmDemo.Controls.FieldValueEditableCheckboxControl(fieldValueKey10);
            fieldValueEditableCheckboxControl.setFieldName(Product.ProductActive.ToString());
            fieldValueEditableCheckboxControl.setFieldValueLabel(fieldValue);
            // The column is read a second time as a real bool to set the checkbox state,
            // separately from the text label.
            fieldValueEditableCheckboxControl.setFieldValueCheckbox(dr.GetBoolean(4));
            fieldValueControls[fieldValueKey10.getKey()] = fieldValueEditableCheckboxControl;

            // Manufacturer name from column 7, shown in a combo filled from the manufacturer
            // items.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 7);

            CrmDemo.DataModel.FieldValueKey fieldValueKey11 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.Manufacturer.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl2 fieldValueEditableControl6 = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKey11);
            fieldValueEditableControl6.populateCombo(EditTableUtils.getManufacturerItems());
            fieldValueEditableControl6.setFieldName(Product.Manufacturer.ToString());
            fieldValueEditableControl6.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey11.getKey()] = fieldValueEditableControl6;

            // Category again for the module info panel, with its own combo filled from a fresh
            // call to getProductCategoryItems.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 8);

            CrmDemo.DataModel.FieldValueKey fieldValueKey12 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.ProductCategory.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl2 fieldValueEditableControl7 = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKey12);
            fieldValueEditableControl7.populateCombo(EditTableUtils.getProductCategoryItems());
            fieldValueEditableControl7.setFieldName(Product.ProductCategory.ToString());
            fieldValueEditableControl7.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey12.getKey()] = fieldValueEditableControl7;

            // Dates arrive already as text from GetDateTimeOrNull and are tagged Alphanumeric.
            // FieldValueEditableControl5 is used for each of the four sales and support dates.
            fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 9);

            CrmDemo.DataModel.FieldValueKey fieldValueKey13 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.SalesStartDate.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl5 fieldValueEditableControl8 = new CrmDemo.Controls.FieldValueEditableControl5(fieldValueKey13);
            fieldValueEditableControl8.setFieldName(Product.SalesStartDate.ToString());
            fieldValueEditableControl8.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey13.getKey()] = fieldValueEditableControl8;

            fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 10);

            CrmDemo.DataModel.FieldValueKey fieldValueKey14 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.SalesEndDate.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl5 fieldValueEditableControl9 = new CrmDemo.Controls.FieldValueEditableControl5(fieldValueKey14);
            fieldValueEditableControl9.setFieldName(Product.SalesEndDate.ToString());
            fieldValueEditableControl9.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey14.getKey()] = fieldValueEditableControl9;

            fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 11);

            CrmDemo.DataModel.FieldValueKey fieldValueKey15 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.SupportStartDate.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl5 fieldValueEditableControl10 = new CrmDemo.Controls.FieldValueEditableControl5(fieldValueKey15);
            fieldValueEditableControl10.setFieldName(Product.SupportStartDate.ToString());
            fieldValueEditableControl10.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey15.getKey()] = fieldValueEditableControl10;

            fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 12);

            CrmDemo.DataModel.FieldValueKey fieldValueKey16 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.SupportExpiryDate.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl5 fieldValueEditableControl11 = new CrmDemo.Controls.FieldValueEditableControl5(fieldValueKey16);
            fieldValueEditableControl11.setFieldName(Product.SupportExpiryDate.ToString());
            fieldValueEditableControl11.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey16.getKey()] = fieldValueEditableControl11;

            // The Created entry takes its link text from column 1 and its id from column 28, which
            // are the product owner's name and UserId, the same values as the Product Owner link.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 1);

            CrmDemo.DataModel.FieldValueKey fieldValueKey17 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.Created.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLinkAndLabelControl fieldValueLinkAndLabelControl = new CrmDemo.Controls.FieldValueLinkAndLabelControl(fieldValueKey17);
            fieldValueLinkAndLabelControl.setFieldName(Product.Created.ToString());
            fieldValueLinkAndLabelControl.setFieldValueLink(fieldValue);
            // fieldValue is overwritten only after the key and link were set, so fieldValueKey17
            // keeps the owner name while the label shows the Created timestamp from column 24.
            fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 24);
            fieldValueLinkAndLabelControl.setFieldValueLabel(fieldValue);
            fieldValueLinkAndLabelControl.setModule(ModuleLink.UserAccount.ToString());
            fieldValueLinkAndLabelControl.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 28));
            fieldValueControls[fieldValueKey17.getKey()] = fieldValueLinkAndLabelControl;

            // Column 26 is the modifier's name from the outer join on ModifiedBy, so it can be
            // missing when no modifier account matches.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 26);

            CrmDemo.DataModel.FieldValueKey fieldValueKey18 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.Modified.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLinkAndLabelControl fieldValueLinkAndLabelControl1 = new CrmDemo.Controls.FieldValueLinkAndLabelControl(fieldValueKey18);
            fieldValueLinkAndLabelControl1.setFieldName(Product.Modified.ToString());
            fieldValueLinkAndLabelControl1.setFieldValueLink(fieldValue);
            // Same reuse as for Created: the key holds the modifier name and the label gets the
            // Modified timestamp from column 25.
            fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 25);
            fieldValueLinkAndLabelControl1.setFieldValueLabel(fieldValue);
            fieldValueLinkAndLabelControl1.setModule(ModuleLink.UserAccount.ToString());
            // Column 29 is the modifier's UserId, distinct from the owner id in column 28 because
            // the query joins UserAccount twice under two aliases.
            fieldValueLinkAndLabelControl1.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 29));
            fieldValueControls[fieldValueKey18.getKey()] = fieldValueLinkAndLabelControl1;

            // Unit price again for the price panel, read from column 13 exactly as for the header
            // copy.
            fieldValue = DataReaderUtils.GetDecimalOrNull(dr, 13);

            CrmDemo.DataModel.FieldValueKey fieldValueKey19 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.UnitPrice.ToString(), fieldValue, DataTypes.Numeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl12 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey19);
            fieldValueEditableControl12.setFieldName(Product.UnitPrice.ToString());
            fieldValueEditableControl12.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey19.getKey()] = fieldValueEditableControl12;

            // Commission rate from column 14 goes through the Int32 helper and is tagged Numeric.
            fieldValue = DataReaderUtils.GetInt32OrNull(dr, 14).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey20 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.CommissionRate.ToString(), fieldValue, DataTypes.Numeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl13 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey20);
            fieldValueEditableControl13.setFieldName(Product.CommissionRate.ToString());
            fieldValueEditableControl13.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey20.getKey()] = fieldValueEditableControl13;

            // Tax from column 15 is read with the string helper and tagged Alphanumeric.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 15);

            CrmDemo.DataModel.FieldValueKey fieldValueKey21 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.Tax.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl14 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey21);
            fieldValueEditableControl14.setFieldName(Product.Tax.ToString());
            fieldValueEditableControl14.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey21.getKey()] = fieldValueEditableControl14;

            // Same non-null requirement as ProductActive: GetBoolean on column 16 throws on NULL.
            // This key is tagged Numeric although the control is a checkbox.
            fieldValue = dr.GetBoolean(16).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey22 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.Taxable.ToString(), fieldValue, DataTypes.Numeric.ToString());
            CrmDemo.Controls.FieldValueEditableCheckboxControl fieldValueEditableCheckboxControl1 = new CrmDemo.Controls.FieldValueEditableCheckboxControl(fieldValueKey22);
            fieldValueEditableCheckboxControl1.setFieldName(Product.Taxable.ToString());
            fieldValueEditableCheckboxControl1.setFieldValueLabel(fieldValue);
            // The second read sets the checkbox itself, while the text label shows "True" or
            // "False".
            fieldValueEditableCheckboxControl1.setFieldValueCheckbox(dr.GetBoolean(16));
            fieldValueControls[fieldValueKey22.getKey()] = fieldValueEditableCheckboxControl1;

            // Usage unit name from column 17, shown in a combo filled from the usage unit items.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 17);

            CrmDemo.DataModel.FieldValueKey fieldValueKey23 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.UsageUnit.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl2 fieldValueEditableControl15 = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKey23);
            fieldValueEditableControl15.populateCombo(EditTableUtils.getUsageUnitItems());
            fieldValueEditableControl15.setFieldName(Product.UsageUnit.ToString());
            fieldValueEditableControl15.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey23.getKey()] = fieldValueEditableControl15;

            // The stock panel gets its own copies of ordered and in-stock quantity, read from the
            // same columns 18 and 19 as the header.
            fieldValue = DataReaderUtils.GetInt32OrNull(dr, 18).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey24 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.QuantityOrdered.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl16 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey24);
            fieldValueEditableControl16.setFieldName(Product.QuantityOrdered.ToString());
            fieldValueEditableControl16.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey24.getKey()] = fieldValueEditableControl16;

            fieldValue = DataReaderUtils.GetInt32OrNull(dr, 19).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey25 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.QuantityInStock.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl17 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey25);
            fieldValueEditableControl17.setFieldName(Product.QuantityInStock.ToString());
            fieldValueEditableControl17.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey25.getKey()] = fieldValueEditableControl17;

            // Reorder level from column 20, an editable whole number.
            fieldValue = DataReaderUtils.GetInt32OrNull(dr, 20).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey26 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.ReorderLevel.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl18 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey26);
            fieldValueEditableControl18.setFieldName(Product.ReorderLevel.ToString());
            fieldValueEditableControl18.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey26.getKey()] = fieldValueEditableControl18;

            // Handler uses a plain FieldValueLabelControl. It is the only value control that gets
            // no register call below, so it only displays the value.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 21);

            CrmDemo.DataModel.FieldValueKey fieldValueKey27 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.Handler.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLabelControl fieldValueLabelControl = new CrmDemo.Controls.FieldValueLabelControl(fieldValueKey27);
            fieldValueLabelControl.setFieldName(Product.Handler.ToString());
            fieldValueLabelControl.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey27.getKey()] = fieldValueLabelControl;

            // Quantity in demand from column 22, an editable whole number.
            fieldValue = DataReaderUtils.GetInt32OrNull(dr, 22).ToString();

            CrmDemo.DataModel.FieldValueKey fieldValueKey28 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.QuantityInDemand.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl19 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey28);
            fieldValueEditableControl19.setFieldName(Product.QuantityInDemand.ToString());
            fieldValueEditableControl19.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey28.getKey()] = fieldValueEditableControl19;

            // Description from column 23. Multiline is switched on before the name and value are
            // set.
            fieldValue = DataReaderUtils.GetStringOrNull(dr, 23);

            CrmDemo.DataModel.FieldValueKey fieldValueKey29 = new CrmDemo.DataModel.FieldValueKey(i++, id, module, Product.Description.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fieldValueEditableControl20 = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKey29);
            fieldValueEditableControl20.enableMultiline();
            fieldValueEditableControl20.setFieldName(Product.Description.ToString());
            fieldValueEditableControl20.setFieldValueLabel(fieldValue);
            fieldValueControls[fieldValueKey29.getKey()] = fieldValueEditableControl20;

            // Clearing first keeps a second call for another id from appending a new set of
            // controls after the old ones. Header order is category, unit price, vendor, ordered,
            // in stock.
            tlpHeader.Controls.Clear();
            // Each label is added directly before its value control, so in the panel's add order
            // every name sits right before its value.
            tlpHeader.Controls.Add(label10);
            tlpHeader.Controls.Add(fieldValueEditableControl);
            tlpHeader.Controls.Add(label13);
            tlpHeader.Controls.Add(fieldValueEditableControl1);
            tlpHeader.Controls.Add(label15);
            tlpHeader.Controls.Add(fieldValueLinkControl);
            tlpHeader.Controls.Add(label18);
            tlpHeader.Controls.Add(fieldValueEditableControl2);
            tlpHeader.Controls.Add(label19);
            tlpHeader.Controls.Add(fieldValueEditableControl3);

            // The module info panel takes thirteen pairs, from owner through Modified By.
            tlpModuleInfo.Controls.Clear();
            tlpModuleInfo.Controls.Add(label1);
            tlpModuleInfo.Controls.Add(fieldValueLinkControl1);
            tlpModuleInfo.Controls.Add(label2);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl4);
            tlpModuleInfo.Controls.Add(label3);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl5);
            tlpModuleInfo.Controls.Add(label5);
            tlpModuleInfo.Controls.Add(fieldValueLinkControl2);
            tlpModuleInfo.Controls.Add(label8);
            tlpModuleInfo.Controls.Add(fieldValueEditableCheckboxControl);
            tlpModuleInfo.Controls.Add(label9);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl6);
            tlpModuleInfo.Controls.Add(label11);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl7);
            tlpModuleInfo.Controls.Add(label12);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl8);
            tlpModuleInfo.Controls.Add(label14);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl9);
            tlpModuleInfo.Controls.Add(label16);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl10);
            tlpModuleInfo.Controls.Add(label17);
            tlpModuleInfo.Controls.Add(fieldValueEditableControl11);
            tlpModuleInfo.Controls.Add(label20);
            tlpModuleInfo.Controls.Add(fieldValueLinkAndLabelControl);
            tlpModuleInfo.Controls.Add(label23);
            tlpModuleInfo.Controls.Add(fieldValueLinkAndLabelControl1);

            // The price panel takes four pairs: unit price, commission rate, tax and taxable.
            tlpPriceInfo.Controls.Clear();
            tlpPriceInfo.Controls.Add(label30);
            tlpPriceInfo.Controls.Add(fieldValueEditableControl12);
            tlpPriceInfo.Controls.Add(label31);
            tlpPriceInfo.Controls.Add(fieldValueEditableControl13);
            tlpPriceInfo.Controls.Add(label32);
            tlpPriceInfo.Controls.Add(fieldValueEditableControl14);
            tlpPriceInfo.Controls.Add(label33);
            tlpPriceInfo.Controls.Add(fieldValueEditableCheckboxControl1);

            // The stock panel takes six pairs, including the read-only Handler display.
            tlpStockInfo.Controls.Clear();
            tlpStockInfo.Controls.Add(label34);
            tlpStockInfo.Controls.Add(fieldValueEditableControl15);
            tlpStockInfo.Controls.Add(label35);
            tlpStockInfo.Controls.Add(fieldValueEditableControl16);
            tlpStockInfo.Controls.Add(label36);
            tlpStockInfo.Controls.Add(fieldValueEditableControl17);
            tlpStockInfo.Controls.Add(label37);
            tlpStockInfo.Controls.Add(fieldValueEditableControl18);
            tlpStockInfo.Controls.Add(label38);
            tlpStockInfo.Controls.Add(fieldValueLabelControl);
            tlpStockInfo.Controls.Add(label39);
            tlpStockInfo.Controls.Add(fieldValueEditableControl19);

            // The description panel holds only the multiline description pair.
            tlpDescriptionInfo.Controls.Clear();
            tlpDescriptionInfo.Controls.Add(label40);
            tlpDescriptionInfo.Controls.Add(fieldValueEditableControl20);

            // Handlers are attached after every control exists and is placed. The register method
            // matches the control kind: the Editable variant for text boxes, Editable2 for combos,
            // Editable5 for dates, plus separate Link, LinkAndLabel and Checkbox variants.
            registerHeaderEditableEvents2(fieldValueEditableControl);
            registerHeaderEditableEvents(fieldValueEditableControl1);
            registerHeaderLinkEvents(fieldValueLinkControl);
            registerHeaderEditableEvents(fieldValueEditableControl2);
            registerHeaderEditableEvents(fieldValueEditableControl3);

            // The owner and vendor links in the module info panel get the same link handlers as
            // the header vendor link.
            registerHeaderLinkEvents(fieldValueLinkControl1);
            registerHeaderEditableEvents(fieldValueEditableControl4);
            registerHeaderEditableEvents(fieldValueEditableControl5);
            registerHeaderLinkEvents(fieldValueLinkControl2);
            registerHeaderEditableCheckboxEvents(fieldValueEditableCheckboxControl);

            // Manufacturer and category combos share the combo handler, and the four date controls
            // that follow share the date handler.
            registerHeaderEditableEvents2(fieldValueEditableControl6);
            registerHeaderEditableEvents2(fieldValueEditableControl7);
            registerHeaderEditableEvents5(fieldValueEditableControl8);
            registerHeaderEditableEvents5(fieldValueEditableControl9);
            registerHeaderEditableEvents5(fieldValueEditableControl10);

            registerHeaderEditableEvents5(fieldValueEditableControl11);
            // Created and Modified entries get the combined link-and-label handler, matching their
            // control type.
            registerHeaderLinkAndLabelEvents(fieldValueLinkAndLabelControl);
            registerHeaderLinkAndLabelEvents(fieldValueLinkAndLabelControl1);
            registerHeaderEditableEvents(fieldValueEditableControl12);
            registerHeaderEditableEvents(fieldValueEditableControl13);

            registerHeaderEditableEvents(fieldValueEditableControl14);
            // The Taxable checkbox uses the checkbox handler like Product Active, and usage unit
            // uses the combo handler.
            registerHeaderEditableCheckboxEvents(fieldValueEditableCheckboxControl1);
            registerHeaderEditableEvents2(fieldValueEditableControl15);
            registerHeaderEditableEvents(fieldValueEditableControl16);
            registerHeaderEditableEvents(fieldValueEditableControl17);

            registerHeaderEditableEvents(fieldValueEditableControl18);
            registerHeaderEditableEvents(fieldValueEditableControl19);
            // The description editor gets the ordinary text handler; multiline was already set
            // when it was built.
            registerHeaderEditableEvents(fieldValueEditableControl20);

            // Called only after all five panels are filled and every handler is attached.
            showProductFields();

        }
    }
}
