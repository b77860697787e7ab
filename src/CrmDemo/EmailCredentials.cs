namespace CrmDemo
{
    /// <summary>
    /// The sending mail account in use, filled by EditTableUtils.setSystemDefaultEmailCredentials
    /// (the system account of the UserProfile database) or setCustomEmailCredentials (the signed-in
    /// user's own account). SENDER_PASSWORD holds the decrypted password.
    /// </summary>
    public static class EmailCredentials
    {
        public static string SENDER_EMAIL;
        public static string SENDER_USERNAME;
        public static string SENDER_PASSWORD;
        public static string SMTP_ADDRESS;
        public static string CARRIER;
        public static int PORT;
        public static int DEFAULT_SMTP_CLIENT_ID;

        /// <summary>
        /// Support mailboxes that receive the account notices; the Environment setting picks one.
        /// </summary>
        public const string RECEIVER_EMAIL = "support@zenmeno.example";
        public const string RECEIVER_EMAIL_QA = "support-qa@zenmeno.example";
    }
}
