CREATE DATABASE CrmDemo;
USE CrmDemo;
-- CRM database of one client, MariaDB dialect. frmWelcome renames the database on the first two
-- lines and runs each batch between GO lines. Column order is read by position where callers
-- read rows with select *; keep it.
GO
CREATE TABLE `UserAccount` (
  UserId INT AUTO_INCREMENT PRIMARY KEY,
  Username VARCHAR(150) NOT NULL UNIQUE,
  `Password` VARCHAR(250) NULL,
  FirstName VARCHAR(50) NULL,
  LastName VARCHAR(50) NULL,
  Title VARCHAR(100) NULL,
  `Admin` BOOLEAN NOT NULL DEFAULT 0,
  IsPrimaryUser BOOLEAN NOT NULL DEFAULT 0,
  LoggedOn BOOLEAN NOT NULL DEFAULT 0,
  EmailPassword VARCHAR(250) NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  SmtpClientId INT NULL,
  Active BOOLEAN NOT NULL DEFAULT 1,
  Carrier VARCHAR(100) NULL,
  SmtpAddress VARCHAR(150) NULL,
  `Port` INT NULL,
  IsSystemDefaultEmail BOOLEAN NOT NULL DEFAULT 1,
  Dashboard BOOLEAN NOT NULL DEFAULT 1,
  LeadReport BOOLEAN NOT NULL DEFAULT 1,
  AccountAndContactReport BOOLEAN NOT NULL DEFAULT 1,
  OpportunityReport BOOLEAN NOT NULL DEFAULT 1,
  QuoteReport BOOLEAN NOT NULL DEFAULT 1,
  SalesOrderReport BOOLEAN NOT NULL DEFAULT 1,
  PurchaseOrderReport BOOLEAN NOT NULL DEFAULT 1,
  ProductReport BOOLEAN NOT NULL DEFAULT 1,
  VendorReport BOOLEAN NOT NULL DEFAULT 1,
  CaseAndSolutionReport BOOLEAN NOT NULL DEFAULT 1,
  ActivityReport BOOLEAN NOT NULL DEFAULT 1,
  SalesReport BOOLEAN NOT NULL DEFAULT 1,
  InvoiceReceivablesReport BOOLEAN NOT NULL DEFAULT 1,
  PaymentReceivedReport BOOLEAN NOT NULL DEFAULT 1,
  ExpensesReport BOOLEAN NOT NULL DEFAULT 1,
  CustomizeMenu BOOLEAN NOT NULL DEFAULT 1,
  PreferencesMenu BOOLEAN NOT NULL DEFAULT 1,
  TemplateManagerMenu BOOLEAN NOT NULL DEFAULT 1,
  ActivitiesModule BOOLEAN NOT NULL DEFAULT 1,
  CalendarModule BOOLEAN NOT NULL DEFAULT 1,
  LeadsModule BOOLEAN NOT NULL DEFAULT 1,
  ContactsModule BOOLEAN NOT NULL DEFAULT 1,
  AccountsModule BOOLEAN NOT NULL DEFAULT 1,
  OpportunitiesModule BOOLEAN NOT NULL DEFAULT 1,
  QuotesModule BOOLEAN NOT NULL DEFAULT 1,
  SalesOrdersModule BOOLEAN NOT NULL DEFAULT 1,
  InvoicesModule BOOLEAN NOT NULL DEFAULT 1,
  PurchaseOrdersModule BOOLEAN NOT NULL DEFAULT 1,
  ProductsModule BOOLEAN NOT NULL DEFAULT 1,
  VendorsModule BOOLEAN NOT NULL DEFAULT 1,
  CampaignsModule BOOLEAN NOT NULL DEFAULT 1,
  CasesModule BOOLEAN NOT NULL DEFAULT 1,
  SolutionsModule BOOLEAN NOT NULL DEFAULT 1,
  ExpensesModule BOOLEAN NOT NULL DEFAULT 1
);
GO
CREATE TABLE `Lead` (
  LeadId BIGINT AUTO_INCREMENT PRIMARY KEY,
  LeadOwnerId INT NULL,
  Company VARCHAR(100) NULL,
  FirstName VARCHAR(50) NULL,
  LastName VARCHAR(50) NULL,
  Title VARCHAR(100) NULL,
  Email VARCHAR(100) NULL,
  Phone VARCHAR(50) NULL,
  Fax VARCHAR(50) NULL,
  Cell VARCHAR(50) NULL,
  Website VARCHAR(250) NULL,
  LeadSourceId INT NULL,
  LeadStatusId INT NULL,
  IndustryId INT NULL,
  NoOfEmployees INT NULL,
  AnnualRevenue DECIMAL(19,4) NULL,
  RatingId INT NULL,
  EmailOptOut BOOLEAN NOT NULL DEFAULT 0,
  SkypeId VARCHAR(50) NULL,
  SecondaryEmail VARCHAR(100) NULL,
  Street VARCHAR(250) NULL,
  City VARCHAR(100) NULL,
  State VARCHAR(100) NULL,
  Zip VARCHAR(30) NULL,
  Country VARCHAR(100) NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  Converted BOOLEAN NOT NULL DEFAULT 0
);
GO
CREATE TABLE `Contact` (
  ContactId BIGINT AUTO_INCREMENT PRIMARY KEY,
  ContactOwnerId INT NULL,
  LeadSourceId INT NULL,
  AccountId BIGINT NULL,
  VendorId BIGINT NULL,
  Prefix VARCHAR(15) NULL,
  FirstName VARCHAR(50) NULL,
  LastName VARCHAR(50) NULL,
  Title VARCHAR(100) NULL,
  Email VARCHAR(100) NULL,
  Department VARCHAR(100) NULL,
  Phone VARCHAR(50) NULL,
  HomePhone VARCHAR(50) NULL,
  OtherPhone VARCHAR(50) NULL,
  Cell VARCHAR(50) NULL,
  Fax VARCHAR(50) NULL,
  DateOfBirth DATETIME NULL,
  Assistant VARCHAR(50) NULL,
  AsstPhone VARCHAR(50) NULL,
  ReportsTo VARCHAR(50) NULL,
  EmailOptOut BOOLEAN NOT NULL DEFAULT 0,
  SkypeId VARCHAR(50) NULL,
  AddToQuickBooks BOOLEAN NOT NULL DEFAULT 0,
  SecondaryEmail VARCHAR(100) NULL,
  MailingStreet VARCHAR(250) NULL,
  MailingCity VARCHAR(100) NULL,
  MailingState VARCHAR(100) NULL,
  MailingZip VARCHAR(30) NULL,
  MailingCountry VARCHAR(100) NULL,
  OtherStreet VARCHAR(250) NULL,
  OtherCity VARCHAR(100) NULL,
  OtherState VARCHAR(100) NULL,
  OtherZip VARCHAR(30) NULL,
  OtherCountry VARCHAR(100) NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  LeadId BIGINT NULL
);
GO
CREATE TABLE `Account` (
  AccountId BIGINT AUTO_INCREMENT PRIMARY KEY,
  AccountOwnerId INT NULL,
  RatingId INT NULL,
  AccountName VARCHAR(100) NULL,
  AccountSite VARCHAR(50) NULL,
  Phone VARCHAR(50) NULL,
  Fax VARCHAR(50) NULL,
  ParentAccountId BIGINT NULL,
  Website VARCHAR(250) NULL,
  AccountNumber VARCHAR(50) NULL,
  TickerSymbol VARCHAR(50) NULL,
  AccountTypeId INT NULL,
  OwnershipId INT NULL,
  IndustryId INT NULL,
  Employees INT NULL,
  AnnualRevenue DECIMAL(19,4) NULL,
  SICCode VARCHAR(20) NULL,
  BillingStreet VARCHAR(250) NULL,
  BillingCity VARCHAR(100) NULL,
  BillingState VARCHAR(100) NULL,
  BillingZip VARCHAR(30) NULL,
  BillingCountry VARCHAR(100) NULL,
  ShippingStreet VARCHAR(250) NULL,
  ShippingCity VARCHAR(100) NULL,
  ShippingState VARCHAR(100) NULL,
  ShippingZip VARCHAR(30) NULL,
  ShippingCountry VARCHAR(100) NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  Credits DECIMAL(19,4) NOT NULL DEFAULT 0
);
GO
CREATE TABLE `Opportunity` (
  OpportunityId BIGINT AUTO_INCREMENT PRIMARY KEY,
  OpportunityOwnerId INT NULL,
  OpportunityName VARCHAR(100) NULL,
  AccountId BIGINT NULL,
  DefaultRoleContactId BIGINT NULL,
  OpportunityTypeId INT NULL,
  NextStep VARCHAR(100) NULL,
  LeadSourceId INT NULL,
  Amount DECIMAL(19,4) NULL,
  ClosingDate DATETIME NULL,
  StageId INT NULL,
  ProbabilityPercentage INT NULL,
  ExpectedRevenue DECIMAL(19,4) NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `Campaign` (
  CampaignId BIGINT AUTO_INCREMENT PRIMARY KEY,
  CampaignOwnerId INT NULL,
  CampaignName VARCHAR(100) NULL,
  TypeId INT NULL,
  StatusID INT NULL,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  ExpectedRevenue DECIMAL(19,4) NULL,
  BudgetedCost DECIMAL(19,4) NULL,
  ActualCost DECIMAL(19,4) NULL,
  ExpectedResponse INT NULL,
  NumSent INT NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  TemplateId BIGINT NULL,
  Delivered INT NULL,
  Bounces INT NULL,
  Unsent INT NULL,
  LastRunDate DATETIME NULL,
  TotalEmails INT NULL
);
GO
CREATE TABLE `Case` (
  CaseNumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  CaseOwnerId INT NULL,
  ProductId BIGINT NULL,
  CaseTypeId INT NULL,
  CaseStatusId INT NULL,
  CaseOriginId INT NULL,
  CasePriorityId INT NULL,
  CaseReasonId INT NULL,
  Subject VARCHAR(250) NULL,
  RelatedToContactId BIGINT NULL,
  AccountId BIGINT NULL,
  OpportunityId BIGINT NULL,
  ReportedBy VARCHAR(100) NULL,
  Phone VARCHAR(50) NULL,
  Email VARCHAR(100) NULL,
  Description TEXT NULL,
  InternalComments TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  CaseName VARCHAR(250) AS (Subject) VIRTUAL,
  CaseId BIGINT AS (CaseNumber) VIRTUAL
);
GO
CREATE TABLE `Solution` (
  SolutionNumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  SolutionOwnerId INT NULL,
  SolutionTitle VARCHAR(255) NULL,
  StatusId INT NULL,
  ProductId BIGINT NULL,
  Published BOOLEAN NOT NULL DEFAULT 0,
  Question TEXT NULL,
  Answer TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `Product` (
  ProductId BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProductOwnerId INT NULL,
  ProductName VARCHAR(100) NULL,
  ProductCode VARCHAR(50) NULL,
  ProductActive BOOLEAN NOT NULL DEFAULT 1,
  VendorId BIGINT NULL,
  ManufacturerId INT NULL,
  ProductCategoryId INT NULL,
  SalesStartDate DATETIME NULL,
  SalesEndDate DATETIME NULL,
  SupportStartDate DATETIME NULL,
  SupportExpiryDate DATETIME NULL,
  UnitPrice DECIMAL(19,4) NULL,
  CommissionRate INT NULL,
  Tax VARCHAR(20) NULL,
  Taxable BOOLEAN NOT NULL DEFAULT 0,
  UsageUnitId INT NULL,
  QuantityOrdered INT NULL,
  QuantityInStock INT NULL,
  ReorderLevel INT NULL,
  `Handler` VARCHAR(50) NULL,
  QuantityInDemand INT NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  BarCode VARCHAR(40) NULL
);
GO
CREATE TABLE `Vendor` (
  VendorId BIGINT AUTO_INCREMENT PRIMARY KEY,
  VendorOwnerId INT NULL,
  VendorName VARCHAR(100) NULL,
  Phone VARCHAR(50) NULL,
  Email VARCHAR(100) NULL,
  Website VARCHAR(250) NULL,
  Category VARCHAR(50) NULL,
  GLAccountId INT NULL,
  Street VARCHAR(250) NULL,
  City VARCHAR(100) NULL,
  State VARCHAR(100) NULL,
  Zip VARCHAR(30) NULL,
  Country VARCHAR(100) NULL,
  Description TEXT NULL,
  Fax VARCHAR(50) NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `PriceBook` (
  PriceBookId BIGINT AUTO_INCREMENT PRIMARY KEY,
  PriceBookOwnerId INT NULL,
  PriceBookName VARCHAR(100) NULL,
  Active BOOLEAN NOT NULL DEFAULT 1,
  PricingModel VARCHAR(50) NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `Quote` (
  QuoteNumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  QuoteOwnerId INT NULL,
  Subject VARCHAR(250) NULL,
  QuoteStageId INT NULL,
  Team VARCHAR(50) NULL,
  CarrierId INT NULL,
  OpportunityId BIGINT NULL,
  ValidTill DATETIME NULL,
  ContactId BIGINT NULL,
  AccountId BIGINT NULL,
  BillingStreet VARCHAR(250) NULL,
  BillingCity VARCHAR(100) NULL,
  BillingState VARCHAR(100) NULL,
  BillingZip VARCHAR(30) NULL,
  BillingCountry VARCHAR(100) NULL,
  ShippingStreet VARCHAR(250) NULL,
  ShippingCity VARCHAR(100) NULL,
  ShippingState VARCHAR(100) NULL,
  ShippingZip VARCHAR(30) NULL,
  ShippingCountry VARCHAR(100) NULL,
  SubTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  AdjustmentPlusOrMinus VARCHAR(10) NULL,
  Adjustment DECIMAL(19,4) NULL,
  GrandTotal DECIMAL(19,4) NULL,
  TermsAndConditions TEXT NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  QuoteName VARCHAR(250) AS (Subject) VIRTUAL
);
GO
CREATE TABLE `SalesOrder` (
  SONumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  SalesOrderOwnerId INT NULL,
  Subject VARCHAR(250) NULL,
  PurchaseOrder VARCHAR(50) NULL,
  CustomerNum VARCHAR(50) NULL,
  DueDate DATETIME NULL,
  OpportunityId BIGINT NULL,
  QuoteNumber BIGINT NULL,
  ContactId BIGINT NULL,
  AccountId BIGINT NULL,
  Pending VARCHAR(50) NULL,
  ExciseDuty DECIMAL(19,4) NULL,
  CarrierId INT NULL,
  StatusId INT NULL,
  SalesCommission DECIMAL(19,4) NULL,
  BillingStreet VARCHAR(250) NULL,
  BillingCity VARCHAR(100) NULL,
  BillingState VARCHAR(100) NULL,
  BillingZip VARCHAR(30) NULL,
  BillingCountry VARCHAR(100) NULL,
  ShippingStreet VARCHAR(250) NULL,
  ShippingCity VARCHAR(100) NULL,
  ShippingState VARCHAR(100) NULL,
  ShippingZip VARCHAR(30) NULL,
  ShippingCountry VARCHAR(100) NULL,
  SubTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  AdjustmentPlusOrMinus VARCHAR(10) NULL,
  Adjustment DECIMAL(19,4) NULL,
  GrandTotal DECIMAL(19,4) NULL,
  TermsAndConditions TEXT NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  SalesOrderName VARCHAR(250) AS (Subject) VIRTUAL
);
GO
CREATE TABLE `Invoice` (
  InvoiceNumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  InvoiceOwnerId INT NULL,
  Subject VARCHAR(250) NULL,
  SONumber BIGINT NULL,
  PurchaseOrder VARCHAR(50) NULL,
  InvoiceDate DATETIME NULL,
  DueDate DATETIME NULL,
  ExciseDuty DECIMAL(19,4) NULL,
  SalesCommission DECIMAL(19,4) NULL,
  AccountId BIGINT NULL,
  ContactId BIGINT NULL,
  StatusId INT NULL,
  BillingStreet VARCHAR(250) NULL,
  BillingCity VARCHAR(100) NULL,
  BillingState VARCHAR(100) NULL,
  BillingZip VARCHAR(30) NULL,
  BillingCountry VARCHAR(100) NULL,
  ShippingStreet VARCHAR(250) NULL,
  ShippingCity VARCHAR(100) NULL,
  ShippingState VARCHAR(100) NULL,
  ShippingZip VARCHAR(30) NULL,
  ShippingCountry VARCHAR(100) NULL,
  SubTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  AdjustmentPlusOrMinus VARCHAR(10) NULL,
  Adjustment DECIMAL(19,4) NULL,
  GrandTotal DECIMAL(19,4) NULL,
  TermsAndConditions TEXT NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  BalanceDue DECIMAL(19,4) NULL,
  PaymentTermId INT NULL,
  OpportunityId BIGINT NULL,
  TransactionDate DATETIME NULL,
  TransactionStatusId INT NULL,
  InvoiceName VARCHAR(250) AS (Subject) VIRTUAL
);
GO
CREATE TABLE `PurchaseOrder` (
  PurchaseOrderId BIGINT AUTO_INCREMENT PRIMARY KEY,
  PurchaseOrderOwnerId INT NULL,
  Subject VARCHAR(250) NULL,
  PONumber VARCHAR(50) NULL,
  RequisitionNum VARCHAR(50) NULL,
  TrackingNumber VARCHAR(50) NULL,
  PODate DATETIME NULL,
  DueDate DATETIME NULL,
  VendorId BIGINT NULL,
  ContactId BIGINT NULL,
  ExciseDuty DECIMAL(19,4) NULL,
  CarrierId INT NULL,
  StatusId INT NULL,
  SalesCommission DECIMAL(19,4) NULL,
  BillingStreet VARCHAR(250) NULL,
  BillingCity VARCHAR(100) NULL,
  BillingState VARCHAR(100) NULL,
  BillingZip VARCHAR(30) NULL,
  BillingCountry VARCHAR(100) NULL,
  ShippingStreet VARCHAR(250) NULL,
  ShippingCity VARCHAR(100) NULL,
  ShippingState VARCHAR(100) NULL,
  ShippingZip VARCHAR(30) NULL,
  ShippingCountry VARCHAR(100) NULL,
  SubTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  AdjustmentPlusOrMinus VARCHAR(10) NULL,
  Adjustment DECIMAL(19,4) NULL,
  GrandTotal DECIMAL(19,4) NULL,
  TermsAndConditions TEXT NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  PurchaseOrderName VARCHAR(250) AS (Subject) VIRTUAL
);
GO
CREATE TABLE `Expense` (
  ExpenseNumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  ExpenseOwnerId INT NULL,
  ExpenseDate DATETIME NULL,
  CategoryNameId INT NULL,
  Amount DECIMAL(19,4) NULL,
  ReferenceNumber VARCHAR(100) NULL,
  Notes TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL,
  ReceiptAttachmentId INT NULL
);
GO
CREATE TABLE `Task` (
  TaskId BIGINT AUTO_INCREMENT PRIMARY KEY,
  ParentTaskId BIGINT NULL,
  TaskOwnerId INT NULL,
  Subject VARCHAR(250) NULL,
  DueDate DATETIME NULL,
  Module1 VARCHAR(50) NULL,
  ModuleId1 BIGINT NULL,
  Module2 VARCHAR(50) NULL,
  ModuleId2 BIGINT NULL,
  StatusId INT NULL,
  PriorityId INT NULL,
  SendNotificationEmail BOOLEAN NOT NULL DEFAULT 0,
  RecurringActivity BOOLEAN NOT NULL DEFAULT 0,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  RepeatType VARCHAR(50) NULL,
  Description TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `Event` (
  EventId BIGINT AUTO_INCREMENT PRIMARY KEY,
  ParentEventId BIGINT NULL,
  EventOwnerId INT NULL,
  Subject VARCHAR(250) NULL,
  StartDateTime DATETIME NULL,
  EndDateTime DATETIME NULL,
  Venue VARCHAR(100) NULL,
  Module1 VARCHAR(50) NULL,
  ModuleId1 BIGINT NULL,
  Module2 VARCHAR(50) NULL,
  ModuleId2 BIGINT NULL,
  SendNotificationEmail BOOLEAN NOT NULL DEFAULT 0,
  RecurringActivity BOOLEAN NOT NULL DEFAULT 0,
  RepeatType VARCHAR(50) NULL,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  Description TEXT NULL,
  `Alert` BOOLEAN NOT NULL DEFAULT 0,
  AlertTime TIME NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `Call` (
  CallId BIGINT AUTO_INCREMENT PRIMARY KEY,
  CallOwnerId INT NULL,
  Subject VARCHAR(250) NULL,
  CallType VARCHAR(20) NULL,
  StatusId INT NULL,
  CallPurposeId INT NULL,
  CallFromToModule VARCHAR(50) NULL,
  CallFromToModuleId BIGINT NULL,
  RelatedToModule VARCHAR(50) NULL,
  RelatedToModuleId BIGINT NULL,
  CallStartDateTime DATETIME NULL,
  CallDurationMinutes INT NULL,
  CallDurationSeconds INT NULL,
  Description TEXT NULL,
  Billable BOOLEAN NOT NULL DEFAULT 0,
  CallResult TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `LeadNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  LeadId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (LeadId)
);
GO
CREATE TABLE `AccountNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  AccountId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (AccountId)
);
GO
CREATE TABLE `ContactNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  ContactId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (ContactId)
);
GO
CREATE TABLE `CampaignNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  CampaignId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (CampaignId)
);
GO
CREATE TABLE `OpportunityNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  OpportunityId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (OpportunityId)
);
GO
CREATE TABLE `VendorNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  VendorId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (VendorId)
);
GO
CREATE TABLE `ProductNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  ProductId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (ProductId)
);
GO
CREATE TABLE `SolutionNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  SolutionNumber BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (SolutionNumber)
);
GO
CREATE TABLE `CaseNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  CaseNumber BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (CaseNumber)
);
GO
CREATE TABLE `PriceBookNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  PriceBookId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (PriceBookId)
);
GO
CREATE TABLE `QuoteNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  QuoteNumber BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (QuoteNumber)
);
GO
CREATE TABLE `SalesOrderNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  SONumber BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (SONumber)
);
GO
CREATE TABLE `InvoiceNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (InvoiceNumber)
);
GO
CREATE TABLE `PurchaseOrderNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  PurchaseOrderId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (PurchaseOrderId)
);
GO
CREATE TABLE `TaskNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  TaskId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (TaskId)
);
GO
CREATE TABLE `EventNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  EventId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (EventId)
);
GO
CREATE TABLE `CallNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  CallId BIGINT NOT NULL,
  WrittenBy INT NULL,
  NoteTitle VARCHAR(250) NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (CallId)
);
GO
CREATE TABLE `CalendarNote` (
  NoteId INT AUTO_INCREMENT PRIMARY KEY,
  UserId INT NULL,
  NoteContent TEXT NULL,
  Created DATETIME NULL
);
GO
CREATE TABLE `LeadAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  LeadId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (LeadId)
);
GO
CREATE TABLE `AccountAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  AccountId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (AccountId)
);
GO
CREATE TABLE `ContactAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  ContactId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (ContactId)
);
GO
CREATE TABLE `CampaignAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  CampaignId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (CampaignId)
);
GO
CREATE TABLE `OpportunityAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  OpportunityId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (OpportunityId)
);
GO
CREATE TABLE `VendorAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  VendorId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (VendorId)
);
GO
CREATE TABLE `ProductAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  ProductId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (ProductId)
);
GO
CREATE TABLE `SolutionAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  SolutionNumber BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (SolutionNumber)
);
GO
CREATE TABLE `CaseAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  CaseNumber BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (CaseNumber)
);
GO
CREATE TABLE `PriceBookAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  PriceBookId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (PriceBookId)
);
GO
CREATE TABLE `QuoteAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  QuoteNumber BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (QuoteNumber)
);
GO
CREATE TABLE `SalesOrderAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  SONumber BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (SONumber)
);
GO
CREATE TABLE `InvoiceAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (InvoiceNumber)
);
GO
CREATE TABLE `PurchaseOrderAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  PurchaseOrderId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (PurchaseOrderId)
);
GO
CREATE TABLE `TaskAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  TaskId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (TaskId)
);
GO
CREATE TABLE `EventAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  EventId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (EventId)
);
GO
CREATE TABLE `CallAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  CallId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (CallId)
);
GO
CREATE TABLE `ExpenseAttachment` (
  AttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  ExpenseNumber BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  AttachedBy INT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  INDEX (ExpenseNumber)
);
GO
CREATE TABLE `LeadEmail` (
  EmailId BIGINT AUTO_INCREMENT PRIMARY KEY,
  LeadId BIGINT NOT NULL,
  SendOrReceived BOOLEAN NOT NULL DEFAULT 1,
  `From` VARCHAR(500) NULL,
  `To` TEXT NULL,
  Cc TEXT NULL,
  Bcc TEXT NULL,
  Subject VARCHAR(500) NULL,
  Body LONGTEXT NULL,
  DateSent DATETIME NULL,
  SentBy INT NULL,
  Source VARCHAR(100) NULL,
  INDEX (LeadId)
);
GO
CREATE TABLE `ContactEmail` (
  EmailId BIGINT AUTO_INCREMENT PRIMARY KEY,
  ContactId BIGINT NOT NULL,
  SendOrReceived BOOLEAN NOT NULL DEFAULT 1,
  `From` VARCHAR(500) NULL,
  `To` TEXT NULL,
  Cc TEXT NULL,
  Bcc TEXT NULL,
  Subject VARCHAR(500) NULL,
  Body LONGTEXT NULL,
  DateSent DATETIME NULL,
  SentBy INT NULL,
  Source VARCHAR(100) NULL,
  INDEX (ContactId)
);
GO
CREATE TABLE `OpportunityEmail` (
  EmailId BIGINT AUTO_INCREMENT PRIMARY KEY,
  OpportunityId BIGINT NOT NULL,
  SendOrReceived BOOLEAN NOT NULL DEFAULT 1,
  `From` VARCHAR(500) NULL,
  `To` TEXT NULL,
  Cc TEXT NULL,
  Bcc TEXT NULL,
  Subject VARCHAR(500) NULL,
  Body LONGTEXT NULL,
  DateSent DATETIME NULL,
  SentBy INT NULL,
  Source VARCHAR(100) NULL,
  INDEX (OpportunityId)
);
GO
CREATE TABLE `QuoteEmail` (
  EmailId BIGINT AUTO_INCREMENT PRIMARY KEY,
  QuoteNumber BIGINT NOT NULL,
  SendOrReceived BOOLEAN NOT NULL DEFAULT 1,
  `From` VARCHAR(500) NULL,
  `To` TEXT NULL,
  Cc TEXT NULL,
  Bcc TEXT NULL,
  Subject VARCHAR(500) NULL,
  Body LONGTEXT NULL,
  DateSent DATETIME NULL,
  SentBy INT NULL,
  Source VARCHAR(100) NULL,
  INDEX (QuoteNumber)
);
GO
CREATE TABLE `SalesOrderEmail` (
  EmailId BIGINT AUTO_INCREMENT PRIMARY KEY,
  SONumber BIGINT NOT NULL,
  SendOrReceived BOOLEAN NOT NULL DEFAULT 1,
  `From` VARCHAR(500) NULL,
  `To` TEXT NULL,
  Cc TEXT NULL,
  Bcc TEXT NULL,
  Subject VARCHAR(500) NULL,
  Body LONGTEXT NULL,
  DateSent DATETIME NULL,
  SentBy INT NULL,
  Source VARCHAR(100) NULL,
  INDEX (SONumber)
);
GO
CREATE TABLE `InvoiceEmail` (
  EmailId BIGINT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NOT NULL,
  SendOrReceived BOOLEAN NOT NULL DEFAULT 1,
  `From` VARCHAR(500) NULL,
  `To` TEXT NULL,
  Cc TEXT NULL,
  Bcc TEXT NULL,
  Subject VARCHAR(500) NULL,
  Body LONGTEXT NULL,
  DateSent DATETIME NULL,
  SentBy INT NULL,
  Source VARCHAR(100) NULL,
  INDEX (InvoiceNumber)
);
GO
CREATE TABLE `PurchaseOrderEmail` (
  EmailId BIGINT AUTO_INCREMENT PRIMARY KEY,
  PurchaseOrderId BIGINT NOT NULL,
  SendOrReceived BOOLEAN NOT NULL DEFAULT 1,
  `From` VARCHAR(500) NULL,
  `To` TEXT NULL,
  Cc TEXT NULL,
  Bcc TEXT NULL,
  Subject VARCHAR(500) NULL,
  Body LONGTEXT NULL,
  DateSent DATETIME NULL,
  SentBy INT NULL,
  Source VARCHAR(100) NULL,
  INDEX (PurchaseOrderId)
);
GO
CREATE TABLE `LeadEmailAttachment` (
  EmailAttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  EmailId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  INDEX (EmailId)
);
GO
CREATE TABLE `ContactEmailAttachment` (
  EmailAttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  EmailId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  INDEX (EmailId)
);
GO
CREATE TABLE `QuoteEmailAttachment` (
  EmailAttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  EmailId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  INDEX (EmailId)
);
GO
CREATE TABLE `SalesOrderEmailAttachment` (
  EmailAttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  EmailId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  INDEX (EmailId)
);
GO
CREATE TABLE `InvoiceEmailAttachment` (
  EmailAttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  EmailId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  INDEX (EmailId)
);
GO
CREATE TABLE `PurchaseOrderEmailAttachment` (
  EmailAttachmentId INT AUTO_INCREMENT PRIMARY KEY,
  EmailId BIGINT NOT NULL,
  FileName VARCHAR(250) NULL,
  Size BIGINT NULL,
  `Blob` LONGBLOB NULL,
  Created DATETIME NULL,
  INDEX (EmailId)
);
GO
CREATE TABLE `LeadProductRole` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  LeadId BIGINT NOT NULL,
  ProductId BIGINT NOT NULL
);
GO
CREATE TABLE `ContactProductRole` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ContactId BIGINT NOT NULL,
  ProductId BIGINT NOT NULL
);
GO
CREATE TABLE `AccountProductRole` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  AccountId BIGINT NOT NULL,
  ProductId BIGINT NOT NULL
);
GO
CREATE TABLE `OpportunityProductRole` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  OpportunityId BIGINT NOT NULL,
  ProductId BIGINT NOT NULL
);
GO
CREATE TABLE `PriceBookProductRole` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  PriceBookId BIGINT NOT NULL,
  ProductId BIGINT NOT NULL
);
GO
CREATE TABLE `AccountContactRole` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  AccountId BIGINT NOT NULL,
  ContactId BIGINT NOT NULL,
  `Role` VARCHAR(100) NULL
);
GO
CREATE TABLE `OpportunityContactRole` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  OpportunityId BIGINT NOT NULL,
  ContactId BIGINT NOT NULL,
  `Role` VARCHAR(100) NULL
);
GO
CREATE TABLE `QuoteLineItem` (
  LineItemId INT AUTO_INCREMENT PRIMARY KEY,
  QuoteNumber BIGINT NOT NULL,
  ProductId BIGINT NULL,
  Quantity INT NULL,
  ListPrice DECIMAL(19,4) NULL,
  LineTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  TotalAfterDiscount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  NetTotal DECIMAL(19,4) NULL
);
GO
CREATE TABLE `SalesOrderLineItem` (
  LineItemId INT AUTO_INCREMENT PRIMARY KEY,
  SONumber BIGINT NOT NULL,
  ProductId BIGINT NULL,
  Quantity INT NULL,
  ListPrice DECIMAL(19,4) NULL,
  LineTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  TotalAfterDiscount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  NetTotal DECIMAL(19,4) NULL
);
GO
CREATE TABLE `InvoiceLineItem` (
  LineItemId INT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NOT NULL,
  ProductId BIGINT NULL,
  Quantity INT NULL,
  ListPrice DECIMAL(19,4) NULL,
  LineTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  TotalAfterDiscount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  NetTotal DECIMAL(19,4) NULL,
  QuantityAvailableForRefund INT NULL
);
GO
CREATE TABLE `PurchaseOrderLineItem` (
  LineItemId INT AUTO_INCREMENT PRIMARY KEY,
  PurchaseOrderId BIGINT NOT NULL,
  ProductId BIGINT NULL,
  Quantity INT NULL,
  ListPrice DECIMAL(19,4) NULL,
  LineTotal DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL,
  TotalAfterDiscount DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  NetTotal DECIMAL(19,4) NULL
);
GO
CREATE TABLE `RefundLineItem` (
  LineItemId INT NOT NULL,
  InvoiceNumber BIGINT NOT NULL,
  ProductId BIGINT NULL,
  ProductName VARCHAR(100) NULL,
  QuantityToRefund INT NULL,
  ListPrice DECIMAL(19,4) NULL,
  LineTotal DECIMAL(19,4) NULL,
  Tax DECIMAL(19,4) NULL,
  IsRefundIssued BOOLEAN NOT NULL DEFAULT 0,
  INDEX (InvoiceNumber)
);
GO
CREATE TABLE `Payments` (
  PaymentId BIGINT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NULL,
  AmountReceived DECIMAL(19,4) NULL,
  BankCharges DECIMAL(19,4) NULL,
  TaxDeducted BOOLEAN NOT NULL DEFAULT 0,
  PaymentDate DATETIME NULL,
  PaymentMethodId INT NULL,
  ReferenceNumber VARCHAR(100) NULL,
  Notes TEXT NULL,
  SendThankYou BOOLEAN NOT NULL DEFAULT 0,
  PaymentOwnerId INT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  UpdatedBy INT NULL
);
GO
CREATE TABLE `RefundHistory` (
  RefundNumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NULL,
  RefundAmount DECIMAL(19,4) NULL,
  DateRefunded DATETIME NULL,
  RefundedLineItemsXML TEXT NULL,
  PaymentMethodId INT NULL,
  CreatedBy INT NULL
);
GO
CREATE TABLE `CreditHistory` (
  CreditNumber BIGINT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NULL,
  CreditAmount DECIMAL(19,4) NULL,
  DateCredited DATETIME NULL,
  CreditSourceId INT NULL,
  CreatedBy INT NULL
);
GO
CREATE TABLE `InvoiceActivities` (
  ActivityId BIGINT AUTO_INCREMENT PRIMARY KEY,
  InvoiceNumber BIGINT NULL,
  Details TEXT NULL,
  DateCreated DATETIME NULL,
  Created DATETIME NULL,
  InvoiceActivityOwner INT NULL
);
GO
CREATE TABLE `ExpenseHistory` (
  HistoryId BIGINT AUTO_INCREMENT PRIMARY KEY,
  ExpenseNumber BIGINT NULL,
  Description VARCHAR(1000) NULL,
  Created DATETIME NULL,
  CreatedBy INT NULL
);
GO
CREATE TABLE `StageHistory` (
  StageHistoryId INT AUTO_INCREMENT PRIMARY KEY,
  OpportunityId BIGINT NOT NULL,
  StageId INT NULL,
  Amount DECIMAL(19,4) NULL,
  ProbabilityPercentage INT NULL,
  ExpectedRevenue DECIMAL(19,4) NULL,
  ClosingDate DATETIME NULL,
  StageDuration INT NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `OpportunityCompetitor` (
  CompetitorId INT AUTO_INCREMENT PRIMARY KEY,
  OpportunityId BIGINT NOT NULL,
  CompetitorName VARCHAR(100) NULL,
  WinLoss VARCHAR(20) NULL,
  PrimaryCompetitor VARCHAR(20) NULL,
  LossReason VARCHAR(500) NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  ModifiedBy INT NULL
);
GO
CREATE TABLE `CampaignMember` (
  MemberId BIGINT AUTO_INCREMENT PRIMARY KEY,
  CampaignId BIGINT NOT NULL,
  LeadId BIGINT NULL,
  ContactId BIGINT NULL,
  MemberStatusId INT NULL
);
GO
CREATE TABLE `EventInvitees` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EventId BIGINT NOT NULL,
  ParticipantId BIGINT NULL,
  `Type` VARCHAR(20) NULL
);
GO
CREATE TABLE `Alert` (
  AlertId BIGINT AUTO_INCREMENT PRIMARY KEY,
  AlertOwnerId INT NULL,
  Name VARCHAR(150) NULL,
  Module VARCHAR(50) NULL,
  AlertTime TIME NULL,
  Active BOOLEAN NOT NULL DEFAULT 1,
  ShowAlertForPastDays INT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL
);
GO
CREATE TABLE `AlertUser` (
  Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  UserId INT NULL,
  ModuleId BIGINT NULL,
  Module VARCHAR(50) NULL,
  Viewed BOOLEAN NOT NULL DEFAULT 0
);
GO
CREATE TABLE `CompanyProfile` (
  ProfileId BIGINT AUTO_INCREMENT PRIMARY KEY,
  CompanyName VARCHAR(200) NULL,
  Street VARCHAR(250) NULL,
  City VARCHAR(100) NULL,
  State VARCHAR(100) NULL,
  Zip VARCHAR(30) NULL,
  Country VARCHAR(100) NULL,
  Phone VARCHAR(50) NULL,
  Fax VARCHAR(50) NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  CreatedBy INT NULL,
  ModifiedBy INT NULL,
  LogoFileName VARCHAR(250) NULL,
  Logo LONGBLOB NULL
);
GO
CREATE TABLE `PIN` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  DeletePIN INT NULL
);
GO
CREATE TABLE `SmtpClient` (
  SmtpClientId INT AUTO_INCREMENT PRIMARY KEY,
  Carrier VARCHAR(100) NULL,
  SmtpAddress VARCHAR(150) NULL,
  `Port` INT NULL
);
GO
CREATE TABLE `Dashboard` (
  DashboardId BIGINT AUTO_INCREMENT PRIMARY KEY,
  DashboardNameId INT NULL,
  ComponentName VARCHAR(150) NULL,
  ComponentTypeId INT NULL,
  SourceReportId INT NULL,
  Deletable BOOLEAN NOT NULL DEFAULT 1,
  CreatedBy INT NULL,
  ModifiedBy INT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL
);
GO
CREATE TABLE `EmailTemplate` (
  TemplateId BIGINT AUTO_INCREMENT PRIMARY KEY,
  TemplateTypeId INT NULL,
  TemplateName VARCHAR(150) NULL,
  Html LONGTEXT NULL,
  ImageXML LONGTEXT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL,
  CreatedBy INT NULL,
  ModifiedBy INT NULL,
  TextXML LONGTEXT NULL
);
GO
CREATE TABLE `TemplateText` (
  Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Html LONGTEXT NULL,
  CreatedBy INT NULL,
  ModifiedBy INT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL
);
GO
CREATE TABLE `TemplateImage` (
  Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  FileName VARCHAR(250) NULL,
  `Type` VARCHAR(100) NULL,
  Size BIGINT NULL,
  `Blob` LONGBLOB NULL,
  CreatedBy INT NULL,
  ModifiedBy INT NULL,
  Created DATETIME NULL,
  Modified DATETIME NULL
);
GO
CREATE TABLE `ProductV` (
  ProductId BIGINT NULL,
  FieldName VARCHAR(150) NOT NULL,
  FieldLabel VARCHAR(150) NULL,
  FieldValue VARCHAR(1000) NULL,
  DataType VARCHAR(50) NULL,
  DropDownTable VARCHAR(100) NULL,
  Searchable BOOLEAN NOT NULL DEFAULT 0,
  Created DATETIME NULL,
  INDEX (ProductId)
);
GO
CREATE TABLE `PricingDetails` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  PriceBookId BIGINT NOT NULL,
  FromRange DECIMAL(19,4) NULL,
  ToRange DECIMAL(19,4) NULL,
  Discount DECIMAL(19,4) NULL
);
GO
CREATE TABLE `AccountType` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Type` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `AccountType` (`Type`) VALUES ('Analyst'), ('Competitor'), ('Customer'), ('Distributor'), ('Integrator'), ('Investor'), ('Partner'), ('Press'), ('Prospect'), ('Reseller'), ('Vendor'), ('Other');
GO
CREATE TABLE `CallPurpose` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Purpose` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CallPurpose` (`Purpose`) VALUES ('Prospecting'), ('Administrative'), ('Negotiation'), ('Demo'), ('Project'), ('Support');
GO
CREATE TABLE `CampaignStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CampaignStatus` (`Status`) VALUES ('Planning'), ('Active'), ('Inactive'), ('Complete');
GO
CREATE TABLE `CampaignType` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Type` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CampaignType` (`Type`) VALUES ('Conference'), ('Webinar'), ('Trade Show'), ('Public Relations'), ('Partners'), ('Referral Program'), ('Advertisement'), ('Banner Ads'), ('Direct Mail'), ('Email'), ('Telemarketing'), ('Others');
GO
CREATE TABLE `Carrier` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Carrier` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Carrier` (`Carrier`) VALUES ('FedEx'), ('UPS'), ('USPS'), ('DHL'), ('BlueDart');
GO
CREATE TABLE `CaseOrigin` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Origin` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CaseOrigin` (`Origin`) VALUES ('Email'), ('Phone'), ('Web');
GO
CREATE TABLE `CasePriority` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Priority` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CasePriority` (`Priority`) VALUES ('High'), ('Medium'), ('Low');
GO
CREATE TABLE `CaseReason` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Reason` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CaseReason` (`Reason`) VALUES ('User did not attend any training'), ('Complex functionality'), ('Existing problem'), ('Instructions not understood'), ('New problem');
GO
CREATE TABLE `CaseStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CaseStatus` (`Status`) VALUES ('New'), ('On Hold'), ('Escalated'), ('Closed');
GO
CREATE TABLE `CaseType` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Type` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CaseType` (`Type`) VALUES ('Problem'), ('Feature Request'), ('Question');
GO
CREATE TABLE `ComponentType` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `ComponentType` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `ComponentType` (`ComponentType`) VALUES ('Table'), ('Bar Chart');
GO
CREATE TABLE `CreditSource` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Source` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `CreditSource` (`Source`) VALUES ('Refund'), ('Overpayment'), ('Goodwill');
GO
CREATE TABLE `DashboardName` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `DashboardName` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `DashboardName` (`DashboardName`) VALUES ('Default');
GO
CREATE TABLE `GLAccount` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Account` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `GLAccount` (`Account`) VALUES ('Sales-Software'), ('Sales-Hardware'), ('Rental-Income'), ('Interest-Income'), ('Sales-Software-Support'), ('Sales-Other'), ('Internet Sales'), ('Service-Hardware Labor'), ('Sales-Books');
GO
CREATE TABLE `Industry` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Industry` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Industry` (`Industry`) VALUES ('ASP (Application Service Provider)'), ('Data/Telecom OEM'), ('ERP (Enterprise Resource Planning)'), ('Government/Military'), ('Large Enterprise'), ('Management ISV'), ('MSP (Management Service Provider)'), ('Network Equipment Enterprise'), ('Non-management ISV'), ('Optical Networking'), ('Service Provider'), ('Small/Medium Enterprise'), ('Storage Equipment'), ('Storage Service Provider'), ('Systems Integrator'), ('Wireless Industry'), ('Communications'), ('Consulting'), ('Education'), ('Finance'), ('Healthcare'), ('Manufacturing'), ('Retail'), ('Technology'), ('Other');
GO
CREATE TABLE `InvoiceStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `InvoiceStatus` (`Status`) VALUES ('Created'), ('Approved'), ('Sent'), ('Partially Paid'), ('Paid'), ('Overdue'), ('Draft'), ('Cancelled'), ('Overpaid');
GO
CREATE TABLE `LeadSource` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Source` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `LeadSource` (`Source`) VALUES ('Advertisement'), ('Cold Call'), ('Employee Referral'), ('External Referral'), ('Online Store'), ('Partner'), ('Public Relations'), ('Sales Email Alias'), ('Seminar Partner'), ('Internal Seminar'), ('Trade Show'), ('Web Download'), ('Web Research'), ('Chat');
GO
CREATE TABLE `LeadStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `LeadStatus` (`Status`) VALUES ('Attempted to Contact'), ('Cold'), ('Contact in Future'), ('Contacted'), ('Hot'), ('Junk Lead'), ('Lost Lead'), ('Not Contacted'), ('Pre Qualified'), ('Warm');
GO
CREATE TABLE `Manufacturer` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Manufacturer` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Manufacturer` (`Manufacturer`) VALUES ('AltvetPet Inc.'), ('LexPon Inc.'), ('MetBeat Corp.');
GO
CREATE TABLE `MemberStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `MemberStatus` (`Status`) VALUES ('Planned'), ('Invited'), ('Sent'), ('Received'), ('Opened'), ('Responded'), ('Bounced'), ('Opted Out');
GO
CREATE TABLE `OpportunityType` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Type` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `OpportunityType` (`Type`) VALUES ('Existing Business'), ('New Business');
GO
CREATE TABLE `Ownership` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Ownership` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Ownership` (`Ownership`) VALUES ('Public'), ('Private'), ('Subsidiary'), ('Partnership'), ('Government'), ('Other');
GO
CREATE TABLE `PaymentMethod` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Method` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `PaymentMethod` (`Method`) VALUES ('Cash'), ('Check'), ('Credit Card'), ('Debit Card'), ('Bank Transfer'), ('PayPal'), ('Other');
GO
CREATE TABLE `PaymentTerm` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Term` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `PaymentTerm` (`Term`) VALUES ('Due on Receipt'), ('Net 15'), ('Net 30'), ('Net 45'), ('Net 60');
GO
CREATE TABLE `Prefix` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Prefix` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Prefix` (`Prefix`) VALUES ('Mr.'), ('Mrs.'), ('Ms.'), ('Dr.'), ('Prof.');
GO
CREATE TABLE `Priority` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Priority` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Priority` (`Priority`) VALUES ('High'), ('Highest'), ('Low'), ('Lowest'), ('Normal');
GO
CREATE TABLE `ProductCategory` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Category` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `ProductCategory` (`Category`) VALUES ('Hardware'), ('Software'), ('Services'), ('CRM Applications');
GO
CREATE TABLE `PurchaseOrderStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `PurchaseOrderStatus` (`Status`) VALUES ('Created'), ('Approved'), ('Delivered'), ('Cancelled');
GO
CREATE TABLE `QuoteStage` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Stage` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `QuoteStage` (`Stage`) VALUES ('Draft'), ('Negotiation'), ('Delivered'), ('On Hold'), ('Confirmed'), ('Closed Won'), ('Closed Lost');
GO
CREATE TABLE `QuoteStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `QuoteStatus` (`Status`) VALUES ('Draft'), ('Negotiation'), ('Delivered'), ('On Hold'), ('Confirmed'), ('Closed Won'), ('Closed Lost');
GO
CREATE TABLE `Rating` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Rating` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Rating` (`Rating`) VALUES ('Acquired'), ('Active'), ('Market Failed'), ('Project Cancelled'), ('Shutdown');
GO
CREATE TABLE `ReportName` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `ReportName` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `ReportName` (`ReportName`) VALUES ('Leads By Industry'), ('Leads By Source'), ('Leads By Ownership'), ('Leads By Status'), ('Accounts By Industry'), ('Pipeline By Probability'), ('Pipeline By Stage'), ('Opportunities By Type'), ('Quotes By Accounts'), ('Quotes By Stage'), ('Sales Orders By Accounts'), ('Sales Orders By Status'), ('Sales Orders By Owner'), ('Contacts Vs Purchases'), ('Purchase Orders By Status'), ('Products By Cases'), ('Products By Category'), ('Amount By Vendor'), ('Vendors Vs Purchases'), ('Cases By Origin'), ('Cases By Priority'), ('Cases By Status'), ('Sales By Account'), ('Sales By Product'), ('Sales By Sales Person'), ('Account Balances'), ('Invoice Aging'), ('Invoice Details By Due Date'), ('Invoice Details By Invoice Date'), ('Bank Charges'), ('Invoice By Status'), ('Payments Received'), ('Time To Get Paid'), ('Refund History'), ('Credit History'), ('Expenses By Category');
GO
CREATE TABLE `SalesOrderStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `SalesOrderStatus` (`Status`) VALUES ('Created'), ('Approved'), ('Delivered'), ('Cancelled');
GO
CREATE TABLE `SolutionStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `SolutionStatus` (`Status`) VALUES ('Draft'), ('Reviewed'), ('Published'), ('Duplicate');
GO
CREATE TABLE `Stage` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Stage` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Stage` (`Stage`) VALUES ('Qualification'), ('Needs Analysis'), ('Value Proposition'), ('Id. Decision Makers'), ('Proposal/Price Quote'), ('Negotiation/Review'), ('Closed Won'), ('Closed Lost'), ('Closed Lost to Competition');
GO
CREATE TABLE `Status` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `Status` (`Status`) VALUES ('Not Started'), ('Deferred'), ('In Progress'), ('Completed'), ('Waiting for input');
GO
CREATE TABLE `TemplateType` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `TemplateType` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `TemplateType` (`TemplateType`) VALUES ('Blank'), ('OneColumnOneImage'), ('OneColumnTwoImages');
GO
CREATE TABLE `TransactionStatus` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Status` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `TransactionStatus` (`Status`) VALUES ('Pending'), ('Completed'), ('Failed'), ('Refunded');
GO
CREATE TABLE `UsageUnit` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  `Unit` VARCHAR(150) NOT NULL
);
GO
INSERT INTO `UsageUnit` (`Unit`) VALUES ('Box'), ('Carton'), ('Dozen'), ('Each'), ('Hours'), ('Impressions'), ('Lb'), ('M'), ('Pack'), ('Pages'), ('Pieces'), ('Quantity'), ('Reams'), ('Sheet'), ('Spiral Binder'), ('Sq Ft');
GO
CREATE TABLE `ExpenseCategory` (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Category VARCHAR(150) NOT NULL,
  Description VARCHAR(500) NULL,
  Active BOOLEAN NOT NULL DEFAULT 1
);
GO
INSERT INTO ExpenseCategory (Category, Description) VALUES ('Advertising', 'Advertising'), ('Automobile', 'Automobile'), ('Bank Charges', 'Bank Charges'), ('Meals and Entertainment', 'Meals and Entertainment'), ('Office Supplies', 'Office Supplies'), ('Postage', 'Postage'), ('Rent', 'Rent'), ('Repairs and Maintenance', 'Repairs and Maintenance'), ('Telephone', 'Telephone'), ('Travel', 'Travel'), ('Utilities', 'Utilities'), ('Other', 'Other');
GO
INSERT INTO PIN (Id, DeletePIN) VALUES (1, 1234);
INSERT INTO SmtpClient (Carrier, SmtpAddress, `Port`) VALUES ('Yahoo', 'smtp.mail.yahoo.com', 25), ('Gmail', 'smtp.gmail.com', 587), ('MSN', 'smtp.email.msn.com', 25), ('Custom', NULL, NULL);
INSERT INTO CompanyProfile (ProfileId, Created) VALUES (1, NOW());
GO
CREATE PROCEDURE crm_editfield(IN p_Tbl VARCHAR(64), IN p_KeyCol VARCHAR(64), IN p_Id BIGINT, IN p_Field VARCHAR(128), IN p_Value LONGTEXT, IN p_By INT)
-- Single-field edit engine of the P_EDIT<module> procedures. p_Field is a column of p_Tbl, or the name of
-- a lookup (<Field>Id column; lookup table <Tbl><Field>, <Field> or <Tbl><Field minus Name>, display text in
-- its 2nd column), or an entity reference given by its name (<X>Id column, table X, name column <X>Name).
-- The value comes as text and is converted to the column type. Unknown field or unusable value: no row changes.
BEGIN
  DECLARE v_col, v_lk, v_lkcol VARCHAR(64);
  DECLARE v_type VARCHAR(64);
  DECLARE v_len BIGINT;
  DECLARE v_ok BOOLEAN DEFAULT 1;
  DECLARE v_val LONGTEXT DEFAULT TRIM(p_Value);
  DECLARE v_d DATETIME;
  SET v_col = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = p_Tbl
    AND COLUMN_NAME = p_Field AND IS_GENERATED = 'NEVER' AND COLUMN_NAME NOT IN (p_KeyCol, 'Created', 'Modified', 'ModifiedBy') LIMIT 1);
  IF v_col IS NULL THEN
    SET v_col = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = p_Tbl
      AND COLUMN_NAME = CONCAT(p_Field, 'Id') AND COLUMN_NAME <> p_KeyCol LIMIT 1);
    IF v_col IS NOT NULL THEN
      SET v_lk = (SELECT TABLE_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND COLUMN_NAME = 'Id' AND ORDINAL_POSITION = 1
        AND TABLE_NAME = CONCAT(p_Tbl, p_Field) LIMIT 1);
      IF v_lk IS NULL THEN
        SET v_lk = (SELECT TABLE_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND COLUMN_NAME = 'Id' AND ORDINAL_POSITION = 1
          AND TABLE_NAME = p_Field LIMIT 1);
      END IF;
      IF v_lk IS NULL THEN
        SET v_lk = (SELECT TABLE_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND COLUMN_NAME = 'Id' AND ORDINAL_POSITION = 1
          AND TABLE_NAME = CONCAT(p_Tbl, REPLACE(p_Field, 'Name', '')) LIMIT 1);
      END IF;
      IF v_lk IS NOT NULL THEN
        SET v_lkcol = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_lk AND ORDINAL_POSITION = 2);
        SET @crm_sql = CONCAT('SET @crm_ref = (SELECT MIN(Id) FROM `', v_lk, '` WHERE `', v_lkcol, '` = ?)'), @crm_ref = NULL, @crm_v = v_val;
        PREPARE crm_stmt FROM @crm_sql;
        EXECUTE crm_stmt USING @crm_v;
        SET v_val = @crm_ref;
        IF v_val IS NULL AND IFNULL(p_Value, '') NOT IN ('', '-None-') THEN SET v_ok = 0; END IF;
      END IF;
    END IF;
  END IF;
  IF v_col IS NULL THEN SET v_ok = 0; END IF;
  SET v_type = (SELECT DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = p_Tbl AND COLUMN_NAME = v_col);
  SET v_len = (SELECT CHARACTER_MAXIMUM_LENGTH FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = p_Tbl AND COLUMN_NAME = v_col);
  IF v_ok AND v_lk IS NULL AND v_type IN ('bigint', 'int') AND v_val NOT REGEXP '^-?\d+$' AND v_val <> '' THEN
    SET v_lk = (SELECT TABLE_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND ORDINAL_POSITION = 1
      AND TABLE_NAME = LEFT(v_col, CHAR_LENGTH(v_col) - 2) AND COLUMN_NAME = v_col LIMIT 1);
    SET v_lkcol = (SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_lk
      AND COLUMN_NAME = CONCAT(v_lk, 'Name') LIMIT 1);
    IF v_lkcol IS NULL THEN SET v_ok = 0;
    ELSE
      SET @crm_sql = CONCAT('SET @crm_ref = (SELECT MIN(`', v_col, '`) FROM `', v_lk, '` WHERE `', v_lkcol, '` = ?)'), @crm_ref = NULL, @crm_v = v_val;
      PREPARE crm_stmt FROM @crm_sql;
      EXECUTE crm_stmt USING @crm_v;
      SET v_val = @crm_ref;
      IF v_val IS NULL THEN SET v_ok = 0; END IF;
    END IF;
  END IF;
  IF v_ok THEN
    IF v_type = 'tinyint' THEN
      SET v_val = IF(LOWER(IFNULL(v_val, '')) IN ('true', '1', 'yes', 'y', 'on'), '1', '0');
    ELSEIF v_type IN ('int', 'bigint', 'smallint', 'decimal', 'double', 'float') THEN
      SET v_val = REPLACE(REPLACE(REPLACE(REPLACE(v_val, ',', ''), '$', ''), '%', ''), ' ', '');
      IF v_val = '' THEN SET v_val = NULL;
      ELSEIF v_val NOT REGEXP '^(-|\+)?\d*\.?\d+((e|E)(-|\+)?\d+)?$' THEN SET v_ok = 0;
      ELSEIF v_type IN ('int', 'bigint', 'smallint') THEN SET v_val = ROUND(v_val);
      END IF;
    ELSEIF v_type IN ('datetime', 'date', 'time') THEN
      IF v_val = '' THEN SET v_val = NULL;
      ELSE
        SET v_d = COALESCE(
          IF(v_val REGEXP '^\d{1,2}/\d{1,2}/\d{4} \d{1,2}:\d{2}(:\d{2})? *(A|P|a|p)(M|m)$', STR_TO_DATE(REPLACE(v_val, ' ', ''), IF(v_val REGEXP ':\d{2}:', '%m/%d/%Y%h:%i:%s%p', '%m/%d/%Y%h:%i%p')), NULL),
          IF(v_val REGEXP '^\d{1,2}/\d{1,2}/\d{4} \d{1,2}:\d{2}(:\d{2})?$', STR_TO_DATE(v_val, IF(v_val REGEXP ':\d{2}:', '%m/%d/%Y %H:%i:%s', '%m/%d/%Y %H:%i')), NULL),
          IF(v_val REGEXP '^\d{1,2}/\d{1,2}/\d{4}$', STR_TO_DATE(v_val, '%m/%d/%Y'), NULL),
          IF(v_val REGEXP '^\d{4}-\d{1,2}-\d{1,2}', CAST(v_val AS DATETIME), NULL),
          IF(v_val REGEXP '^\d{1,2}:\d{2}(:\d{2})? *(A|P|a|p)(M|m)$', STR_TO_DATE(CONCAT('2000-01-01 ', REPLACE(v_val, ' ', '')), IF(v_val REGEXP ':\d{2}:', '%Y-%m-%d %h:%i:%s%p', '%Y-%m-%d %h:%i%p')), NULL),
          IF(v_val REGEXP '^\d{1,2}:\d{2}(:\d{2})?$', CAST(CONCAT('2000-01-01 ', v_val) AS DATETIME), NULL),
          IF(v_val REGEXP '^\w+, \w+ \d{1,2}, \d{4}$', STR_TO_DATE(v_val, '%W, %M %d, %Y'), NULL),
          IF(v_val REGEXP '^\w+ \d{1,2}, \d{4}$', STR_TO_DATE(v_val, '%M %d, %Y'), NULL),
          IF(v_val REGEXP '^\d{1,2} \w+ \d{4}$', STR_TO_DATE(v_val, '%d %M %Y'), NULL));
        IF v_d IS NULL THEN SET v_ok = 0;
        ELSE SET v_val = IF(v_type = 'time', TIME_FORMAT(v_d, '%H:%i:%s'), DATE_FORMAT(v_d, '%Y-%m-%d %H:%i:%s'));
        END IF;
      END IF;
    ELSEIF v_len IS NOT NULL THEN
      SET v_val = LEFT(p_Value, v_len);
    END IF;
  END IF;
  IF v_ok THEN
    SET @crm_sql = CONCAT('UPDATE `', p_Tbl, '` SET `', v_col, '` = ?, Modified = NOW(), ModifiedBy = IFNULL(?, ModifiedBy) WHERE `', p_KeyCol, '` = ?'),
      @crm_v = v_val, @crm_by = p_By, @crm_id = p_Id;
    PREPARE crm_stmt FROM @crm_sql;
    EXECUTE crm_stmt USING @crm_v, @crm_by, @crm_id;
  END IF;
END
GO
CREATE PROCEDURE P_EDITLEAD(IN p_LeadId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Lead', 'LeadId', p_LeadId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITLEAD2(IN p_LeadId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Lead', 'LeadId', p_LeadId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITACCOUNT(IN p_AccountId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Account', 'AccountId', p_AccountId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITACCOUNT2(IN p_AccountId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Account', 'AccountId', p_AccountId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITCONTACT(IN p_ContactId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Contact', 'ContactId', p_ContactId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITCONTACT2(IN p_ContactId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Contact', 'ContactId', p_ContactId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITOPPORTUNITY(IN p_OpportunityId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Opportunity', 'OpportunityId', p_OpportunityId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITOPPORTUNITY2(IN p_OpportunityId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Opportunity', 'OpportunityId', p_OpportunityId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITCAMPAIGN(IN p_CampaignId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Campaign', 'CampaignId', p_CampaignId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITCAMPAIGN2(IN p_CampaignId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Campaign', 'CampaignId', p_CampaignId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITCASE(IN p_CaseNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Case', 'CaseNumber', p_CaseNumber, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITCASE2(IN p_CaseNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Case', 'CaseNumber', p_CaseNumber, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITSOLUTION(IN p_SolutionNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Solution', 'SolutionNumber', p_SolutionNumber, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITSOLUTION2(IN p_SolutionNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Solution', 'SolutionNumber', p_SolutionNumber, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITPRODUCT(IN p_ProductId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Product', 'ProductId', p_ProductId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITPRODUCT2(IN p_ProductId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Product', 'ProductId', p_ProductId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITVENDOR(IN p_VendorId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Vendor', 'VendorId', p_VendorId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITVENDOR2(IN p_VendorId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Vendor', 'VendorId', p_VendorId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EditExpense(IN p_ExpenseNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Expense', 'ExpenseNumber', p_ExpenseNumber, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EditExpense2(IN p_ExpenseNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Expense', 'ExpenseNumber', p_ExpenseNumber, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITTASK(IN p_TaskId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Task', 'TaskId', p_TaskId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITTASK2(IN p_TaskId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Task', 'TaskId', p_TaskId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITEVENT(IN p_EventId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Event', 'EventId', p_EventId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITEVENT2(IN p_EventId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Event', 'EventId', p_EventId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITCALL(IN p_CallId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  IF p_FieldName IN ('Phone', 'Email') THEN
    -- Phone and Email shown on a call are those of the lead or contact it was made to or from.
    SET @crm_m = (SELECT CallFromToModule FROM `Call` WHERE CallId = p_CallId), @crm_mid = (SELECT CallFromToModuleId FROM `Call` WHERE CallId = p_CallId);
    IF @crm_m IN ('Lead', 'Contact') THEN
      CALL crm_editfield(@crm_m, CONCAT(@crm_m, 'Id'), @crm_mid, p_FieldName, p_FieldValue, p_ModifiedBy);
    END IF;
  ELSE
    CALL crm_editfield('Call', 'CallId', p_CallId, p_FieldName, p_FieldValue, p_ModifiedBy);
  END IF;
END
GO
CREATE PROCEDURE P_EDITCALL2(IN p_CallId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Call', 'CallId', p_CallId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITQUOTE(IN p_QuoteNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Quote', 'QuoteNumber', p_QuoteNumber, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITQUOTE2(IN p_QuoteNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Quote', 'QuoteNumber', p_QuoteNumber, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITSALESORDER(IN p_SONumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('SalesOrder', 'SONumber', p_SONumber, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITSALESORDER2(IN p_SONumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('SalesOrder', 'SONumber', p_SONumber, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITINVOICE(IN p_InvoiceNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('Invoice', 'InvoiceNumber', p_InvoiceNumber, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITINVOICE2(IN p_InvoiceNumber BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('Invoice', 'InvoiceNumber', p_InvoiceNumber, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITPURCHASEORDER(IN p_PurchaseOrderId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('PurchaseOrder', 'PurchaseOrderId', p_PurchaseOrderId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITPURCHASEORDER2(IN p_PurchaseOrderId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('PurchaseOrder', 'PurchaseOrderId', p_PurchaseOrderId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EDITPRICEBOOK(IN p_PriceBookId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue LONGTEXT, IN p_IsNumeric BOOLEAN, IN p_ModifiedBy INT)
BEGIN
  CALL crm_editfield('PriceBook', 'PriceBookId', p_PriceBookId, p_FieldName, p_FieldValue, p_ModifiedBy);
END
GO
CREATE PROCEDURE P_EDITPRICEBOOK2(IN p_PriceBookId BIGINT, IN p_FieldName VARCHAR(128), IN p_FieldValue BOOLEAN)
BEGIN
  CALL crm_editfield('PriceBook', 'PriceBookId', p_PriceBookId, p_FieldName, IF(p_FieldValue, 'True', 'False'), NULL);
END
GO
CREATE PROCEDURE P_EditOpportunityStage(IN p_OpportunityId BIGINT, IN p_Stage VARCHAR(100), IN p_ProbabilityPercentage INT, IN p_ExpectedRevenue DOUBLE, IN p_ModifiedBy INT)
BEGIN
  DECLARE v_last DATETIME;
  SET v_last = (SELECT MAX(Modified) FROM StageHistory WHERE OpportunityId = p_OpportunityId);
  UPDATE Opportunity SET StageId = (SELECT MIN(Id) FROM Stage WHERE Stage = p_Stage), ProbabilityPercentage = p_ProbabilityPercentage,
    ExpectedRevenue = p_ExpectedRevenue, Modified = NOW(), ModifiedBy = p_ModifiedBy WHERE OpportunityId = p_OpportunityId;
  -- Stage history row; its row count (1 when the opportunity exists) is what the caller sees.
  INSERT INTO StageHistory (OpportunityId, StageId, Amount, ProbabilityPercentage, ExpectedRevenue, ClosingDate, StageDuration, Modified, ModifiedBy)
    SELECT OpportunityId, StageId, Amount, ProbabilityPercentage, ExpectedRevenue, ClosingDate, DATEDIFF(NOW(), IFNULL(v_last, Created)), NOW(), p_ModifiedBy
    FROM Opportunity WHERE OpportunityId = p_OpportunityId;
END
GO
CREATE PROCEDURE P_INSERTLEADNOTE(IN p_LeadId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `LeadNote` (LeadId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_LeadId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATELEADNOTE(IN p_NoteId INT, IN p_LeadId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `LeadNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETELEADNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `LeadNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTACCOUNTNOTE(IN p_AccountId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `AccountNote` (AccountId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_AccountId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEACCOUNTNOTE(IN p_NoteId INT, IN p_AccountId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `AccountNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEACCOUNTNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `AccountNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTCONTACTNOTE(IN p_ContactId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `ContactNote` (ContactId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_ContactId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATECONTACTNOTE(IN p_NoteId INT, IN p_ContactId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `ContactNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETECONTACTNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `ContactNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTCAMPAIGNNOTE(IN p_CampaignId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `CampaignNote` (CampaignId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_CampaignId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATECAMPAIGNNOTE(IN p_NoteId INT, IN p_CampaignId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `CampaignNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETECAMPAIGNNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `CampaignNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTOPPORTUNITYNOTE(IN p_OpportunityId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `OpportunityNote` (OpportunityId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_OpportunityId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEOPPORTUNITYNOTE(IN p_NoteId INT, IN p_OpportunityId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `OpportunityNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEOPPORTUNITYNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `OpportunityNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTVENDORNOTE(IN p_VendorId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `VendorNote` (VendorId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_VendorId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEVENDORNOTE(IN p_NoteId INT, IN p_VendorId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `VendorNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEVENDORNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `VendorNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTPRODUCTNOTE(IN p_ProductId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `ProductNote` (ProductId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_ProductId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEPRODUCTNOTE(IN p_NoteId INT, IN p_ProductId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `ProductNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEPRODUCTNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `ProductNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTSOLUTIONNOTE(IN p_SolutionNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `SolutionNote` (SolutionNumber, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_SolutionNumber, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATESOLUTIONNOTE(IN p_NoteId INT, IN p_SolutionNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `SolutionNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETESOLUTIONNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `SolutionNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTCASENOTE(IN p_CaseNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `CaseNote` (CaseNumber, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_CaseNumber, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATECASENOTE(IN p_NoteId INT, IN p_CaseNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `CaseNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETECASENOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `CaseNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTPRICEBOOKNOTE(IN p_PriceBookId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `PriceBookNote` (PriceBookId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_PriceBookId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEPRICEBOOKNOTE(IN p_NoteId INT, IN p_PriceBookId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `PriceBookNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEPRICEBOOKNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `PriceBookNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTQUOTENOTE(IN p_QuoteNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `QuoteNote` (QuoteNumber, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_QuoteNumber, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEQUOTENOTE(IN p_NoteId INT, IN p_QuoteNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `QuoteNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEQUOTENOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `QuoteNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTSALESORDERNOTE(IN p_SONumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `SalesOrderNote` (SONumber, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_SONumber, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATESALESORDERNOTE(IN p_NoteId INT, IN p_SONumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `SalesOrderNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETESALESORDERNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `SalesOrderNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTINVOICENOTE(IN p_InvoiceNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `InvoiceNote` (InvoiceNumber, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_InvoiceNumber, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEINVOICENOTE(IN p_NoteId INT, IN p_InvoiceNumber BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `InvoiceNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEINVOICENOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `InvoiceNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTPURCHASEORDERNOTE(IN p_PurchaseOrderId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `PurchaseOrderNote` (PurchaseOrderId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_PurchaseOrderId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEPURCHASEORDERNOTE(IN p_NoteId INT, IN p_PurchaseOrderId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `PurchaseOrderNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEPURCHASEORDERNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `PurchaseOrderNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTTASKNOTE(IN p_TaskId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `TaskNote` (TaskId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_TaskId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATETASKNOTE(IN p_NoteId INT, IN p_TaskId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `TaskNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETETASKNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `TaskNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTEVENTNOTE(IN p_EventId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `EventNote` (EventId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_EventId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATEEVENTNOTE(IN p_NoteId INT, IN p_EventId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `EventNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETEEVENTNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `EventNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_INSERTCALLNOTE(IN p_CallId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT, OUT p_NoteId INT)
BEGIN
  INSERT INTO `CallNote` (CallId, WrittenBy, NoteTitle, NoteContent, Created, Modified) VALUES (p_CallId, p_WrittenBy, p_NoteTitle, p_NoteContent, NOW(), NOW());
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UPDATECALLNOTE(IN p_NoteId INT, IN p_CallId BIGINT, IN p_WrittenBy INT, IN p_NoteTitle VARCHAR(250), IN p_NoteContent LONGTEXT)
BEGIN
  UPDATE `CallNote` SET NoteTitle = p_NoteTitle, NoteContent = p_NoteContent, Modified = NOW() WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_DELETECALLNOTE(IN p_NoteId INT)
BEGIN
  DELETE FROM `CallNote` WHERE NoteId = p_NoteId;
END
GO
CREATE PROCEDURE P_InsertCalendarNote(IN p_UserId INT, IN p_NoteContent LONGTEXT, IN p_Created DATETIME, OUT p_NoteId INT)
BEGIN
  INSERT INTO CalendarNote (UserId, NoteContent, Created) VALUES (p_UserId, p_NoteContent, IFNULL(p_Created, NOW()));
  SET p_NoteId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_INSERTLEADEMAIL(IN p_LeadId BIGINT, IN p_SendOrReceived BOOLEAN, IN p_From VARCHAR(500), IN p_To TEXT, IN p_Cc TEXT, IN p_Bcc TEXT,
  IN p_Subject VARCHAR(500), IN p_Body LONGTEXT, IN p_DateSent DATETIME, IN p_SentBy INT, IN p_Source VARCHAR(100), OUT p_EmailId BIGINT)
BEGIN
  INSERT INTO `LeadEmail` (LeadId, SendOrReceived, `From`, `To`, Cc, Bcc, Subject, Body, DateSent, SentBy, Source)
    VALUES (p_LeadId, IFNULL(p_SendOrReceived, 1), p_From, p_To, p_Cc, p_Bcc, p_Subject, p_Body, IFNULL(p_DateSent, NOW()), p_SentBy, p_Source);
  SET p_EmailId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DELETELEADEMAIL(IN p_EmailId INT)
BEGIN
  DELETE FROM `LeadEmailAttachment` WHERE EmailId = p_EmailId;
  DELETE FROM `LeadEmail` WHERE EmailId = p_EmailId;
END
GO
CREATE PROCEDURE P_INSERTCONTACTEMAIL(IN p_ContactId BIGINT, IN p_SendOrReceived BOOLEAN, IN p_From VARCHAR(500), IN p_To TEXT, IN p_Cc TEXT, IN p_Bcc TEXT,
  IN p_Subject VARCHAR(500), IN p_Body LONGTEXT, IN p_DateSent DATETIME, IN p_SentBy INT, IN p_Source VARCHAR(100), OUT p_EmailId BIGINT)
BEGIN
  INSERT INTO `ContactEmail` (ContactId, SendOrReceived, `From`, `To`, Cc, Bcc, Subject, Body, DateSent, SentBy, Source)
    VALUES (p_ContactId, IFNULL(p_SendOrReceived, 1), p_From, p_To, p_Cc, p_Bcc, p_Subject, p_Body, IFNULL(p_DateSent, NOW()), p_SentBy, p_Source);
  SET p_EmailId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DELETECONTACTEMAIL(IN p_EmailId INT)
BEGIN
  DELETE FROM `ContactEmailAttachment` WHERE EmailId = p_EmailId;
  DELETE FROM `ContactEmail` WHERE EmailId = p_EmailId;
END
GO
CREATE PROCEDURE P_INSERTQUOTEEMAIL(IN p_QuoteNumber BIGINT, IN p_SendOrReceived BOOLEAN, IN p_From VARCHAR(500), IN p_To TEXT, IN p_Cc TEXT, IN p_Bcc TEXT,
  IN p_Subject VARCHAR(500), IN p_Body LONGTEXT, IN p_DateSent DATETIME, IN p_SentBy INT, IN p_Source VARCHAR(100), OUT p_EmailId BIGINT)
BEGIN
  INSERT INTO `QuoteEmail` (QuoteNumber, SendOrReceived, `From`, `To`, Cc, Bcc, Subject, Body, DateSent, SentBy, Source)
    VALUES (p_QuoteNumber, IFNULL(p_SendOrReceived, 1), p_From, p_To, p_Cc, p_Bcc, p_Subject, p_Body, IFNULL(p_DateSent, NOW()), p_SentBy, p_Source);
  SET p_EmailId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DELETEQUOTEEMAIL(IN p_EmailId INT)
BEGIN
  DELETE FROM `QuoteEmailAttachment` WHERE EmailId = p_EmailId;
  DELETE FROM `QuoteEmail` WHERE EmailId = p_EmailId;
END
GO
CREATE PROCEDURE P_INSERTSALESORDEREMAIL(IN p_SONumber BIGINT, IN p_SendOrReceived BOOLEAN, IN p_From VARCHAR(500), IN p_To TEXT, IN p_Cc TEXT, IN p_Bcc TEXT,
  IN p_Subject VARCHAR(500), IN p_Body LONGTEXT, IN p_DateSent DATETIME, IN p_SentBy INT, IN p_Source VARCHAR(100), OUT p_EmailId BIGINT)
BEGIN
  INSERT INTO `SalesOrderEmail` (SONumber, SendOrReceived, `From`, `To`, Cc, Bcc, Subject, Body, DateSent, SentBy, Source)
    VALUES (p_SONumber, IFNULL(p_SendOrReceived, 1), p_From, p_To, p_Cc, p_Bcc, p_Subject, p_Body, IFNULL(p_DateSent, NOW()), p_SentBy, p_Source);
  SET p_EmailId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DELETESALESORDEREMAIL(IN p_EmailId INT)
BEGIN
  DELETE FROM `SalesOrderEmailAttachment` WHERE EmailId = p_EmailId;
  DELETE FROM `SalesOrderEmail` WHERE EmailId = p_EmailId;
END
GO
CREATE PROCEDURE P_INSERTINVOICEEMAIL(IN p_InvoiceNumber BIGINT, IN p_SendOrReceived BOOLEAN, IN p_From VARCHAR(500), IN p_To TEXT, IN p_Cc TEXT, IN p_Bcc TEXT,
  IN p_Subject VARCHAR(500), IN p_Body LONGTEXT, IN p_DateSent DATETIME, IN p_SentBy INT, IN p_Source VARCHAR(100), OUT p_EmailId BIGINT)
BEGIN
  INSERT INTO `InvoiceEmail` (InvoiceNumber, SendOrReceived, `From`, `To`, Cc, Bcc, Subject, Body, DateSent, SentBy, Source)
    VALUES (p_InvoiceNumber, IFNULL(p_SendOrReceived, 1), p_From, p_To, p_Cc, p_Bcc, p_Subject, p_Body, IFNULL(p_DateSent, NOW()), p_SentBy, p_Source);
  SET p_EmailId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DELETEINVOICEEMAIL(IN p_EmailId INT)
BEGIN
  DELETE FROM `InvoiceEmailAttachment` WHERE EmailId = p_EmailId;
  DELETE FROM `InvoiceEmail` WHERE EmailId = p_EmailId;
END
GO
CREATE PROCEDURE P_INSERTPURCHASEORDEREMAIL(IN p_PurchaseOrderId BIGINT, IN p_SendOrReceived BOOLEAN, IN p_From VARCHAR(500), IN p_To TEXT, IN p_Cc TEXT, IN p_Bcc TEXT,
  IN p_Subject VARCHAR(500), IN p_Body LONGTEXT, IN p_DateSent DATETIME, IN p_SentBy INT, IN p_Source VARCHAR(100), OUT p_EmailId BIGINT)
BEGIN
  INSERT INTO `PurchaseOrderEmail` (PurchaseOrderId, SendOrReceived, `From`, `To`, Cc, Bcc, Subject, Body, DateSent, SentBy, Source)
    VALUES (p_PurchaseOrderId, IFNULL(p_SendOrReceived, 1), p_From, p_To, p_Cc, p_Bcc, p_Subject, p_Body, IFNULL(p_DateSent, NOW()), p_SentBy, p_Source);
  SET p_EmailId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DELETEPURCHASEORDEREMAIL(IN p_EmailId INT)
BEGIN
  DELETE FROM `PurchaseOrderEmailAttachment` WHERE EmailId = p_EmailId;
  DELETE FROM `PurchaseOrderEmail` WHERE EmailId = p_EmailId;
END
GO
CREATE PROCEDURE P_UPLOADLEADATTACHMENT(IN p_LeadId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `LeadAttachment` (LeadId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_LeadId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADLEADATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `LeadAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `LeadAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADACCOUNTATTACHMENT(IN p_AccountId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `AccountAttachment` (AccountId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_AccountId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADACCOUNTATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `AccountAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `AccountAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADCONTACTATTACHMENT(IN p_ContactId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `ContactAttachment` (ContactId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_ContactId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADCONTACTATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `ContactAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `ContactAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADCAMPAIGNATTACHMENT(IN p_CampaignId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `CampaignAttachment` (CampaignId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_CampaignId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADCAMPAIGNATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `CampaignAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `CampaignAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADOPPORTUNITYATTACHMENT(IN p_OpportunityId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `OpportunityAttachment` (OpportunityId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_OpportunityId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADOPPORTUNITYATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `OpportunityAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `OpportunityAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADVENDORATTACHMENT(IN p_VendorId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `VendorAttachment` (VendorId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_VendorId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADVENDORATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `VendorAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `VendorAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADPRODUCTATTACHMENT(IN p_ProductId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `ProductAttachment` (ProductId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_ProductId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADPRODUCTATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `ProductAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `ProductAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADSOLUTIONATTACHMENT(IN p_SolutionNumber BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `SolutionAttachment` (SolutionNumber, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_SolutionNumber, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADSOLUTIONATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `SolutionAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `SolutionAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADCASEATTACHMENT(IN p_CaseNumber BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `CaseAttachment` (CaseNumber, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_CaseNumber, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADCASEATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `CaseAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `CaseAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADPRICEBOOKATTACHMENT(IN p_PriceBookId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `PriceBookAttachment` (PriceBookId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_PriceBookId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADPRICEBOOKATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `PriceBookAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `PriceBookAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADQUOTEATTACHMENT(IN p_QuoteNumber BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `QuoteAttachment` (QuoteNumber, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_QuoteNumber, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADQUOTEATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `QuoteAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `QuoteAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADSALESORDERATTACHMENT(IN p_SONumber BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `SalesOrderAttachment` (SONumber, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_SONumber, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADSALESORDERATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `SalesOrderAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `SalesOrderAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADINVOICEATTACHMENT(IN p_InvoiceNumber BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `InvoiceAttachment` (InvoiceNumber, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_InvoiceNumber, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADINVOICEATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `InvoiceAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `InvoiceAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADPURCHASEORDERATTACHMENT(IN p_PurchaseOrderId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `PurchaseOrderAttachment` (PurchaseOrderId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_PurchaseOrderId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADPURCHASEORDERATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `PurchaseOrderAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `PurchaseOrderAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADTASKATTACHMENT(IN p_TaskId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `TaskAttachment` (TaskId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_TaskId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADTASKATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `TaskAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `TaskAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADEVENTATTACHMENT(IN p_EventId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `EventAttachment` (EventId, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_EventId, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADEVENTATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `EventAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `EventAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_DOWNLOADCALLATTACHMENT(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `CallAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `CallAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UploadExpenseAttachment(IN p_ExpenseNumber BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_AttachedBy INT, IN p_Blob LONGBLOB, OUT p_AttachmentId INT)
BEGIN
  INSERT INTO `ExpenseAttachment` (ExpenseNumber, FileName, Size, AttachedBy, `Blob`, Created, Modified) VALUES (p_ExpenseNumber, p_FileName, p_Size, p_AttachedBy, p_Blob, NOW(), NOW());
  SET p_AttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DownloadExpenseAttachment(IN p_AttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `ExpenseAttachment` WHERE AttachmentId = p_AttachmentId);
  SELECT * FROM `ExpenseAttachment` WHERE AttachmentId = p_AttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADLEADEMAILATTACHMENT(IN p_EmailId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_Blob LONGBLOB, OUT p_EmailAttachmentId INT)
BEGIN
  INSERT INTO `LeadEmailAttachment` (EmailId, FileName, Size, `Blob`, Created) VALUES (p_EmailId, p_FileName, p_Size, p_Blob, NOW());
  SET p_EmailAttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADLEADEMAILATTACHMENT(IN p_EmailAttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `LeadEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId);
  SELECT * FROM `LeadEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADCONTACTEMAILATTACHMENT(IN p_EmailId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_Blob LONGBLOB, OUT p_EmailAttachmentId INT)
BEGIN
  INSERT INTO `ContactEmailAttachment` (EmailId, FileName, Size, `Blob`, Created) VALUES (p_EmailId, p_FileName, p_Size, p_Blob, NOW());
  SET p_EmailAttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADCONTACTEMAILATTACHMENT(IN p_EmailAttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `ContactEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId);
  SELECT * FROM `ContactEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADQUOTEEMAILATTACHMENT(IN p_EmailId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_Blob LONGBLOB, OUT p_EmailAttachmentId INT)
BEGIN
  INSERT INTO `QuoteEmailAttachment` (EmailId, FileName, Size, `Blob`, Created) VALUES (p_EmailId, p_FileName, p_Size, p_Blob, NOW());
  SET p_EmailAttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADQUOTEEMAILATTACHMENT(IN p_EmailAttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `QuoteEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId);
  SELECT * FROM `QuoteEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADSALESORDEREMAILATTACHMENT(IN p_EmailId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_Blob LONGBLOB, OUT p_EmailAttachmentId INT)
BEGIN
  INSERT INTO `SalesOrderEmailAttachment` (EmailId, FileName, Size, `Blob`, Created) VALUES (p_EmailId, p_FileName, p_Size, p_Blob, NOW());
  SET p_EmailAttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADSALESORDEREMAILATTACHMENT(IN p_EmailAttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `SalesOrderEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId);
  SELECT * FROM `SalesOrderEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADINVOICEEMAILATTACHMENT(IN p_EmailId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_Blob LONGBLOB, OUT p_EmailAttachmentId INT)
BEGIN
  INSERT INTO `InvoiceEmailAttachment` (EmailId, FileName, Size, `Blob`, Created) VALUES (p_EmailId, p_FileName, p_Size, p_Blob, NOW());
  SET p_EmailAttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADINVOICEEMAILATTACHMENT(IN p_EmailAttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `InvoiceEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId);
  SELECT * FROM `InvoiceEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId;
END
GO
CREATE PROCEDURE P_UPLOADPURCHASEORDEREMAILATTACHMENT(IN p_EmailId BIGINT, IN p_FileName VARCHAR(250), IN p_Size BIGINT, IN p_Blob LONGBLOB, OUT p_EmailAttachmentId INT)
BEGIN
  INSERT INTO `PurchaseOrderEmailAttachment` (EmailId, FileName, Size, `Blob`, Created) VALUES (p_EmailId, p_FileName, p_Size, p_Blob, NOW());
  SET p_EmailAttachmentId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DOWNLOADPURCHASEORDEREMAILATTACHMENT(IN p_EmailAttachmentId INT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = (SELECT FileName FROM `PurchaseOrderEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId);
  SELECT * FROM `PurchaseOrderEmailAttachment` WHERE EmailAttachmentId = p_EmailAttachmentId;
END
GO
-- Link/role, campaign member, paged search and other CRM procedures (MariaDB dialect).
CREATE PROCEDURE P_ADDLEADPRODUCTROLE(IN p_LeadId BIGINT, IN p_ProductId BIGINT, OUT p_Id INT)
BEGIN
  INSERT INTO LeadProductRole (LeadId, ProductId) SELECT p_LeadId, p_ProductId FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM LeadProductRole WHERE LeadId = p_LeadId AND ProductId = p_ProductId);
  SET p_Id = IFNULL((SELECT MIN(Id) FROM LeadProductRole WHERE LeadId = p_LeadId AND ProductId = p_ProductId), 0);
END
GO
CREATE PROCEDURE P_ADDCONTACTPRODUCTROLE(IN p_ContactId BIGINT, IN p_ProductId BIGINT, OUT p_Id INT)
BEGIN
  INSERT INTO ContactProductRole (ContactId, ProductId) SELECT p_ContactId, p_ProductId FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM ContactProductRole WHERE ContactId = p_ContactId AND ProductId = p_ProductId);
  SET p_Id = IFNULL((SELECT MIN(Id) FROM ContactProductRole WHERE ContactId = p_ContactId AND ProductId = p_ProductId), 0);
END
GO
CREATE PROCEDURE P_ADDOPPORTUNITYPRODUCTROLE(IN p_OpportunityId BIGINT, IN p_ProductId BIGINT, OUT p_Id INT)
BEGIN
  INSERT INTO OpportunityProductRole (OpportunityId, ProductId) SELECT p_OpportunityId, p_ProductId FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM OpportunityProductRole WHERE OpportunityId = p_OpportunityId AND ProductId = p_ProductId);
  SET p_Id = IFNULL((SELECT MIN(Id) FROM OpportunityProductRole WHERE OpportunityId = p_OpportunityId AND ProductId = p_ProductId), 0);
END
GO
CREATE PROCEDURE P_ADDPRICEBOOKPRODUCTROLE(IN p_PriceBookId BIGINT, IN p_ProductId BIGINT, OUT p_Id INT)
BEGIN
  INSERT INTO PriceBookProductRole (PriceBookId, ProductId) SELECT p_PriceBookId, p_ProductId FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM PriceBookProductRole WHERE PriceBookId = p_PriceBookId AND ProductId = p_ProductId);
  SET p_Id = IFNULL((SELECT MIN(Id) FROM PriceBookProductRole WHERE PriceBookId = p_PriceBookId AND ProductId = p_ProductId), 0);
END
GO
CREATE PROCEDURE P_ADDACCOUNTPRODUCTROLE(IN p_AccountId BIGINT, IN p_ProductId BIGINT, OUT p_Id INT)
BEGIN
  INSERT INTO AccountProductRole (AccountId, ProductId) SELECT p_AccountId, p_ProductId FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM AccountProductRole WHERE AccountId = p_AccountId AND ProductId = p_ProductId);
  SET p_Id = IFNULL((SELECT MIN(Id) FROM AccountProductRole WHERE AccountId = p_AccountId AND ProductId = p_ProductId), 0);
END
GO
CREATE PROCEDURE P_ADDACCOUNTCONTACTROLE(IN p_AccountId BIGINT, IN p_ContactId BIGINT, IN p_Role VARCHAR(100), OUT p_Id INT)
BEGIN
  INSERT INTO AccountContactRole (AccountId, ContactId, `Role`) VALUES (p_AccountId, p_ContactId, p_Role);
  SET p_Id = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_ADDOPPORTUNITYCONTACTROLE(IN p_ContactId BIGINT, IN p_OpportunityId BIGINT, IN p_Role VARCHAR(100), OUT p_Id INT)
BEGIN
  INSERT INTO OpportunityContactRole (OpportunityId, ContactId, `Role`) VALUES (p_OpportunityId, p_ContactId, p_Role);
  SET p_Id = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_REMOVELEADPRODUCTROLE(IN p_LeadId BIGINT, IN p_ProductId BIGINT)
BEGIN
  DELETE FROM LeadProductRole WHERE LeadId = p_LeadId AND ProductId = p_ProductId;
END
GO
CREATE PROCEDURE P_REMOVEACCOUNTPRODUCTROLE(IN p_AccountId BIGINT, IN p_ProductId BIGINT)
BEGIN
  DELETE FROM AccountProductRole WHERE AccountId = p_AccountId AND ProductId = p_ProductId;
END
GO
CREATE PROCEDURE P_REMOVECONTACTPRODUCTROLE(IN p_ContactId BIGINT, IN p_ProductId BIGINT)
BEGIN
  DELETE FROM ContactProductRole WHERE ContactId = p_ContactId AND ProductId = p_ProductId;
END
GO
CREATE PROCEDURE P_REMOVEOPPORTUNITYPRODUCTROLE(IN p_OpportunityId BIGINT, IN p_ProductId BIGINT)
BEGIN
  DELETE FROM OpportunityProductRole WHERE OpportunityId = p_OpportunityId AND ProductId = p_ProductId;
END
GO
CREATE PROCEDURE P_REMOVEPRICEBOOKPRODUCTROLE(IN p_PriceBookId BIGINT, IN p_ProductId BIGINT)
BEGIN
  DELETE FROM PriceBookProductRole WHERE PriceBookId = p_PriceBookId AND ProductId = p_ProductId;
END
GO
CREATE PROCEDURE P_REMOVEACCOUNTCONTACTROLE(IN p_AccountId BIGINT, IN p_ContactId BIGINT)
BEGIN
  DELETE FROM AccountContactRole WHERE AccountId = p_AccountId AND ContactId = p_ContactId;
END
GO
CREATE PROCEDURE P_REMOVEOPPORTUNITYCONTACTROLE(IN p_OpportunityId BIGINT, IN p_ContactId BIGINT)
BEGIN
  DELETE FROM OpportunityContactRole WHERE OpportunityId = p_OpportunityId AND ContactId = p_ContactId;
END
GO
-- Campaign members: one row per campaign and lead/contact; adding again only sets the status.
CREATE PROCEDURE P_ADDCAMPAIGNTOLEAD(IN p_LeadId BIGINT, IN p_CampaignId BIGINT, IN p_MemberStatus VARCHAR(150), OUT p_MemberId BIGINT)
BEGIN
  DECLARE v_status INT DEFAULT (SELECT MIN(Id) FROM MemberStatus WHERE `Status` = p_MemberStatus);
  SET p_MemberId = (SELECT MIN(MemberId) FROM CampaignMember WHERE CampaignId = p_CampaignId AND LeadId = p_LeadId);
  IF p_MemberId IS NULL THEN
    INSERT INTO CampaignMember (CampaignId, LeadId, MemberStatusId) VALUES (p_CampaignId, p_LeadId, v_status);
    SET p_MemberId = LAST_INSERT_ID();
  ELSE
    UPDATE CampaignMember SET MemberStatusId = v_status WHERE MemberId = p_MemberId;
  END IF;
END
GO
CREATE PROCEDURE P_ADDCAMPAIGNTOCONTACT(IN p_ContactId BIGINT, IN p_CampaignId BIGINT, IN p_MemberStatus VARCHAR(150), OUT p_MemberId BIGINT)
BEGIN
  DECLARE v_status INT DEFAULT (SELECT MIN(Id) FROM MemberStatus WHERE `Status` = p_MemberStatus);
  SET p_MemberId = (SELECT MIN(MemberId) FROM CampaignMember WHERE CampaignId = p_CampaignId AND ContactId = p_ContactId);
  IF p_MemberId IS NULL THEN
    INSERT INTO CampaignMember (CampaignId, ContactId, MemberStatusId) VALUES (p_CampaignId, p_ContactId, v_status);
    SET p_MemberId = LAST_INSERT_ID();
  ELSE
    UPDATE CampaignMember SET MemberStatusId = v_status WHERE MemberId = p_MemberId;
  END IF;
END
GO
CREATE PROCEDURE P_UPDATECAMPAIGNMEMBERSTATUS(IN p_MemberId BIGINT, IN p_MemberStatus VARCHAR(150))
BEGIN
  UPDATE CampaignMember SET MemberStatusId = (SELECT MIN(Id) FROM MemberStatus WHERE `Status` = p_MemberStatus) WHERE MemberId = p_MemberId;
END
GO
-- Paged searches: @keyword ('' or NULL = all rows) matched with LIKE '%keyword%', newest first, @offset rows
-- skipped, @page_size rows returned. Every row ends with RowNum and the total match count; the column
-- ordinals are the ones the callers read (frmCRM.3/.4): entity.* for Lead, Account, Contact, Product,
-- Vendor and PriceBook (total = column count + 1), explicit lists for the others.
CREATE PROCEDURE P_LeadSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT l.*, ROW_NUMBER() OVER (ORDER BY l.LeadId DESC) AS RowNum, COUNT(*) OVER () AS TotalCount
  FROM `Lead` l
  WHERE l.Converted = 0 AND (v_all OR l.Company LIKE v_kw OR l.FirstName LIKE v_kw OR l.LastName LIKE v_kw
    OR CONCAT_WS(' ', l.FirstName, l.LastName) LIKE v_kw OR l.Email LIKE v_kw OR l.Phone LIKE v_kw OR l.Website LIKE v_kw)
  ORDER BY l.LeadId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_AccountSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT a.*, ROW_NUMBER() OVER (ORDER BY a.AccountId DESC) AS RowNum, COUNT(*) OVER () AS TotalCount
  FROM `Account` a
  WHERE v_all OR a.AccountName LIKE v_kw OR a.AccountNumber LIKE v_kw OR a.Phone LIKE v_kw OR a.Website LIKE v_kw
  ORDER BY a.AccountId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_ContactSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT c.*, ROW_NUMBER() OVER (ORDER BY c.ContactId DESC) AS RowNum, COUNT(*) OVER () AS TotalCount
  FROM `Contact` c
  WHERE v_all OR c.FirstName LIKE v_kw OR c.LastName LIKE v_kw OR CONCAT_WS(' ', c.FirstName, c.LastName) LIKE v_kw
    OR c.Email LIKE v_kw OR c.Phone LIKE v_kw
  ORDER BY c.ContactId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_ProductSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT p.*, ROW_NUMBER() OVER (ORDER BY p.ProductId DESC) AS RowNum, COUNT(*) OVER () AS TotalCount
  FROM `Product` p
  WHERE v_all OR p.ProductName LIKE v_kw OR p.ProductCode LIKE v_kw OR p.BarCode LIKE v_kw
    OR EXISTS (SELECT 1 FROM ProductV pv WHERE pv.ProductId = p.ProductId AND pv.Searchable = 1 AND pv.FieldValue LIKE v_kw)
  ORDER BY p.ProductId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_VendorSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT v.*, ROW_NUMBER() OVER (ORDER BY v.VendorId DESC) AS RowNum, COUNT(*) OVER () AS TotalCount
  FROM `Vendor` v
  WHERE v_all OR v.VendorName LIKE v_kw OR v.Phone LIKE v_kw OR v.Email LIKE v_kw OR v.Website LIKE v_kw
  ORDER BY v.VendorId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_PriceBookSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT pb.*, ROW_NUMBER() OVER (ORDER BY pb.PriceBookId DESC) AS RowNum, COUNT(*) OVER () AS TotalCount
  FROM `PriceBook` pb
  WHERE v_all OR pb.PriceBookName LIKE v_kw OR pb.PricingModel LIKE v_kw
  ORDER BY pb.PriceBookId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_OpportunitySearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT o.OpportunityId, o.OpportunityName, o.Amount, s.Stage, o.ClosingDate, a.AccountName, COUNT(*) OVER () AS TotalCount
  FROM `Opportunity` o LEFT JOIN `Stage` s ON o.StageId = s.Id LEFT JOIN `Account` a ON o.AccountId = a.AccountId
  WHERE v_all OR o.OpportunityName LIKE v_kw OR a.AccountName LIKE v_kw OR s.Stage LIKE v_kw
  ORDER BY o.OpportunityId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_CampaignSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT c.CampaignId, c.CampaignName, ct.`Type`, cs.`Status`, c.StartDate, c.EndDate, COUNT(*) OVER () AS TotalCount
  FROM `Campaign` c LEFT JOIN CampaignType ct ON c.TypeId = ct.Id LEFT JOIN CampaignStatus cs ON c.StatusID = cs.Id
  WHERE v_all OR c.CampaignName LIKE v_kw OR ct.`Type` LIKE v_kw OR cs.`Status` LIKE v_kw
  ORDER BY c.CampaignId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_CaseSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT cs.CaseNumber, cs.Subject, co.Origin, cp.Priority, COUNT(*) OVER () AS TotalCount
  FROM `Case` cs LEFT JOIN CaseOrigin co ON cs.CaseOriginId = co.Id LEFT JOIN CasePriority cp ON cs.CasePriorityId = cp.Id
  WHERE v_all OR cs.Subject LIKE v_kw OR cs.CaseNumber LIKE v_kw OR cs.ReportedBy LIKE v_kw
  ORDER BY cs.CaseNumber DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_SolutionSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT sl.SolutionNumber, sl.SolutionTitle, ss.`Status`, COUNT(*) OVER () AS TotalCount
  FROM `Solution` sl LEFT JOIN SolutionStatus ss ON sl.StatusId = ss.Id
  WHERE v_all OR sl.SolutionTitle LIKE v_kw OR sl.SolutionNumber LIKE v_kw OR sl.Question LIKE v_kw
  ORDER BY sl.SolutionNumber DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_QuoteSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT q.QuoteNumber, q.Subject, qs.Stage, a.AccountName, q.GrandTotal, COUNT(*) OVER () AS TotalCount
  FROM `Quote` q LEFT JOIN QuoteStage qs ON q.QuoteStageId = qs.Id LEFT JOIN `Account` a ON q.AccountId = a.AccountId
  WHERE v_all OR q.Subject LIKE v_kw OR q.QuoteNumber LIKE v_kw OR a.AccountName LIKE v_kw OR qs.Stage LIKE v_kw
  ORDER BY q.QuoteNumber DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_SalesOrderSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT so.SONumber, so.Subject, sos.`Status`, a.AccountName, so.GrandTotal, COUNT(*) OVER () AS TotalCount
  FROM `SalesOrder` so LEFT JOIN SalesOrderStatus sos ON so.StatusId = sos.Id LEFT JOIN `Account` a ON so.AccountId = a.AccountId
  WHERE v_all OR so.Subject LIKE v_kw OR so.SONumber LIKE v_kw OR a.AccountName LIKE v_kw OR sos.`Status` LIKE v_kw
    OR so.PurchaseOrder LIKE v_kw
  ORDER BY so.SONumber DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_InvoiceSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT inv.InvoiceNumber, inv.Subject, ins.`Status`, a.AccountName, inv.GrandTotal, COUNT(*) OVER () AS TotalCount
  FROM `Invoice` inv LEFT JOIN InvoiceStatus ins ON inv.StatusId = ins.Id LEFT JOIN `Account` a ON inv.AccountId = a.AccountId
  WHERE v_all OR inv.Subject LIKE v_kw OR inv.InvoiceNumber LIKE v_kw OR a.AccountName LIKE v_kw OR ins.`Status` LIKE v_kw
    OR inv.PurchaseOrder LIKE v_kw
  ORDER BY inv.InvoiceNumber DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_PurchaseOrderSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT po.PurchaseOrderId, po.PONumber, po.Subject, pos.`Status`, v.VendorName, po.GrandTotal, COUNT(*) OVER () AS TotalCount
  FROM `PurchaseOrder` po LEFT JOIN PurchaseOrderStatus pos ON po.StatusId = pos.Id LEFT JOIN `Vendor` v ON po.VendorId = v.VendorId
  WHERE v_all OR po.Subject LIKE v_kw OR po.PONumber LIKE v_kw OR v.VendorName LIKE v_kw OR pos.`Status` LIKE v_kw
  ORDER BY po.PurchaseOrderId DESC LIMIT v_off, v_ps;
END
GO
CREATE PROCEDURE P_ExpenseSearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT e.ExpenseNumber, e.ExpenseDate, ec.Category, e.Amount, e.ReferenceNumber, COUNT(*) OVER () AS TotalCount
  FROM `Expense` e LEFT JOIN ExpenseCategory ec ON e.CategoryNameId = ec.Id
  WHERE v_all OR ec.Category LIKE v_kw OR e.ReferenceNumber LIKE v_kw OR e.Notes LIKE v_kw OR e.ExpenseNumber LIKE v_kw
  ORDER BY e.ExpenseNumber DESC LIMIT v_off, v_ps;
END
GO
-- Tasks, events and calls: 0 Id, 1 Subject, 2 'Task'/'Event'/'Call', 3 start, 4 due, 5 status, 6 priority,
-- 7 RowNum, 8 total; most recently changed first.
CREATE PROCEDURE P_ActivitySearchV2(IN p_keyword VARCHAR(250), IN p_offset INT, IN p_page_size INT)
BEGIN
  DECLARE v_all BOOLEAN DEFAULT IFNULL(TRIM(p_keyword), '') = '';
  DECLARE v_kw VARCHAR(260) DEFAULT CONCAT('%', TRIM(p_keyword), '%');
  DECLARE v_off INT DEFAULT GREATEST(IFNULL(p_offset, 0), 0);
  DECLARE v_ps INT DEFAULT GREATEST(IFNULL(p_page_size, 10), 1);
  SELECT x.Id, x.Subject, x.ActivityType, x.StartDateTime, x.DueDate, x.`Status`, x.Priority,
    ROW_NUMBER() OVER (ORDER BY x.Modified DESC, x.Id DESC) AS RowNum, COUNT(*) OVER () AS TotalCount
  FROM (
    SELECT t.TaskId AS Id, t.Subject, 'Task' AS ActivityType, t.StartDate AS StartDateTime, t.DueDate, s.`Status`, p.Priority, t.Modified
      FROM `Task` t LEFT JOIN `Status` s ON t.StatusId = s.Id LEFT JOIN `Priority` p ON t.PriorityId = p.Id
    UNION ALL
    SELECT e.EventId, e.Subject, 'Event', e.StartDateTime, e.EndDateTime, NULL, NULL, e.Modified FROM `Event` e
    UNION ALL
    SELECT c.CallId, c.Subject, 'Call', c.CallStartDateTime, NULL, s.`Status`, NULL, c.Modified
      FROM `Call` c LEFT JOIN `Status` s ON c.StatusId = s.Id
  ) x
  WHERE v_all OR x.Subject LIKE v_kw OR x.ActivityType LIKE v_kw OR x.`Status` LIKE v_kw
  ORDER BY x.Modified DESC, x.Id DESC LIMIT v_off, v_ps;
END
GO
-- Lead conversion: a new account (named after the lead's company) and contact from the lead's fields, with
-- @Owner as owner; with @NewOpportunity an opportunity for them (@OpportunityName, closing date, stage,
-- amount) and @ContactRole as the contact's role in it (else in the account). The lead is marked converted.
CREATE PROCEDURE P_ConvertLead(IN p_LeadId BIGINT, IN p_NewOpportunity BOOLEAN, IN p_OpportunityName VARCHAR(100),
  IN p_OpportunityClosingDate DATETIME, IN p_OpportunityStage VARCHAR(150), IN p_ContactRole VARCHAR(100), IN p_Amount DOUBLE,
  IN p_Owner INT, OUT p_AccountId INT, OUT p_ContactId INT, OUT p_OpportunityId INT)
BEGIN
  DECLARE v_prob INT;
  SET p_AccountId = 0, p_ContactId = 0, p_OpportunityId = 0;
  IF EXISTS (SELECT 1 FROM `Lead` WHERE LeadId = p_LeadId) THEN
    INSERT INTO `Account` (AccountOwnerId, RatingId, AccountName, Phone, Fax, Website, IndustryId, Employees, AnnualRevenue,
        BillingStreet, BillingCity, BillingState, BillingZip, BillingCountry, Description, Created, Modified, ModifiedBy)
      SELECT p_Owner, RatingId, IFNULL(NULLIF(TRIM(Company), ''), CONCAT_WS(' ', FirstName, LastName)), Phone, Fax, Website, IndustryId,
        NoOfEmployees, AnnualRevenue, Street, City, State, Zip, Country, Description, NOW(), NOW(), p_Owner
      FROM `Lead` WHERE LeadId = p_LeadId;
    SET p_AccountId = LAST_INSERT_ID();
    INSERT INTO `Contact` (ContactOwnerId, LeadSourceId, AccountId, FirstName, LastName, Title, Email, Phone, Cell, Fax, EmailOptOut,
        SkypeId, SecondaryEmail, MailingStreet, MailingCity, MailingState, MailingZip, MailingCountry, Description, Created, Modified,
        ModifiedBy, LeadId)
      SELECT p_Owner, LeadSourceId, p_AccountId, FirstName, LastName, Title, Email, Phone, Cell, Fax, EmailOptOut, SkypeId,
        SecondaryEmail, Street, City, State, Zip, Country, Description, NOW(), NOW(), p_Owner, LeadId
      FROM `Lead` WHERE LeadId = p_LeadId;
    SET p_ContactId = LAST_INSERT_ID();
    IF IFNULL(p_NewOpportunity, 0) = 1 THEN
      SET v_prob = CASE p_OpportunityStage WHEN 'Qualification' THEN 10 WHEN 'Needs Analysis' THEN 20
        WHEN 'Value Proposition' THEN 40 WHEN 'Id. Decision Makers' THEN 60 WHEN 'Proposal/Price Quote' THEN 75
        WHEN 'Negotiation/Review' THEN 90 WHEN 'Closed Won' THEN 100 ELSE 0 END;
      INSERT INTO `Opportunity` (OpportunityOwnerId, OpportunityName, AccountId, DefaultRoleContactId, LeadSourceId, Amount,
          ClosingDate, StageId, ProbabilityPercentage, ExpectedRevenue, Created, Modified, ModifiedBy)
        SELECT p_Owner, IFNULL(NULLIF(TRIM(p_OpportunityName), ''), a.AccountName), p_AccountId, p_ContactId, l.LeadSourceId, p_Amount,
          p_OpportunityClosingDate, (SELECT MIN(Id) FROM `Stage` WHERE Stage = p_OpportunityStage), v_prob,
          IFNULL(p_Amount, 0) * v_prob / 100, NOW(), NOW(), p_Owner
        FROM `Lead` l JOIN `Account` a ON a.AccountId = p_AccountId WHERE l.LeadId = p_LeadId;
      SET p_OpportunityId = LAST_INSERT_ID();
      INSERT INTO OpportunityContactRole (OpportunityId, ContactId, `Role`) VALUES (p_OpportunityId, p_ContactId, p_ContactRole);
    ELSEIF NULLIF(TRIM(p_ContactRole), '') IS NOT NULL THEN
      INSERT INTO AccountContactRole (AccountId, ContactId, `Role`) VALUES (p_AccountId, p_ContactId, p_ContactRole);
    END IF;
    UPDATE `Lead` SET Converted = 1, Modified = NOW(), ModifiedBy = p_Owner WHERE LeadId = p_LeadId;
  END IF;
END
GO
CREATE PROCEDURE P_INSERTACCOUNT_QUICK(IN p_AccountOwnerId INT, IN p_AccountName VARCHAR(100), IN p_Phone VARCHAR(50),
  IN p_Website VARCHAR(250), OUT p_AccountId BIGINT)
BEGIN
  INSERT INTO `Account` (AccountOwnerId, AccountName, Phone, Website, Created, Modified, ModifiedBy)
    VALUES (p_AccountOwnerId, p_AccountName, p_Phone, p_Website, NOW(), NOW(), p_AccountOwnerId);
  SET p_AccountId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_DELETECALL(IN p_CallId INT)
BEGIN
  DELETE FROM CallNote WHERE CallId = p_CallId;
  DELETE FROM CallAttachment WHERE CallId = p_CallId;
  DELETE FROM `Call` WHERE CallId = p_CallId;
END
GO
CREATE PROCEDURE P_DeleteDashboard(IN p_DashboardId BIGINT)
BEGIN
  DELETE FROM Dashboard WHERE DashboardId = p_DashboardId;
END
GO
-- Dashboard components: the dashboard, component type and source report arrive as their texts.
CREATE PROCEDURE P_InsertDashboardComponent(IN p_DashboardName VARCHAR(150), IN p_ComponentName VARCHAR(150),
  IN p_ComponentType VARCHAR(150), IN p_SourceReport VARCHAR(150), IN p_Deletable INT, IN p_CreatedBy INT, OUT p_DashboardId BIGINT)
BEGIN
  DECLARE v_name INT DEFAULT (SELECT MIN(Id) FROM DashboardName WHERE DashboardName = p_DashboardName);
  IF v_name IS NULL AND NULLIF(TRIM(p_DashboardName), '') IS NOT NULL THEN
    INSERT INTO DashboardName (DashboardName) VALUES (TRIM(p_DashboardName));
    SET v_name = LAST_INSERT_ID();
  END IF;
  INSERT INTO Dashboard (DashboardNameId, ComponentName, ComponentTypeId, SourceReportId, Deletable, CreatedBy, ModifiedBy, Created, Modified)
    VALUES (v_name, p_ComponentName, (SELECT MIN(Id) FROM ComponentType WHERE ComponentType = p_ComponentType),
      (SELECT MIN(Id) FROM ReportName WHERE ReportName = p_SourceReport), IFNULL(p_Deletable, 1) <> 0, p_CreatedBy, p_CreatedBy, NOW(), NOW());
  SET p_DashboardId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UpdateDashboardComponent(IN p_DashboardId BIGINT, IN p_DashboardName VARCHAR(150), IN p_ComponentName VARCHAR(150),
  IN p_ComponentType VARCHAR(150), IN p_SourceReport VARCHAR(150), IN p_Deletable INT, IN p_ModifiedBy INT)
BEGIN
  UPDATE Dashboard SET DashboardNameId = IFNULL((SELECT MIN(Id) FROM DashboardName WHERE DashboardName = p_DashboardName), DashboardNameId),
    ComponentName = p_ComponentName, ComponentTypeId = (SELECT MIN(Id) FROM ComponentType WHERE ComponentType = p_ComponentType),
    SourceReportId = (SELECT MIN(Id) FROM ReportName WHERE ReportName = p_SourceReport), Deletable = IFNULL(p_Deletable, 1) <> 0,
    ModifiedBy = p_ModifiedBy, Modified = NOW()
  WHERE DashboardId = p_DashboardId;
END
GO
-- Payments. Amounts arrive as text. The invoice's balance due drops by the amount received; what exceeds
-- the balance goes to the account's credits (CreditHistory source 'Overpayment'); the invoice status
-- becomes Partially Paid, Paid or Overpaid.
CREATE PROCEDURE P_RecordPayment(IN p_InvoiceNumber BIGINT, IN p_AmountReceived VARCHAR(50), IN p_BankCharges VARCHAR(50),
  IN p_TaxDeducted BOOLEAN, IN p_PaymentMethod VARCHAR(150), IN p_ReferenceNumber VARCHAR(100), IN p_Notes TEXT,
  IN p_SendThankYou BOOLEAN, IN p_PaymentOwnerId INT, OUT p_PaymentId BIGINT)
BEGIN
  DECLARE v_amount DECIMAL(19,4) DEFAULT IFNULL(CAST(NULLIF(REPLACE(REPLACE(TRIM(p_AmountReceived), ',', ''), '$', ''), '') AS DECIMAL(19,4)), 0);
  DECLARE v_balance DECIMAL(19,4);
  INSERT INTO Payments (InvoiceNumber, AmountReceived, BankCharges, TaxDeducted, PaymentDate, PaymentMethodId, ReferenceNumber, Notes,
      SendThankYou, PaymentOwnerId, Created, Modified, UpdatedBy)
    VALUES (p_InvoiceNumber, v_amount,
      IFNULL(CAST(NULLIF(REPLACE(REPLACE(TRIM(p_BankCharges), ',', ''), '$', ''), '') AS DECIMAL(19,4)), 0), IFNULL(p_TaxDeducted, 0),
      NOW(), (SELECT MIN(Id) FROM PaymentMethod WHERE Method = p_PaymentMethod), p_ReferenceNumber, p_Notes, IFNULL(p_SendThankYou, 0),
      p_PaymentOwnerId, NOW(), NOW(), p_PaymentOwnerId);
  SET p_PaymentId = LAST_INSERT_ID();
  SET v_balance = (SELECT IFNULL(BalanceDue, IFNULL(GrandTotal, 0)) FROM Invoice WHERE InvoiceNumber = p_InvoiceNumber) - v_amount;
  IF v_balance < 0 THEN
    UPDATE `Account` SET Credits = Credits - v_balance WHERE AccountId = (SELECT AccountId FROM Invoice WHERE InvoiceNumber = p_InvoiceNumber);
    INSERT INTO CreditHistory (InvoiceNumber, CreditAmount, DateCredited, CreditSourceId, CreatedBy)
      VALUES (p_InvoiceNumber, -v_balance, NOW(), (SELECT MIN(Id) FROM CreditSource WHERE Source = 'Overpayment'), p_PaymentOwnerId);
  END IF;
  UPDATE Invoice SET BalanceDue = GREATEST(v_balance, 0),
    StatusId = (SELECT MIN(Id) FROM InvoiceStatus WHERE `Status` = CASE WHEN v_balance > 0 THEN 'Partially Paid' WHEN v_balance = 0 THEN 'Paid' ELSE 'Overpaid' END),
    Modified = NOW(), ModifiedBy = p_PaymentOwnerId
  WHERE InvoiceNumber = p_InvoiceNumber AND v_balance IS NOT NULL;
END
GO
-- Edit of a payment: the invoice balance changes by (old amount - new amount), as frmPayment computes it.
CREATE PROCEDURE P_EditPayment(IN p_PaymentId BIGINT, IN p_NewAmountReceived VARCHAR(50), IN p_BankCharges VARCHAR(50), IN p_TaxDeducted BOOLEAN,
  IN p_PaymentMethod VARCHAR(150), IN p_ReferenceNumber VARCHAR(100), IN p_Notes TEXT, IN p_UpdatedBy INT)
BEGIN
  DECLARE v_amount DECIMAL(19,4) DEFAULT IFNULL(CAST(NULLIF(REPLACE(REPLACE(TRIM(p_NewAmountReceived), ',', ''), '$', ''), '') AS DECIMAL(19,4)), 0);
  DECLARE v_old DECIMAL(19,4) DEFAULT (SELECT IFNULL(AmountReceived, 0) FROM Payments WHERE PaymentId = p_PaymentId);
  DECLARE v_inv BIGINT DEFAULT (SELECT InvoiceNumber FROM Payments WHERE PaymentId = p_PaymentId);
  DECLARE v_balance DECIMAL(19,4) DEFAULT (SELECT IFNULL(BalanceDue, IFNULL(GrandTotal, 0)) FROM Invoice WHERE InvoiceNumber = v_inv) + v_old - v_amount;
  IF v_balance < 0 THEN
    UPDATE `Account` SET Credits = Credits - v_balance WHERE AccountId = (SELECT AccountId FROM Invoice WHERE InvoiceNumber = v_inv);
    INSERT INTO CreditHistory (InvoiceNumber, CreditAmount, DateCredited, CreditSourceId, CreatedBy)
      VALUES (v_inv, -v_balance, NOW(), (SELECT MIN(Id) FROM CreditSource WHERE Source = 'Overpayment'), p_UpdatedBy);
  END IF;
  UPDATE Invoice SET BalanceDue = GREATEST(v_balance, 0),
    StatusId = (SELECT MIN(Id) FROM InvoiceStatus WHERE `Status` = CASE WHEN v_balance > 0 THEN 'Partially Paid' WHEN v_balance = 0 THEN 'Paid' ELSE 'Overpaid' END),
    Modified = NOW(), ModifiedBy = p_UpdatedBy
  WHERE InvoiceNumber = v_inv AND v_balance IS NOT NULL;
  UPDATE Payments SET AmountReceived = v_amount,
    BankCharges = IFNULL(CAST(NULLIF(REPLACE(REPLACE(TRIM(p_BankCharges), ',', ''), '$', ''), '') AS DECIMAL(19,4)), 0),
    TaxDeducted = IFNULL(p_TaxDeducted, 0), PaymentMethodId = (SELECT MIN(Id) FROM PaymentMethod WHERE Method = p_PaymentMethod),
    ReferenceNumber = p_ReferenceNumber, Notes = p_Notes, Modified = NOW(), UpdatedBy = p_UpdatedBy
  WHERE PaymentId = p_PaymentId;
END
GO
-- Refund: history row (its insert is the row count the caller checks); the refunded line items listed in
-- the XML (<RefundedLineItems><LineItemId>n</LineItemId>...) are marked issued.
CREATE PROCEDURE P_InsertRefundHistory(IN p_InvoiceNumber BIGINT, IN p_RefundAmount VARCHAR(50), IN p_RefundedLineItemsXML TEXT,
  IN p_PaymentMethod VARCHAR(150), IN p_CreatedBy INT, OUT p_RefundNumber BIGINT)
BEGIN
  DECLARE v_ids TEXT DEFAULT CONCAT(',', REPLACE(TRIM(IFNULL(ExtractValue(p_RefundedLineItemsXML, '//LineItemId'), '')), ' ', ','), ',');
  UPDATE RefundLineItem SET IsRefundIssued = 1
    WHERE InvoiceNumber = p_InvoiceNumber AND IsRefundIssued = 0 AND v_ids LIKE CONCAT('%,', LineItemId, ',%');
  INSERT INTO RefundHistory (InvoiceNumber, RefundAmount, DateRefunded, RefundedLineItemsXML, PaymentMethodId, CreatedBy)
    VALUES (p_InvoiceNumber, CAST(NULLIF(REPLACE(REPLACE(TRIM(p_RefundAmount), ',', ''), '$', ''), '') AS DECIMAL(19,4)), NOW(),
      p_RefundedLineItemsXML, (SELECT MIN(Id) FROM PaymentMethod WHERE Method = p_PaymentMethod), p_CreatedBy);
  SET p_RefundNumber = LAST_INSERT_ID();
END
GO
-- Credit: history row, and the amount is added to the credits of the invoice's account.
CREATE PROCEDURE P_InsertCreditHistory(IN p_InvoiceNumber BIGINT, IN p_CreditAmount VARCHAR(50), IN p_CreditSource VARCHAR(150),
  IN p_CreatedBy INT, OUT p_CreditNumber BIGINT)
BEGIN
  DECLARE v_amount DECIMAL(19,4) DEFAULT IFNULL(CAST(NULLIF(REPLACE(REPLACE(TRIM(p_CreditAmount), ',', ''), '$', ''), '') AS DECIMAL(19,4)), 0);
  UPDATE `Account` SET Credits = Credits + v_amount WHERE AccountId = (SELECT AccountId FROM Invoice WHERE InvoiceNumber = p_InvoiceNumber);
  INSERT INTO CreditHistory (InvoiceNumber, CreditAmount, DateCredited, CreditSourceId, CreatedBy)
    VALUES (p_InvoiceNumber, v_amount, NOW(), (SELECT MIN(Id) FROM CreditSource WHERE Source = p_CreditSource), p_CreatedBy);
  SET p_CreditNumber = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_AddExpenseHistory(IN p_ExpenseNumber BIGINT, IN p_Description VARCHAR(1000), IN p_CreatedBy INT, OUT p_HistoryId BIGINT)
BEGIN
  INSERT INTO ExpenseHistory (ExpenseNumber, Description, Created, CreatedBy) VALUES (p_ExpenseNumber, p_Description, NOW(), p_CreatedBy);
  SET p_HistoryId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_AddInvoiceActivity(IN p_InvoiceNumber BIGINT, IN p_Details TEXT, IN p_InvoiceActivityOwner INT, OUT p_ActivityId BIGINT)
BEGIN
  INSERT INTO InvoiceActivities (InvoiceNumber, Details, DateCreated, Created, InvoiceActivityOwner)
    VALUES (p_InvoiceNumber, p_Details, NOW(), NOW(), p_InvoiceActivityOwner);
  SET p_ActivityId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_INSERTEVENTINVITEE(IN p_EventId BIGINT, IN p_ParticipantId BIGINT, IN p_Type VARCHAR(20), OUT p_Id INT)
BEGIN
  INSERT INTO EventInvitees (EventId, ParticipantId, `Type`) VALUES (p_EventId, p_ParticipantId, p_Type);
  SET p_Id = LAST_INSERT_ID();
END
GO
-- Alert recipients of one record: @UserIds is the comma-separated list of user ids that must have an
-- AlertUser row for (@ModuleId, @Module); others are removed, missing ones added unread.
CREATE PROCEDURE P_InsertUpdateDeleteAlertUser(IN p_UserIds TEXT, IN p_ModuleId BIGINT, IN p_Module VARCHAR(50))
BEGIN
  DECLARE v_list TEXT DEFAULT CONCAT(',', REPLACE(IFNULL(p_UserIds, ''), ' ', ''), ',');
  DECLARE v_rest TEXT DEFAULT REPLACE(IFNULL(p_UserIds, ''), ' ', '');
  DECLARE v_item VARCHAR(20);
  DELETE FROM AlertUser WHERE ModuleId = p_ModuleId AND Module = p_Module AND v_list NOT LIKE CONCAT('%,', UserId, ',%');
  WHILE v_rest <> '' DO
    SET v_item = SUBSTRING_INDEX(v_rest, ',', 1);
    SET v_rest = IF(LOCATE(',', v_rest) > 0, SUBSTRING(v_rest, LOCATE(',', v_rest) + 1), '');
    IF v_item REGEXP '^\d+$' AND NOT EXISTS (SELECT 1 FROM AlertUser WHERE ModuleId = p_ModuleId AND Module = p_Module AND UserId = v_item) THEN
      INSERT INTO AlertUser (UserId, ModuleId, Module, Viewed) VALUES (v_item, p_ModuleId, p_Module, 0);
    END IF;
  END WHILE;
END
GO
-- Custom-field dropdown table (Product_<FieldName>): Id, then the item text at ordinal 1.
CREATE PROCEDURE P_CreateDropdownTable(IN p_DropdownTable VARCHAR(64))
BEGIN
  IF NULLIF(TRIM(p_DropdownTable), '') IS NOT NULL THEN
    SET @crm_ddl = CONCAT('CREATE TABLE IF NOT EXISTS `', REPLACE(TRIM(p_DropdownTable), '`', '``'),
      '` (Id INT AUTO_INCREMENT PRIMARY KEY, Item VARCHAR(150) NOT NULL)');
    PREPARE crm_stmt FROM @crm_ddl;
    EXECUTE crm_stmt;
    DEALLOCATE PREPARE crm_stmt;
  END IF;
END
GO
CREATE PROCEDURE P_UpdateCampaignStatus(IN p_LastRunDate DATETIME, IN p_Delivered INT, IN p_Bounces INT, IN p_Unsent INT,
  IN p_TotalEmailsSent INT, IN p_ModifiedBy INT, IN p_CampaignId BIGINT)
BEGIN
  UPDATE Campaign SET LastRunDate = p_LastRunDate, Delivered = p_Delivered, Bounces = p_Bounces, Unsent = p_Unsent,
    TotalEmails = p_TotalEmailsSent, ModifiedBy = p_ModifiedBy, Modified = NOW()
  WHERE CampaignId = p_CampaignId;
END
GO
CREATE PROCEDURE P_UpdateCampaignTemplate(IN p_CampaignId BIGINT, IN p_TemplateId BIGINT, IN p_ModifiedBy INT)
BEGIN
  UPDATE Campaign SET TemplateId = p_TemplateId, ModifiedBy = p_ModifiedBy, Modified = NOW() WHERE CampaignId = p_CampaignId;
END
GO
CREATE PROCEDURE P_InsertEmailTemplate(IN p_TemplateName VARCHAR(150), IN p_TemplateType VARCHAR(150), IN p_TextXML LONGTEXT,
  IN p_ImageXML LONGTEXT, IN p_CreatedBy INT, IN p_ModifiedBy INT, OUT p_TemplateId BIGINT)
BEGIN
  INSERT INTO EmailTemplate (TemplateTypeId, TemplateName, ImageXML, Created, Modified, CreatedBy, ModifiedBy, TextXML)
    VALUES (IFNULL((SELECT MIN(Id) FROM TemplateType WHERE TemplateType = p_TemplateType), 1), p_TemplateName, p_ImageXML,
      NOW(), NOW(), p_CreatedBy, p_ModifiedBy, p_TextXML);
  SET p_TemplateId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UpdateEmailTemplate(IN p_TemplateId BIGINT, IN p_TemplateName VARCHAR(150), IN p_TextXML LONGTEXT,
  IN p_ImageXML LONGTEXT, IN p_ModifiedBy INT)
BEGIN
  UPDATE EmailTemplate SET TemplateName = p_TemplateName, TextXML = p_TextXML, ImageXML = p_ImageXML, ModifiedBy = p_ModifiedBy,
    Modified = NOW()
  WHERE TemplateId = p_TemplateId;
END
GO
CREATE PROCEDURE P_InsertTemplateText(IN p_Html LONGTEXT, IN p_CreatedBy INT, IN p_ModifiedBy INT, OUT p_Id BIGINT)
BEGIN
  INSERT INTO TemplateText (Html, CreatedBy, ModifiedBy, Created, Modified) VALUES (p_Html, p_CreatedBy, p_ModifiedBy, NOW(), NOW());
  SET p_Id = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UpdateTemplateText(IN p_Id BIGINT, IN p_Html LONGTEXT, IN p_ModifiedBy INT)
BEGIN
  UPDATE TemplateText SET Html = p_Html, ModifiedBy = p_ModifiedBy, Modified = NOW() WHERE Id = p_Id;
END
GO
CREATE PROCEDURE P_UploadTemplateImage(IN p_FileName VARCHAR(250), IN p_Type VARCHAR(100), IN p_Size BIGINT, IN p_Blob LONGBLOB,
  IN p_CreatedBy INT, IN p_ModifiedBy INT, OUT p_Id BIGINT)
BEGIN
  INSERT INTO TemplateImage (FileName, `Type`, Size, `Blob`, CreatedBy, ModifiedBy, Created, Modified)
    VALUES (p_FileName, p_Type, p_Size, p_Blob, p_CreatedBy, p_ModifiedBy, NOW(), NOW());
  SET p_Id = LAST_INSERT_ID();
END
GO
-- The image row, blob at ordinal 4.
CREATE PROCEDURE P_DownloadTemplateImage(IN p_Id BIGINT, OUT p_FileName VARCHAR(250))
BEGIN
  SET p_FileName = IFNULL((SELECT FileName FROM TemplateImage WHERE Id = p_Id), '');
  SELECT Id, FileName, `Type`, Size, `Blob` FROM TemplateImage WHERE Id = p_Id;
END
GO
CREATE PROCEDURE P_DownloadTemplateImageById(IN p_ImageId BIGINT)
BEGIN
  SELECT `Blob`, FileName FROM TemplateImage WHERE Id = p_ImageId;
END
GO
CREATE PROCEDURE P_DownloadLogo()
BEGIN
  SELECT Logo, LogoFileName FROM CompanyProfile ORDER BY ProfileId LIMIT 1;
END
GO
-- Expense receipt: bytes and file name of an expense attachment.
CREATE PROCEDURE P_DownloadReceipt(IN p_AttachmentId INT)
BEGIN
  SELECT `Blob`, FileName FROM ExpenseAttachment WHERE AttachmentId = p_AttachmentId;
END
GO
-- The single company profile row (seeded as ProfileId 1; inserted if missing).
CREATE PROCEDURE P_UpdateCompanyProfile(IN p_CompanyName VARCHAR(200), IN p_Street VARCHAR(250), IN p_City VARCHAR(100), IN p_State VARCHAR(100),
  IN p_Zip VARCHAR(30), IN p_Country VARCHAR(100), IN p_Phone VARCHAR(50), IN p_Fax VARCHAR(50), IN p_ModifiedBy INT, OUT p_ProfileId BIGINT)
BEGIN
  SET p_ProfileId = (SELECT MIN(ProfileId) FROM CompanyProfile);
  IF p_ProfileId IS NULL THEN
    INSERT INTO CompanyProfile (CompanyName, Street, City, State, Zip, Country, Phone, Fax, Created, Modified, CreatedBy, ModifiedBy)
      VALUES (p_CompanyName, p_Street, p_City, p_State, p_Zip, p_Country, p_Phone, p_Fax, NOW(), NOW(), p_ModifiedBy, p_ModifiedBy);
    SET p_ProfileId = LAST_INSERT_ID();
  ELSE
    UPDATE CompanyProfile SET CompanyName = p_CompanyName, Street = p_Street, City = p_City, State = p_State, Zip = p_Zip,
      Country = p_Country, Phone = p_Phone, Fax = p_Fax, Modified = NOW(), ModifiedBy = p_ModifiedBy
    WHERE ProfileId = p_ProfileId;
  END IF;
END
GO
-- New user: active, every permission bit at its default (1); user names are kept in lower case.
CREATE PROCEDURE P_INSERTUSERACCOUNT(IN p_FirstName VARCHAR(50), IN p_LastName VARCHAR(50), IN p_Username VARCHAR(150),
  IN p_Password VARCHAR(250), IN p_Title VARCHAR(100), IN p_Admin BOOLEAN, IN p_IsPrimaryUser BOOLEAN, OUT p_UserId INT)
BEGIN
  INSERT INTO UserAccount (Username, `Password`, FirstName, LastName, Title, `Admin`, IsPrimaryUser, Active, Created, Modified)
    VALUES (LOWER(TRIM(p_Username)), p_Password, p_FirstName, p_LastName, p_Title, IFNULL(p_Admin, 0), IFNULL(p_IsPrimaryUser, 0), 1, NOW(), NOW());
  SET p_UserId = LAST_INSERT_ID();
END
GO
CREATE PROCEDURE P_UpdatePassword(IN p_Username VARCHAR(150), IN p_Password VARCHAR(250))
BEGIN
  UPDATE UserAccount SET `Password` = p_Password, Modified = NOW() WHERE Username = LOWER(TRIM(p_Username));
END
GO
