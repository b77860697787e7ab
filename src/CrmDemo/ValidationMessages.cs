/*
 * Collects the user-facing validation texts as constants so every check reports the same wording.
 * The constants hold only text and perform no checks themselves.
 */
namespace CrmDemo
{
    /// <summary>
    /// Create message for errors or internal use.
    /// </summary>
    static class ValidationMessages
    {
        #region common messages
        public const string MESSAGE_EMPTY = "";
        public const string ERROR_FIELD_REQUIRED = "This is a required field";
        public const string ERROR_NOT_VALID_WHOLE_NUMBER = "Not a valid whole number";
        public const string ERROR_NOT_VALID_NUMERIC_NUMBER = "Not a valid numeric number";
        public const string ERROR_NOT_VALID_ALPHANUMERIC = "Not a valid alphanumeric value";
        public const string ERROR_NOT_VALID_ALPHANUMERIC_SPACE_NOT_ALLOWED = "Not a valid alphanumeric value. Space not allowed";
        /// <summary>
        /// Ends with a space because the caller appends the limit, giving for 50 "The maximum
        /// characters limit is 50".
        /// </summary>
        public const string ERROR_MAX_CHAR_LIMIT = "The maximum characters limit is ";
        public const string ERROR_NOT_VALID_EMAIL_ADDRESS = "Not a valid email address";
        public const string ERROR_NOT_VALID_PASSWORD = "Not a valid password";
        public const string ERROR_NOT_VALID_URL = "Not an valid URL";
        public const string ERROR_NOT_VALID_URL2 = "Not an valid URL. It should contain http:// or https://";
        #endregion

        /// <summary>
        /// A summary message, separate from the per-field errors above.
        /// </summary>
        public const string ERROR_GENERAL_VALIDATION_MSG = "Please fix the validation errors before saving";

    }
}
