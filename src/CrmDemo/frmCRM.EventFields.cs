/*
 * Fills the event detail view of the form from one database row. The event id goes to the form's
 * sqlDataReader helper together with a fixed select text, and the row it returns feeds every
 * control built here. EditTableUtils lookups add the linked lead or contact and its second record.
 * Each name label is built with a matching value control, each value control is stored in the
 * form's fieldValueControls under its FieldValueKey, and the pairs are then loaded into tlpHeader,
 * tlpModuleInfo and tlpDescriptionInfo. Handlers are attached afterwards, and showEventFields runs
 * last.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.Sql;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using CrmDemo.DataModel;
using CrmDemo.Controls;

namespace CrmDemo
{
    public partial class frmCRM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads one event by id and rebuilds the header, module info and description panels from
        /// that single row. The related rows depend on Module1 and Module2. "Lead" gives a lead
        /// plus a related-to link, and "Contact" gives a contact plus one of the module kinds
        /// listed in the switch.
        /// </summary>
        private void populateEventFields(long id)
        {
            // Every read below goes by column position, so this select list fixes the ordinals.
            // They are: 1 owner name, 2 subject, 3 and 4 start and end, 5 venue, 6 to 9 the two
            // module names and ids, 10 notification flag, 11 recurring flag, 12 description, 13
            // and 14 created and modified times, 15 modifier name, 16 parent id, 17 and 18 own
            // dates, 19 and 20 parent dates, 23 owner id, 24 modifier id. Inserting or reordering
            // a column shifts every later read. The inner join means an event whose owner has no
            // UserAccount row gives no row at all. The two outer joins leave the modifier and
            // parent columns NULL when there is none. The text ends at "e.EventId = ", so it is
            // only a complete statement once the id is supplied with it.
            String selectQuery = "select e.EventId, ua.FirstName + ' ' + ua.LastName As FullName, e.Subject, e.StartDateTime, e.EndDateTime, e.Venue, e.Module1, e.ModuleId1, e.Module2, e.ModuleId2, e.SendNotificationEmail,e.RecurringActivity, e.Description, e.Created, e.Modified,  ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, e.ParentEventId, e.StartDate, e.EndDate, pe.StartDate As ParentStartDate, pe.EndDate As ParentEndDate, e.Alert, e.AlertTime, ua.UserId, ua2.UserId   " +
            "from event e " +
            "inner join UserAccount ua " +
            "on e.EventOwnerId = ua.UserId " +
            "left outer join UserAccount ua2 " +
            "on e.ModifiedBy = ua2.UserId " +
            "left outer join Event pe " +
            "on e.ParentEventId = pe.EventId " +
            "where e.EventId = ";

            // The form-level conn field is replaced with a connection from CrmDatabase before the
            // reader is requested. The reader itself comes from the sqlDataReader helper, which
            // receives the select text and the id as separate arguments.
            conn = CrmDatabase.GetConnection();
            // Both module names start empty. module1 is later given a non-null fallback, while
            // module2 may still end up null after it is read.
            String module1 = "";
            String module2 = "";
            // isRecurring is overwritten from column 11 before any use, so this false default
            // never reaches the recurring-range test.
            Boolean isRecurring = false;

            // Only the first row is read from this reader. Any further rows the query might return
            // are ignored.
            SqlDataReader myReader = sqlDataReader(selectQuery, id);

            // With no row, nothing on the form changes: the panels, lblName and lblRecurringRange
            // keep whatever the previous call put there, no handlers are registered and
            // showEventFields is not called. The reader is closed before the early return.
            if (!myReader.Read())
            {
                myReader.Close();
                return;
            }

            // Module1 and Module2 are read before the label controls are built, because they
            // decide which module labels exist.
            module1 = DataReaderUtils.GetStringOrNull(myReader, 6) ?? "";
            // module1 falls back to empty text so the Equals calls below cannot throw on a NULL
            // column. module2 has no fallback and may be null. A switch on a null string matches
            // none of its constant cases, so such an event gets no second-module label or value.
            module2 = DataReaderUtils.GetStringOrNull(myReader, 8);

            // Each label control takes the next index. The Lead or Contact branch takes two extra,
            // so every later label shifts by two when it runs. For example, Phone gets 10 without
            // a related module and 12 with one.
            int i = 0;
            // These first five labels, indices 0 to 4, go into tlpHeader later in this same order.
            // Each FieldNameLabelControl receives its index through the constructor and its
            // caption through setFieldNameLabel.
            FieldNameLabelControl fnlcStartDateTime = new FieldNameLabelControl(i++);
            fnlcStartDateTime.setFieldNameLabel("Start Date Time");
            FieldNameLabelControl fnlcEndDateTime = new FieldNameLabelControl(i++);
            fnlcEndDateTime.setFieldNameLabel("End Date Time");
            FieldNameLabelControl fnlcVenue = new FieldNameLabelControl(i++);
            fnlcVenue.setFieldNameLabel("Venue");
            FieldNameLabelControl fnlcEventOwner = new FieldNameLabelControl(i++);
            fnlcEventOwner.setFieldNameLabel("Event Owner");
            FieldNameLabelControl fnlcModifiedBy = new FieldNameLabelControl(i++);
            fnlcModifiedBy.setFieldNameLabel("Modified By");

            // From here the labels belong to tlpModuleInfo. This second Event Owner caption gets
            // index 5 and is a separate instance from the header label at index 3.
            FieldNameLabelControl fnlcEventOwner1 = new FieldNameLabelControl(i++);
            fnlcEventOwner1.setFieldNameLabel("Event Owner");

            // Subject, start and end are marked required in two ways: by the leading asterisk in
            // the caption text and by setRequired(true). Venue, at index 9, has neither.
            FieldNameLabelControl fnlcSubject = new FieldNameLabelControl(i++);
            fnlcSubject.setFieldNameLabel("*Subject");
            fnlcSubject.setRequired(true);
            FieldNameLabelControl fnlcStartDateTime1 = new FieldNameLabelControl(i++);
            fnlcStartDateTime1.setFieldNameLabel("*Start Date Time");
            fnlcStartDateTime1.setRequired(true);
            FieldNameLabelControl fnlcEndDateTime1 = new FieldNameLabelControl(i++);
            fnlcEndDateTime1.setFieldNameLabel("*End Date Time");
            fnlcEndDateTime1.setRequired(true);
            FieldNameLabelControl fnlcVenue1 = new FieldNameLabelControl(i++);
            fnlcVenue1.setFieldNameLabel("Venue");

            // These stay null when Module1 is neither Lead nor Contact. They also stay null when a
            // Contact event's Module2 is not one of the names in the switch below.
            FieldNameLabelControl fnlcM1 = null;
            FieldNameLabelControl fnlcM2 = null;


            // string.Equals is an ordinal, case-sensitive match, so only the exact text Lead
            // selects this branch. The empty fallback for a NULL Module1 matches neither test.
            if (module1.Equals("Lead"))
            {
                // A Lead event gives these labels indices 10 and 11, with the captions Lead and
                // Rel To, and Module2 is not consulted at all.
                fnlcM1 = new FieldNameLabelControl(i++);
                fnlcM1.setFieldNameLabel("Lead");
                fnlcM2 = new FieldNameLabelControl(i++);
                fnlcM2.setFieldNameLabel("Rel To");
            }
            else if (module1.Equals("Contact"))
            {
                // Every case builds the same Contact caption for the first label and uses the
                // Module2 name as the second caption. The cases differ only in that second
                // caption, and there is no default case.
                switch (module2)
                {
                    case "Account":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Account");
                        }
                        break;
                    case "Opportunity":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Opportunity");
                        }
                        break;
                    case "Campaign":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Campaign");
                        }
                        break;
                    case "Case":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Case");
                        }
                        break;
                    case "Product":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Product");
                        }
                        break;
                    case "Vendor":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Vendor");
                        }
                        break;
                    case "Quote":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Quote");
                        }
                        break;
                    case "SalesOrder":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("SalesOrder");
                        }
                        break;
                    case "Invoice":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("Invoice");
                        }
                        break;
                    case "PurchaseOrder":
                        {
                            fnlcM1 = new FieldNameLabelControl(i++);
                            fnlcM1.setFieldNameLabel("Contact");
                            fnlcM2 = new FieldNameLabelControl(i++);
                            fnlcM2.setFieldNameLabel("PurchaseOrder");
                        }
                        break;
                }
            }

            // These six labels are built for every event. The Phone and Email captions exist even
            // when Module1 is neither Lead nor Contact, in which case their value controls stay
            // null. Example: for a Contact event whose Module2 is Quote, Phone gets 12, Email 13,
            // Send Notification Email 14, Created By 15, Modified By 16 and Description 17.
            FieldNameLabelControl fnlcPhone = new FieldNameLabelControl(i++);
            fnlcPhone.setFieldNameLabel("Phone");
            FieldNameLabelControl fnlcEmail = new FieldNameLabelControl(i++);
            fnlcEmail.setFieldNameLabel("Email");
            FieldNameLabelControl fnlcSendNotificationEmail = new FieldNameLabelControl(i++);
            fnlcSendNotificationEmail.setFieldNameLabel("Send Notification Email");
            FieldNameLabelControl fnlcCreatedBy = new FieldNameLabelControl(i++);
            fnlcCreatedBy.setFieldNameLabel("Created By");
            FieldNameLabelControl fnlcModifiedBy1 = new FieldNameLabelControl(i++);
            fnlcModifiedBy1.setFieldNameLabel("Modified By");
            FieldNameLabelControl fnlcDescription = new FieldNameLabelControl(i++);
            fnlcDescription.setFieldNameLabel("Description");


            // Value keys are numbered from 0 again, separately from the label controls above.
            i = 0;
            // Every FieldValueKey below is built from the running index, this event's id, this
            // module name, a field name, the displayed value and a data type name.
            String module = "Event";
            String value = "";


            // GetBoolean throws on a NULL, so RecurringActivity, and SendNotificationEmail further
            // down, must be non-null in the row.
            isRecurring = myReader.GetBoolean(11);

            // A zero here is treated as "no parent event" by the test below.
            Int64 recurringRelatedEventId = DataReaderUtils.GetInt64OrNull(myReader, 16);

            // Columns 17 and 18 are the event's own StartDate and EndDate. They are separate from
            // StartDateTime and EndDateTime in columns 3 and 4, which fill the header. The helper
            // returns them as strings that go straight into the label text.
            String recurringStartDateTime = DataReaderUtils.GetDateTimeOrNull(myReader, 17);
            String recurringEndDateTime = DataReaderUtils.GetDateTimeOrNull(myReader, 18);
            String recurringChildStartDateTime = DataReaderUtils.GetDateTimeOrNull(myReader, 19);
            String recurringChildEndDateTime = DataReaderUtils.GetDateTimeOrNull(myReader, 20);

            // An event flagged as recurring shows its own StartDate and EndDate. An unflagged
            // event with a parent id shows columns 19 and 20, which are the parent's dates
            // whatever the local names say. Anything else clears the note, so text from a
            // previously shown event does not remain.
            if (isRecurring == true)
            {
                // Example: a flagged event whose columns 17 and 18 give the texts A and B shows
                // "Recurring activity that repeats every day from A to B". If the helper returns
                // null for a NULL date, string concatenation inserts nothing in its place.
                lblRecurringRange.Text = "Recurring activity that repeats every day from " + recurringStartDateTime + " to " + recurringEndDateTime;
            }
            else if ((isRecurring == false) && (recurringRelatedEventId != 0))
            {
                // The isRecurring == false test repeats what the first branch already excluded, so
                // reaching this line needs only a nonzero ParentEventId. The parent's dates come
                // from the outer join on pe, so a ParentEventId that matches no Event row leaves
                // columns 19 and 20 NULL.
                lblRecurringRange.Text = "Recurring activity that repeats every day from " + recurringChildStartDateTime + " to " + recurringChildEndDateTime;
            }
            else
            {
                lblRecurringRange.Text = "";
            }


            // Start is shown as the date text of column 3, a space, then the time-only text of the
            // same column. The combined string is also the value stored in the key.
            value = DataReaderUtils.GetDateTimeOrNull(myReader, 3) + " " + DataReaderUtils.GetDateTimeOrNull_WithTimeOnly(myReader, 3);
            // The header start key has index 0. The key is passed to the control's constructor,
            // and the control is then stored in fieldValueControls under whatever getKey returns
            // for that key. FieldValueLabelControl is used here for display only.
            FieldValueKey fvkStartDateTime = new FieldValueKey(i++, id, module, Event.StartDateTime.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLabelControl fvlcStartDateTime = new FieldValueLabelControl(fvkStartDateTime);
            fvlcStartDateTime.setFieldName(Event.StartDateTime.ToString());
            fvlcStartDateTime.setFieldValueLabel(value);
            fieldValueControls[fvkStartDateTime.getKey()] = fvlcStartDateTime;


            // The variable fvkStartDateTime is reused for the end time. From here it holds the end
            // key, index 1, and the end control is stored under it. Column 4 is combined as date
            // text, a space and time text, just like column 3.
            value = DataReaderUtils.GetDateTimeOrNull(myReader, 4) + " " + DataReaderUtils.GetDateTimeOrNull_WithTimeOnly(myReader, 4);
            fvkStartDateTime = new FieldValueKey(i++, id, module, Event.EndDateTime.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLabelControl fvlcEndDateTime = new FieldValueLabelControl(fvkStartDateTime);
            fvlcEndDateTime.setFieldName(Event.EndDateTime.ToString());
            fvlcEndDateTime.setFieldValueLabel(value);
            fieldValueControls[fvkStartDateTime.getKey()] = fvlcEndDateTime;


            // Venue, column 5, gets an editable control in the header despite the local name
            // fvlcVenue. It is registered with registerHeaderEditableEvents near the end of the
            // method.
            value = DataReaderUtils.GetStringOrNull(myReader, 5);
            FieldValueKey fvkVenue = new FieldValueKey(i++, id, module, Event.Venue.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueEditableControl fvlcVenue = new FieldValueEditableControl(fvkVenue);
            fvlcVenue.setFieldName(Event.Venue.ToString());
            fvlcVenue.setFieldValueLabel(value);
            fieldValueControls[fvkVenue.getKey()] = fvlcVenue;


            // Column 23 is ua.UserId, which the inner join makes equal to the event's owner id, so
            // the link opens that user's record.
            value = DataReaderUtils.GetStringOrNull(myReader, 1);
            // The owner link has index 3. Its text is the FullName expression from column 1, and
            // setModule with UserAccount names the kind of record the link opens.
            FieldValueKey fvkEventOwner = new FieldValueKey(i++, id, module, Event.EventOwner.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl fvlcEventOwner = new FieldValueLinkControl(fvkEventOwner);
            fvlcEventOwner.setFieldName(Event.EventOwner.ToString());
            fvlcEventOwner.setFieldValueLink(value);
            fvlcEventOwner.setModule(ModuleLink.UserAccount.ToString());
            // User ids are read through the Int32 helper here and for Created and Modified. The
            // lead, contact and second-module ids below go through the Int64 helper instead.
            fvlcEventOwner.setModuleId(DataReaderUtils.GetInt32OrNull(myReader, 23));
            fieldValueControls[fvkEventOwner.getKey()] = fvlcEventOwner;



            // The modifier name and id come from the outer join, so both are NULL for an event
            // with no ModifiedBy. They are read through the OrNull helpers for that reason.
            value = DataReaderUtils.GetStringOrNull(myReader, 15);
            // Header Modified By has index 4. Its link text is the modifier's name from column 15
            // and the label beside it is the Modified time from column 14, so one control shows
            // both who and when.
            FieldValueKey fvkModified = new FieldValueKey(i++, id, module, Event.Modified.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fvlbcModified = new FieldValueLinkAndLabelControl(fvkModified);
            fvlbcModified.setFieldName(Event.Modified.ToString());
            fvlbcModified.setFieldValueLink(value);
            value = DataReaderUtils.GetDateTimeOrNull(myReader, 14);
            fvlbcModified.setFieldValueLabel(value);
            fvlbcModified.setModule(ModuleLink.UserAccount.ToString());
            fvlbcModified.setModuleId(DataReaderUtils.GetInt32OrNull(myReader, 24));
            fieldValueControls[fvkModified.getKey()] = fvlbcModified;


            // The form title shows the subject, column 2.
            lblName.Text = DataReaderUtils.GetStringOrNull(myReader, 2);



            // Owner, start, end and venue appear in both the header and the detail panel, each
            // with its own control instance. A WinForms control can have only one parent, and
            // adding it to a second container moves it out of the first.
            value = DataReaderUtils.GetStringOrNull(myReader, 1);
            // This is the detail-panel copy of the owner link, index 5. It is built from the same
            // columns 1 and 23 as the header link at index 3 but under its own key.
            FieldValueKey fvkEventOwner1 = new FieldValueKey(i++, id, module, Event.EventOwner.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkControl fvlcEventOwner1 = new FieldValueLinkControl(fvkEventOwner1);
            fvlcEventOwner1.setFieldName(Event.EventOwner.ToString());
            fvlcEventOwner1.setFieldValueLink(value);
            fvlcEventOwner1.setModule(ModuleLink.UserAccount.ToString());
            fvlcEventOwner1.setModuleId(DataReaderUtils.GetInt32OrNull(myReader, 23));
            fieldValueControls[fvkEventOwner1.getKey()] = fvlcEventOwner1;



            // Subject, column 2, has index 6. It is the only value control in this method that is
            // both required and multiline.
            value = DataReaderUtils.GetStringOrNull(myReader, 2);
            FieldValueKey fvkSubject = new FieldValueKey(i++, id, module, Event.Subject.ToString(), value, DataTypes.Alphanumeric.ToString());
            // fv_Subject, fv_StartDateTime, fv_EndDateTime, fv_Venue and fv_Description are form
            // fields rather than locals, so other members of the form can reach these instances
            // after this method returns.
            fv_Subject = new FieldValueEditableControl(fvkSubject);
            // Subject is marked required on both its label and its value control.
            fv_Subject.setRequired(true);
            fv_Subject.enableMultiline();
            fv_Subject.setFieldName(Event.Subject.ToString());
            fv_Subject.setFieldValueLabel(value);
            fieldValueControls[fvkSubject.getKey()] = fv_Subject;


            // Detail start and end have indices 7 and 8. They repeat the header's date-plus-time
            // text from columns 3 and 4 but are read-only label controls, unlike Subject and Venue
            // beside them.
            value = DataReaderUtils.GetDateTimeOrNull(myReader, 3) + " " + DataReaderUtils.GetDateTimeOrNull_WithTimeOnly(myReader, 3);
            FieldValueKey fvkStartDateTime1 = new FieldValueKey(i++, id, module, Event.StartDateTime.ToString(), value, DataTypes.Alphanumeric.ToString());
            fv_StartDateTime = new FieldValueLabelControl(fvkStartDateTime1);
            fv_StartDateTime.setFieldName(Event.StartDateTime.ToString());
            fv_StartDateTime.setFieldValueLabel(value);
            fieldValueControls[fvkStartDateTime1.getKey()] = fv_StartDateTime;


            value = DataReaderUtils.GetDateTimeOrNull(myReader, 4) + " " + DataReaderUtils.GetDateTimeOrNull_WithTimeOnly(myReader, 4);
            FieldValueKey fvkEndDateTime1 = new FieldValueKey(i++, id, module, Event.EndDateTime.ToString(), value, DataTypes.Alphanumeric.ToString());
            fv_EndDateTime = new FieldValueLabelControl(fvkEndDateTime1);
            fv_EndDateTime.setFieldName(Event.EndDateTime.ToString());
            fv_EndDateTime.setFieldValueLabel(value);
            fieldValueControls[fvkEndDateTime1.getKey()] = fv_EndDateTime;


            // The detail venue, index 9, is editable like the header venue but is a separate
            // instance, and it is stored in fv_Venue.
            value = DataReaderUtils.GetStringOrNull(myReader, 5);
            FieldValueKey fvkVenue1 = new FieldValueKey(i++, id, module, Event.Venue.ToString(), value, DataTypes.Alphanumeric.ToString());
            fv_Venue = new FieldValueEditableControl(fvkVenue1);
            fv_Venue.setFieldName(Event.Venue.ToString());
            fv_Venue.setFieldValueLabel(value);
            fieldValueControls[fvkVenue1.getKey()] = fv_Venue;

            // These are declared null up front so the panel additions and handler registrations
            // after the branches can use them for every Module1 value. Only the Lead and Contact
            // branches below assign them.
            FieldValueLinkControl fvlcModule1 = null;
            FieldValueLinkControl fvlcModule2 = null;
            FieldValueLabelControl fvlcPhone = null;
            FieldValueLinkControl fvlcEmail = null;

            // Lead and Contact each add value controls in the order module, phone, email, second
            // module. Any other Module1 leaves all four null.
            if (module1.Equals("Lead"))
            {
                // The lead id comes from column 7 (ModuleId1) and drives the name, phone and email
                // lookups.
                Int64 leadId = DataReaderUtils.GetInt64OrNull(myReader, 7);
                // EditTableUtils turns the lead id into the name used as the link text.
                // setModuleId then reads column 7 again, so the link carries the same id. With a
                // Lead, the name, phone, email and related-to keys take indices 10, 11, 12 and 13.
                value = EditTableUtils.getLeadNameByLeadId(leadId);
                FieldValueKey fvkLeadName = new FieldValueKey(i++, id, module, "Lead", value, DataTypes.Alphanumeric.ToString());
                fvlcModule1 = new FieldValueLinkControl(fvkLeadName);
                fvlcModule1.setFieldName("Lead");
                fvlcModule1.setFieldValueLink(value);
                fvlcModule1.setModule(ModuleLink.Lead.ToString());
                fvlcModule1.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 7));
                fieldValueControls[fvkLeadName.getKey()] = fvlcModule1;

                // Phone and email are looked up with the same lead id. Phone becomes a plain label
                // with no handler, and email becomes a link.
                value = EditTableUtils.getLeadPhoneByLeadId(leadId);
                FieldValueKey fvkPhone = new FieldValueKey(i++, id, module, "Phone", value, DataTypes.Alphanumeric.ToString());
                fvlcPhone = new FieldValueLabelControl(fvkPhone);
                fvlcPhone.setFieldName("Phone");
                fvlcPhone.setFieldValueLabel(value);
                fieldValueControls[fvkPhone.getKey()] = fvlcPhone;


                value = EditTableUtils.getLeadEmailByLeadId(leadId);
                FieldValueKey fvkLeadEmail = new FieldValueKey(i++, id, module, "Email", value, DataTypes.Alphanumeric.ToString());
                fvlcEmail = new FieldValueLinkControl(fvkLeadEmail);
                fvlcEmail.setFieldName("Email");
                fvlcEmail.setFieldValueLink(value);
                fvlcEmail.setModule(ModuleLink.Email.ToString());
                // An email link carries no record id; the address itself is handed over through
                // setEmail.
                fvlcEmail.setModuleId(0);
                fvlcEmail.setEmail(value);
                fieldValueControls[fvkLeadEmail.getKey()] = fvlcEmail;


                Int64 leadRelatedTo = DataReaderUtils.GetInt64OrNull(myReader, 9);

                // The related-to link is created with empty text, so it carries only the id from
                // column 9.
                value = "";
                // The related-to value is stored under the field name RelatedTo at index 13. Its
                // link is set to open a Lead record, with the id taken from column 9.
                FieldValueKey fvkLeadRelatedTo = new FieldValueKey(i++, id, module, "RelatedTo", value, DataTypes.Alphanumeric.ToString());
                fvlcModule2 = new FieldValueLinkControl(fvkLeadRelatedTo);
                fvlcModule2.setFieldName("RelatedTo");
                fvlcModule2.setFieldValueLink(value);
                fvlcModule2.setModule(ModuleLink.Lead.ToString());
                fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                fieldValueControls[fvkLeadRelatedTo.getKey()] = fvlcModule2;
            }
            else if (module1.Equals("Contact"))
            {
                // Contact follows the Lead branch: the id in column 7 drives the name, phone and
                // email lookups at indices 10, 11 and 12. Phone and email are built whatever
                // Module2 holds.
                Int64 contactId = DataReaderUtils.GetInt64OrNull(myReader, 7);
                value = EditTableUtils.getContactNameByContactId(contactId);
                FieldValueKey fvkContactName = new FieldValueKey(i++, id, module, "Contact", value, DataTypes.Alphanumeric.ToString());
                fvlcModule1 = new FieldValueLinkControl(fvkContactName);
                fvlcModule1.setFieldName("Contact");
                fvlcModule1.setFieldValueLink(value);
                // The name link opens a Contact record, using column 7's id a second time through
                // setModuleId.
                fvlcModule1.setModule(ModuleLink.Contact.ToString());
                fvlcModule1.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 7));
                fieldValueControls[fvkContactName.getKey()] = fvlcModule1;

                value = EditTableUtils.getContactPhoneByContactId(contactId);
                FieldValueKey fvkPhone = new FieldValueKey(i++, id, module, "Phone", value, DataTypes.Alphanumeric.ToString());
                fvlcPhone = new FieldValueLabelControl(fvkPhone);
                fvlcPhone.setFieldName("Phone");
                fvlcPhone.setFieldValueLabel(value);
                fieldValueControls[fvkPhone.getKey()] = fvlcPhone;


                value = EditTableUtils.getContactEmailByContactId(contactId);
                FieldValueKey fvkContactEmail = new FieldValueKey(i++, id, module, "Email", value, DataTypes.Alphanumeric.ToString());
                fvlcEmail = new FieldValueLinkControl(fvkContactEmail);
                fvlcEmail.setFieldName("Email");
                fvlcEmail.setFieldValueLink(value);
                fvlcEmail.setModule(ModuleLink.Email.ToString());
                fvlcEmail.setModuleId(0);
                fvlcEmail.setEmail(value);
                fieldValueControls[fvkContactEmail.getKey()] = fvlcEmail;

                // The second module id is always column 9; module2 only picks which lookup turns
                // it into a display name. A module2 not listed here leaves fvlcModule2 null.
                switch (module2)
                {
                    // Each case reads column 9, looks up a display name with the EditTableUtils
                    // method for that kind, and builds a link at index 13 that opens that module
                    // with the same id. Example: Module2 Account with an account id in column 9
                    // gives an Account link whose text is getAccountNameByAccountId of that id.
                    case "Account":
                        {
                            Int64 accountId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getAccountNameByAccountId(accountId);
                            FieldValueKey fvkAccountName = new FieldValueKey(i++, id, module, "Account", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkAccountName);
                            fvlcModule2.setFieldName("Account");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Account.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkAccountName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "Opportunity":
                        {
                            Int64 opportunityId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getOpportunityNameByOpportunityId(opportunityId);
                            FieldValueKey fvkOpportunityName = new FieldValueKey(i++, id, module, "Opportunity", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkOpportunityName);
                            fvlcModule2.setFieldName("Opportunity");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Opportunity.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkOpportunityName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "Campaign":
                        {
                            Int64 campaignId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getCampaignNameByCampaignId(campaignId);
                            FieldValueKey fvkCampaignName = new FieldValueKey(i++, id, module, "Campaign", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkCampaignName);
                            fvlcModule2.setFieldName("Campaign");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Campaign.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkCampaignName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "Case":
                        {
                            Int64 caseId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getCaseNameByCaseId(caseId);
                            FieldValueKey fvkCaseName = new FieldValueKey(i++, id, module, "Case", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkCaseName);
                            fvlcModule2.setFieldName("Case");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Case.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkCaseName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "Product":
                        {
                            Int64 ProductId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getProductNameByProductId(ProductId);
                            FieldValueKey fvkProductName = new FieldValueKey(i++, id, module, "Product", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkProductName);
                            fvlcModule2.setFieldName("Product");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Product.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkProductName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "Vendor":
                        {
                            Int64 vendorId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getVendorNameByVendorId(vendorId);
                            FieldValueKey fvkVendorName = new FieldValueKey(i++, id, module, "Vendor", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkVendorName);
                            fvlcModule2.setFieldName("Vendor");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Vendor.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkVendorName.getKey()] = fvlcModule2;
                        }
                        break;
                    // Quote, SalesOrder and Invoice pass column 9 to lookups named by number
                    // rather than id. The same value is also set as the link's module id.
                    case "Quote":
                        {
                            Int64 quoteId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getQuoteNameByQuoteNumber(quoteId);
                            FieldValueKey fvkQuoteName = new FieldValueKey(i++, id, module, "Quote", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkQuoteName);
                            fvlcModule2.setFieldName("Quote");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Quote.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkQuoteName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "SalesOrder":
                        {
                            Int64 salesOrderId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getSalesOrderNameBySONumber(salesOrderId);
                            FieldValueKey fvkSalesOrderName = new FieldValueKey(i++, id, module, "SalesOrder", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkSalesOrderName);
                            fvlcModule2.setFieldName("SalesOrder");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.SalesOrder.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkSalesOrderName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "Invoice":
                        {
                            Int64 invoiceId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getInvoiceNameByInvoiceNumber(invoiceId);
                            FieldValueKey fvkInvoiceName = new FieldValueKey(i++, id, module, "Invoice", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkInvoiceName);
                            fvlcModule2.setFieldName("Invoice");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.Invoice.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkInvoiceName.getKey()] = fvlcModule2;
                        }
                        break;
                    case "PurchaseOrder":
                        {
                            Int64 purchaseOrderId = DataReaderUtils.GetInt64OrNull(myReader, 9);
                            value = EditTableUtils.getPurchaseOrderNameByPurchaseOrderId(purchaseOrderId);
                            FieldValueKey fvkPurchaseOrderName = new FieldValueKey(i++, id, module, "PurchaseOrder", value, DataTypes.Alphanumeric.ToString());
                            fvlcModule2 = new FieldValueLinkControl(fvkPurchaseOrderName);
                            fvlcModule2.setFieldName("PurchaseOrder");
                            fvlcModule2.setFieldValueLink(value);
                            fvlcModule2.setModule(ModuleLink.PurchaseOrder.ToString());
                            fvlcModule2.setModuleId(DataReaderUtils.GetInt64OrNull(myReader, 9));
                            fieldValueControls[fvkPurchaseOrderName.getKey()] = fvlcModule2;
                        }
                        break;
                }
            }


            // The key holds "True" or "False" from bool.ToString, while the label shows the yes/no
            // form and the checkbox takes the raw flag. All three come from column 10.
            value = myReader.GetBoolean(10).ToString();
            // This is the only key in this method typed Boolean; every other key uses
            // Alphanumeric. Its index depends on the branch taken: 14 after a Lead or a Contact
            // with a listed Module2, 13 for a Contact with any other Module2, and 10 when Module1
            // is neither.
            FieldValueKey fvkSendNotificationEmail = new FieldValueKey(i++, id, module, Event.SendNotificationEmail.ToString(), value, DataTypes.Boolean.ToString());
            FieldValueEditableCheckboxControl fvlcSendNotificationEmail = new FieldValueEditableCheckboxControl(fvkSendNotificationEmail);
            fvlcSendNotificationEmail.setFieldName(Event.SendNotificationEmail.ToString());
            // toYesNo turns the flag into the displayed text, while setFieldValueCheckbox sets the
            // box state. All three reads of column 10 come from the same current row.
            fvlcSendNotificationEmail.setFieldValueLabel(StringUtils.toYesNo(myReader.GetBoolean(10)));
            fvlcSendNotificationEmail.setFieldValueCheckbox(myReader.GetBoolean(10));
            fieldValueControls[fvkSendNotificationEmail.getKey()] = fvlcSendNotificationEmail;

            // Created By shows the owner's name and id (columns 1 and 23) beside the Created time
            // from column 13.
            value = DataReaderUtils.GetStringOrNull(myReader, 1);
            // The key's field name is Created, but its value is the owner name. value is
            // reassigned to the creation time only after the key and the link text have been set.
            FieldValueKey fvkCreated = new FieldValueKey(i++, id, module, Event.Created.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fvlbcCreated = new FieldValueLinkAndLabelControl(fvkCreated);
            fvlbcCreated.setFieldName(Event.Created.ToString());
            fvlbcCreated.setFieldValueLink(value);
            value = DataReaderUtils.GetDateTimeOrNull(myReader, 13);
            fvlbcCreated.setFieldValueLabel(value);
            fvlbcCreated.setModule(ModuleLink.UserAccount.ToString());
            fvlbcCreated.setModuleId(DataReaderUtils.GetInt32OrNull(myReader, 23));
            fieldValueControls[fvkCreated.getKey()] = fvlbcCreated;

            // This is the detail copy of the header Modified By control. It is built from the same
            // columns 15, 14 and 24 but under a new key index.
            value = DataReaderUtils.GetStringOrNull(myReader, 15);
            FieldValueKey fvkModified1 = new FieldValueKey(i++, id, module, Event.Modified.ToString(), value, DataTypes.Alphanumeric.ToString());
            FieldValueLinkAndLabelControl fvlbcModified1 = new FieldValueLinkAndLabelControl(fvkModified1);
            fvlbcModified1.setFieldName(Event.Modified.ToString());
            fvlbcModified1.setFieldValueLink(value);
            value = DataReaderUtils.GetDateTimeOrNull(myReader, 14);
            fvlbcModified1.setFieldValueLabel(value);
            fvlbcModified1.setModule(ModuleLink.UserAccount.ToString());
            fvlbcModified1.setModuleId(DataReaderUtils.GetInt32OrNull(myReader, 24));
            fieldValueControls[fvkModified1.getKey()] = fvlbcModified1;


            // Description, column 12, is the last value control built. It goes alone into
            // tlpDescriptionInfo and is kept in the form field fv_Description.
            value = DataReaderUtils.GetStringOrNull(myReader, 12);
            FieldValueKey fvkDescription = new FieldValueKey(i++, id, module, Event.Description.ToString(), value, DataTypes.Alphanumeric.ToString());
            fv_Description = new FieldValueEditableControl(fvkDescription);
            fv_Description.enableMultiline();
            fv_Description.setFieldName(Event.Description.ToString());
            fv_Description.setFieldValueLabel(value);
            fieldValueControls[fvkDescription.getKey()] = fv_Description;

            // Clearing first keeps controls from a previously shown event from staying in the
            // panel. TableLayoutPanel places controls in the order they are added, so each label
            // is added just before its value. Reordering these calls changes which label sits
            // beside which value.
            tlpHeader.Controls.Clear();
            // The header order is start, end, venue, owner and modified by, with each label
            // directly before its value.
            tlpHeader.Controls.Add(fnlcStartDateTime);
            tlpHeader.Controls.Add(fvlcStartDateTime);
            tlpHeader.Controls.Add(fnlcEndDateTime);
            tlpHeader.Controls.Add(fvlcEndDateTime);
            tlpHeader.Controls.Add(fnlcVenue);
            tlpHeader.Controls.Add(fvlcVenue);
            tlpHeader.Controls.Add(fnlcEventOwner);
            tlpHeader.Controls.Add(fvlcEventOwner);
            tlpHeader.Controls.Add(fnlcModifiedBy);
            tlpHeader.Controls.Add(fvlbcModified);

            // tlpModuleInfo takes owner, subject, start, end and venue first, then the optional
            // module, phone, email and second-module block, then notification, created and
            // modified. Each value is placed by position after the label added just before it.
            tlpModuleInfo.Controls.Clear();
            tlpModuleInfo.Controls.Add(fnlcEventOwner1);
            tlpModuleInfo.Controls.Add(fvlcEventOwner1);
            tlpModuleInfo.Controls.Add(fnlcSubject);
            tlpModuleInfo.Controls.Add(fv_Subject);
            tlpModuleInfo.Controls.Add(fnlcStartDateTime1);
            tlpModuleInfo.Controls.Add(fv_StartDateTime);
            tlpModuleInfo.Controls.Add(fnlcEndDateTime1);
            tlpModuleInfo.Controls.Add(fv_EndDateTime);
            tlpModuleInfo.Controls.Add(fnlcVenue1);
            tlpModuleInfo.Controls.Add(fv_Venue);
            // ControlCollection.Add ignores null, so a module control not built above adds nothing
            // here.
            tlpModuleInfo.Controls.Add(fnlcM1);
            tlpModuleInfo.Controls.Add(fvlcModule1);
            // fnlcPhone and fnlcEmail are never null here. fvlcPhone and fvlcEmail are null unless
            // Module1 was Lead or Contact.
            tlpModuleInfo.Controls.Add(fnlcPhone);
            tlpModuleInfo.Controls.Add(fvlcPhone);
            tlpModuleInfo.Controls.Add(fnlcEmail);
            tlpModuleInfo.Controls.Add(fvlcEmail);
            tlpModuleInfo.Controls.Add(fnlcM2);
            tlpModuleInfo.Controls.Add(fvlcModule2);
            // Every control from here to the end of this panel was built for every event, whatever
            // Module1 and Module2 held.
            tlpModuleInfo.Controls.Add(fnlcSendNotificationEmail);
            tlpModuleInfo.Controls.Add(fvlcSendNotificationEmail);
            tlpModuleInfo.Controls.Add(fnlcCreatedBy);
            tlpModuleInfo.Controls.Add(fvlbcCreated);
            tlpModuleInfo.Controls.Add(fnlcModifiedBy1);
            tlpModuleInfo.Controls.Add(fvlbcModified1);


            // The description panel is cleared and then holds just one label and value pair.
            tlpDescriptionInfo.Controls.Clear();
            tlpDescriptionInfo.Controls.Add(fnlcDescription);
            tlpDescriptionInfo.Controls.Add(fv_Description);


            // Only interactive value controls get handlers; plain label values such as start, end
            // and phone are not registered. These calls must follow creation because they receive
            // the instances built above.
            registerHeaderEditableEvents(fvlcVenue);
            // The header owner link and the header Modified By control each get the registration
            // that matches their control type.
            registerHeaderLinkEvents(fvlcEventOwner);
            registerHeaderLinkAndLabelEvents(fvlbcModified);

            // The detail owner link is a different instance from the header one, so it is
            // registered on its own.
            registerHeaderLinkEvents(fvlcEventOwner1);

            // Subject and the detail venue use the same editable registration as the header venue.
            registerHeaderEditableEvents(fv_Subject);
            registerHeaderEditableEvents(fv_Venue);
            // fvlcModule1, fvlcEmail and fvlcModule2 are passed as they are, which is null when
            // the branch that builds them did not run.
            registerHeaderLinkEvents(fvlcModule1);
            registerHeaderLinkEvents(fvlcEmail);
            registerHeaderLinkEvents(fvlcModule2);
            // The notification checkbox is the only control given the checkbox registration.
            registerHeaderEditableCheckboxEvents(fvlcSendNotificationEmail);
            registerHeaderLinkAndLabelEvents(fvlbcCreated);
            registerHeaderLinkAndLabelEvents(fvlbcModified1);
            // Description is the last registration before showEventFields.
            registerHeaderEditableEvents(fv_Description);

            // Runs only after all three panels have been filled.
            showEventFields();
        }
    }
}
