namespace CrmDemo
{
    /// <summary>
    /// Subjects and HTML bodies of the mails that send a quote, sales order, invoice or purchase
    /// order as PDF. Subject: {0} company name, {1} number. Body: {0} and {1} number, {2} date,
    /// {3} amount, {4} company name.
    /// </summary>
    public static class EmailTemplates
    {
        public const string QUOTE_NOTIFICATION_SUBJECT = "{0}: Quote #{1}";
        public const string QUOTE_NOTIFICATION_BODY = "<p>Dear Customer,</p><p>Please find attached quote #{0}.</p><p>Quote #: {1}<br>Quote date: {2}<br>Amount: $ {3}</p><p>Regards,<br>{4}</p>";
        public const string SALESORDER_NOTIFICATION_SUBJECT = "{0}: Sales Order #{1}";
        public const string SALESORDER_NOTIFICATION_BODY = "<p>Dear Customer,</p><p>Please find attached sales order #{0}.</p><p>Sales order #: {1}<br>Order date: {2}<br>Amount: $ {3}</p><p>Regards,<br>{4}</p>";
        public const string INVOICE_NOTIFICATION_SUBJECT = "{0}: Invoice #{1}";
        public const string INVOICE_NOTIFICATION_BODY = "<p>Dear Customer,</p><p>Please find attached invoice #{0}.</p><p>Invoice #: {1}<br>Invoice date: {2}<br>Amount due: $ {3}</p><p>Regards,<br>{4}</p>";
        public const string PURCHASEORDER_NOTIFICATION_SUBJECT = "{0}: Purchase Order #{1}";
        public const string PURCHASEORDER_NOTIFICATION_BODY = "<p>Dear Vendor,</p><p>Please find attached purchase order #{0}.</p><p>Purchase order #: {1}<br>Order date: {2}<br>Amount: $ {3}</p><p>Regards,<br>{4}</p>";
    }
}
