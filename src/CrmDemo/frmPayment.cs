/*
 * Lets a user record a new payment against an invoice or edit an existing one, validating the
 * inputs and then calling the P_RecordPayment or P_EditPayment stored procedure. A caller sets the
 * form up through its setters before showing it: setInvoiceNumber also fetches the balance due,
 * and setEditMode switches both Load and the save button to the edit path. On Load, the edit path
 * reads the stored payment into the controls, and both paths fill the payment-method list. Saving
 * checks the errors the Validating handlers left on the ErrorProvider, asks for confirmation when
 * the amount exceeds the balance due, and logs an invoice activity. A new payment may also email a
 * thank-you note, and after a save the form closes and raises RecordPaymentClicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CrmDemo
{
    public partial class frmPayment : Form
    {
        /// <summary>
        /// Static, so every open frmPayment shares one connection field. Each method that queries
        /// replaces it with a fresh connection from CrmDatabase.GetConnection and closes it again
        /// before returning.
        /// </summary>
        private static SqlConnection conn = null;
        /// <summary>
        /// Raised by btnRecordPayment_Click only after a save returned true and the form was
        /// closed. Subscribers get no arguments, so they must re-read whatever state they need.
        /// </summary>
        internal event RecordPaymentClickHandler RecordPaymentClicked;
        internal delegate void RecordPaymentClickHandler();
        /// <summary>
        /// True selects the add path in Load and btnRecordPayment_Click. setEditMode clears it, and
        /// that must happen before the form loads because Load reads it only once.
        /// </summary>
        private bool isNew = true;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private long paymentId;
        private long invoiceNumber;
        /// <summary>
        /// Null means no address is known; in add mode Load then disables both thank-you
        /// checkboxes. Otherwise the address becomes the text of chkEmail.
        /// </summary>
        private string toEmail;
        /// <summary>
        /// Filled by setInvoiceNumber or setBalanceDue, shown in lblBalanceDue on Load and compared
        /// with the entered amount in recordPayment. updatePayment ignores it and re-reads the
        /// balance from the database.
        /// </summary>
        private double balanceDue;

        public frmPayment()
        {
            InitializeComponent();
            // The Validating handlers are attached here, after InitializeComponent has created the
            // controls they refer to.
            registerValidationEvents();
        }

        public string getToEmail()
        {
            return toEmail;
        }

        public void setToEmail(string email)
        {
            toEmail = email;
            // Keeps the checkbox text in step when the address is set after construction; Load and
            // chkSendThankYou_CheckedChanged apply it again.
            chkEmail.Text = toEmail;
        }

        public long getPaymentId()
        {
            return paymentId;
        }

        public void setPaymentId(long paymentId)
        {
            this.paymentId = paymentId;
        }

        public long getInvoiceNumber()
        {
            return invoiceNumber;
        }

        public void setInvoiceNumber(long invoiceNumber)
        {
            this.invoiceNumber = invoiceNumber;
            // The balance is fetched as soon as the invoice is known, so this setter must run
            // before the form loads. Otherwise the Balance Due label and the overpayment check in
            // recordPayment see zero.
            setBalanceDue(EditTableUtils.getBalanceDueByInvoiceNumber(this.invoiceNumber));
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public bool getIsNew()
        {
            return isNew;
        }

        public void setBalanceDue(double balance)
        {
            // Overwrites whatever setInvoiceNumber fetched, so calling it afterwards replaces the
            // database value.
            balanceDue = balance;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void setEditMode(long paymentId)
        {
            // Call before showing the form, because Load branches on isNew. The title set here is
            // replaced on Load by the invoice title.
            setIsNew(false);
            setPaymentId(paymentId);
            this.Text = "Edit Payment";
        }

        private void initializeDbConnection()
        {
            conn = CrmDatabase.GetConnection();
            conn.Open();
        }

        private void frmPayment_Load(object sender, EventArgs e)
        {
            // Opening and at once closing the shared connection makes conn non-null. It also lets
            // a failure to reach the database surface as an exception from Load, before any
            // control is filled.
            initializeDbConnection();
            conn.Close();
            if(toEmail != null)
            {
                chkEmail.Text = toEmail;
            }

            /* If edit mode - fetch details first, fill those fields before setting default values */
            if (isNew)
            {
                // In add mode the fields start from their designer defaults (bank charges 0.0 and
                // disabled, method Cash), so only the payment-method list needs filling.
                setDefaults();
                this.Text = "Payment for Invoice " + invoiceNumber;
                lblBalanceDue.Text = "(Balance Due: " + balanceDue + ")";
                // Without an address no note can be emailed, so both checkboxes are greyed out.
                // chkEmail also stays hidden until chkSendThankYou is ticked.
                if (toEmail == null)
                {
                    chkSendThankYou.Enabled = false;
                    chkEmail.Enabled = false;
                }
                else
                {
                    chkSendThankYou.Enabled = true;
                    chkEmail.Enabled = true;
                }
            }
            else
            {
                // Edit mode leaves the thank-you checkboxes' Enabled state alone; loadPaymentData
                // hides them instead when the payment is found.
                loadPaymentData(getPaymentId());
                setDefaults();
                this.Text = "Payment for Invoice " + invoiceNumber;
                lblBalanceDue.Text = "(Balance Due: " + balanceDue + ")";
            }
        }

        private void loadPaymentData(long paymentId)
        {
            // The reader below reads by ordinal, so indexes 1 to 7 must keep this select order.
            // The left join keeps payments whose PaymentMethodId has no matching row, which gives
            // a null method.
            String selectSql = "select p.PaymentId,p.AmountReceived, p.BankCharges, p.TaxDeducted,p.PaymentDate, pm.Method, p.ReferenceNumber, p.Notes, p.SendThankYou " +
                             "from Payments p " +
                             "left outer join PaymentMethod pm on p.PaymentMethodId = pm.Id " +
                             "where p.PaymentId = @PaymentId";
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand workCommand = new SqlCommand(selectSql, conn);
                // The id is passed as a parameter rather than concatenated into the SQL text.
                workCommand.Parameters.Add(new SqlParameter("@PaymentId", paymentId));

                conn.Open();
                workCommand.CommandType = CommandType.Text;
                SqlDataReader idr = workCommand.ExecuteReader();

                if(idr.HasRows)
                {
                    idr.Read();
                    txtAmountReceived.Text = DataReaderUtils.GetDecimalOrNull(idr, 1);
                    txtBankCharges.Text = DataReaderUtils.GetDecimalOrNull(idr, 2);
                    chkTaxDeducted.Checked = idr.GetBoolean(3);
                    dtpPaymentDate.Text = DataReaderUtils.GetDateTimeOrNull(idr, 4);
                    cboPaymentMethod.Text = DataReaderUtils.GetStringOrNull((IDataReader)idr, 5);
                    txtRefNumber.Text = DataReaderUtils.GetStringOrNull((IDataReader)idr, 6);
                    txtNotes.Text = DataReaderUtils.GetStringOrNull((IDataReader)idr, 7);
                    // An existing payment cannot send a thank-you note from this form, so both
                    // checkboxes are hidden. updatePayment passes no @SendThankYou parameter.
                    chkSendThankYou.Visible = false;
                    chkEmail.Visible = false;
                }
                else
                {
                    // With no matching row the controls keep their designer defaults, the form
                    // still opens in edit mode, and the message goes only to the console.
                    Console.WriteLine("No rows found for PaymentId " + paymentId);
                }
            }
            catch (SqlException se)
            {
                // Each failure is shown to the user and swallowed, so Load goes on to setDefaults
                // with whatever fields were filled.
                System.Windows.Forms.MessageBox.Show(se.Message);
            }
            catch (InvalidOperationException ioe)
            {
                System.Windows.Forms.MessageBox.Show(ioe.Message);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        // default settings for controls in add & edit modes
        private void setDefaults()
        {
            // for dropdowns - set data source 1st
            populatePaymentMethodCombo();
        }

        private void populatePaymentMethodCombo()
        {
            // Items are appended, not replaced, so a second call on the same form would list each
            // method twice; Load reaches this once.
            List<string> profileList = EditTableUtils.getPaymentMethodItems();
            foreach (string o in profileList)
                this.cboPaymentMethod.Items.Add(o);
        }

        /// <summary>
        /// Saves an edited payment through P_EditPayment. It re-reads the old amount and the
        /// invoice balance from the database rather than using balanceDue, so the check reflects
        /// the stored state at the moment of saving.
        /// </summary>
        private bool updatePayment()
        {
            SqlDataReader sqlDataReader = null;
            double newAmountReceived = Convert.ToDouble(txtAmountReceived.Text);
            double oldAmountReceived = EditTableUtils.getAmountReceivedByPaymentId(paymentId);
            double oldBalanceDue = EditTableUtils.getBalanceDueByInvoiceNumber(invoiceNumber);
            double newBalanceDue = 0.0;
            bool saved = false;
            // The old payment is taken back out of the balance and the new one applied. Example:
            // balance 100, old amount 50 and new amount 80 give 100 + (50 - 80) = 70 still unpaid,
            // while a new amount of 200 gives -50, an overpayment of 50.
            double unpaidAmount = (oldBalanceDue + (oldAmountReceived - newAmountReceived));
            unpaidAmount = StringUtils.roundOff2Decimal_Double(unpaidAmount);
            // The activity text is built before saving from the stored old amount and the typed
            // new amount; it is logged only if the save ran.
            string detailString = string.Format(DetailStrings.DETAILS_PAYMENT_EDITED, invoiceNumber, oldAmountReceived, newAmountReceived);

            // A negative remainder means the new amount exceeds what was due, and the user must
            // answer Yes before anything is written.
            if (unpaidAmount < 0.0)
            {
                /* The amount received exceeds the balance */
                newBalanceDue = (-1.0) * unpaidAmount;
                // newBalanceDue here is the excess (50 in the example above), shown in the alert
                // with the entered amount and the old balance.
                newBalanceDue = StringUtils.roundOff2Decimal_Double(newBalanceDue);
                string message = string.Format(DetailStrings.ALERT_EDIT_PAYMENT, newAmountReceived, oldBalanceDue, newBalanceDue);
                DialogResult result = MessageBox.Show(message, "Payment Amount Exceeds the Balance Due", MessageBoxButtons.YesNo);
                // Answering No skips the procedure call, so saved stays false and no activity is
                // logged.
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        conn = CrmDatabase.GetConnection();
                        SqlCommand workCommand = new SqlCommand("dbo.P_EditPayment", conn);
                        workCommand.CommandType = CommandType.StoredProcedure;
                        workCommand.Parameters.Add(new SqlParameter("@PaymentId", paymentId));
                        // The raw text, not the parsed newAmountReceived, is what reaches the
                        // procedure.
                        workCommand.Parameters.Add(new SqlParameter("@NewAmountReceived", StringUtils.dbNullIfNull(txtAmountReceived.Text)));
                        workCommand.Parameters.Add(new SqlParameter("@BankCharges", StringUtils.dbNullIfNull(txtBankCharges.Text)));
                        workCommand.Parameters.Add(new SqlParameter("@TaxDeducted", chkTaxDeducted.Checked));
                        workCommand.Parameters.Add(new SqlParameter("@PaymentMethod", StringUtils.dbNullIfNull(cboPaymentMethod.Text)));
                        workCommand.Parameters.Add(new SqlParameter("@ReferenceNumber", StringUtils.dbNullIfNull(txtRefNumber.Text)));
                        workCommand.Parameters.Add(new SqlParameter("@Notes", StringUtils.dbNullIfNull(txtNotes.Text)));
                        workCommand.Parameters.Add(new SqlParameter("@UpdatedBy", Constants.USERID));
                        conn.Open();
                        // ExecuteReader runs the procedure although no rows are read; the reader
                        // is closed in finally.
                        sqlDataReader = workCommand.ExecuteReader();
                        saved = true;
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        // A failure shows its message and returns false, which keeps the form open
                        // with no activity logged.
                        return false;
                    }
                    finally
                    {
                        // Both the connection and the reader are closed whether the call succeeded
                        // or threw.
                        if (conn != null)
                        {
                            conn.Close();
                        }
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                        }
                    }
                }
            }
            else
            {
                /* standard flow where the amount received is within the balance due */
                try
                {
                    // Same call and parameters as the confirmed overpayment branch, so a change to
                    // one must be copied to the other.
                    conn = CrmDatabase.GetConnection();
                    SqlCommand workCommand = new SqlCommand("dbo.P_EditPayment", conn);
                    workCommand.CommandType = CommandType.StoredProcedure;
                    workCommand.Parameters.Add(new SqlParameter("@PaymentId", paymentId));
                    workCommand.Parameters.Add(new SqlParameter("@NewAmountReceived", StringUtils.dbNullIfNull(txtAmountReceived.Text)));
                    workCommand.Parameters.Add(new SqlParameter("@BankCharges", StringUtils.dbNullIfNull(txtBankCharges.Text)));
                    workCommand.Parameters.Add(new SqlParameter("@TaxDeducted", chkTaxDeducted.Checked));
                    workCommand.Parameters.Add(new SqlParameter("@PaymentMethod", StringUtils.dbNullIfNull(cboPaymentMethod.Text)));
                    workCommand.Parameters.Add(new SqlParameter("@ReferenceNumber", StringUtils.dbNullIfNull(txtRefNumber.Text)));
                    workCommand.Parameters.Add(new SqlParameter("@Notes", StringUtils.dbNullIfNull(txtNotes.Text)));
                    workCommand.Parameters.Add(new SqlParameter("@UpdatedBy", Constants.USERID));
                    conn.Open();
                    sqlDataReader = workCommand.ExecuteReader();
                    saved = true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return false;
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            /* Activity Log */
            if (saved)
                EditTableUtils.addInvoiceActivity(invoiceNumber, detailString, Constants.USERID);
            // Only a thrown exception gives false; declining the overpayment prompt still reaches
            // this line.
            return true;
        }

        /// <summary>
        /// Creates a new payment through P_RecordPayment. Unlike updatePayment it compares against
        /// the balanceDue field set by setInvoiceNumber, and it opens the connection before
        /// deciding whether the user must confirm.
        /// </summary>
        private bool recordPayment()
        {
            bool saved = false;
            string detailString = "";
            string messageBody = "";
            SqlDataReader sqlDataReader = null;
            // Parsing happens before the try block, so the catch below does not see a parse
            // failure; an empty amount is stopped earlier by requiredFieldsSet.
            double newAmountReceived = Convert.ToDouble(txtAmountReceived.Text);
            double unpaidAmount = 0.0;
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand workCommand = new SqlCommand("dbo.P_RecordPayment", conn);
                workCommand.CommandType = CommandType.StoredProcedure;
                workCommand.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                workCommand.Parameters.Add(new SqlParameter("@AmountReceived", StringUtils.dbNullIfNull(txtAmountReceived.Text)));
                workCommand.Parameters.Add(new SqlParameter("@BankCharges", StringUtils.dbNullIfNull(txtBankCharges.Text)));
                workCommand.Parameters.Add(new SqlParameter("@TaxDeducted", chkTaxDeducted.Checked));
                workCommand.Parameters.Add(new SqlParameter("@PaymentMethod", StringUtils.dbNullIfNull(cboPaymentMethod.Text)));
                workCommand.Parameters.Add(new SqlParameter("@ReferenceNumber", StringUtils.dbNullIfNull(txtRefNumber.Text)));
                workCommand.Parameters.Add(new SqlParameter("@Notes", StringUtils.dbNullIfNull(txtNotes.Text)));
                workCommand.Parameters.Add(new SqlParameter("@SendThankYou", chkSendThankYou.Checked));
                workCommand.Parameters.Add(new SqlParameter("@PaymentOwnerId", Constants.USERID));
                // The procedure writes the new payment's id into this output parameter. SqlClient
                // fills output parameters only once the reader is closed.
                SqlParameter outputIdParam = new SqlParameter("@PaymentId", System.Data.SqlDbType.BigInt);
                outputIdParam.Direction = ParameterDirection.Output;
                workCommand.Parameters.Add(outputIdParam);
                
                // The connection stays open while an overpayment prompt waits for the user, and
                // finally closes it whatever the answer.
                conn.Open();
              
                /* Process the payment only if the amount is within the balance else show alert */ 
                if (newAmountReceived <= balanceDue)
                {
                    // ok goahead
                    sqlDataReader = workCommand.ExecuteReader();
                    // Closing the reader first is what makes outputIdParam.Value available on the
                    // next lines.
                    sqlDataReader.Close();
                    // Set right after the procedure runs, so the catch returns true for a later
                    // failure in logging or email.
                    saved = true;
                    long paymentIdLong = Convert.ToInt64(outputIdParam.Value.ToString());
                    // Only a positive id leads to the activity log and email; otherwise the
                    // payment still counts as saved.
                    if (paymentIdLong > 0)
                    {
                        detailString = string.Format(DetailStrings.DETAILS_PAYMENT_RECEIVED_AND_APPLIED, txtAmountReceived.Text, invoiceNumber);
                        EditTableUtils.addInvoiceActivity(invoiceNumber, detailString, Constants.USERID);
                        // handle thank you note and sending of email to customer
                        if (chkSendThankYou.Checked)
                        {
                            // chkEmail starts checked, so ticking chkSendThankYou alone sends the
                            // note unless the user unticks the address box it reveals.
                            if (chkEmail.Checked) //check if sendmail checkbox is checked
                            {
                                messageBody = string.Format(EmailContents.PAYMENT_THANK_YOU_NOTE, txtAmountReceived.Text, Constants.COMPANY_NAME);
                                EditTableUtils.sendEmail(toEmail, "Payment received - Thanks", messageBody);
                            }
                        }
                    }
                }
                else
                {
                    // Here unpaidAmount is the excess: entering 120 against a balance of 100 gives
                    // 20, which the alert shows with the entered amount and the balance.
                    unpaidAmount = (newAmountReceived - balanceDue);
                    unpaidAmount = StringUtils.roundOff2Decimal_Double(unpaidAmount);
                    string message = string.Format(DetailStrings.ALERT_EDIT_PAYMENT, newAmountReceived, balanceDue, unpaidAmount);
                    DialogResult result = MessageBox.Show(message, "Payment Amount Exceeds the Balance Due", MessageBoxButtons.YesNo);
                    // The Yes branch repeats the normal branch step for step; a change to one must
                    // be copied to the other.
                    if (result == DialogResult.Yes)
                    {
                        sqlDataReader = workCommand.ExecuteReader();
                        sqlDataReader.Close();
                        saved = true;
                        long paymentIdLong = Convert.ToInt64(outputIdParam.Value.ToString());
                        if (paymentIdLong > 0)
                        {
                            detailString = string.Format(DetailStrings.DETAILS_PAYMENT_RECEIVED_AND_APPLIED, txtAmountReceived.Text, invoiceNumber);
                            EditTableUtils.addInvoiceActivity(invoiceNumber, detailString, Constants.USERID);
                            // handle thank you note and sending of email to customer
                            if (chkSendThankYou.Checked)
                            {
                                if (chkEmail.Checked) //check if sendmail checkbox is checked
                                {
                                    messageBody = string.Format(EmailContents.PAYMENT_THANK_YOU_NOTE, txtAmountReceived.Text, Constants.COMPANY_NAME);
                                    EditTableUtils.sendEmail(toEmail, "Payment received - Thanks", messageBody);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // Returning saved rather than false lets the form close when the error came after
                // the payment was stored.
                return saved;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Both save paths catch and display their own exceptions. When the payment could not be
        /// stored they return false and the form stays open with what was entered; otherwise it
        /// closes and RecordPaymentClicked fires, and subscribers run after Close.
        /// </summary>
        private void btnRecordPayment_Click(object sender, EventArgs e)
        {
            // The event is copied into a local before the null check, so a subscriber that
            // unsubscribes between the check and the call cannot cause a null invocation.
            RecordPaymentClickHandler theHandler;
            // check if this add or edit and decide calling sp
            if (isNew)
            {
                // On failure nothing is saved, and the banner label tells the user why.
                if (isValidationSuccessfull())
                {
                    lblValidationError.Text = "";
                    if (!recordPayment())
                        return;
                    this.Close();
                    theHandler = RecordPaymentClicked;
                    if (theHandler != null)
                    {
                        theHandler();
                    }
                }
                else
                {
                    lblValidationError.Text = "Please fix the validation errors before saving";
                }
            }
            else
            {
                // Edit mode repeats the add path with updatePayment in place of recordPayment.
                if (isValidationSuccessfull())
                {
                    lblValidationError.Text = "";
                    if (!updatePayment())
                        return;
                    this.Close();
                    theHandler = RecordPaymentClicked;
                    if (theHandler != null)
                    {
                        theHandler();
                    }
                }
                else
                {
                    lblValidationError.Text = "Please fix the validation errors before saving";
                }
            }
        }

        private void chkSendThankYou_CheckedChanged(object sender, EventArgs e)
        {
            // The address is reapplied on every toggle. Clearing chkSendThankYou hides chkEmail
            // but leaves its Checked state as it was.
            chkEmail.Text = toEmail;
            if (chkSendThankYou.Checked)
            {
                chkEmail.Visible = true;
            }
            else
            {
                chkEmail.Visible = false;
            }
        }

        #region validation routines

        /// <summary>
        /// An empty amount clears the error here; the required rule is enforced at save time
        /// through requiredFieldsSet.
        /// </summary>
        protected void txtAmountReceived_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.IsNumber(txtAmountReceived.Text, true))
            {
                /* clear error on txtAmountReceived */
                errorProvider1.SetError(this.txtAmountReceived, "");
            }
            else
            {
                if (txtAmountReceived.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtAmountReceived, "");
                }
                else
                {
                    /* raise error on txtAmountReceived */
                    errorProvider1.SetError(this.txtAmountReceived, "Not an Numeric Number.");
                }
            }
        }

        /// <summary>
        /// Empty bank charges are accepted, and no later step marks them as required.
        /// </summary>
        protected void txtBankCharges_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.IsNumber(txtBankCharges.Text, true))
            {
                /* clear error on txtBankCharges */
                errorProvider1.SetError(this.txtBankCharges, "");
            }
            else
            {
                if (txtBankCharges.Text.Equals(""))
                {
                    errorProvider1.SetError(this.txtBankCharges, "");
                }
                else
                { /* raise error on txtBankCharges */
                    errorProvider1.SetError(this.txtBankCharges, "Not an Numeric Number.");
                }
            }
        }

        /// <summary>
        /// Unlike the amount, an empty date is flagged here as required.
        /// </summary>
        protected void dtpPaymentDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.IsValidDate(dtpPaymentDate.Text))
            {
                /* clear error on dtpPaymentDate */
                errorProvider1.SetError(this.dtpPaymentDate, "");
            }
            else
            {
                if (dtpPaymentDate.Text.Equals(""))
                {
                    errorProvider1.SetError(this.dtpPaymentDate, "This is a required field");
                }
                else
                { /* raise error on dtpPaymentDate */
                    errorProvider1.SetError(this.dtpPaymentDate, "Not an Date format.");
                }
            }
        }

        /// <summary>
        /// The length limit is checked only once the character check passes, so a long text with a
        /// rejected character reports the character error.
        /// </summary>
        protected void txtRefNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtRefNumber.Text))
            {
                if (txtRefNumber.Text.Length > 50)
                {
                    errorProvider1.SetError(this.txtRefNumber, "The maximum characters limit is " + 50);
                }
                else
                {
                    /* clear error on txtRefNumber */
                    errorProvider1.SetError(this.txtRefNumber, "");
                }
            }
            else
            { /* raise error on txtRefNumber */
                errorProvider1.SetError(this.txtRefNumber, "Not an Alphanumeric value.");
            }
        }

        /// <summary>
        /// Same two-step rule as txtRefNumber_Validating, with a 32000-character limit.
        /// </summary>
        protected void txtNotes_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StringUtils.isAlphaNumericWithSpecialChars(txtNotes.Text))
            {
                if (txtNotes.Text.Length > 32000)
                {
                    errorProvider1.SetError(this.txtNotes, "The maximum characters limit is " + 32000);
                }
                else
                {
                    /* clear error on txtNotes */
                    errorProvider1.SetError(this.txtNotes, "");
                }
            }
            else
            { /* raise error on txtNotes */
                errorProvider1.SetError(this.txtNotes, "Not an Alphanumeric value.");
            }
        }
        
        /// <summary>
        /// No handler sets e.Cancel, so focus can always leave a field with invalid input; the
        /// recorded errors are acted on at save time.
        /// </summary>
        private void registerValidationEvents()
        {
            /* run time validation event appending */
            this.txtAmountReceived.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmountReceived_Validating);
            this.txtBankCharges.Validating += new CancelEventHandler(this.txtBankCharges_Validating);
            this.dtpPaymentDate.Validating += new CancelEventHandler(this.dtpPaymentDate_Validating);
            this.txtRefNumber.Validating += new CancelEventHandler(this.txtRefNumber_Validating);
            this.txtNotes.Validating += new CancelEventHandler(this.txtNotes_Validating);
                    
        }

        /// <summary>
        /// Reads only errors already stored on errorProvider1, so a field whose Validating handler
        /// never ran counts as valid here.
        /// </summary>
        private Boolean isValidationSuccessfull()
        {
            List<string> errorList = new List<string>();

            errorList.Add(errorProvider1.GetError(this.txtAmountReceived));   
            errorList.Add(errorProvider1.GetError(this.txtBankCharges));
            errorList.Add(errorProvider1.GetError(this.dtpPaymentDate));
            errorList.Add(errorProvider1.GetError(this.txtRefNumber));
            errorList.Add(errorProvider1.GetError(this.txtNotes));
            
            int countError = 0;
            foreach (string str in errorList)
            {
                // countError counts fields whose error string is empty, so the form is valid only
                // when that count equals all five entries.
                if (str.Equals(""))
                    countError++;
            }
            
            // Example: if only txtNotes has an error, four of five are empty, the counts differ,
            // and false is returned without writing the required-field messages.
            if (countError == errorList.Count)
            {
                /* no control has error */
                if (requiredFieldsSet())
                {
                    return true;
                }
                else
                {
                    // The required-field messages are written only here, and a later save sees
                    // them as errors until that field's Validating handler clears them.
                    setRequiredFieldValidationMessage();
                    return false;
                }
            }
            else
                return false; //some control on the form has error
        }

        /// <summary>
        /// Flags only the two required fields that are empty; errors on filled fields are left as
        /// they are.
        /// </summary>
        private void setRequiredFieldValidationMessage()
        {

            if (txtAmountReceived.Text.Equals(""))
                errorProvider1.SetError(this.txtAmountReceived, "This is a required field");
            

            if (dtpPaymentDate.Text.Equals(""))
                errorProvider1.SetError(this.dtpPaymentDate, "This is a required field");
            
            
        }

        /// <summary>
        /// The amount and the date are the only required fields; bank charges, reference and notes
        /// may be empty.
        /// </summary>
        private Boolean requiredFieldsSet()
        {
            Boolean returnValue = (!(txtAmountReceived.Text.Equals(""))
                    && !(dtpPaymentDate.Text.Equals("")));
            return returnValue;
        }
        #endregion
    }
}
