/**
 * This is the main UI Form for the CRM Application
 * All UI and PDF Drawing code is initiated from here to reduce complexity.
 * There are many methods which populate the various fields for Account, Contact, Opportunity, Lead and Quote
 */



using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using PayPal;


namespace CrmDemo
{
    public partial class frmCRM : Form
    {

        /// <summary>
        /// Loads one quote by its QuoteNumber and rebuilds the quote view. It reads the quote row,
        /// then creates a caption label and a value control for each field, storing each value
        /// control in fieldValueControls. It fills a new PdfUtils with the same values, lists the
        /// line items, writes the totals, and refills the header, module info, address, terms and
        /// description panels. Finally it wires their events and calls showQuoteFields. If no quote
        /// row comes back, the reader is closed and nothing on the form, in pdf or in the contact
        /// fields changes.
        /// </summary>
        private void populateQuoteFields(long id)
        {
            // Every DataReaderUtils call below reads this select list by position: 0 QuoteNumber,
            // 1 owner name, 2 Subject, 3 Stage, 4 Team, 5 Carrier, 6-7 opportunity id and name, 8
            // ValidTill, 9-10 contact id and name, 11-12 account id and name, 13-17 billing, 18-22
            // shipping, 23-28 money columns, 29 terms, 30 description, 31 Created, 32 Modified, 33
            // Email, 34 Fax, 35 modifier name, 36 and 37 the two user ids. Inserting or removing a
            // column shifts every later ordinal. The text ends with "where q.QuoteNumber = ", so
            // it is complete only together with the id.
            String sql = @"select q.QuoteNumber, ua.FirstName + ' ' + ua.LastName As FullName, q.Subject, qs.Stage, q.Team, cr.Carrier," +
                    "o.OpportunityId, o.OpportunityName, q.ValidTill," +
                    "c.ContactId, c.FirstName + ' ' + c.LastName As ContactName," +
                    "a.AccountId,a.AccountName, q.BillingStreet, q.BillingCity, q.BillingState, " +
                    "q.BillingZip, q.BillingCountry, q.ShippingStreet, q.ShippingCity, q.ShippingState, " +
                    "q.ShippingZip, q.ShippingCountry, q.SubTotal, q.Discount,q.Tax,q.AdjustmentPlusOrMinus," +
                    "q.Adjustment,q.GrandTotal, " +
                    "q.TermsAndConditions, " +
                    "q.Description,q.Created, q.Modified, c.Email, c.Fax, " +
                    "ua2.FirstName + ' ' + ua2.LastName As ModifiedBy" +
                    ", ua.UserId, ua2.UserId   from Quote q   " +
                    "inner join UserAccount ua on q.QuoteOwnerId = ua.UserId " +
                    "left outer join Opportunity o on q.OpportunityId = o.OpportunityId " +
                    "left outer join Contact c on q.ContactId = c.ContactId" +
                    " left outer join Account a on q.AccountId = a.AccountId " +
                    "left outer join QuoteStage qs on q.QuoteStageId = qs.Id" +
                    " left outer join Carrier cr on q.CarrierId = cr.Id " +
                    "left outer join UserAccount ua2 on q.ModifiedBy = ua2.UserId" +
                    " where q.QuoteNumber = ";

            // conn is refreshed from CrmDatabase before the first query of this method is issued.
            conn = CrmDatabase.GetConnection();
            // The query text and the quote id are passed to sqlDataReader as two arguments. The
            // owner join is inner, so a quote whose QuoteOwnerId matches no UserAccount row
            // returns no row at all. The remaining joins are outer, so opportunity, contact,
            // account, stage, carrier and modifier columns can come back NULL.
            SqlDataReader r = sqlDataReader(sql, id);
            // An unknown quote number, or a quote whose owner is missing from UserAccount, ends
            // the method here, before any control, panel or pdf state is touched.
            if (!r.Read())
            {
                // The reader has to be closed on this path because the method returns without
                // reaching the later r.Close.
                r.Close();
                return;
            }
            // i gives each caption label a running index in creation order, from 0 for
            // fQuoteNumber up to 28 for fBudget. The index depends only on the order of the
            // constructor calls, not on where the label is placed later.
            int i = 0;

            // Email and fax come from the left-joined Contact, so a quote without a contact hands
            // NULL columns 33 and 34 to the helper. Both form fields are overwritten on every load
            // that finds a row.
            contact_email = DataReaderUtils.GetStringOrNull(r, 33);
            contact_fax = DataReaderUtils.GetStringOrNull(r, 34);

            //Field Name Label Headers
            Controls.FieldNameLabelControl fQuoteNumber = new Controls.FieldNameLabelControl(i++); fQuoteNumber.setFieldNameLabel("Quote Number");
            // The first five labels are the captions for the header strip, which is filled from
            // them in this same order further down.
            Controls.FieldNameLabelControl fQuoteStage = new Controls.FieldNameLabelControl(i++); fQuoteStage.setFieldNameLabel("Quote Stage");
            Controls.FieldNameLabelControl fQuoteOwner = new Controls.FieldNameLabelControl(i++); fQuoteOwner.setFieldNameLabel("Quote Owner");
            Controls.FieldNameLabelControl fValidTill = new Controls.FieldNameLabelControl(i++); fValidTill.setFieldNameLabel("Valid Till");
            Controls.FieldNameLabelControl fGrandTotal = new Controls.FieldNameLabelControl(i++); fGrandTotal.setFieldNameLabel("Grand Total");

            // Owner, number, stage and valid-till get a second caption here because the module
            // info panel needs its own instances. A WinForms control has one parent, and adding it
            // to another panel would take it out of tlpHeader.
            Controls.FieldNameLabelControl fQuoteOwner_ = new Controls.FieldNameLabelControl(i++); fQuoteOwner_.setFieldNameLabel("Quote Owner");
            Controls.FieldNameLabelControl fQuoteNumber_ = new Controls.FieldNameLabelControl(i++); fQuoteNumber_.setFieldNameLabel("Quote Number");
            // The asterisk in the caption text and setRequired both mark Subject as required. The
            // Subject value control is also marked required when it is built.
            Controls.FieldNameLabelControl fSubject = new Controls.FieldNameLabelControl(i++); fSubject.setFieldNameLabel("*Subject"); fSubject.setRequired(true);
            Controls.FieldNameLabelControl fOpportunity = new Controls.FieldNameLabelControl(i++); fOpportunity.setFieldNameLabel("Opportunity Name");
            Controls.FieldNameLabelControl fQuoteStage_ = new Controls.FieldNameLabelControl(i++); fQuoteStage_.setFieldNameLabel("Quote Stage");
            Controls.FieldNameLabelControl fValidTill_ = new Controls.FieldNameLabelControl(i++); fValidTill_.setFieldNameLabel("Valid Till");
            Controls.FieldNameLabelControl fTeam = new Controls.FieldNameLabelControl(i++); fTeam.setFieldNameLabel("Team");
            Controls.FieldNameLabelControl fContactName = new Controls.FieldNameLabelControl(i++); fContactName.setFieldNameLabel("Contact Name");
            Controls.FieldNameLabelControl fCarrier = new Controls.FieldNameLabelControl(i++); fCarrier.setFieldNameLabel("Carrier");
            // Account Name is the other caption flagged as required.
            Controls.FieldNameLabelControl fAccountName = new Controls.FieldNameLabelControl(i++); fAccountName.setFieldNameLabel("*Account Name"); fAccountName.setRequired(true);
            // This caption sits above the link-and-label control that shows the creation
            // timestamp.
            Controls.FieldNameLabelControl fCreated = new Controls.FieldNameLabelControl(i++); fCreated.setFieldNameLabel("Created By");
            Controls.FieldNameLabelControl fModifiedBy = new Controls.FieldNameLabelControl(i++); fModifiedBy.setFieldNameLabel("Modified By");

            // Billing and shipping captions alternate here. The same alternation is used when the
            // address panel is filled, so each billing field lands next to its shipping
            // counterpart.
            Controls.FieldNameLabelControl fBillToStreet = new Controls.FieldNameLabelControl(i++); fBillToStreet.setFieldNameLabel("Billing Street");
            Controls.FieldNameLabelControl fShipToStreet = new Controls.FieldNameLabelControl(i++); fShipToStreet.setFieldNameLabel("Shipping Street");
            Controls.FieldNameLabelControl fBillToCity = new Controls.FieldNameLabelControl(i++); fBillToCity.setFieldNameLabel("Billing City");
            Controls.FieldNameLabelControl fShipToCity = new Controls.FieldNameLabelControl(i++); fShipToCity.setFieldNameLabel("Shipping City");
            Controls.FieldNameLabelControl fBillToState = new Controls.FieldNameLabelControl(i++); fBillToState.setFieldNameLabel("Billing State");
            Controls.FieldNameLabelControl fShipToState = new Controls.FieldNameLabelControl(i++); fShipToState.setFieldNameLabel("Shipping State");
            Controls.FieldNameLabelControl fBillToZip = new Controls.FieldNameLabelControl(i++); fBillToZip.setFieldNameLabel("Billing Zip");
            Controls.FieldNameLabelControl fShipToZip = new Controls.FieldNameLabelControl(i++); fShipToZip.setFieldNameLabel("Shipping Zip");
            Controls.FieldNameLabelControl fBillToCountry = new Controls.FieldNameLabelControl(i++); fBillToCountry.setFieldNameLabel("Billing Country");
            Controls.FieldNameLabelControl fShipToCountry = new Controls.FieldNameLabelControl(i++); fShipToCountry.setFieldNameLabel("Shipping Country");

            Controls.FieldNameLabelControl fDescription = new Controls.FieldNameLabelControl(i++); fDescription.setFieldNameLabel("Description");
            // fBudget is the caption that tlpTermsAndConditions shows above the terms and
            // conditions value.
            Controls.FieldNameLabelControl fBudget = new Controls.FieldNameLabelControl(i++); fBudget.setFieldNameLabel("Terms And Conditions");



            // pdfId is the running sequence number passed first to every FieldValueKey, from 0 for
            // the header quote number to 28 for Description. Every key gets pdfFieldName "Quote"
            // as its module name. pdfFieldValue is a scratch string reused by every field block.
            int pdfId = 0;
            String pdfFieldName = "Quote";
            String pdfFieldValue = "";

            // A fresh PdfUtils replaces the form's pdf on every successful load, so no value from
            // the previously shown record can leak into the document.
            pdf = new PdfUtils();
            pdf.setTitle("Quote");
            // Company name, address, phone, fax and logo come from form-level fields, not from the
            // quote row, and are the same for every quote.
            pdf.setCompanyName(companyName);
            pdf.setCompanyStreet(companyStreet);
            pdf.setCompanyCity(companyCity);
            pdf.setCompanyState(companyState);
            pdf.setCompanyZip(companyZip);
            pdf.setCompanyPhone(companyPhone);
            pdf.setCompanyFax(companyFax);
            pdf.setLogoFileName(logoFileName);



            // **************************************************
            // Quote Number
            // Quote Number
            // This field is not editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetInt64OrNull(r, 0).ToString(); ;
            // Header copy of the quote number, which gets pdfId 0. Each field block follows the
            // same steps. It reads the column into pdfFieldValue, builds a key from the next
            // pdfId, the quote id, the field name, the value and a data type name, creates a
            // control from that key, and stores it in fieldValueControls under key.getKey(). The
            // indexer assignment replaces any control already stored under an equal key.
            DataModel.FieldValueKey fvkQuoteNumber = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.QuoteNumber.ToString(),
                                                                      pdfFieldValue, DataTypes.WholeNumber.ToString());
            // A plain label control displays the value with no editor, which suits the quote
            // number and the grand total.
            Controls.FieldValueLabelControl fvlcQuoteNumber = new Controls.FieldValueLabelControl(fvkQuoteNumber);
            fvlcQuoteNumber.setFieldName(Quote.QuoteNumber.ToString());
            fvlcQuoteNumber.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkQuoteNumber.getKey()] = fvlcQuoteNumber;





            // **************************************************
            // Quote Stage
            // Quote Stage
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 3);
            // Header stage control with pdfId 1. Its text is column 3, the stage name brought in
            // by the QuoteStage join, not the stored stage id.
            DataModel.FieldValueKey fvkQuoteStage = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.QuoteStage.ToString(), pdfFieldValue, DataTypes.WholeNumber.ToString());
            // FieldValueEditableControl2 is the combo-based editor used for both stage controls
            // and for Carrier, and is wired with registerHeaderEditableEvents2 at the end.
            Controls.FieldValueEditableControl2 fvcQuoteStage = new Controls.FieldValueEditableControl2(fvkQuoteStage);
            // The stage list is loaded before the current stage text is applied. The second stage
            // control and Carrier keep the same order.
            fvcQuoteStage.populateCombo(EditTableUtils.getQuoteStageItems());
            fvcQuoteStage.setFieldName(Quote.QuoteStage.ToString());
            fvcQuoteStage.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkQuoteStage.getKey()] = fvcQuoteStage;




            // **************************************************
            // Quote Owner
            // Quote Owner
            // This field is NOT editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 1);
            // Header owner link. The shown text is the owner's full name, built in SQL from first
            // and last name, and the link id is the owner's UserId from column 36.
            DataModel.FieldValueKey fvkQuoteOwner = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.QuoteOwner.ToString(),
                                                                         pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueLinkControl fvcQuoteOwner = new Controls.FieldValueLinkControl(fvkQuoteOwner);
            fvcQuoteOwner.setFieldName(Quote.QuoteOwner.ToString());
            fvcQuoteOwner.setFieldValueLink(pdfFieldValue);
            // The link control carries a module name and a record id next to its display text, so
            // the text alone does not identify the target record.
            fvcQuoteOwner.setModule(ModuleLink.UserAccount.ToString());
            // User ids are read as Int32, while the opportunity, contact and account ids further
            // down are read as Int64.
            fvcQuoteOwner.setModuleId(DataReaderUtils.GetInt32OrNull(r, 36));
            fieldValueControls[fvkQuoteOwner.getKey()] = fvcQuoteOwner;




            // **************************************************
            // Valid Till
            // Valid Till
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetDateTimeOrNull(r, 8);
            // Valid Till is read with the date helper and carried on as a string, both in the key
            // and in the control.
            DataModel.FieldValueKey fvkValidTill = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ValidTill.ToString(),
                                                                      pdfFieldValue, DataTypes.Alphanumeric.ToString());
            // FieldValueEditableControl5 is the variant used for both Valid Till controls, and
            // each is wired with registerHeaderEditableEvents5.
            Controls.FieldValueEditableControl5 fvcValidTill = new Controls.FieldValueEditableControl5(fvkValidTill);
            fvcValidTill.setFieldName(Quote.ValidTill.ToString());
            fvcValidTill.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkValidTill.getKey()] = fvcValidTill;





            // **************************************************
            // Grand Total
            // Grand Total
            // This field is not editable
            // **************************************************
            pdfFieldValue = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(r, 28));
            // Header grand total from column 28, formatted by StringUtils.roundOff2Decimal. The
            // same column is read again after the line items, for txtGrandTotal and the PDF, so
            // both show the same string.
            DataModel.FieldValueKey fvkGrandTotal = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.GrandTotal.ToString(),
                                                                      pdfFieldValue, DataTypes.Numeric.ToString());
            Controls.FieldValueLabelControl fvlcGrandTotal = new Controls.FieldValueLabelControl(fvkGrandTotal);
            fvlcGrandTotal.setFieldName(Quote.GrandTotal.ToString());
            fvlcGrandTotal.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkGrandTotal.getKey()] = fvlcGrandTotal;






            // **************************************************
            // Header Quote Name
            // Quote Subject
            // This field is not editable
            // **************************************************
            lblName.Text = DataReaderUtils.GetStringOrNull(r, 2);




            // **************************************************
            // Quote Owner
            // Quote Owner
            // This field is NOT editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 1);
            // Module info copy of the owner link, with pdfId 5 and the same column 1 text and
            // column 36 id as the header copy.
            DataModel.FieldValueKey fvkQuoteOwner_ = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.QuoteOwner.ToString(),
                                                                        pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueLinkControl fvcQuoteOwner_ = new Controls.FieldValueLinkControl(fvkQuoteOwner_);
            fvcQuoteOwner_.setFieldName(Quote.QuoteOwner.ToString());
            fvcQuoteOwner_.setFieldValueLink(pdfFieldValue);
            fvcQuoteOwner_.setModule(ModuleLink.UserAccount.ToString());
            fvcQuoteOwner_.setModuleId(DataReaderUtils.GetInt32OrNull(r, 36));
            fieldValueControls[fvkQuoteOwner_.getKey()] = fvcQuoteOwner_;




            // **************************************************
            // Quote Number
            // Quote Number
            // This field is not editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetInt64OrNull(r, 0).ToString(); ;
            // Only this second quote number copy pushes its value into the PDF. The header block
            // reads the same column but does not call pdf.
            pdf.setQuoteNumber(pdfFieldValue);
            DataModel.FieldValueKey fvkQuoteNumber_ = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.QuoteNumber.ToString(),
                                                                        pdfFieldValue, DataTypes.WholeNumber.ToString());
            Controls.FieldValueLabelControl fvlcQuoteNumber_ = new Controls.FieldValueLabelControl(fvkQuoteNumber_);
            fvlcQuoteNumber_.setFieldName(Quote.QuoteNumber.ToString());
            fvlcQuoteNumber_.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkQuoteNumber_.getKey()] = fvlcQuoteNumber_;





            // **************************************************
            // Quote Subject
            // Subject
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 2);
            // Subject comes from column 2, the same value already placed in lblName as the form
            // title.
            DataModel.FieldValueKey fvkSubject = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Subject.ToString(),
                                                                      pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcSubject = new Controls.FieldValueEditableControl(fvkSubject);
            fvcSubject.setRequired(true);
            // Subject accepts several lines and is required; Description is the only other
            // multiline field.
            fvcSubject.enableMultiline();
            fvcSubject.setFieldName(Quote.Subject.ToString());
            fvcSubject.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkSubject.getKey()] = fvcSubject;




            // **************************************************
            // Opportunity
            // Quote Related to
            // This field is NOT editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 7);
            // Opportunity link: name from column 7 and id from column 6 as Int64. Both come from
            // an outer join and are NULL when the quote has no opportunity.
            DataModel.FieldValueKey fvkOpportunity = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Opportunity.ToString(),
                                                                        pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueLinkControl fvcOpportunity = new Controls.FieldValueLinkControl(fvkOpportunity);
            fvcOpportunity.setFieldName(Quote.Opportunity.ToString());
            fvcOpportunity.setFieldValueLink(pdfFieldValue);
            fvcOpportunity.setModule(ModuleLink.Opportunity.ToString());
            fvcOpportunity.setModuleId(DataReaderUtils.GetInt64OrNull(r, 6));
            fieldValueControls[fvkOpportunity.getKey()] = fvcOpportunity;





            // **************************************************
            // Quote Stage
            // Quote Stage
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 3);
            // The PDF's stage text is taken from this module info copy, not from the header copy
            // built earlier.
            pdf.setQuoteStage(pdfFieldValue);
            DataModel.FieldValueKey fvkQuoteStage_ = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.QuoteStage.ToString(), pdfFieldValue, DataTypes.WholeNumber.ToString());
            Controls.FieldValueEditableControl2 fvcQuoteStage_ = new Controls.FieldValueEditableControl2(fvkQuoteStage_);
            fvcQuoteStage_.populateCombo(EditTableUtils.getQuoteStageItems());
            fvcQuoteStage_.setFieldName(Quote.QuoteStage.ToString());
            fvcQuoteStage_.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkQuoteStage_.getKey()] = fvcQuoteStage_;






            // **************************************************
            // Valid Till
            // Valid Till
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetDateTimeOrNull(r, 8);
            // Likewise, the PDF's valid-till date is set from this second Valid Till block.
            pdf.setValidTill(pdfFieldValue);
            DataModel.FieldValueKey fvkValidTill_ = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ValidTill.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl5 fvcValidTill_ = new Controls.FieldValueEditableControl5(fvkValidTill_);
            fvcValidTill_.setFieldName(Quote.ValidTill.ToString());
            fvcValidTill_.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkValidTill_.getKey()] = fvcValidTill_;




            // **************************************************
            // Team
            // Team
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 4);
            // Team is free text stored on the quote itself in column 4, so it uses the plain
            // editable control rather than a combo.
            DataModel.FieldValueKey fvkTeam = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Team.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcTeam = new Controls.FieldValueEditableControl(fvkTeam);
            fvcTeam.setFieldName(Quote.Team.ToString());
            fvcTeam.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkTeam.getKey()] = fvcTeam;





            // **************************************************
            // Contact Name
            // Quote Related to
            // This field is NOT editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 10);
            // The contact's full name, built in SQL, goes to the PDF and to a link into the
            // Contact module whose id is ContactId from column 9.
            pdf.setContactName(pdfFieldValue);
            DataModel.FieldValueKey fvkContactName = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Contact.ToString(), pdfFieldValue, DataTypes.WholeNumber.ToString());
            Controls.FieldValueLinkControl fvcContactName = new Controls.FieldValueLinkControl(fvkContactName);
            fvcContactName.setFieldName(Quote.Contact.ToString());
            fvcContactName.setFieldValueLink(pdfFieldValue);
            fvcContactName.setModule(ModuleLink.Contact.ToString());
            fvcContactName.setModuleId(DataReaderUtils.GetInt64OrNull(r, 9));
            fieldValueControls[fvkContactName.getKey()] = fvcContactName;






            // **************************************************
            // Carrier
            // Carrier
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 5);
            // The carrier text is the name from the Carrier join in column 5. Its combo is filled
            // from EditTableUtils.getCarrierItems before the value is set.
            DataModel.FieldValueKey fvkCarrier = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Carrier.ToString(), pdfFieldValue, DataTypes.WholeNumber.ToString());
            Controls.FieldValueEditableControl2 fvcCarrier = new Controls.FieldValueEditableControl2(fvkCarrier);
            fvcCarrier.populateCombo(EditTableUtils.getCarrierItems());
            fvcCarrier.setFieldName(Quote.Carrier.ToString());
            fvcCarrier.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkCarrier.getKey()] = fvcCarrier;







            // **************************************************
            // Account Name
            // Account Name
            // This field is NOT editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 12);
            // The account name goes to the PDF and to a link into the Account module, with
            // AccountId from column 11 read as Int64.
            pdf.setAccountName(pdfFieldValue);
            DataModel.FieldValueKey fvkAccountName = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Account.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueLinkControl fvcAccountName = new Controls.FieldValueLinkControl(fvkAccountName);
            fvcAccountName.setFieldName(Quote.Account.ToString());
            fvcAccountName.setFieldValueLink(pdfFieldValue);
            fvcAccountName.setModule(ModuleLink.Account.ToString());
            fvcAccountName.setModuleId(DataReaderUtils.GetInt64OrNull(r, 11));
            fieldValueControls[fvkAccountName.getKey()] = fvcAccountName;




            // **************************************************
            // Created
            // Created, CreatedBy
            // This field is NOT editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 1);
            DataModel.FieldValueKey fvkCreated = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Created.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            // FieldValueLinkAndLabelControl shows a link and a plain label side by side.
            // pdfFieldValue is reassigned in the middle of this block, so the link and the label
            // receive different columns.
            Controls.FieldValueLinkAndLabelControl fvcCreated = new Controls.FieldValueLinkAndLabelControl(fvkCreated);
            fvcCreated.setFieldName(Quote.Created.ToString());
            fvcCreated.setFieldValueLink(pdfFieldValue);
            // Column 31, the quote's Created timestamp, becomes both the label text and the quote
            // date printed on the PDF.
            pdfFieldValue = DataReaderUtils.GetDateTimeOrNull(r, 31);
            pdf.setQuoteDate(pdfFieldValue);
            fvcCreated.setFieldValueLabel(pdfFieldValue);
            fvcCreated.setModule(ModuleLink.UserAccount.ToString());
            fvcCreated.setModuleId(DataReaderUtils.GetInt32OrNull(r, 36));
            fieldValueControls[fvkCreated.getKey()] = fvcCreated;




            // **************************************************
            // ModifiedBy
            // Modified, ModifiedBy
            // This field is NOT editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 35);
            // Modifier link: name from column 35 and id from column 37, both from the second
            // UserAccount join. That join is outer, so they are NULL when ModifiedBy matches no
            // user.
            DataModel.FieldValueKey fvkModifiedBy = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ModifiedBy.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueLinkAndLabelControl fvcModifiedBy = new Controls.FieldValueLinkAndLabelControl(fvkModifiedBy);
            fvcModifiedBy.setFieldName(Quote.ModifiedBy.ToString());
            fvcModifiedBy.setFieldValueLink(pdfFieldValue);
            // Column 32, the Modified timestamp, is shown next to the modifier's name. It is not
            // passed to the PDF.
            pdfFieldValue = DataReaderUtils.GetDateTimeOrNull(r, 32);
            fvcModifiedBy.setFieldValueLabel(pdfFieldValue);
            fvcModifiedBy.setModule(ModuleLink.UserAccount.ToString());
            fvcModifiedBy.setModuleId(DataReaderUtils.GetInt32OrNull(r, 37));
            fieldValueControls[fvkModifiedBy.getKey()] = fvcModifiedBy;





            // **************************************************
            // Billing Street
            // Billing Street Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 13);
            // Each address block reads its quote column, pushes it to the matching PDF setter and
            // wraps it in a plain FieldValueEditableControl. Billing uses columns 13 to 17 and
            // shipping uses 18 to 22, with pdfIds 17 to 26 alternating billing and shipping.
            pdf.setBillToStreet(pdfFieldValue);
            DataModel.FieldValueKey fvkBillToStreet = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.BillingStreet.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcBillToStreet = new Controls.FieldValueEditableControl(fvkBillToStreet);
            fvcBillToStreet.setFieldName(Quote.BillingStreet.ToString());
            fvcBillToStreet.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkBillToStreet.getKey()] = fvcBillToStreet;





            // **************************************************
            // Shipping Street
            // Shipping Street Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 18);
            // Shipping street, column 18, is the first of the shipping columns.
            pdf.setShipToStreet(pdfFieldValue);
            DataModel.FieldValueKey fvkShipToStreet = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ShippingStreet.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcShipToStreet = new Controls.FieldValueEditableControl(fvkShipToStreet);
            fvcShipToStreet.setFieldName(Quote.ShippingStreet.ToString());
            fvcShipToStreet.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkShipToStreet.getKey()] = fvcShipToStreet;






            // **************************************************
            // Billing City
            // Billing City Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 14);
            // Billing city, column 14.
            pdf.setBillToCity(pdfFieldValue);
            DataModel.FieldValueKey fvkBillToCity = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.BillingCity.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcBillToCity = new Controls.FieldValueEditableControl(fvkBillToCity);
            fvcBillToCity.setFieldName(Quote.BillingCity.ToString());
            fvcBillToCity.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkBillToCity.getKey()] = fvcBillToCity;






            // **************************************************
            // Shipping City
            // Shipping City Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 19);
            // Shipping city, column 19.
            pdf.setShipToCity(pdfFieldValue);
            DataModel.FieldValueKey fvkShipToCity = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ShippingCity.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcShipToCity = new Controls.FieldValueEditableControl(fvkShipToCity);
            fvcShipToCity.setFieldName(Quote.ShippingCity.ToString());
            fvcShipToCity.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkShipToCity.getKey()] = fvcShipToCity;







            // **************************************************
            // Billing State
            // Billing State Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 15);
            // Billing state, column 15.
            pdf.setBillToState(pdfFieldValue);
            DataModel.FieldValueKey fvkBillToState = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.BillingState.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcBillToState = new Controls.FieldValueEditableControl(fvkBillToState);
            fvcBillToState.setFieldName(Quote.BillingState.ToString());
            fvcBillToState.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkBillToState.getKey()] = fvcBillToState;






            // **************************************************
            // Shipping State
            // Shipping State Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 20);
            // Shipping state, column 20.
            pdf.setShipToState(pdfFieldValue);
            DataModel.FieldValueKey fvkShipToState = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ShippingState.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcShipToState = new Controls.FieldValueEditableControl(fvkShipToState);
            fvcShipToState.setFieldName(Quote.ShippingState.ToString());
            fvcShipToState.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkShipToState.getKey()] = fvcShipToState;








            // **************************************************
            // Billing Zip
            // Billing Zip Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 16);
            // Billing zip, column 16, is read as a string, so any leading zeros and letters
            // survive.
            pdf.setBillToZip(pdfFieldValue);
            DataModel.FieldValueKey fvkBillToZip = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.BillingZip.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcBillToZip = new Controls.FieldValueEditableControl(fvkBillToZip);
            fvcBillToZip.setFieldName(Quote.BillingZip.ToString());
            fvcBillToZip.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkBillToZip.getKey()] = fvcBillToZip;






            // **************************************************
            // Shipping Zip
            // Shipping Zip Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 21);
            // Shipping zip, column 21, is also read as a string.
            pdf.setShipToZip(pdfFieldValue);
            DataModel.FieldValueKey fvkShipToZip = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ShippingZip.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcShipToZip = new Controls.FieldValueEditableControl(fvkShipToZip);
            fvcShipToZip.setFieldName(Quote.ShippingZip.ToString());
            fvcShipToZip.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkShipToZip.getKey()] = fvcShipToZip;







            // **************************************************
            // Billing Country
            // Billing Country Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 17);
            // Billing country, column 17.
            pdf.setBillToCountry(pdfFieldValue);
            DataModel.FieldValueKey fvkBillToCountry = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.BillingCountry.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcBillToCountry = new Controls.FieldValueEditableControl(fvkBillToCountry);
            fvcBillToCountry.setFieldName(Quote.BillingCountry.ToString());
            fvcBillToCountry.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkBillToCountry.getKey()] = fvcBillToCountry;






            // **************************************************
            // Shipping Country
            // Shipping Country Address
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 22);
            // Shipping country, column 22, closes the address group.
            pdf.setShipToCountry(pdfFieldValue);
            DataModel.FieldValueKey fvkShipToCountry = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.ShippingCountry.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcShipToCountry = new Controls.FieldValueEditableControl(fvkShipToCountry);
            fvcShipToCountry.setFieldName(Quote.ShippingCountry.ToString());
            fvcShipToCountry.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkShipToCountry.getKey()] = fvcShipToCountry;






            // **************************************************
            // Terms And Conditions
            // Terms And Conditions
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 29);
            // Terms and conditions, column 29, go both to the PDF and to an editable control
            // placed later in tlpTermsAndConditions.
            pdf.setTermsAndConditions(pdfFieldValue);
            DataModel.FieldValueKey fvkTermsAndConditions = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.TermsAndConditions.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcTermsAndConditions = new Controls.FieldValueEditableControl(fvkTermsAndConditions);
            fvcTermsAndConditions.setFieldName(Quote.TermsAndConditions.ToString());
            fvcTermsAndConditions.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkTermsAndConditions.getKey()] = fvcTermsAndConditions;











            // **************************************************
            // Description
            // Description
            // This field is editable
            // **************************************************
            pdfFieldValue = DataReaderUtils.GetStringOrNull(r, 30);
            // Description, column 30, gets pdfId 28, is multiline and is not passed to the PDF.
            DataModel.FieldValueKey fvkDescription = new DataModel.FieldValueKey(pdfId++, id, pdfFieldName, Quote.Description.ToString(), pdfFieldValue, DataTypes.Alphanumeric.ToString());
            Controls.FieldValueEditableControl fvcDescription = new Controls.FieldValueEditableControl(fvkDescription);
            fvcDescription.enableMultiline();
            fvcDescription.setFieldName(Quote.Description.ToString());
            fvcDescription.setFieldValueLabel(pdfFieldValue);
            fieldValueControls[fvkDescription.getKey()] = fvcDescription;










            // **************************************************
            // LineItems
            // LineItems
            //  **************************************************
            SqlDataReader rPostSales = sqlDataReader("select qli.LineItemId, qli.ProductId, p.ProductName, p.QuantityInStock, qli.Quantity, p.UnitPrice, qli.ListPrice," +
                    "p.Description, qli.LineTotal, qli.Discount, qli.TotalAfterDiscount, qli.Tax, qli.NetTotal " +
                    " from QuoteLineItem qli inner join Product p on qli.ProductId = p.ProductId where qli.QuoteNumber = ", id);
            // The line item query runs while r is still open on the quote row, because the quote
            // totals are only read from r after this loop. Its inner join with Product lists only
            // line items whose product exists. loopCounter holds the 1-based row number shown on
            // each item: the first row read becomes "1", the second "2".
            int loopCounter = 0;

            // Quantities are turned into strings through GetInt32OrNull(...).ToString(), and every
            // money column goes through roundOff2Decimal.
            String pdf_qliQuantityInStock, pdf_qliLineTotal, pdf_qliQuantity, pdf_qliUnitPrice, pdf_qliProductName, pdf_qliListPrice, pdf_qliDescription,
                   qliDiscount, qliTotalAfterDiscount, qliTax, qliNetTotal;

            // li collects one print row per line item and is handed to the PDF only after the
            // loop.
            List<DataModel.LineItemForPrint> li = new List<DataModel.LineItemForPrint>();



            // Clearing first stops the line items of the previously shown quote from piling up in
            // flpProductDetails.
            clearProductDetailsFlowPanel();

            // A quote with no line items leaves the panel empty and passes an empty list to the
            // PDF.
            while (rPostSales.Read())
            {
                loopCounter = loopCounter + 1;

                // Ordinals here refer to the line item select list: 2 ProductName, 3
                // QuantityInStock, 4 Quantity, 5 UnitPrice, 6 ListPrice, 7 Description, 8
                // LineTotal, 9 Discount, 10 TotalAfterDiscount, 11 Tax, 12 NetTotal.
                pdf_qliProductName = DataReaderUtils.GetStringOrNull(rPostSales, 2);
                pdf_qliQuantityInStock = DataReaderUtils.GetInt32OrNull(rPostSales, 3).ToString();
                pdf_qliQuantity = DataReaderUtils.GetInt32OrNull(rPostSales, 4).ToString();
                pdf_qliUnitPrice = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(rPostSales, 5));
                pdf_qliListPrice = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(rPostSales, 6));
                pdf_qliDescription = DataReaderUtils.GetStringOrNull(rPostSales, 7);
                pdf_qliLineTotal = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(rPostSales, 8));
                qliDiscount = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(rPostSales, 9));
                qliTotalAfterDiscount = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(rPostSales, 10));
                qliTax = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(rPostSales, 11));
                qliNetTotal = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(rPostSales, 12));

                // Each row becomes one LineItemControl that receives the row number and all eleven
                // formatted values in a fixed positional order. Swapping two arguments would swap
                // what the row shows.
                Controls.LineItemControl lic = new Controls.LineItemControl(loopCounter.ToString(), pdf_qliProductName, pdf_qliQuantityInStock,
                                                                              pdf_qliQuantity, pdf_qliUnitPrice, pdf_qliListPrice, pdf_qliDescription, pdf_qliLineTotal,
                                                                              qliDiscount, qliTotalAfterDiscount, qliTax, qliNetTotal);
                // Items are added in reader order, so the panel lists them in the order the query
                // returned them.
                flpProductDetails.Controls.Add(lic);

                li.Add(new DataModel.LineItemForPrint(pdf_qliProductName, pdf_qliQuantityInStock, pdf_qliQuantity, pdf_qliUnitPrice, pdf_qliListPrice, pdf_qliProductName, pdf_qliLineTotal));
            }



            // Closing this reader leaves r untouched; r is still positioned on the quote row for
            // the totals below.
            rPostSales.Close();

            // pdf receives the list after the loop, so it holds every row that was read.
            pdf.setLineItems(li);


            // Quote-level totals come from the quote row: 23 SubTotal, 24 Discount, 25 Tax, 27
            // Adjustment, 28 GrandTotal, each formatted by roundOff2Decimal.
            String qSubTotal, qDiscount, qTax, qAdjustment, qGrandTotal;
            qSubTotal = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(r, 23));
            qDiscount = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(r, 24));
            qTax = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(r, 25));
            qAdjustment = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(r, 27));
            qGrandTotal = StringUtils.roundOff2Decimal(DataReaderUtils.GetDecimalOrNull(r, 28));
            // All reads from r must stay above this line, because reading a closed SqlDataReader
            // throws InvalidOperationException.
            r.Close();

            // The same formatted strings go to the totals text boxes and then to the PDF, so the
            // screen and the document show identical figures.
            txtSubTotal.Text = qSubTotal;
            txtDiscount.Text = qDiscount;
            txtTax.Text = qTax;
            txtAdjustment.Text = qAdjustment;
            txtGrandTotal.Text = qGrandTotal;

            pdf.setSubTotal(qSubTotal);
            pdf.setDiscount(qDiscount);
            pdf.setTax(qTax);
            pdf.setAdjustment(qAdjustment);
            pdf.setGrandTotal(qGrandTotal);
            // The grand total is passed to the PDF twice, once as grand total and once as quote
            // amount.
            pdf.setQuoteAmount(qGrandTotal);


            // Clear the Panel Controls and Display the Header Controls
            tlpHeader.Controls.Clear();

            // Captions and values are added in pairs, caption first. A TableLayoutPanel places
            // children in the order they are added, so reordering these calls moves fields between
            // cells.
            tlpHeader.Controls.Add(fQuoteNumber);
            tlpHeader.Controls.Add(fvlcQuoteNumber);
            tlpHeader.Controls.Add(fQuoteStage);
            tlpHeader.Controls.Add(fvcQuoteStage);

            // The header owner link sits between the stage pair and the valid-till pair.
            tlpHeader.Controls.Add(fQuoteOwner);
            tlpHeader.Controls.Add(fvcQuoteOwner);

            tlpHeader.Controls.Add(fValidTill);
            tlpHeader.Controls.Add(fvcValidTill);
            // The grand total pair closes the header strip, giving it five caption and value pairs
            // in all.
            tlpHeader.Controls.Add(fGrandTotal);
            tlpHeader.Controls.Add(fvlcGrandTotal);








            // Clear the Panel Controls and Display the ModuleInfo Controls
            tlpModuleInfo.Controls.Clear();

            // Module info uses the second set of instances, whose names end in an underscore, so
            // they can live here while their twins stay in tlpHeader.
            tlpModuleInfo.Controls.Add(fQuoteOwner_);
            tlpModuleInfo.Controls.Add(fvcQuoteOwner_);

            tlpModuleInfo.Controls.Add(fQuoteNumber_);
            tlpModuleInfo.Controls.Add(fvlcQuoteNumber_);

            // Subject is the required editable field in this panel; its caption shows the
            // asterisk.
            tlpModuleInfo.Controls.Add(fSubject);
            tlpModuleInfo.Controls.Add(fvcSubject);

            tlpModuleInfo.Controls.Add(fQuoteStage_);
            tlpModuleInfo.Controls.Add(fvcQuoteStage_);

            tlpModuleInfo.Controls.Add(fValidTill_);
            tlpModuleInfo.Controls.Add(fvcValidTill_);

            tlpModuleInfo.Controls.Add(fTeam);
            tlpModuleInfo.Controls.Add(fvcTeam);

            // Contact, carrier and account follow team in this panel, each paired with its own
            // caption.
            tlpModuleInfo.Controls.Add(fContactName);
            tlpModuleInfo.Controls.Add(fvcContactName);

            tlpModuleInfo.Controls.Add(fCarrier);
            tlpModuleInfo.Controls.Add(fvcCarrier);

            tlpModuleInfo.Controls.Add(fAccountName);
            tlpModuleInfo.Controls.Add(fvcAccountName);

            // The created and modified pairs close the module info panel.
            tlpModuleInfo.Controls.Add(fCreated);
            tlpModuleInfo.Controls.Add(fvcCreated);

            tlpModuleInfo.Controls.Add(fModifiedBy);
            tlpModuleInfo.Controls.Add(fvcModifiedBy);











            // Clear the Address Controls and Display the AddressInfo Controls
            tlpAddressInfo.Controls.Clear();

            // Address pairs alternate billing and shipping in the order their captions were
            // created, so each row holds one billing and one shipping field.
            tlpAddressInfo.Controls.Add(fBillToStreet);
            tlpAddressInfo.Controls.Add(fvcBillToStreet);

            tlpAddressInfo.Controls.Add(fShipToStreet);
            tlpAddressInfo.Controls.Add(fvcShipToStreet);

            tlpAddressInfo.Controls.Add(fBillToCity);
            tlpAddressInfo.Controls.Add(fvcBillToCity);

            tlpAddressInfo.Controls.Add(fShipToCity);
            tlpAddressInfo.Controls.Add(fvcShipToCity);

            tlpAddressInfo.Controls.Add(fBillToState);
            tlpAddressInfo.Controls.Add(fvcBillToState);

            tlpAddressInfo.Controls.Add(fShipToState);
            tlpAddressInfo.Controls.Add(fvcShipToState);

            tlpAddressInfo.Controls.Add(fBillToZip);
            tlpAddressInfo.Controls.Add(fvcBillToZip);

            tlpAddressInfo.Controls.Add(fShipToZip);
            tlpAddressInfo.Controls.Add(fvcShipToZip);

            tlpAddressInfo.Controls.Add(fBillToCountry);
            tlpAddressInfo.Controls.Add(fvcBillToCountry);

            tlpAddressInfo.Controls.Add(fShipToCountry);
            tlpAddressInfo.Controls.Add(fvcShipToCountry);

            // The terms panel is cleared and refilled with one pair, fBudget and the terms
            // control.
            tlpTermsAndConditions.Controls.Clear();
            tlpTermsAndConditions.Controls.Add(fBudget);
            tlpTermsAndConditions.Controls.Add(fvcTermsAndConditions);

            // The description panel likewise holds one pair after being cleared.
            tlpDescriptionInfo.Controls.Clear();
            tlpDescriptionInfo.Controls.Add(fDescription);
            tlpDescriptionInfo.Controls.Add(fvcDescription);

            // The registration variant follows the control class: Editable2 for the combo
            // controls, Editable5 for the date controls, Link for FieldValueLinkControl,
            // LinkAndLabel for the created and modified controls, and the plain variant for text
            // fields. A new field needs its matching call here.
            registerHeaderEditableEvents2(fvcQuoteStage);
            registerHeaderLinkEvents(fvcQuoteOwner);
            registerHeaderEditableEvents5(fvcValidTill);

            // The module info twins are registered on their own, since each instance is a separate
            // control from its header copy.
            registerHeaderLinkEvents(fvcQuoteOwner_);
            registerHeaderEditableEvents(fvcSubject);
            registerHeaderLinkEvents(fvcOpportunity);
            registerHeaderEditableEvents2(fvcQuoteStage_);
            registerHeaderEditableEvents5(fvcValidTill_);
            registerHeaderEditableEvents(fvcTeam);
            registerHeaderLinkEvents(fvcContactName);
            registerHeaderEditableEvents2(fvcCarrier);
            registerHeaderLinkEvents(fvcAccountName);
            registerHeaderLinkAndLabelEvents(fvcCreated);
            registerHeaderLinkAndLabelEvents(fvcModifiedBy);

            // Every address control, plus description and terms, goes through the plain editable
            // registration.
            registerHeaderEditableEvents(fvcBillToStreet);
            registerHeaderEditableEvents(fvcShipToStreet);
            registerHeaderEditableEvents(fvcBillToCity);
            registerHeaderEditableEvents(fvcShipToCity);
            registerHeaderEditableEvents(fvcBillToState);
            registerHeaderEditableEvents(fvcShipToState);
            registerHeaderEditableEvents(fvcBillToZip);
            registerHeaderEditableEvents(fvcShipToZip);
            registerHeaderEditableEvents(fvcBillToCountry);
            registerHeaderEditableEvents(fvcShipToCountry);
            registerHeaderEditableEvents(fvcDescription);
            registerHeaderEditableEvents(fvcTermsAndConditions);
            // showQuoteFields runs last, after every panel has been refilled and every control has
            // been registered.
            showQuoteFields();
        }

    }
}
