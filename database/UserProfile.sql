-- UserProfile database (MariaDB dialect): the central accounts, subscriptions, e-mail client settings,
-- PayPal settings and ads, read by the program through the SQL Server stand-in. Loaded once by
-- scripts/start-services.sh. No account, subscription or payment is seeded: a new client registers
-- through the welcome dialog (30-day free trial by the program's own code).
-- Column order matters where callers use SELECT * with ordinals (Account, PaypalConfig, Industry).
CREATE DATABASE IF NOT EXISTS UserProfile CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE UserProfile;

CREATE TABLE Account (
  AccountNumber BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CompanyName VARCHAR(200), Street VARCHAR(100), City VARCHAR(60), State VARCHAR(50), Zip VARCHAR(20),
  Country VARCHAR(60), Phone VARCHAR(50), Fax VARCHAR(50),
  FirstName VARCHAR(50), LastName VARCHAR(50), Title VARCHAR(100),
  Username VARCHAR(100) NOT NULL UNIQUE, Password VARCHAR(256),
  `Server` VARCHAR(100), `Database` VARCHAR(100), Industry VARCHAR(100), `Instance` VARCHAR(100), `Port` VARCHAR(10),
  ServerGroup VARCHAR(100), SoftwareIndustry VARCHAR(50),
  MacAddress VARCHAR(100), PublicIP VARCHAR(100),
  ShowAds BOOLEAN NOT NULL DEFAULT 0, Message VARCHAR(1000), MessageDisplay BOOLEAN NOT NULL DEFAULT 0, EndTime DATETIME,
  Created DATETIME
);

CREATE TABLE SubAccount (
  SubAccountNumber BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AccountNumber BIGINT NOT NULL,
  Username VARCHAR(100), Password VARCHAR(256), FirstName VARCHAR(50), LastName VARCHAR(50), Title VARCHAR(100),
  Phone VARCHAR(50), Active BOOLEAN NOT NULL DEFAULT 1, MacAddress VARCHAR(100), PublicIP VARCHAR(100),
  Created DATETIME,
  FOREIGN KEY (AccountNumber) REFERENCES Account(AccountNumber)
);

CREATE TABLE Subscription (
  SubscriptionId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AccountNumber BIGINT NOT NULL,
  Term VARCHAR(20), SubStartDate DATETIME, SubEndDate DATETIME, NextRenewalDate DATETIME, FreeTrial VARCHAR(10),
  FirstBillingDate DATETIME, CancellationReasonCode VARCHAR(50), PaymentFlag BOOLEAN NOT NULL DEFAULT 0,
  FOREIGN KEY (AccountNumber) REFERENCES Account(AccountNumber)
);

CREATE TABLE SubscriptionTransaction (
  TransactionId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SubscriptionId BIGINT NOT NULL,
  PP_PaymentMethod VARCHAR(20), PP_PaymentId VARCHAR(40), PP_Intent VARCHAR(15), PP_PayerId VARCHAR(100),
  PP_PayerFirstName VARCHAR(50), PP_PayerLastName VARCHAR(50), PP_CCLastFour VARCHAR(4), PP_State VARCHAR(30),
  PP_TransactionDate DATETIME, PP_TransactionAmount DECIMAL(19,4), PP_TransactionTax DECIMAL(19,4), Created DATETIME,
  FOREIGN KEY (SubscriptionId) REFERENCES Subscription(SubscriptionId)
);

-- System sender for the program's own mails (read by ordinal 1-6); Password holds EncryptionDecryption ciphertext.
CREATE TABLE EmailClient (
  SmtpClientId INT NOT NULL PRIMARY KEY,
  Carrier VARCHAR(50), SmtpAddress VARCHAR(150), Port INT, Email VARCHAR(150), Username VARCHAR(150), Password VARCHAR(256)
);

CREATE TABLE DefaultEmailClient (
  DefaultSmtpClientId INT NOT NULL
);

CREATE TABLE PaypalConfig (
  Id INT NOT NULL PRIMARY KEY,
  Name VARCHAR(50), Mode VARCHAR(20), ConnectionTimeout INT, RequestRetries INT, ClientId VARCHAR(200), ClientSecret VARCHAR(200)
);

CREATE TABLE Industry (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Industry VARCHAR(100) NOT NULL
);

CREATE TABLE AdImage (
  ImageId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Blob` LONGBLOB, FileName VARCHAR(250), Created DATETIME
);

DELIMITER //

CREATE PROCEDURE P_InsertAccount(
  IN p_CompanyName VARCHAR(200), IN p_Street VARCHAR(100), IN p_City VARCHAR(60), IN p_State VARCHAR(50),
  IN p_Zip VARCHAR(20), IN p_Country VARCHAR(60), IN p_Phone VARCHAR(50), IN p_Fax VARCHAR(50),
  IN p_FirstName VARCHAR(50), IN p_LastName VARCHAR(50), IN p_Title VARCHAR(100), IN p_Username VARCHAR(100),
  IN p_Password VARCHAR(256), IN p_Server VARCHAR(100), IN p_Database VARCHAR(100), IN p_Industry VARCHAR(100),
  IN p_Instance VARCHAR(100), IN p_Port VARCHAR(10), IN p_ServerGroup VARCHAR(100), IN p_SoftwareIndustry VARCHAR(50),
  OUT p_AccountNumber BIGINT)
BEGIN
  INSERT INTO Account (CompanyName, Street, City, State, Zip, Country, Phone, Fax, FirstName, LastName, Title,
    Username, Password, `Server`, `Database`, Industry, `Instance`, `Port`, ServerGroup, SoftwareIndustry, Created)
  VALUES (p_CompanyName, p_Street, p_City, p_State, p_Zip, p_Country, p_Phone, p_Fax, p_FirstName, p_LastName, p_Title,
    p_Username, p_Password, p_Server, p_Database, p_Industry, p_Instance, p_Port, p_ServerGroup, p_SoftwareIndustry, NOW());
  SET p_AccountNumber = LAST_INSERT_ID();
END //

CREATE PROCEDURE P_InsertSubAccount(
  IN p_AccountNumber BIGINT, IN p_Username VARCHAR(100), IN p_Password VARCHAR(256), IN p_FirstName VARCHAR(50),
  IN p_LastName VARCHAR(50), IN p_Title VARCHAR(100), IN p_Phone VARCHAR(50), OUT p_SubAccountNumber BIGINT)
BEGIN
  INSERT INTO SubAccount (AccountNumber, Username, Password, FirstName, LastName, Title, Phone, Active, Created)
  VALUES (p_AccountNumber, p_Username, p_Password, p_FirstName, p_LastName, p_Title, p_Phone, 1, NOW());
  SET p_SubAccountNumber = LAST_INSERT_ID();
END //

CREATE PROCEDURE P_InsertSubscription(
  IN p_AccountNumber BIGINT, IN p_Term VARCHAR(20), IN p_SubStartDate DATETIME, IN p_SubEndDate DATETIME,
  IN p_NextRenewalDate DATETIME, IN p_FreeTrial VARCHAR(10), IN p_FirstBillingDate DATETIME,
  IN p_CancellationReasonCode VARCHAR(50), OUT p_SubscriptionId INT)
BEGIN
  INSERT INTO Subscription (AccountNumber, Term, SubStartDate, SubEndDate, NextRenewalDate, FreeTrial,
    FirstBillingDate, CancellationReasonCode, PaymentFlag)
  VALUES (p_AccountNumber, p_Term, p_SubStartDate, p_SubEndDate, p_NextRenewalDate, p_FreeTrial,
    p_FirstBillingDate, p_CancellationReasonCode, 0);
  SET p_SubscriptionId = LAST_INSERT_ID();
END //

-- The primary user's password lives in Account, a sub-user's in SubAccount under the primary account.
CREATE PROCEDURE P_UpdatePassword(
  IN p_Username VARCHAR(100), IN p_Password VARCHAR(256), IN p_PrimaryUserAccountNumber BIGINT, IN p_IsPrimaryUser BOOLEAN)
BEGIN
  IF p_IsPrimaryUser THEN
    UPDATE Account SET Password = p_Password WHERE Username = p_Username;
  ELSE
    UPDATE SubAccount SET Password = p_Password WHERE AccountNumber = p_PrimaryUserAccountNumber AND Username = p_Username;
  END IF;
END //

CREATE PROCEDURE P_DownloadAdImage(IN p_ImageId INT)
BEGIN
  SELECT `Blob`, FileName FROM AdImage WHERE ImageId = p_ImageId;
END //

DELIMITER ;

-- New-client industry list (frmWelcome).
INSERT INTO Industry (Industry) VALUES
  ('Agriculture'), ('Apparel'), ('Banking'), ('Biotechnology'), ('Chemicals'), ('Communications'), ('Construction'),
  ('Consulting'), ('Education'), ('Electronics'), ('Energy'), ('Engineering'), ('Entertainment'), ('Environmental'),
  ('Finance'), ('Food & Beverage'), ('Government'), ('Healthcare'), ('Hospitality'), ('Insurance'), ('Machinery'),
  ('Manufacturing'), ('Media'), ('Not For Profit'), ('Recreation'), ('Retail'), ('Shipping'), ('Technology'),
  ('Telecommunications'), ('Transportation'), ('Utilities'), ('Other');

-- System sender: the local SMTP stand-in (stubs/mail) on 127.0.0.1:2525, no credentials.
INSERT INTO EmailClient (SmtpClientId, Carrier, SmtpAddress, Port, Email, Username, Password)
VALUES (1, 'Custom', '127.0.0.1', 2525, 'crm-system@localhost.localdomain', '', '');
INSERT INTO DefaultEmailClient (DefaultSmtpClientId) VALUES (1);

-- PayPal: sandbox mode without credentials (payments are declined by the stand-in).
INSERT INTO PaypalConfig (Id, Name, Mode, ConnectionTimeout, RequestRetries, ClientId, ClientSecret)
VALUES (1, 'default', 'sandbox', 360000, 1, '', '');
