/*
 * Builds the read-only detail view of one task. A single joined query fetches the task row, and
 * each column becomes a pair of controls: a field-name label and a field-value control. Each value
 * control is stored in the form's fieldValueControls map under its key, and the pairs are laid out
 * across three table panels. The task's Module1 and Module2 type strings decide which
 * related-record rows appear, and the same branching is written twice, once for labels and once
 * for values, so the two must be changed together. The method also uses form state it does not
 * declare: conn, the three panels, lblName, lblRecurringRange, fv_TaskSubject, fv_TaskDueDate and
 * previousSendEmailNotification.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using PayPal;
using System.Drawing.Printing;


using System.Linq;
using CrmDemo.Controls;
using CrmDemo.DataModel;

using System.Media;
using System.Windows.Forms.Calendar;


namespace CrmDemo
{
    public partial class frmCRM : Form
    {

        /// <summary>
        /// Fills the task detail panels for the task whose TaskId is id. If the query returns no
        /// row, the reader is closed and the method returns at once, leaving every panel and label
        /// as it was. That happens for an id that matches no task, and also for a task whose status
        /// or owner row is missing, because status and owner are inner joins while the modifier,
        /// priority and parent task are left joins.
        /// </summary>
        private void populateTaskFields(long id) {

            // Status and owner are inner joins, so a task missing either drops out of the result.
            // The left joins on the modifier, priority and parent task keep the row, and those
            // columns come back null when there is no match.
            String cmdStr = "select t.TaskId, ua.FirstName + ' ' + ua.LastName As FullName, t.Subject, t.DueDate, t.Module1, t.ModuleId1, t.Module2, t.ModuleId2, s.status, p.priority," +
                "t.SendNotificationEmail, t.RecurringActivity, t.Description, t.Created, t.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, t.ParentTaskId, t.StartDate, t.EndDate, pt.StartDate As ParentStartDate, pt.EndDate As ParentEndDate, ua.UserId, ua2.UserId " +
                            " From task t " +
                            " inner join status s on t.statusId = s.id  " +
                            " inner join UserAccount ua on t.TaskOwnerId = ua.UserId " +
                            " left outer join UserAccount ua2 on t.ModifiedBy = ua2.UserId " +
                            " left outer join priority p on t.priorityId = p.id  " +
                            " left outer join Task pt on t.ParentTaskId = pt.TaskId" + 
                            " where t.taskId = " + id;

            // conn is a form field rather than a local, so the connection obtained here stays
            // reachable from the form's other members after this method returns.
            conn = CrmDatabase.GetConnection();

            // Both are overwritten from ordinals 4 and 6 before any test. The branches below check
            // for null and for specific names, never for this empty string.
            string module1Type = "";
            string module2Type = "";

            bool recurringActivity = false;
            long parentTaskId = 0;
            // These four hold dates as strings because GetDateTimeOrNull returns text here. They
            // are concatenated as they are into the recurrence sentence shown in
            // lblRecurringRange.
            string parentStartDate;
            string parentEndDate;
            string startDate;
            string endDate;

            SqlDataReader dr;

            // The select list fixes every ordinal read below: 0 TaskId, 1 owner FullName, 2
            // Subject, 3 DueDate, 4 Module1, 5 ModuleId1, 6 Module2, 7 ModuleId2, 8 status, 9
            // priority, 10 SendNotificationEmail, 11 RecurringActivity, 12 Description, 13
            // Created, 14 Modified, 15 modifier name, 16 ParentTaskId, 17 StartDate, 18 EndDate,
            // 19 ParentStartDate, 20 ParentEndDate, 21 owner UserId, 22 modifier UserId. Inserting
            // or reordering a column shifts every later read. The query text ends at "where
            // t.taskId = " and the task id is passed as the second argument.
            dr = sqlDataReader("select t.TaskId, ua.FirstName + ' ' + ua.LastName As FullName, t.Subject, t.DueDate, t.Module1, t.ModuleId1, t.Module2, t.ModuleId2, s.status, p.priority," +
                "t.SendNotificationEmail, t.RecurringActivity, t.Description, t.Created, t.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, t.ParentTaskId, t.StartDate, t.EndDate, pt.StartDate As ParentStartDate, pt.EndDate As ParentEndDate, ua.UserId, ua2.UserId " +
                            " From task t " +
                            " inner join status s on t.statusId = s.id  " +
                            " inner join UserAccount ua on t.TaskOwnerId = ua.UserId " +
                            " left outer join UserAccount ua2 on t.ModifiedBy = ua2.UserId " +
                            " left outer join priority p on t.priorityId = p.id  " +
                            " left outer join Task pt on t.ParentTaskId = pt.TaskId" + 
                            " where t.taskId = ", id);

            // Only the first row is used, since the filter is on a single TaskId.
            if (!dr.Read())
            {
                // The reader is closed before the early return so it does not keep the connection
                // busy for later commands.
                dr.Close();
                return;
            }

            // Module1 (ordinal 4) selects the first related-record row: null for none, "Lead" or
            // "Contact". Module2 (ordinal 6) is consulted only in the Contact branches.
            module1Type = DataReaderUtils.GetStringOrNull(dr, 4);
            module2Type = DataReaderUtils.GetStringOrNull(dr, 6);

            // counter gives each name label a running index in creation order, starting at 0.
            // fn_Priority gets 0, fn_FollowUp 1, and so on up to fn_TaskDueDate at 7. The
            // related-record labels take indexes only when they are created. With module1Type
            // "Lead" they take 8 and 9 and fn_Phone gets 10; when neither is created, fn_Phone
            // gets 8.
            int counter = 0;

            // The first five labels go to the header panel in this creation order. The text each
            // one shows must match the value control it sits next to in the Add calls at the end.
            CrmDemo.Controls.FieldNameLabelControl fn_Priority = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Priority.setFieldNameLabel("Priority");

            CrmDemo.Controls.FieldNameLabelControl fn_FollowUp = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_FollowUp.setFieldNameLabel("Due Date");

            CrmDemo.Controls.FieldNameLabelControl fn_Status = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Status.setFieldNameLabel("Status");

            CrmDemo.Controls.FieldNameLabelControl fn_CreatedBy = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_CreatedBy.setFieldNameLabel("Task Owner");

            CrmDemo.Controls.FieldNameLabelControl fn_Modified = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Modified.setFieldNameLabel("Modified By");

            // fn_TaskOwner has the same text as fn_CreatedBy. fn_CreatedBy is placed in the header
            // panel and fn_TaskOwner in the module-info panel, and a control can have only one
            // parent, so each panel needs its own instance.
            CrmDemo.Controls.FieldNameLabelControl fn_TaskOwner = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_TaskOwner.setFieldNameLabel("Task Owner");

            CrmDemo.Controls.FieldNameLabelControl fn_TaskSubject = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            // The asterisk is part of the displayed text. setRequired(true) is also called on
            // fv_TaskSubject further down.
            fn_TaskSubject.setFieldNameLabel("*Subject");
            fn_TaskSubject.setRequired(true);

            CrmDemo.Controls.FieldNameLabelControl fn_TaskDueDate = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_TaskDueDate.setFieldNameLabel("Due Date");

            // These start as null and stay null unless a branch below creates them. They are still
            // null at the Add calls when module1Type is anything other than null, "Lead" or
            // "Contact", or when a Contact task's module2Type matches no case.
            CrmDemo.Controls.FieldNameLabelControl fn_TaskLeadContactAccountOpportunity = null;
            CrmDemo.Controls.FieldNameLabelControl fn_TaskRelatedTo = null;


            // The null test has to come before the Equals calls, because calling Equals on a null
            // module1Type would throw a NullReferenceException.
            if (module1Type == null)
            {
                // not applicable
                fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                // With no related module, both labels are still created and consume counter
                // values, but their text is empty. No value controls are built for them later.
                fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("");

                fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                fn_TaskRelatedTo.setFieldNameLabel("");
            }
            else if (module1Type.Equals("Lead"))
            {
                // "Rel To" is the Lead branch's second label. It is paired with the empty-text
                // RelatedTo link built in the matching value branch.
                fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Lead");

                fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                fn_TaskRelatedTo.setFieldNameLabel("Rel To");
            }
            else if (module1Type.Equals("Contact"))
            {
                // A switch on a null string matches no case, so a Contact task without a Module2
                // gets neither label. Every case creates the "Contact" label; only the second
                // label's text changes, and it equals the module name exactly, for example
                // "PurchaseOrder" for Module2 "PurchaseOrder".
                switch (module2Type)
                {
                    case "Account":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Account");
                        break;
                    case "Opportunity":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Opportunity");
                        break;
                    case "Campaign":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Campaign");
                        break;
                    case "Case":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Case");
                        break;
                    case "Product":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Product");
                        break;
                    case "Vendor":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Vendor");
                        break;
                    case "Quote":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Quote");
                        break;
                    case "SalesOrder":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("SalesOrder");
                        break;
                    case "Invoice":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("Invoice");
                        break;
                    case "PurchaseOrder":
                        fn_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskLeadContactAccountOpportunity.setFieldNameLabel("Contact");
                        fn_TaskRelatedTo = new CrmDemo.Controls.FieldNameLabelControl(counter++);
                        fn_TaskRelatedTo.setFieldNameLabel("PurchaseOrder");
                        break;

                }

            }


            // The Phone and Email labels are created for every task. Their value controls exist
            // only under the Lead and Contact branches below.
            CrmDemo.Controls.FieldNameLabelControl fn_Phone = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Phone.setFieldNameLabel("Phone");

            CrmDemo.Controls.FieldNameLabelControl fn_Email = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Email.setFieldNameLabel("Email");


            // In the module-info panel the label text, not the variable name, is what the user
            // sees. fn_Stage shows "Status" and is paired with fv_TaskStatus; fn_CloseDate shows
            // "Priority" and is paired with fv_TaskPriority.
            CrmDemo.Controls.FieldNameLabelControl fn_Stage = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Stage.setFieldNameLabel("Status");

            CrmDemo.Controls.FieldNameLabelControl fn_CloseDate = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_CloseDate.setFieldNameLabel("Priority");


            // The Add order below pairs these by their text. fn_SendEmailNotification ("Created
            // By") goes with fv_CampaignCreated, fn_Modified1 ("Send Notification Email") with
            // fv_TaskSendNotificationEmail, and fn_Modified2 ("Modified By") with fv_Modified1.
            CrmDemo.Controls.FieldNameLabelControl fn_SendEmailNotification = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_SendEmailNotification.setFieldNameLabel("Created By");

            CrmDemo.Controls.FieldNameLabelControl fn_Modified1 = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Modified1.setFieldNameLabel("Send Notification Email");

            CrmDemo.Controls.FieldNameLabelControl fn_Modified2 = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Modified2.setFieldNameLabel("Modified By");

            // The description pair goes to its own panel, tlpDescriptionInfo.
            CrmDemo.Controls.FieldNameLabelControl fn_Description = new CrmDemo.Controls.FieldNameLabelControl(counter++);
            fn_Description.setFieldNameLabel("Description");




            // valueCounter is the first FieldValueKey argument: one running index per value
            // control, in creation order. The header controls take 0 to 4, the owner link 5, the
            // subject 6 and the due date 7, and the related-record values follow. Under Lead those
            // four values take 8 to 11 and fv_TaskStatus gets 12; with no module fv_TaskStatus
            // gets 8. Adding a related row therefore shifts every later index.
            int valueCounter = 0;

            // theModule labels every key built in this method as a Task key. theFieldValue is
            // shared scratch space, so it must be reassigned before each key is built or the
            // previous field's text carries over.
            String theModule = "Task";
            String theFieldValue = "";



            // SqlDataReader.GetBoolean throws on a database null, so RecurringActivity must be
            // non-null for any task shown here. A ParentTaskId of 0 is treated below as having no
            // parent task.
            recurringActivity = (bool)dr.GetBoolean(11);
            parentTaskId = DataReaderUtils.GetInt64OrNull(dr, 16);


            // Ordinals 17 to 20 are read into these four variables in select-list order.
            // Reordering the date columns in the query changes which date lands in which variable,
            // and so which range the recurrence text shows.
            parentStartDate = DataReaderUtils.GetDateTimeOrNull(dr, 17);
            parentEndDate = DataReaderUtils.GetDateTimeOrNull(dr, 18);
            startDate = DataReaderUtils.GetDateTimeOrNull(dr, 19);
            endDate = DataReaderUtils.GetDateTimeOrNull(dr, 20);

            // There are three cases. A task with the recurring flag set shows the range from
            // ordinals 17 and 18. A non-recurring task with a non-zero ParentTaskId shows the
            // range from ordinals 19 and 20. Any other task gets an empty label. For example,
            // RecurringActivity false with ParentTaskId 42 takes the second branch, while false
            // with 0 takes the third.
            if (recurringActivity) {
                string recurringRange;
                recurringRange = "Recurring activity that repeats every day from " + parentStartDate + " to " + parentEndDate;
                lblRecurringRange.Text = recurringRange;

            }
            else if (!recurringActivity && parentTaskId != 0)
            {

                // This branch covers a task that has a parent but is not itself flagged as
                // recurring.
                string recurringRange;
                recurringRange = "Recurring activity that repeats every day from " + startDate + " to " + endDate;
                lblRecurringRange.Text = recurringRange;
            }
            else
            {
                // The label is form state, so without this reset it would keep the previous task's
                // recurrence text.
                lblRecurringRange.Text = "";
            }



            // This is the header priority. Its value is the priority text (ordinal 9), tagged
            // WholeNumber. The combo is filled from EditTableUtils.getPriorityItems, and the label
            // shows the current text.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 9);
            // fieldValueKeyPriority is one variable reused for every key in the method, whatever
            // field the key describes; the name does not limit it to priority.
            FieldValueKey fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.Priority.ToString(), theFieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl2 fv_OrderStatus = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKeyPriority);
            fv_OrderStatus.populateCombo(EditTableUtils.getPriorityItems());
            fv_OrderStatus.setFieldName(Task.Priority.ToString());
            fv_OrderStatus.setFieldValueLabel(theFieldValue);

            // The control is stored in the form's fieldValueControls under
            // fieldValueKeyPriority.getKey(). This is how the form reaches it by key once the key
            // variable has moved on to the next field.
            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_OrderStatus;

            // The header due date (ordinal 3) uses a FieldValueEditableControl5. The module-info
            // panel shows the same column through a plain FieldValueEditableControl further down.
            theFieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 3);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.DueDate.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl5 fv_OrderDate = new CrmDemo.Controls.FieldValueEditableControl5(fieldValueKeyPriority);
            fv_OrderDate.setFieldName(Task.DueDate.ToString());
            fv_OrderDate.setFieldValueLabel(theFieldValue);

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_OrderDate;

            // The header status (ordinal 8) mirrors the priority setup, with its combo items taken
            // from getStatusItems.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 8);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.Status.ToString(), theFieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl2 fv_Stage = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKeyPriority);
            fv_Stage.populateCombo(EditTableUtils.getStatusItems());
            fv_Stage.setFieldName(Task.Status.ToString());
            fv_Stage.setFieldValueLabel(theFieldValue);

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Stage;

            // The owner's FullName (ordinal 1) is shown as a link to the UserAccount record with
            // UserId at ordinal 21. The owner comes from an inner join on equality, so that id is
            // set whenever a row was read.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 1);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.TaskOwner.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLinkControl fv_CreatedBy = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
            fv_CreatedBy.setFieldName(Task.TaskOwner.ToString());
            fv_CreatedBy.setFieldValueLink(theFieldValue);
            

            fv_CreatedBy.setModule(ModuleLink.UserAccount.ToString());
            fv_CreatedBy.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 21));


            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_CreatedBy;



            // The modifier name (ordinal 15) comes through a left join, so it is null for a task
            // with no matching modifier. The same control then shows the Modified timestamp
            // (ordinal 14) as its label and links to the modifier's UserId (ordinal 22).
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 15);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.Modified.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());



            CrmDemo.Controls.FieldValueLinkAndLabelControl fv_Modified = new CrmDemo.Controls.FieldValueLinkAndLabelControl(fieldValueKeyPriority);
            fv_Modified.setFieldName(Task.Modified.ToString());
            fv_Modified.setFieldValueLink(theFieldValue);

            // theFieldValue is overwritten with the timestamp only after setFieldValueLink has
            // used the name. The key built above keeps the name as its value.
            theFieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 14);
            fv_Modified.setFieldValueLabel(theFieldValue);
            fv_Modified.setModule(ModuleLink.UserAccount.ToString());
            fv_Modified.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 22));

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Modified;

            
            

            // The task subject (ordinal 2) becomes the form's title label.
            lblName.Text = DataReaderUtils.GetStringOrNull(dr, 2);



            // This second owner link, for the module-info panel, reads the same columns as
            // fv_CreatedBy but gets its own key index, because a control can sit in only one
            // panel.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 1);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.TaskOwner.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLinkControl fv_UserLink = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
            fv_UserLink.setFieldName(Task.TaskOwner.ToString());
            fv_UserLink.setFieldValueLink(theFieldValue);
            fv_UserLink.setModule(ModuleLink.UserAccount.ToString());

            fv_UserLink.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 21));

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_UserLink;

            // fv_TaskSubject and fv_TaskDueDate have no local declaration, so they are form
            // fields. They stay reachable from other frmCRM members after this method, and each
            // call replaces the controls held there.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 2);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.Subject.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            fv_TaskSubject = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKeyPriority);
            fv_TaskSubject.setRequired(true);
            fv_TaskSubject.enableMultiline();

            fv_TaskSubject.setFieldName(Task.Subject.ToString());
            fv_TaskSubject.setFieldValueLabel(theFieldValue);

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskSubject;



            // Ordinal 3 is read again here, so the header and module-info due dates show the same
            // text.
            theFieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 3);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.DueDate.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            fv_TaskDueDate = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKeyPriority);

            fv_TaskDueDate.setFieldName(Task.DueDate.ToString());
            fv_TaskDueDate.setFieldValueLabel(theFieldValue);

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskDueDate;



            // These four stay null unless the Lead or Contact branch creates them.
            // fv_TaskRelatedTo also stays null for a Contact task whose module2Type matches no
            // case.
            CrmDemo.Controls.FieldValueLinkControl fv_TaskLeadContactAccountOpportunity = null;
            CrmDemo.Controls.FieldValueLinkControl fv_TaskRelatedTo = null;
            CrmDemo.Controls.FieldValueLabelControl fv_Phone = null;
            CrmDemo.Controls.FieldValueLinkControl fv_Email = null;

            // module1IdType holds whichever related id is being resolved. It first takes ModuleId1
            // (ordinal 5) and is then reused for ModuleId2 (ordinal 7).
            long module1IdType;

            // Inside each Contact case this is set to the module's name and used both as the key's
            // field name and as the control's field name.
            string module2FieldType = "";

            if (module1Type == null) {
                // not applicable
            }
            else if (module1Type.Equals("Lead"))
            {
                // ModuleId1 (ordinal 5) is read once into module1IdType for the three lead
                // lookups. The name, phone and email come from separate EditTableUtils calls by
                // that id, not from the main query. The link reads ordinal 5 again for its own
                // module id.
                module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 5);
                theFieldValue = EditTableUtils.getLeadNameByLeadId(module1IdType);
                fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, "Lead", theFieldValue, DataTypes.Alphanumeric.ToString());
                fv_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                fv_TaskLeadContactAccountOpportunity.setFieldName("Lead");
                fv_TaskLeadContactAccountOpportunity.setFieldValueLink(theFieldValue);
                fv_TaskLeadContactAccountOpportunity.setModule(ModuleLink.Lead.ToString());
                fv_TaskLeadContactAccountOpportunity.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 5));

                fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskLeadContactAccountOpportunity;

                // The phone is shown as a plain label control, so it takes a key index and a map
                // entry but gets no register call at the end.
                theFieldValue = EditTableUtils.getLeadPhoneByLeadId(module1IdType);
                fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, "Phone", theFieldValue, DataTypes.Alphanumeric.ToString());
                fv_Phone = new CrmDemo.Controls.FieldValueLabelControl(fieldValueKeyPriority);
                fv_Phone.setFieldName("Phone");
                fv_Phone.setFieldValueLabel(theFieldValue);
                
                fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Phone;

                theFieldValue = EditTableUtils.getLeadEmailByLeadId(module1IdType);
                fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, "Email", theFieldValue, DataTypes.Alphanumeric.ToString());
                fv_Email = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                fv_Email.setFieldName("Email");
                fv_Email.setFieldValueLink(theFieldValue);
                // The email link targets the Email module with module id 0 and receives the
                // address itself through setEmail.
                fv_Email.setModule(ModuleLink.Email.ToString());
                fv_Email.setModuleId(0);
                fv_Email.setEmail(theFieldValue);
                fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Email;

                // In the Lead branch the second row has empty link text. It is still tied to the
                // Lead module, with ModuleId2 (ordinal 7) as its id and "RelatedTo" as its field
                // name.
                module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);
                theFieldValue = "";
                fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, "RelatedTo", theFieldValue, DataTypes.Alphanumeric.ToString());
                fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                fv_TaskRelatedTo.setFieldName("RelatedTo");
                fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                fv_TaskRelatedTo.setModule(ModuleLink.Lead.ToString());
                fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;
            }
            else if (module1Type.Equals("Contact"))
            {
                // This follows the Lead pattern with contact lookups. Name, phone and email each
                // come from EditTableUtils by ModuleId1 and take three consecutive value indexes.
                module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 5);

                theFieldValue = EditTableUtils.getContactNameByContactId(module1IdType);
                fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, "Contact", theFieldValue, DataTypes.Alphanumeric.ToString());
                fv_TaskLeadContactAccountOpportunity = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                fv_TaskLeadContactAccountOpportunity.setFieldName("Contact");
                fv_TaskLeadContactAccountOpportunity.setFieldValueLink(theFieldValue);
                fv_TaskLeadContactAccountOpportunity.setModule(ModuleLink.Contact.ToString());
                fv_TaskLeadContactAccountOpportunity.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 5));

                fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskLeadContactAccountOpportunity;

                 theFieldValue = EditTableUtils.getContactPhoneByContactId(module1IdType);
                fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, "Phone", theFieldValue, DataTypes.Alphanumeric.ToString());
                fv_Phone = new CrmDemo.Controls.FieldValueLabelControl(fieldValueKeyPriority);
                fv_Phone.setFieldName("Phone");
                fv_Phone.setFieldValueLabel(theFieldValue);

                fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Phone;

                  theFieldValue = EditTableUtils.getContactEmailByContactId(module1IdType);
                fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, "Email", theFieldValue, DataTypes.Alphanumeric.ToString());
                fv_Email = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                fv_Email.setFieldName("Email");
                fv_Email.setFieldValueLink(theFieldValue);
                fv_Email.setModule(ModuleLink.Email.ToString());
                fv_Email.setModuleId(0);
                fv_Email.setEmail(theFieldValue);
                fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Email;

                // Each case turns ModuleId2 (ordinal 7) into a display name with the matching
                // EditTableUtils lookup and links to the ModuleLink member of the same name. For
                // Module2 "Case", module2FieldType becomes "Case", the text comes from
                // getCaseNameByCaseId, and the link targets ModuleLink.Case with the id from
                // ordinal 7. Only a matching case takes a value index.
                switch (module2Type)
                {
                    case "Account":
                        module2FieldType = "Account";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getAccountNameByAccountId(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Account.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;
                        
                        break;
                    case "Opportunity":
                        module2FieldType = "Opportunity";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getOpportunityNameByOpportunityId(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Opportunity.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;
                        
                        break;
                    case "Campaign":
                        module2FieldType = "Campaign";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getCampaignNameByCampaignId(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Campaign.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                    case "Case":
                        module2FieldType = "Case";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getCaseNameByCaseId(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Case.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                    case "Product":
                        module2FieldType = "Product";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getProductNameByProductId(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Product.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                    case "Vendor":
                        module2FieldType = "Vendor";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getVendorNameByVendorId(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Vendor.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                    case "Quote":
                        module2FieldType = "Quote";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        // Quote, SalesOrder and Invoice pass the ordinal 7 value to lookups named
                        // by number rather than by id. The same value is also used as the link's
                        // module id.
                        theFieldValue = EditTableUtils.getQuoteNameByQuoteNumber(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Quote.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                    case "SalesOrder":
                        module2FieldType = "SalesOrder";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getSalesOrderNameBySONumber(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.SalesOrder.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                    case "Invoice":
                        module2FieldType = "Invoice";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getInvoiceNameByInvoiceNumber(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.Invoice.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                    case "PurchaseOrder":
                        module2FieldType = "PurchaseOrder";

                        module1IdType = (long)DataReaderUtils.GetInt64OrNull(dr, 7);

                        theFieldValue = EditTableUtils.getPurchaseOrderNameByPurchaseOrderId(module1IdType);
                        fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, module2FieldType, theFieldValue, DataTypes.Alphanumeric.ToString());
                        fv_TaskRelatedTo = new CrmDemo.Controls.FieldValueLinkControl(fieldValueKeyPriority);
                        fv_TaskRelatedTo.setFieldName(module2FieldType);
                        fv_TaskRelatedTo.setFieldValueLink(theFieldValue);
                        fv_TaskRelatedTo.setModule(ModuleLink.PurchaseOrder.ToString());
                        fv_TaskRelatedTo.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 7));

                        fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskRelatedTo;

                        break;
                }

            }

            // Status and priority are built a second time for the module-info panel, with new
            // indexes and combo items. The header instances cannot be reused because adding a
            // control to a second container removes it from the first.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 8);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.Status.ToString(), theFieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl2 fv_TaskStatus = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKeyPriority);
            fv_TaskStatus.populateCombo(EditTableUtils.getStatusItems());
            fv_TaskStatus.setFieldName(Task.Status.ToString());
            fv_TaskStatus.setFieldValueLabel(theFieldValue);

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskStatus;

            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 9);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.Priority.ToString(), theFieldValue, DataTypes.WholeNumber.ToString());
            CrmDemo.Controls.FieldValueEditableControl2 fv_TaskPriority = new CrmDemo.Controls.FieldValueEditableControl2(fieldValueKeyPriority);
            fv_TaskPriority.populateCombo(EditTableUtils.getPriorityItems());
            fv_TaskPriority.setFieldName(Task.Priority.ToString());
            fv_TaskPriority.setFieldValueLabel(theFieldValue);

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskPriority;

            // Ordinal 10 is read with GetBoolean three times: as the key's value text ("True" or
            // "False"), into previousSendEmailNotification, and for the label and checkbox. A
            // database null there would throw.
            theFieldValue = dr.GetBoolean(10).ToString();
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.SendNotificationEmail.ToString(), theFieldValue, DataTypes.Boolean.ToString());

            // previousSendEmailNotification is form state that keeps the flag as it was loaded for
            // this task.
            previousSendEmailNotification = dr.GetBoolean(10);

            CrmDemo.Controls.FieldValueEditableCheckboxControl fv_TaskSendNotificationEmail = new CrmDemo.Controls.FieldValueEditableCheckboxControl(fieldValueKeyPriority);
            fv_TaskSendNotificationEmail.setFieldName(Task.SendNotificationEmail.ToString());

            // The label shows the flag through StringUtils.toYesNo, while the checkbox receives
            // the raw bool.
            fv_TaskSendNotificationEmail.setFieldValueLabel(StringUtils.toYesNo(dr.GetBoolean(10)));
            fv_TaskSendNotificationEmail.setFieldValueCheckbox(dr.GetBoolean(10));

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_TaskSendNotificationEmail;



            // The key's field name and the control's field name use the Campaign enum's Created
            // name, while theModule is still "Task". The link shows the owner's FullName (ordinal
            // 1), the label shows the Created timestamp (ordinal 13), and the link target is the
            // owner's UserId (ordinal 21).
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 1);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Campaign.Created.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLinkAndLabelControl fv_CampaignCreated = new CrmDemo.Controls.FieldValueLinkAndLabelControl(fieldValueKeyPriority);
            fv_CampaignCreated.setFieldName(Campaign.Created.ToString());
            fv_CampaignCreated.setFieldValueLink(theFieldValue);



            theFieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 13);
            fv_CampaignCreated.setFieldValueLabel(theFieldValue);
            fv_CampaignCreated.setModule(ModuleLink.UserAccount.ToString());
            fv_CampaignCreated.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 21));

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_CampaignCreated;



            // This is the module-info Modified row. It reads the same columns as the header's
            // fv_Modified (15, 14 and 22) but is named through Campaign.Modified.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 15);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Campaign.Modified.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueLinkAndLabelControl fv_Modified1 = new CrmDemo.Controls.FieldValueLinkAndLabelControl(fieldValueKeyPriority);
            fv_Modified1.setFieldName(Campaign.Modified.ToString());
            fv_Modified1.setFieldValueLink(theFieldValue);



            theFieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 14);
            fv_Modified1.setFieldValueLabel(theFieldValue);
            fv_Modified1.setModule(ModuleLink.UserAccount.ToString());
            fv_Modified1.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 22));

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Modified1;




            // The description (ordinal 12) is multiline editable text and goes alone to the
            // description panel.
            theFieldValue = DataReaderUtils.GetStringOrNull(dr, 12);
            fieldValueKeyPriority = new FieldValueKey(valueCounter++, id, theModule, Task.Description.ToString(), theFieldValue, DataTypes.Alphanumeric.ToString());
            CrmDemo.Controls.FieldValueEditableControl fv_Description = new CrmDemo.Controls.FieldValueEditableControl(fieldValueKeyPriority);
            fv_Description.enableMultiline();
            fv_Description.setFieldName(Task.Description.ToString());
            fv_Description.setFieldValueLabel(theFieldValue);

            fieldValueControls[fieldValueKeyPriority.getKey()] = fv_Description;

            // Each panel is cleared before it is filled, so a repeat call replaces the previous
            // task's controls instead of appending to them. The Add order is the layout order:
            // labels and values alternate, so each name lands in the cell just before its value.
            this.tlpHeader.Controls.Clear();
            this.tlpHeader.Controls.Add(fn_Priority);
            this.tlpHeader.Controls.Add(fv_OrderStatus);
            this.tlpHeader.Controls.Add(fn_FollowUp);
            this.tlpHeader.Controls.Add(fv_OrderDate);
            this.tlpHeader.Controls.Add(fn_Status);
            this.tlpHeader.Controls.Add(fv_Stage);
            this.tlpHeader.Controls.Add(fn_CreatedBy);
            this.tlpHeader.Controls.Add(fv_CreatedBy);
            this.tlpHeader.Controls.Add(fn_Modified);
            this.tlpHeader.Controls.Add(fv_Modified);

            // The module-info panel follows the same label-then-value pattern, with the owner
            // link, subject and due date first.
            this.tlpModuleInfo.Controls.Clear();
            this.tlpModuleInfo.Controls.Add(fn_TaskOwner);
            this.tlpModuleInfo.Controls.Add(fv_UserLink);
            this.tlpModuleInfo.Controls.Add(fn_TaskSubject);
            this.tlpModuleInfo.Controls.Add(fv_TaskSubject);

            this.tlpModuleInfo.Controls.Add(fn_TaskDueDate);
            this.tlpModuleInfo.Controls.Add(fv_TaskDueDate);

            // This pair and the Phone, Email and related-to pairs below are the Add calls whose
            // arguments may be null, depending on which module branches ran above.
            this.tlpModuleInfo.Controls.Add(fn_TaskLeadContactAccountOpportunity);
            this.tlpModuleInfo.Controls.Add(fv_TaskLeadContactAccountOpportunity);

            this.tlpModuleInfo.Controls.Add(fn_Phone);
            this.tlpModuleInfo.Controls.Add(fv_Phone);
            this.tlpModuleInfo.Controls.Add(fn_Email);
            this.tlpModuleInfo.Controls.Add(fv_Email);

            this.tlpModuleInfo.Controls.Add(fn_TaskRelatedTo);
            this.tlpModuleInfo.Controls.Add(fv_TaskRelatedTo);

            // From here the label texts differ from the variable names; the pairing by text is
            // noted where these labels are created.
            this.tlpModuleInfo.Controls.Add(fn_Stage);
            this.tlpModuleInfo.Controls.Add(fv_TaskStatus);
            this.tlpModuleInfo.Controls.Add(fn_CloseDate);
            this.tlpModuleInfo.Controls.Add(fv_TaskPriority);
            this.tlpModuleInfo.Controls.Add(fn_SendEmailNotification);
            this.tlpModuleInfo.Controls.Add(fv_CampaignCreated);
            this.tlpModuleInfo.Controls.Add(fn_Modified1);
            this.tlpModuleInfo.Controls.Add(fv_TaskSendNotificationEmail);
            this.tlpModuleInfo.Controls.Add(fn_Modified2);
            this.tlpModuleInfo.Controls.Add(fv_Modified1);

            // The description panel holds only the description pair.
            this.tlpDescriptionInfo.Controls.Clear();
            this.tlpDescriptionInfo.Controls.Add(fn_Description);
            this.tlpDescriptionInfo.Controls.Add(fv_Description);

            // The register calls run after every control is in its panel. Each control class has
            // its own register method: 2 for the combo controls, 5 for the header date, plus Link,
            // LinkAndLabel, Checkbox and the plain Editable variant. A new field must use the
            // method that matches its class, and fv_Phone, a label control, gets none.
            registerHeaderEditableEvents2(fv_OrderStatus);
            registerHeaderEditableEvents5(fv_OrderDate);
            registerHeaderEditableEvents2(fv_Stage);
            registerHeaderLinkEvents(fv_CreatedBy);
            registerHeaderLinkAndLabelEvents(fv_Modified);
            registerHeaderLinkEvents(fv_UserLink);
            registerHeaderEditableEvents(fv_TaskSubject);
            registerHeaderEditableEvents(fv_TaskDueDate);
            // These three may be null when the module branches above did not create them.
            registerHeaderLinkEvents(fv_TaskLeadContactAccountOpportunity);
            registerHeaderLinkEvents(fv_TaskRelatedTo);
            registerHeaderLinkEvents(fv_Email);
            registerHeaderEditableEvents2(fv_TaskStatus);
            registerHeaderEditableEvents2(fv_TaskPriority);
            registerHeaderEditableCheckboxEvents(fv_TaskSendNotificationEmail);
            registerHeaderLinkAndLabelEvents(fv_CampaignCreated);
            registerHeaderLinkAndLabelEvents(fv_Modified1);
            registerHeaderEditableEvents(fv_Description);

            // showTaskFields runs last, after every panel is filled and every control registered.
            showTaskFields();
        }

    }
}
