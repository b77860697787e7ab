namespace CrmDemo
{
    /// <summary>
    /// Plain-text mail bodies. PAYMENT_THANK_YOU_NOTE: {0} amount received, {1} company name.
    /// </summary>
    public static class EmailContents
    {
        public const string PAYMENT_THANK_YOU_NOTE = "Dear Customer,\r\n\r\nWe have received your payment of $ {0}. Thank you for your business.\r\n\r\nRegards,\r\n{1}";
    }
}
