/*
 * Keeps the program's settings in one shared, synchronized instance whose properties each read and
 * write the base class's indexer under their own name. User-scoped values can be changed and are
 * written by Save; application-scoped ones have getters only. The constructor hooks
 * fillEmptyFolders to SettingsLoaded. When values are first loaded, that handler sets every
 * user-scoped value to itself, then gives each of twelve folder settings that is still null or
 * empty a folder built from Constants, so callers read a folder path instead of an empty string.
 */
using System;
using System.Configuration;
using System.IO;

namespace CrmDemo.Properties
{
    /// <summary>
    /// The program's settings. User-scoped ones are kept per user (user.config) and written by
    /// Save(); application-scoped ones (servers, database login, environment, public-address
    /// service) come from CrmDemo.exe.config. A folder setting left empty is filled on load with
    /// its folder under Constants.CRM_DOCS_PATH.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a wrapper that serializes access from several threads. Default
        /// hands out this one instance, so code that calls new Settings() itself gets a separate
        /// object with its own load and its own changes.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The handler is attached here, before any value is read. The base class loads values
        /// lazily on first access, so fillEmptyFolders runs then, not during construction.
        /// </summary>
        public Settings()
        {
            SettingsLoaded += fillEmptyFolders;
        }

        /// <summary>
        /// Runs once per instance, on the first load. The self-assignment loop comes before the
        /// folder fill, so a filled folder replaces the value that loop just set.
        /// </summary>
        private void fillEmptyFolders(object sender, SettingsLoadedEventArgs e)
        {
            // Mono saves a user-scoped value that still holds its default as an empty value;
            // setting each one once makes Save write the value itself.
            foreach (SettingsProperty property in Properties)
            {
                // Properties are told apart by their scope attribute. Application-scoped ones are
                // skipped: their properties here have no setter and come only from
                // CrmDemo.exe.config.
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                    this[property.Name] = this[property.Name];
            }
            // Example: QuotePath loads with its default "" and becomes
            // Constants.GENERATED_QUOTE_PATH. A path the user chose earlier is not empty, so it is
            // kept. The assigned folder is held in memory and is written by the next Save.
            fillEmptyFolder("ModuleAttachmentPath", Constants.GENERATED_MODULE_ATTACHMENTS_PATH);
            fillEmptyFolder("EmailAttachmentPath", Constants.GENERATED_EMAIL_ATTACHMENTS_PATH);
            fillEmptyFolder("QuotePath", Constants.GENERATED_QUOTE_PATH);
            fillEmptyFolder("SalesOrderPath", Constants.GENERATED_SALES_ORDER_PATH);
            fillEmptyFolder("InvoicePath", Constants.GENERATED_INVOICE_PATH);
            fillEmptyFolder("PurchaseOrderPath", Constants.GENERATED_PURCHASE_ORDER_PATH);
            fillEmptyFolder("LogoPath", Constants.LOGO_PATH);
            fillEmptyFolder("CampaignPath", Constants.CAMPAIGN_DATA_PATH);
            // These four have no constant of their own, so each is built as CRM_DOCS_PATH plus a
            // subfolder name plus the platform separator. On Linux, for instance, ExpensePath
            // becomes CRM_DOCS_PATH followed by "Expenses/".
            fillEmptyFolder("ExpensePath", Constants.CRM_DOCS_PATH + "Expenses" + Path.DirectorySeparatorChar);
            fillEmptyFolder("ExportDataPath", Constants.CRM_DOCS_PATH + "Export" + Path.DirectorySeparatorChar);
            fillEmptyFolder("ImportDataPath", Constants.CRM_DOCS_PATH + "Import" + Path.DirectorySeparatorChar);
            fillEmptyFolder("ImportTemplatePath", Constants.CRM_DOCS_PATH + "ImportTemplates" + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The name must match a declared property, or the indexer throws. The cast assumes a
        /// string-typed setting, which holds for all twelve callers. Null covers a value that
        /// loaded as missing.
        /// </summary>
        private void fillEmptyFolder(string name, string folder)
        {
            if (string.IsNullOrEmpty((string)this[name]))
                this[name] = folder;
        }

        /// <summary>
        /// The indexer key must equal the property name exactly. An empty default marks a folder
        /// that fillEmptyFolders fills.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ModuleAttachmentPath { get { return (string)this["ModuleAttachmentPath"]; } set { this["ModuleAttachmentPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string EmailAttachmentPath { get { return (string)this["EmailAttachmentPath"]; } set { this["EmailAttachmentPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string QuotePath { get { return (string)this["QuotePath"]; } set { this["QuotePath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SalesOrderPath { get { return (string)this["SalesOrderPath"]; } set { this["SalesOrderPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string InvoicePath { get { return (string)this["InvoicePath"]; } set { this["InvoicePath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string PurchaseOrderPath { get { return (string)this["PurchaseOrderPath"]; } set { this["PurchaseOrderPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LogoPath { get { return (string)this["LogoPath"]; } set { this["LogoPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CampaignPath { get { return (string)this["CampaignPath"]; } set { this["CampaignPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ExpensePath { get { return (string)this["ExpensePath"]; } set { this["ExpensePath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ExportDataPath { get { return (string)this["ExportDataPath"]; } set { this["ExportDataPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImportDataPath { get { return (string)this["ImportDataPath"]; } set { this["ImportDataPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImportTemplatePath { get { return (string)this["ImportTemplatePath"]; } set { this["ImportTemplatePath"] = value; } }

        /// <summary>
        /// A bool setting, so a stored value that is not "True" or "False" cannot be read as this
        /// type.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Xlsx { get { return (bool)this["Xlsx"]; } set { this["Xlsx"] = value; } }

        /// <summary>
        /// Kept as text rather than a number, so whatever string is saved comes back unchanged and
        /// is not checked here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("20")]
        public string RecordsPerPage { get { return (string)this["RecordsPerPage"]; } set { this["RecordsPerPage"] = value; } }

        /// <summary>
        /// The six day-window settings for events, tasks, invoices and sales orders all default to
        /// "7" and are also stored as text.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("7")]
        public string EventCalendarDaysBefore { get { return (string)this["EventCalendarDaysBefore"]; } set { this["EventCalendarDaysBefore"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7")]
        public string EventCalendarDaysAfter { get { return (string)this["EventCalendarDaysAfter"]; } set { this["EventCalendarDaysAfter"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7")]
        public string TaskCalendarDaysBefore { get { return (string)this["TaskCalendarDaysBefore"]; } set { this["TaskCalendarDaysBefore"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7")]
        public string TaskCalendarDaysAfter { get { return (string)this["TaskCalendarDaysAfter"]; } set { this["TaskCalendarDaysAfter"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7")]
        public string InvoiceCalendarDaysBefore { get { return (string)this["InvoiceCalendarDaysBefore"]; } set { this["InvoiceCalendarDaysBefore"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7")]
        public string InvoiceCalendarDaysAfter { get { return (string)this["InvoiceCalendarDaysAfter"]; } set { this["InvoiceCalendarDaysAfter"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7")]
        public string SalesOrderCalendarDaysBefore { get { return (string)this["SalesOrderCalendarDaysBefore"]; } set { this["SalesOrderCalendarDaysBefore"] = value; } }

        [UserScopedSetting, DefaultSettingValue("7")]
        public string SalesOrderCalendarDaysAfter { get { return (string)this["SalesOrderCalendarDaysAfter"]; } set { this["SalesOrderCalendarDaysAfter"] = value; } }

        /// <summary>
        /// All five alert switches default to on. Each is stored on its own, so none of them is
        /// derived from AllAlerts here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AllAlerts { get { return (bool)this["AllAlerts"]; } set { this["AllAlerts"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool EventAlerts { get { return (bool)this["EventAlerts"]; } set { this["EventAlerts"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool TaskAlerts { get { return (bool)this["TaskAlerts"]; } set { this["TaskAlerts"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool InvoiceAlerts { get { return (bool)this["InvoiceAlerts"]; } set { this["InvoiceAlerts"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool SalesOrderAlerts { get { return (bool)this["SalesOrderAlerts"]; } set { this["SalesOrderAlerts"] = value; } }

        /// <summary>
        /// The days-before values for alerts default to "1" and, like the calendar windows, are
        /// held as text.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public string EventAlertsDaysBefore { get { return (string)this["EventAlertsDaysBefore"]; } set { this["EventAlertsDaysBefore"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public string TaskAlertsDaysBefore { get { return (string)this["TaskAlertsDaysBefore"]; } set { this["TaskAlertsDaysBefore"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public string InvoiceAlertsDaysBefore { get { return (string)this["InvoiceAlertsDaysBefore"]; } set { this["InvoiceAlertsDaysBefore"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public string SalesOrderAlertsDaysBefore { get { return (string)this["SalesOrderAlertsDaysBefore"]; } set { this["SalesOrderAlertsDaysBefore"] = value; } }

        /// <summary>
        /// Stored as text with a default of "0". How this value is parsed is left to whoever reads
        /// it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public string TaxRate { get { return (string)this["TaxRate"]; } set { this["TaxRate"] = value; } }

        /// <summary>
        /// Starts empty and is not one of the folders, so loading leaves it empty.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string TermsAndConditions { get { return (string)this["TermsAndConditions"]; } set { this["TermsAndConditions"] = value; } }

        [UserScopedSetting, DefaultSettingValue("Default")]
        public string DefaultDashboard { get { return (string)this["DefaultDashboard"]; } set { this["DefaultDashboard"] = value; } }

        /// <summary>
        /// Starts false for a new user and is only kept across runs once Save writes it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsClientConfigured { get { return (bool)this["IsClientConfigured"]; } set { this["IsClientConfigured"] = value; } }

        /// <summary>
        /// Server and database start empty. Unlike the folders, no default is filled in on load.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string CrmServer { get { return (string)this["CrmServer"]; } set { this["CrmServer"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CrmDatabase { get { return (string)this["CrmDatabase"]; } set { this["CrmDatabase"] = value; } }

        /// <summary>
        /// The default group name matches the name before "=" in the default of ServerGroupServers.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Server Group 01")]
        public string ServerGroup { get { return (string)this["ServerGroup"]; } set { this["ServerGroup"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Username { get { return (string)this["Username"]; } set { this["Username"] = value; } }

        /// <summary>
        /// A per-user flag that is saved alongside Username.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RememberMe { get { return (bool)this["RememberMe"]; } set { this["RememberMe"] = value; } }

        /// <summary>
        /// Getter only: the value comes from CrmDemo.exe.config, or this default when the file does
        /// not set it.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("PROD")]
        public string Environment { get { return (string)this["Environment"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("127.0.0.1,1433")]
        public string UserProfileServer { get { return (string)this["UserProfileServer"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("UserProfile")]
        public string UserProfileDatabase { get { return (string)this["UserProfileDatabase"]; } }

        /// <summary>
        /// Holds group=server pairs. The default has a single pair, for the group that ServerGroup
        /// names by default.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Server Group 01=127.0.0.1,1433")]
        public string ServerGroupServers { get { return (string)this["ServerGroupServers"]; } }

        /// <summary>
        /// The login used for database connections. Like the other application-scoped settings, it
        /// cannot be changed through this class.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("sa")]
        public string DbUserId { get { return (string)this["DbUserId"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("CrmDemo-2024")]
        public string DbPassword { get { return (string)this["DbPassword"]; } }

        /// <summary>
        /// Read-only like the settings above it; the config file can override the default.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("http://127.0.0.1/")]
        public string PublicIPLookupUrl { get { return (string)this["PublicIPLookupUrl"]; } }
    }
}
