/*
 * Keeps, for each user, which sections each module's detail view shows and in what order, as pairs
 * of string lists stored through the .NET application settings system. Callers reach the values
 * through the shared Default instance. Values are read lazily from the user's settings store, and
 * each falls back to the XML default on its property when nothing is stored. When loading
 * finishes, keepDefaults assigns every value back to itself, so a later Save writes all lists out.
 * SalesOrderunselected reads and writes the same stored list as SalesOrderUnselected, so edits
 * made through either name land in one place.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace CrmDemo
{
    /// <summary>
    /// Per-user layout of the detail views: for each module the sections shown ({M}Selected, in
    /// order) and the sections hidden ({M}Unselected). By default every section is shown.
    /// </summary>
    internal sealed partial class ModuleViewSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used, and wrapped by
        /// ApplicationSettingsBase.Synchronized. Callers of Default therefore share this one
        /// object, and its indexer calls are serialized by a lock. Changes made through it stay in
        /// memory until Save is called on it.
        /// </summary>
        private static ModuleViewSettings defaultInstance = ((ModuleViewSettings)(ApplicationSettingsBase.Synchronized(new ModuleViewSettings())));

        /// <summary>
        /// Returns the same wrapped instance every time. Constructing ModuleViewSettings directly
        /// gives a separate object whose values and unsaved edits are not shared with this one.
        /// </summary>
        public static ModuleViewSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Hooks keepDefaults in before any value is read. Values are loaded lazily on the first
        /// property access, and SettingsLoaded is raised only then, after construction has already
        /// finished.
        /// </summary>
        public ModuleViewSettings()
        {
            SettingsLoaded += keepDefaults;
        }

        /// <summary>
        /// Mono saves a value that still holds its default as an empty value; setting each one
        /// once makes Save write the list itself.
        /// </summary>
        private void keepDefaults(object sender, SettingsLoadedEventArgs e)
        {
            // Properties holds only the members that carry UserScopedSetting. This loop therefore
            // covers all 34 Selected and Unselected lists of the 17 modules, but not the
            // SalesOrderunselected alias. Reading each value first makes it exist, either loaded
            // from the store or deserialized from its DefaultSettingValue. Assigning it back then
            // stores that same collection as a value that has been set explicitly.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
        }

        /// <summary>
        /// Second spelling of SalesOrderUnselected used by the organise dialog (not a setting of
        /// its own).
        /// </summary>
        public StringCollection SalesOrderunselected
        {
            // Delegates to the real setting, so the alias returns the stored SalesOrderUnselected
            // list, or its empty default when nothing is stored.
            get { return SalesOrderUnselected; }
            // Goes through SalesOrderUnselected's setter, so the new list is kept under that
            // setting name only and is saved with it.
            set { SalesOrderUnselected = value; }
        }

        /// <summary>
        /// Default account layout of 12 sections, from Notes to Cases. The XML is deserialized into
        /// a StringCollection only when the user has no stored value. Changing this default
        /// therefore alters nothing for users who have already saved their own layout.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Opportunities</string>\r\n  <string>Contacts</string>\r\n  <string>Products</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Quotes</string>\r\n  <string>Sales Orders</string>\r\n  <string>Invoices</string>\r\n  <string>Member Accounts</string>\r\n  <string>Cases</string>\r\n</ArrayOfString>")]
        public StringCollection AccountSelected { get { return (StringCollection)this["AccountSelected"]; } set { this["AccountSelected"] = value; } }

        /// <summary>
        /// An empty ArrayOfString, which deserializes to an empty collection, not to null. Every
        /// module's Unselected default below uses this same empty form.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection AccountUnselected { get { return (StringCollection)this["AccountUnselected"]; } set { this["AccountUnselected"] = value; } }

        /// <summary>
        /// Contacts get the longest default, 13 sections. Compared with accounts it drops Contacts
        /// and Member Accounts and adds Emails, Purchase Orders and Campaigns.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Opportunities</string>\r\n  <string>Products</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Quotes</string>\r\n  <string>Sales Orders</string>\r\n  <string>Invoices</string>\r\n  <string>Emails</string>\r\n  <string>Purchase Orders</string>\r\n  <string>Cases</string>\r\n  <string>Campaigns</string>\r\n</ArrayOfString>")]
        public StringCollection ContactSelected { get { return (StringCollection)this["ContactSelected"]; } set { this["ContactSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection ContactUnselected { get { return (StringCollection)this["ContactUnselected"]; } set { this["ContactUnselected"] = value; } }

        /// <summary>
        /// Leads default to seven sections: Notes, Attachments, Products, both activity lists,
        /// Emails and Campaigns. None of the quote, order or invoice sections are included.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Products</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Emails</string>\r\n  <string>Campaigns</string>\r\n</ArrayOfString>")]
        public StringCollection LeadSelected { get { return (StringCollection)this["LeadSelected"]; } set { this["LeadSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection LeadUnselected { get { return (StringCollection)this["LeadUnselected"]; } set { this["LeadUnselected"] = value; } }

        /// <summary>
        /// Opportunities default to 11 sections. Stage History, Competitors and Contact Roles
        /// appear in no other module's list.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Stage History</string>\r\n  <string>Competitors</string>\r\n  <string>Contact Roles</string>\r\n  <string>Products</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Quotes</string>\r\n  <string>Sales Orders</string>\r\n  <string>Cases</string>\r\n</ArrayOfString>")]
        public StringCollection OpportunitySelected { get { return (StringCollection)this["OpportunitySelected"]; } set { this["OpportunitySelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection OpportunityUnselected { get { return (StringCollection)this["OpportunityUnselected"]; } set { this["OpportunityUnselected"] = value; } }

        /// <summary>
        /// Tasks default to Notes and Attachments only, the same pair that calls and solutions
        /// start with.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n</ArrayOfString>")]
        public StringCollection TaskSelected { get { return (StringCollection)this["TaskSelected"]; } set { this["TaskSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection TaskUnselected { get { return (StringCollection)this["TaskUnselected"]; } set { this["TaskUnselected"] = value; } }

        /// <summary>
        /// Events add Invitees after Notes and Attachments. Invitees appears in no other default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Invitees</string>\r\n</ArrayOfString>")]
        public StringCollection EventSelected { get { return (StringCollection)this["EventSelected"]; } set { this["EventSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection EventUnselected { get { return (StringCollection)this["EventUnselected"]; } set { this["EventUnselected"] = value; } }

        /// <summary>
        /// The key string passed to the indexer must equal the property name exactly, because
        /// settings are looked up by that name. A mismatch here would read or write a setting that
        /// does not exist.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n</ArrayOfString>")]
        public StringCollection CallSelected { get { return (StringCollection)this["CallSelected"]; } set { this["CallSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection CallUnselected { get { return (StringCollection)this["CallUnselected"]; } set { this["CallUnselected"] = value; } }

        /// <summary>
        /// Cases default to four sections: Notes, Attachments and both activity lists.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n</ArrayOfString>")]
        public StringCollection CaseSelected { get { return (StringCollection)this["CaseSelected"]; } set { this["CaseSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection CaseUnselected { get { return (StringCollection)this["CaseUnselected"]; } set { this["CaseUnselected"] = value; } }

        /// <summary>
        /// Solutions default to the same two sections as tasks and calls.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n</ArrayOfString>")]
        public StringCollection SolutionSelected { get { return (StringCollection)this["SolutionSelected"]; } set { this["SolutionSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection SolutionUnselected { get { return (StringCollection)this["SolutionUnselected"]; } set { this["SolutionUnselected"] = value; } }

        /// <summary>
        /// Products default to 10 sections. Their related records (Accounts, Contacts, Leads,
        /// Opportunities, Cases, Solutions) sit between Attachments and the end, with the activity
        /// lists in the middle.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Accounts</string>\r\n  <string>Contacts</string>\r\n  <string>Leads</string>\r\n  <string>Opportunities</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Cases</string>\r\n  <string>Solutions</string>\r\n</ArrayOfString>")]
        public StringCollection ProductSelected { get { return (StringCollection)this["ProductSelected"]; } set { this["ProductSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection ProductUnselected { get { return (StringCollection)this["ProductUnselected"]; } set { this["ProductUnselected"] = value; } }

        /// <summary>
        /// Vendors default to seven sections, ending with Purchase Orders.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Contacts</string>\r\n  <string>Products</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Purchase Orders</string>\r\n</ArrayOfString>")]
        public StringCollection VendorSelected { get { return (StringCollection)this["VendorSelected"]; } set { this["VendorSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection VendorUnselected { get { return (StringCollection)this["VendorUnselected"]; } set { this["VendorUnselected"] = value; } }

        /// <summary>
        /// Quotes default to six sections. Sales Orders is the only section for a related document.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Sales Orders</string>\r\n  <string>Emails</string>\r\n</ArrayOfString>")]
        public StringCollection QuoteSelected { get { return (StringCollection)this["QuoteSelected"]; } set { this["QuoteSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection QuoteUnselected { get { return (StringCollection)this["QuoteUnselected"]; } set { this["QuoteUnselected"] = value; } }

        /// <summary>
        /// Sales orders mirror quotes' six sections, with Invoices where quotes have Sales Orders.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Invoices</string>\r\n  <string>Emails</string>\r\n</ArrayOfString>")]
        public StringCollection SalesOrderSelected { get { return (StringCollection)this["SalesOrderSelected"]; } set { this["SalesOrderSelected"] = value; } }

        /// <summary>
        /// This is the stored list behind the SalesOrderunselected alias, so it is saved under this
        /// name whichever property the caller uses.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection SalesOrderUnselected { get { return (StringCollection)this["SalesOrderUnselected"]; } set { this["SalesOrderUnselected"] = value; } }

        /// <summary>
        /// Invoices default to eight sections. The last three, Payments Received, Credit History
        /// and Refund History, appear in no other module's list.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Emails</string>\r\n  <string>Payments Received</string>\r\n  <string>Credit History</string>\r\n  <string>Refund History</string>\r\n</ArrayOfString>")]
        public StringCollection InvoiceSelected { get { return (StringCollection)this["InvoiceSelected"]; } set { this["InvoiceSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection InvoiceUnselected { get { return (StringCollection)this["InvoiceUnselected"]; } set { this["InvoiceUnselected"] = value; } }

        /// <summary>
        /// Purchase orders default to five sections: Notes, Attachments, both activity lists and
        /// Emails.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n  <string>Emails</string>\r\n</ArrayOfString>")]
        public StringCollection PurchaseOrderSelected { get { return (StringCollection)this["PurchaseOrderSelected"]; } set { this["PurchaseOrderSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection PurchaseOrderUnselected { get { return (StringCollection)this["PurchaseOrderUnselected"]; } set { this["PurchaseOrderUnselected"] = value; } }

        /// <summary>
        /// Campaigns default to six sections, with Campaign Leads and Campaign Contacts placed
        /// between Attachments and the activity lists.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Notes</string>\r\n  <string>Attachments</string>\r\n  <string>Campaign Leads</string>\r\n  <string>Campaign Contacts</string>\r\n  <string>Open Activities</string>\r\n  <string>Closed Activities</string>\r\n</ArrayOfString>")]
        public StringCollection CampaignSelected { get { return (StringCollection)this["CampaignSelected"]; } set { this["CampaignSelected"] = value; } }

        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection CampaignUnselected { get { return (StringCollection)this["CampaignUnselected"]; } set { this["CampaignUnselected"] = value; } }

        /// <summary>
        /// Expenses default to two sections, Attachments and then Expense History. This is the only
        /// default that leaves out Notes.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Attachments</string>\r\n  <string>Expense History</string>\r\n</ArrayOfString>")]
        public StringCollection ExpenseSelected { get { return (StringCollection)this["ExpenseSelected"]; } set { this["ExpenseSelected"] = value; } }

        /// <summary>
        /// Like every Unselected default, this starts empty, which is why each module's full
        /// section list appears in its Selected default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection ExpenseUnselected { get { return (StringCollection)this["ExpenseUnselected"]; } set { this["ExpenseUnselected"] = value; } }
    }
}
