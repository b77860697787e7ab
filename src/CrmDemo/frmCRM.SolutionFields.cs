/*
 * Loads one solution record by its number and rebuilds the form's three layout panels from it: a
 * header strip, a detail table and a question/answer section. A single joined query supplies every
 * value. Label controls are created first, and then a value control for each label is built from
 * the open reader. Each value control is keyed and stored in the shared fieldValueControls map.
 * Once the reader is closed, the panels are cleared and refilled in label/value pairs, event
 * handlers are wired to the interactive controls, and showSolutionFields is called last to display
 * the result.
 */
using CrmDemo.Controls;
using CrmDemo.DataModel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Reads columns by position, so the select list order is the contract: 0 number, 1 title,
        /// 2 owner name, 3 status, 4 product id, 5 product name, 6 question, 7 answer, 8 created, 9
        /// modified, 10 modifier name, 11 owner user id, 12 modifier user id.
        /// </summary>
        private void populateSolutionFields(long id)
        {
            // The owner join is inner, so a solution whose owner id matches no UserAccount row
            // yields no row at all. Product, status and modifier are outer joins, so those columns
            // can come back null, which is why the OrNull readers are used for them. The text ends
            // in the comparison, and sqlDataReader receives the id to complete it.
            string sqlSelect = "select s.SolutionNumber, s.SolutionTitle, ua.FirstName + ' ' + ua.LastName As FullName, ss.Status, p.ProductId, p.ProductName, s.Question, s.Answer, s.Created, s.Modified,  " +
                "ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId    From Solution s " +
                "inner join UserAccount ua on s.SolutionOwnerId = ua.UserId " +
                "left outer join Product p on s.ProductId = p.ProductId left outer join SolutionStatus ss on s.StatusId = ss.Id " +
                "left outer join UserAccount ua2 on s.ModifiedBy = ua2.UserId " +
                "where s.SolutionNumber = ";

            // The connection held in the form's conn field is closed before that field is
            // overwritten with a new one, so the old one is not left open.
            if (conn != null)
                conn.Close();
            conn = CrmDatabase.GetConnection();
            SqlDataReader dr = sqlDataReader(sqlSelect, id);

            // When no row matches, the method returns before touching any panel, so whatever was
            // shown before stays on screen and showSolutionFields is not called.
            if (!dr.Read())
            {
                dr.Close();
                return;
            }

            // Each label control takes the next row index in creation order, giving 0 through 14
            // across all fifteen labels.
            int rowCount = 0;

            // Header labels, indices 0 to 4: product, status, owner, comment count, number.
            FieldNameLabelControl fnlProductName2 = new FieldNameLabelControl(rowCount++);
            fnlProductName2.setFieldNameLabel("Product Name");
            FieldNameLabelControl fnlStatus2 = new FieldNameLabelControl(rowCount++);
            fnlStatus2.setFieldNameLabel("Status");
            FieldNameLabelControl fnlSolutionOwner2 = new FieldNameLabelControl(rowCount++);
            fnlSolutionOwner2.setFieldNameLabel("Solution Owner");
            FieldNameLabelControl fnlNoOfComments2 = new FieldNameLabelControl(rowCount++);
            fnlNoOfComments2.setFieldNameLabel("No Of Comments");
            FieldNameLabelControl fnlSolutionNumber = new FieldNameLabelControl(rowCount++);
            fnlSolutionNumber.setFieldNameLabel("Solution Number");

            //Table 2
            FieldNameLabelControl fnlSolutionNumber2 = new FieldNameLabelControl(rowCount++);
            // Detail-table labels take indices 5 to 12.
            fnlSolutionNumber2.setFieldNameLabel("Solution Number");
            FieldNameLabelControl fnlSolutionOwner = new FieldNameLabelControl(rowCount++);
            fnlSolutionOwner.setFieldNameLabel("Solution Owner");
            FieldNameLabelControl fnlSolutionTitle = new FieldNameLabelControl(rowCount++);
            // The leading asterisk marks a mandatory field and goes together with setRequired on
            // both this label and the matching value control.
            fnlSolutionTitle.setFieldNameLabel("*Solution Title");
            fnlSolutionTitle.setRequired(true);
            FieldNameLabelControl fnlProductName = new FieldNameLabelControl(rowCount++);
            fnlProductName.setFieldNameLabel("Product Name");
            FieldNameLabelControl fnlStatus = new FieldNameLabelControl(rowCount++);
            fnlStatus.setFieldNameLabel("Status");
            FieldNameLabelControl fnlNoOfComments = new FieldNameLabelControl(rowCount++);
            fnlNoOfComments.setFieldNameLabel("No Of Comments");
            FieldNameLabelControl fnlCreatedBy = new FieldNameLabelControl(rowCount++);
            fnlCreatedBy.setFieldNameLabel("Created By");
            FieldNameLabelControl fnlModifiedBy = new FieldNameLabelControl(rowCount++);
            fnlModifiedBy.setFieldNameLabel("Modified By");

            //Description
            FieldNameLabelControl fnlQuestion = new FieldNameLabelControl(rowCount++);
            // Question and answer labels are indices 13 and 14, both required.
            fnlQuestion.setFieldNameLabel("*Question");
            fnlQuestion.setRequired(true);
            FieldNameLabelControl fnlAnswer = new FieldNameLabelControl(rowCount++);
            fnlAnswer.setFieldNameLabel("*Answer");
            fnlAnswer.setRequired(true);

            // Reset so the value controls reuse the same indices in the same order, pairing each
            // value with its label. For example, the title label got 7 above, and the title value
            // key below is also the eighth one created, so it gets 7.
            rowCount = 0;

            //Table 1
            string table = "Solution";

            // Reused for every field in turn; each block below overwrites it before building its
            // key.
            string fieldValue = "";

                //Solution Fields
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 5);
                // The key records the row index, the record id, the table, the field name, the
                // current value and a data type. The product field is typed as a whole number even
                // though the value stored here is the product name.
                FieldValueKey fvkProductLookup = new FieldValueKey(rowCount++, id, table, Solution.Product.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
                FieldValueLinkControl fvtProductLookup = new FieldValueLinkControl(fvkProductLookup);
                fvtProductLookup.setFieldName(Solution.Product.ToString());
                fvtProductLookup.setFieldValueLink(fieldValue);
                fvtProductLookup.setModule(ModuleLink.Product.ToString());
                // The link target is the product id from column 4, while the visible text is the
                // name from column 5.
                fvtProductLookup.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 4));
                // Stored under the key's getKey() result so code outside this method can look the
                // control up by key.
                fieldValueControls[fvkProductLookup.getKey()] = fvtProductLookup;

                fieldValue = DataReaderUtils.GetStringOrNull(dr, 3);
                FieldValueKey fvkStatusCombo = new FieldValueKey(rowCount++, id, table, Solution.Status.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
                FieldValueEditableControl2 fvtStatusCombo = new FieldValueEditableControl2(fvkStatusCombo);
                // The combo's items are loaded before its current value is set from column 3.
                fvtStatusCombo.populateCombo(EditTableUtils.getSolutionStatusItems());
                fvtStatusCombo.setFieldName(Solution.Status.ToString());
                fvtStatusCombo.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkStatusCombo.getKey()] = fvtStatusCombo;

                fieldValue = DataReaderUtils.GetStringOrNull(dr, 2);
                FieldValueKey fvkSolutionOwner = new FieldValueKey(rowCount++, id, table, Solution.SolutionOwner.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
                FieldValueLinkControl fvtSolutionOwner = new FieldValueLinkControl(fvkSolutionOwner);
                fvtSolutionOwner.setFieldName(Solution.SolutionOwner.ToString());
                fvtSolutionOwner.setFieldValueLink(fieldValue);
                fvtSolutionOwner.setModule(ModuleLink.UserAccount.ToString());
                // The owner link points at the owner's user id in column 11 and shows the full
                // name built in the query.
                fvtSolutionOwner.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 11));
                fieldValueControls[fvkSolutionOwner.getKey()] = fvtSolutionOwner;

                // The comment count comes from a separate EditTableUtils call rather than from the
                // reader, and is turned into text for the label.
                fieldValue = EditTableUtils.getNoOfCommentsBySolutionNumber(moduleId).ToString();
                FieldValueKey fvkNoOfComments = new FieldValueKey(rowCount++, id, table, "NoOfComments", fieldValue, DataTypes.WholeNumber.ToString());
                // This control is assigned to a form field rather than a local, so it stays
                // reachable after the method returns.
                fvh_NoOfComments = new FieldValueLabelControl(fvkNoOfComments);
                fvh_NoOfComments.setFieldName("NoOfComments");
                fvh_NoOfComments.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkNoOfComments.getKey()] = fvh_NoOfComments;
                
                // The number is read as a 64-bit value and converted to text for the read-only
                // label.
                fieldValue = DataReaderUtils.GetInt64OrNull(dr, 0).ToString();
                FieldValueKey fvkSolutionNumber = new FieldValueKey(rowCount++, id, table, Solution.SolutionNumber.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
                FieldValueLabelControl fvhSolutionNumber = new FieldValueLabelControl(fvkSolutionNumber);
                fvhSolutionNumber.setFieldName(Solution.SolutionNumber.ToString());
                fvhSolutionNumber.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkSolutionNumber.getKey()] = fvhSolutionNumber;

                // The form's name label shows the solution title from column 1.
                lblName.Text = DataReaderUtils.GetStringOrNull(dr, 1);

                //Table 2

                fieldValue = DataReaderUtils.GetInt64OrNull(dr, 0).ToString();
                // The detail table gets its own copies of the header fields, because a WinForms
                // control can have only one parent.
                FieldValueKey fvkSolutionNumber2 = new FieldValueKey(rowCount++, id, table, Solution.SolutionNumber.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
                FieldValueLabelControl fvhSolutionNumber2 = new FieldValueLabelControl(fvkSolutionNumber2);
                fvhSolutionNumber2.setFieldName(Solution.SolutionNumber.ToString());
                fvhSolutionNumber2.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkSolutionNumber2.getKey()] = fvhSolutionNumber2;
                
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 2);
                FieldValueKey fvkSolutionOwner2 = new FieldValueKey(rowCount++, id, table, Solution.SolutionOwner.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
                FieldValueLinkControl fvtSolutionOwner2 = new FieldValueLinkControl(fvkSolutionOwner2);
                fvtSolutionOwner2.setFieldName(Solution.SolutionOwner.ToString());
                fvtSolutionOwner2.setFieldValueLink(fieldValue);
                fvtSolutionOwner2.setModule(ModuleLink.UserAccount.ToString());
                fvtSolutionOwner2.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 11));
                fieldValueControls[fvkSolutionOwner2.getKey()] = fvtSolutionOwner2;
                
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 1);
                FieldValueKey fvkSolutionTitle = new FieldValueKey(rowCount++, id, table, Solution.SolutionTitle.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
                // The title is the only single-line editable text field here, and it is required.
                FieldValueEditableControl fvehSolutionTitle = new FieldValueEditableControl(fvkSolutionTitle);
                fvehSolutionTitle.setRequired(true);
                fvehSolutionTitle.setFieldName(Solution.SolutionTitle.ToString());
                fvehSolutionTitle.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkSolutionTitle.getKey()] = fvehSolutionTitle;

                fieldValue = DataReaderUtils.GetStringOrNull(dr, 5);
                FieldValueKey fvkProductLookup2 = new FieldValueKey(rowCount++, id, table, Solution.Product.ToString(), fieldValue, DataTypes.WholeNumber.ToString());                
                FieldValueLinkControl fvtProductLookup2 = new FieldValueLinkControl(fvkProductLookup2);
                fvtProductLookup2.setFieldName(Solution.Product.ToString());
                fvtProductLookup2.setFieldValueLink(fieldValue);
                fvtProductLookup2.setModule(ModuleLink.Product.ToString());
                fvtProductLookup2.setModuleId(DataReaderUtils.GetInt64OrNull(dr, 4));
                fieldValueControls[fvkProductLookup2.getKey()] = fvtProductLookup2;
                
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 3);
                FieldValueKey fvkStatusCombo2 = new FieldValueKey(rowCount++, id, table, Solution.Status.ToString(), fieldValue, DataTypes.WholeNumber.ToString());
                FieldValueEditableControl2 fvtStatusCombo2 = new FieldValueEditableControl2(fvkStatusCombo2);
                fvtStatusCombo2.populateCombo(EditTableUtils.getSolutionStatusItems());
                fvtStatusCombo2.setFieldName(Solution.Status.ToString());
                fvtStatusCombo2.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkStatusCombo2.getKey()] = fvtStatusCombo2;
                
                fieldValue = EditTableUtils.getNoOfCommentsBySolutionNumber(moduleId).ToString();
                FieldValueKey fvkNoOfComments2 = new FieldValueKey(rowCount++, id, table, "NoOfComments", fieldValue, DataTypes.WholeNumber.ToString());
                // This is the second form-level comment-count control, the detail-table copy of
                // the one in the header.
                fv_NoOfComments = new FieldValueLabelControl(fvkNoOfComments2);
                fv_NoOfComments.setFieldName("NoOfComments");
                fv_NoOfComments.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkNoOfComments2.getKey()] = fv_NoOfComments;
                
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 2);
                // The created cell pairs a link, holding the owner name from column 2 with the
                // owner id from column 11, with a label holding the created timestamp from column
                // 8.
                FieldValueKey fvkCreatedBy = new FieldValueKey(rowCount++, id, table, Campaign.Created.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
                FieldValueLinkAndLabelControl fvltCreate = new FieldValueLinkAndLabelControl(fvkCreatedBy);
                fvltCreate.setFieldName(Campaign.Created.ToString());
                fvltCreate.setFieldValueLink(fieldValue);

                // The date helper's result is assigned to the string variable and used as the
                // label text.
                fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 8);
                fvltCreate.setFieldValueLabel(fieldValue);
                fvltCreate.setModule(ModuleLink.UserAccount.ToString());
                fvltCreate.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 11));

                fieldValueControls[fvkCreatedBy.getKey()] = fvltCreate;

                // The modified cell uses the modifier name from column 10, the timestamp from
                // column 9 and the modifier id from column 12, all from the outer join and so
                // possibly null.
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 10);
                FieldValueKey fvkModifiedBy = new FieldValueKey(rowCount++, id, table, Campaign.Modified.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
                FieldValueLinkAndLabelControl fvltModify = new FieldValueLinkAndLabelControl(fvkModifiedBy);
                fvltModify.setFieldName(Campaign.Modified.ToString());
                fvltModify.setFieldValueLink(fieldValue);

                fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 9);
                fvltModify.setFieldValueLabel(fieldValue);
                fvltModify.setModule(ModuleLink.UserAccount.ToString());
                fvltModify.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 12));
                fieldValueControls[fvkModifiedBy.getKey()] = fvltModify;

                //Description

                fieldValue = DataReaderUtils.GetStringOrNull(dr, 6);
                FieldValueKey fvkQuestion = new FieldValueKey(rowCount++, id, table, Solution.Question.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
                FieldValueEditableControl fvehQuestionLabel = new FieldValueEditableControl(fvkQuestion);
                fvehQuestionLabel.setRequired(true);
                // Question and answer are multiline because their text can be long.
                fvehQuestionLabel.enableMultiline();
                fvehQuestionLabel.setFieldName(Solution.Question.ToString());
                fvehQuestionLabel.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkQuestion.getKey()] = fvehQuestionLabel;

                // This is the last column read. The reader is closed right after it, and nothing
                // below reads from dr, because a closed SqlDataReader throws on further reads.
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 7);
                dr.Close();
                FieldValueKey fvkAnswer = new FieldValueKey(rowCount++, id, table, Solution.Answer.ToString(), fieldValue, DataTypes.Alphanumeric.ToString());
                FieldValueEditableControl fvehAnswerLabel = new FieldValueEditableControl(fvkAnswer);
                fvehAnswerLabel.setRequired(true);
                fvehAnswerLabel.enableMultiline();
                fvehAnswerLabel.setFieldName(Solution.Answer.ToString());
                fvehAnswerLabel.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkAnswer.getKey()] = fvehAnswerLabel;           
            
            // Each panel is cleared first so repeated loads replace the old controls instead of
            // adding to them. Controls are added as label then value, so every pair lands in
            // neighbouring cells in the panel's fill order.
            tlpHeader.Controls.Clear();
            tlpHeader.Controls.Add(fnlProductName2);
            tlpHeader.Controls.Add(fvtProductLookup);
            tlpHeader.Controls.Add(fnlStatus2);
            tlpHeader.Controls.Add(fvtStatusCombo);
            tlpHeader.Controls.Add(fnlSolutionOwner2);
            tlpHeader.Controls.Add(fvtSolutionOwner);
            tlpHeader.Controls.Add(fnlNoOfComments2);
            tlpHeader.Controls.Add(fvh_NoOfComments);
            tlpHeader.Controls.Add(fnlSolutionNumber);
            tlpHeader.Controls.Add(fvhSolutionNumber);

            // The detail table receives eight pairs, indices 5 to 12, in the same order as their
            // labels were created.
            tlpModuleInfo.Controls.Clear();
            tlpModuleInfo.Controls.Add(fnlSolutionNumber2);
            tlpModuleInfo.Controls.Add(fvhSolutionNumber2);
            tlpModuleInfo.Controls.Add(fnlSolutionOwner);
            tlpModuleInfo.Controls.Add(fvtSolutionOwner2);
            tlpModuleInfo.Controls.Add(fnlSolutionTitle);
            tlpModuleInfo.Controls.Add(fvehSolutionTitle);
            tlpModuleInfo.Controls.Add(fnlProductName);
            tlpModuleInfo.Controls.Add(fvtProductLookup2);
            tlpModuleInfo.Controls.Add(fnlStatus);
            tlpModuleInfo.Controls.Add(fvtStatusCombo2);
            tlpModuleInfo.Controls.Add(fnlNoOfComments);
            tlpModuleInfo.Controls.Add(fv_NoOfComments);
            tlpModuleInfo.Controls.Add(fnlCreatedBy);
            tlpModuleInfo.Controls.Add(fvltCreate);
            tlpModuleInfo.Controls.Add(fnlModifiedBy);
            tlpModuleInfo.Controls.Add(fvltModify);

            // The description panel holds only the two required multiline fields.
            tlpDescriptionInfo.Controls.Clear();
            tlpDescriptionInfo.Controls.Add(fnlQuestion);
            tlpDescriptionInfo.Controls.Add(fvehQuestionLabel);
            tlpDescriptionInfo.Controls.Add(fnlAnswer);
            tlpDescriptionInfo.Controls.Add(fvehAnswerLabel);

            //Register events to link controls
            registerHeaderLinkEvents(fvtProductLookup);
            // Handlers are wired by control type: links, combo editors, text editors and
            // link-and-label cells. The plain label controls for the number and comment count get
            // no handlers. Wiring happens after the controls are placed in their panels.
            registerHeaderEditableEvents2(fvtStatusCombo);
            registerHeaderLinkEvents(fvtSolutionOwner);
            registerHeaderEditableEvents(fvehSolutionTitle);
            registerHeaderLinkEvents(fvtSolutionOwner2);
            registerHeaderEditableEvents2(fvtStatusCombo2);
            registerHeaderLinkEvents(fvtProductLookup2);
            registerHeaderLinkAndLabelEvents(fvltCreate);
            registerHeaderLinkAndLabelEvents(fvltModify);
            registerHeaderEditableEvents(fvehQuestionLabel);
            registerHeaderEditableEvents(fvehAnswerLabel);

            // Runs only after all three panels have been refilled and their handlers wired.
            showSolutionFields();
        }
    }   
}
