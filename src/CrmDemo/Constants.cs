/*
 * Holds the program's shared settings in one static class: compile-time constants for text limits,
 * image size and default mode, mutable static fields that carry the signed-in user's details and
 * UI flags, and document folder paths built once from the user's personal folder. Nothing here
 * enforces a limit or checks a value; the code that reads each field decides what it means. The
 * mutable fields have no locking, so every thread sees and changes the same single copy.
 */
using System;

namespace CrmDemo
{
    static class Constants
    {
        /// <summary>
        /// A const value is copied into each using site at compile time, so a change here takes
        /// effect only where the code that uses it is rebuilt.
        /// </summary>
        public const string SOFTWARE_INDUSTRY = "COMMON";
        public const string DEFAULT_MODE = "Activity";

        /// <summary>
        /// Limits are grouped by record kind in runs split by blank lines, and some kinds have
        /// their own version of a shared name, so pick the one whose prefix matches the record:
        /// COMPANY_PHONE_MAX_CHARS is 50 while PHONE_MAX_CHARS is 30.
        /// </summary>
        public const int AD_IMAGE_WIDTH = 112;
        public const int AD_IMAGE_HEIGHT = 125;
        public const int FIRST_NAME_MAX_CHARS = 50;
        public const int LAST_NAME_MAX_CHARS = 50;
        public const int COMPANY_MAX_CHARS = 100;
        public const int TITLE_MAX_CHARS = 50;
        public const int PHONE_MAX_CHARS = 30;
        public const int FAX_MAX_CHARS = 30;
        public const int EMAIL_MAX_CHARS = 50;
        public const int SKYPEID_MAX_CHARS = 50;
        public const int WEBSITE_MAX_CHARS = 100;
        public const int STREET_MAX_CHARS = 50;
        public const int CITY_MAX_CHARS = 40;
        public const int STATE_MAX_CHARS = 25;
        public const int ZIP_MAX_CHARS = 12;
        public const int COUNTRY_MAX_CHARS = 50;
        public const int DESCRIPTION_MAX_CHARS = 32000;
        public const int TERMS_AND_CONDITIONS_MAX_CHARS = 32000;
        public const int CC_NUMBER_MAX_CHARS = 16;

        public const int EMAIL_NAME_MAX_CHARS = 100;
        public const int PASSWORD_MAX_CHARS = 60;

        public const int ACCOUNT_NAME_MAX_CHARS = 100;
        public const int TICKER_SYMBOL_MAX_CHARS = 30;
        public const int ACCOUNT_SITE_MAX_CHARS = 30;
        public const int SIC_CODE_MAX_CHARS = 12;
        public const int CATEGORY_NAME_MAX_CHARS = 100;
        public const int REFERENCE_NUMBER_MAX_CHARS = 50;
        public const int NOTES_MAX_CHARS = 32000;

        public const int CONTACT_NAME_MAX_CHARS = 50;
        public const int DEPARTMENT_MAX_CHARS = 100;
        public const int ASSISTANT_MAX_CHARS = 50;
        public const int REPORTS_TO_MAX_CHARS = 50;

        public const int OPPRTUNITY_NAME_MAX_CHARS = 50;
        public const int NEXT_STEP_MAX_CHARS = 100;

        public const int ALERT_NAME_MAX_CHARS = 150;

        public const int COMPETITOR_NAME_MAX_CHARS = 50;

        public const int CAMPAIGN_NAME_MAX_CHARS = 50;

        public const int PRODUCT_NAME_MAX_CHARS = 50;
        public const int PRODUCT_CODE_MAX_CHARS = 10;
        public const int HANDLER_MAX_CHARS = 50;
        public const int VENDOR_NAME_MAX_CHARS = 50;
        public const int CATEGORY_MAX_CHARS = 50;

        public const int VENUE_MAX_CHARS = 60;
        public const int CALL_RESULT_MAX_CHARS = 32000;

        public const int  QUOTE_NAME_MAX_CHARS = 50;
        public const int SUBJECT_MAX_CHARS = 100;
        public const int TEAM_MAX_CHARS = 40;
        public const int CUSTOMER_NUM_MAX_CHARS = 50;

        public const int PENDING_MAX_CHARS = 50;

        public const int PURCHASE_ORDER_MAX_CHARS = 50;
        public const int CUSTOMER_NO_MAX_CHARS = 50;
        public const int REQUISITION_NUM_MAX_CHARS = 20;
        public const int PO_NUMBER_MAX_CHARS = 25;
        public const int TRACKING_NUM_MAX_CHARS = 30;

        public const int SOLUTION_TITLE_MAX_CHAR = 255;
        public const int QUESTION_MAX_CHARS = 32000;
        public const int ANSWER_MAX_CHARS = 32000;

        public const int FIELD_NAME_MAX_CHARS = 150;
        public const int FIELD_LABEL_MAX_CHARS = 150;
        public const int FIELD_VALUE_MAX_CHARS = 1000;
        public const int FIELD_DATATYPE_MAX_CHARS = 50;
        public const int FIELD_DROPDOWN_MAX_CHARS = 100;

        public const int COMPANY_NAME_MAX_CHARS = 200;
        public const int COMPANY_STREET_MAX_CHARS = 100;
        public const int COMPANY_CITY_MAX_CHARS = 60;
        public const int COMPANY_STATE_MAX_CHARS = 50;
        public const int COMPANY_ZIP_MAX_CHARS = 20;
        public const int COMPANY_COUNTRY_MAX_CHARS = 20;
        public const int COMPANY_PHONE_MAX_CHARS = 50;
        public const int COMPANY_FAX_MAX_CHARS = 50;
        public const int COMPANY_USERNAME_MAX_CHARS = 100;
        public const int COMPANY_PASSWORD_MAX_CHARS = 100;

        /// <summary>
        /// LOGIN starts false, and the other fields keep their type defaults until something
        /// assigns them: the strings are null, USERID is 0 and the bools are false. Read them only
        /// after sign-in has filled them.
        /// </summary>
        public static bool LOGIN = false;
        public static String USER_FULL_NAME;
        public static String USERNAME;
        public static int USERID;
        public static String COMPANY_NAME;
        public static bool IS_ADMIN;
        public static bool IS_ACTIVE;

        /// <summary>
        /// Like the fields above, these start at 0 and false until assigned.
        /// </summary>
        public static long PRIMARY_USER_ACCOUNT_NUM;
        public static bool IS_PRIMARY_USER;
        public static long LAST_REFUND_NUMBER;

        /// <summary>
        /// These are static rather than const, so any code can change them at run time and the new
        /// value is seen everywhere for the rest of the process. DEFAULT_PAGE_SIZE starts at 20.
        /// </summary>
        public static bool IS_VIEWED_FROM_CALENDAR = false;
        public static int DEFAULT_PAGE_SIZE = 20;
        public static bool IS_NEW_CLIENT_CREATED = false;

        /// <summary>
        /// Each folder path ends in a directory separator, so a file name can be appended directly;
        /// keep the trailing separator if these change. They lie under CrmDocs in the user's
        /// documents folder (the home folder under Mono).
        /// </summary>
        public static string CRM_DOCS_PATH = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CrmDocs") + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// Static field initializers run in the order written, so CRM_DOCS_PATH must stay declared
        /// above every path built from it. If it were moved below, it would still be null when
        /// these run, and each concatenation would yield a bare relative folder such as "Quotes"
        /// plus a separator.
        /// </summary>
        public static string GENERATED_QUOTE_PATH = CRM_DOCS_PATH + "Quotes" + System.IO.Path.DirectorySeparatorChar;
        public static string GENERATED_SALES_ORDER_PATH = CRM_DOCS_PATH + "SalesOrders" + System.IO.Path.DirectorySeparatorChar;
        public static string GENERATED_INVOICE_PATH = CRM_DOCS_PATH + "Invoices" + System.IO.Path.DirectorySeparatorChar;
        public static string GENERATED_PURCHASE_ORDER_PATH = CRM_DOCS_PATH + "PurchaseOrders" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// Each of these is a subfolder name plus a separator, so a file name appended to LOGO_PATH
        /// lands in CrmDocs, then Logo. Nothing here creates these folders on disk.
        /// </summary>
        public static string GENERATED_MODULE_ATTACHMENTS_PATH = CRM_DOCS_PATH + "ModuleAttachments" + System.IO.Path.DirectorySeparatorChar;
        public static string GENERATED_EMAIL_ATTACHMENTS_PATH = CRM_DOCS_PATH + "EmailAttachments" + System.IO.Path.DirectorySeparatorChar;
        public static string LOGO_PATH = CRM_DOCS_PATH + "Logo" + System.IO.Path.DirectorySeparatorChar;
        public static string GENERATED_LEAD_PATH = CRM_DOCS_PATH + "Leads" + System.IO.Path.DirectorySeparatorChar;
        public static string GENERATED_CONTACT_PATH = CRM_DOCS_PATH + "Contacts" + System.IO.Path.DirectorySeparatorChar;
        public static string CAMPAIGN_DATA_PATH = CRM_DOCS_PATH + "Campaigns" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// These are bare file names with no folder part, so joining one to a folder path above
        /// gives a full path.
        /// </summary>
        public static string LOGO = "logo.png";
        public static string LOGO_COMPANY_PROFILE = "logo_company_profile.png";
        public static string RECEIPT = "receipt.png";
        public static Boolean IS_GRID_VIEW = true;
        /// <summary>
        /// These are full sentences that can be shown as they are; each one names the state that
        /// blocks editing for its kind of record.
        /// </summary>
        public static String PURCHASE_ORDER_NON_EDITABLE = "This purchase order cannot be edited as it has been delivered";
        public static String INVOICE_NON_EDITABLE = "This invoice cannot be edited as it has been paid, partially paid or overpaid. Only refund can be applied to this invoice";
        public static String SALESORDER_ORDER_NON_EDITABLE = "This sales order cannot be edited as it has been delivered";

        public static bool IS_GMAIL_MSN_YAHOO_ACCOUNT = false;
        /// <summary>
        /// The flag starts false and the two limits start at 200 and 400. Which limit applies is
        /// left to the code that reads the flag.
        /// </summary>
        public static int MAX_SEND_LIMIT_GMAIL_MSN_YAHOO = 200;
        public static int MAX_SEND_LIMIT_CUSTOM_EMAIL = 400;
        public static Boolean MAC_ADDRESS_MACTH = true;
        public static String EXCEL_EXTENSION = "";
        /// <summary>
        /// The extension includes its leading dot, so it can be appended straight to a base name.
        /// </summary>
        public static String TEXTFILE_EXTENSION = ".txt";
    }
}
