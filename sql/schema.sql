-- The back end's database for SQL Server: its tables, the fixed lookup rows that the code implies, and every
-- stored procedure that src/ calls. Written in a plain subset of T-SQL (no BEGIN/END or SET, each statement
-- ends with ';', COALESCE rather than ISNULL) that stubs/SqlServer also runs.

CREATE TABLE Users (UID int IDENTITY(1,1) PRIMARY KEY, username nvarchar(50), password nvarchar(50), role nvarchar(50));
GO
CREATE PROCEDURE sp_login @username nvarchar(50), @password nvarchar(50) AS
SELECT UID, username, role FROM Users WHERE username = @username AND password = @password;
GO

-- Bills and their payments. New bills start Unpaid (2); a payment sets the status that the caller sends.
CREATE TABLE BillCategory (ID int PRIMARY KEY, name nvarchar(50));
INSERT INTO BillCategory (ID, name) VALUES (1, 'Gas');
INSERT INTO BillCategory (ID, name) VALUES (2, 'Electricity');
INSERT INTO BillCategory (ID, name) VALUES (3, 'PTCL');
INSERT INTO BillCategory (ID, name) VALUES (4, 'GST');
CREATE TABLE BillStatus (ID int PRIMARY KEY, name nvarchar(50));
INSERT INTO BillStatus (ID, name) VALUES (1, 'Paid');
INSERT INTO BillStatus (ID, name) VALUES (2, 'Unpaid');
INSERT INTO BillStatus (ID, name) VALUES (3, 'Partially Paid');
CREATE TABLE PaymentMethod (ID int PRIMARY KEY, name nvarchar(50));
INSERT INTO PaymentMethod (ID, name) VALUES (1, 'Cash');
INSERT INTO PaymentMethod (ID, name) VALUES (2, 'Cheque');
INSERT INTO PaymentMethod (ID, name) VALUES (3, 'Pay Order');
CREATE TABLE Bank (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE UtilityBill (UBID int IDENTITY(1,1) PRIMARY KEY, amountwithinduedate bigint, amountafterduedate bigint, duedate datetime, FK_BillCategory int, FK_Status int);
CREATE TABLE UtilityPayment (ID int IDENTITY(1,1) PRIMARY KEY, methodno nvarchar(50), chq_payname nvarchar(50), chq_paydate datetime, amount bigint, paiddate datetime, FK_bank int, FK_Methodtype int, FK_utilitybill int, accountno nvarchar(50));
CREATE TABLE Company (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE Items (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE CompanyBill (CBID int IDENTITY(1,1) PRIMARY KEY, quantity int, priceperamount bigint, totalamount bigint, duedate datetime, FK_Companydetail int, FK_Items int, FK_Status int);
CREATE TABLE CompanyPayment (ID int IDENTITY(1,1) PRIMARY KEY, methodno nvarchar(50), chq_payname nvarchar(50), chq_paydate datetime, amount bigint, paiddate datetime, FK_bank int, FK_Methodtype int, FK_companybill int, accountno nvarchar(50));
GO
CREATE PROCEDURE sp_SeniorManagerBillinsert @amountwithinduedate bigint, @amountafterduedate bigint, @dudate datetime, @FK_BillCategory int AS
INSERT INTO UtilityBill (amountwithinduedate, amountafterduedate, duedate, FK_BillCategory, FK_Status) VALUES (@amountwithinduedate, @amountafterduedate, @dudate, @FK_BillCategory, 2);
GO
CREATE PROCEDURE sp_GMOGSTbillinsert @amountwithinduedate bigint, @amountafterduedate bigint, @dudate datetime AS
INSERT INTO UtilityBill (amountwithinduedate, amountafterduedate, duedate, FK_BillCategory, FK_Status) VALUES (@amountwithinduedate, @amountafterduedate, @dudate, 4, 2);
GO
CREATE PROCEDURE sp_GMODropdwonutilitybill @FK_BillCategory int AS
SELECT UBID, duedate, amountwithinduedate FROM UtilityBill WHERE FK_BillCategory = @FK_BillCategory AND FK_Status <> 1 ORDER BY UBID;
GO
CREATE PROCEDURE sp_GMOutility @UBID int, @FK_BillCategory int AS
SELECT u.UBID, u.amountwithinduedate, u.amountafterduedate, u.duedate, c.name AS category, s.name AS status
FROM UtilityBill u JOIN BillCategory c ON c.ID = u.FK_BillCategory JOIN BillStatus s ON s.ID = u.FK_Status
WHERE u.UBID = @UBID AND u.FK_BillCategory = @FK_BillCategory;
GO
CREATE PROCEDURE sp_GMODropdownbank AS
SELECT ID, name FROM Bank ORDER BY ID;
GO
CREATE PROCEDURE sp_GMODropdownpaymentmethod AS
SELECT ID, name FROM PaymentMethod ORDER BY ID;
GO
CREATE PROCEDURE sp_GMOUltilitybill @FK_Status int, @UBID int, @methodno nvarchar(50), @C_chq_payname nvarchar(50), @C_chq_paydate datetime, @amount bigint, @paiddate datetime, @FK_bank int, @FK_Methodtype int, @FK_utilitybill int, @accountno nvarchar(50) AS
UPDATE UtilityBill SET FK_Status = @FK_Status WHERE UBID = @UBID;
INSERT INTO UtilityPayment (methodno, chq_payname, chq_paydate, amount, paiddate, FK_bank, FK_Methodtype, FK_utilitybill, accountno) VALUES (@methodno, @C_chq_payname, @C_chq_paydate, @amount, @paiddate, @FK_bank, @FK_Methodtype, @FK_utilitybill, @accountno);
GO
CREATE PROCEDURE sp_GMOUltilitybillcash @FK_Status int, @UBID int, @amount bigint, @paiddate datetime, @FK_Methodtype int, @FK_utilitybill int AS
UPDATE UtilityBill SET FK_Status = @FK_Status WHERE UBID = @UBID;
INSERT INTO UtilityPayment (amount, paiddate, FK_Methodtype, FK_utilitybill) VALUES (@amount, @paiddate, @FK_Methodtype, @FK_utilitybill);
GO
CREATE PROCEDURE sp_Seniormanagerdropdowncompanydetail AS
SELECT ID, name FROM Company ORDER BY ID;
GO
CREATE PROCEDURE sp_Seniormanagerdropdownitems AS
SELECT ID, name FROM Items ORDER BY ID;
GO
CREATE PROCEDURE sp_SeniorManagercompanybillinsert @quantity int, @priceperamount bigint, @totalamount bigint, @duedate datetime, @FK_Companydetail int, @FK_Items int AS
INSERT INTO CompanyBill (quantity, priceperamount, totalamount, duedate, FK_Companydetail, FK_Items, FK_Status) VALUES (@quantity, @priceperamount, @totalamount, @duedate, @FK_Companydetail, @FK_Items, 2);
GO
CREATE PROCEDURE sp_GMOdropdowncompanybill AS
SELECT CBID, duedate, totalamount FROM CompanyBill WHERE FK_Status <> 1 ORDER BY CBID;
GO
CREATE PROCEDURE sp_GMOcompany @CBID int AS
SELECT b.CBID, c.name AS company, i.name AS item, b.quantity, b.priceperamount, b.totalamount, b.duedate, s.name AS status
FROM CompanyBill b JOIN Company c ON c.ID = b.FK_Companydetail JOIN Items i ON i.ID = b.FK_Items JOIN BillStatus s ON s.ID = b.FK_Status
WHERE b.CBID = @CBID;
GO
CREATE PROCEDURE sp_GMOcompbill @FK_Status int, @CBID int, @methodno nvarchar(50), @C_chq_payname nvarchar(50), @C_chq_paydate datetime, @amount bigint, @paiddate datetime, @FK_bank int, @FK_Methodtype int, @FK_utilitybill int, @accountno nvarchar(50) AS
UPDATE CompanyBill SET FK_Status = @FK_Status WHERE CBID = @CBID;
INSERT INTO CompanyPayment (methodno, chq_payname, chq_paydate, amount, paiddate, FK_bank, FK_Methodtype, FK_companybill, accountno) VALUES (@methodno, @C_chq_payname, @C_chq_paydate, @amount, @paiddate, @FK_bank, @FK_Methodtype, @FK_utilitybill, @accountno);
GO
CREATE PROCEDURE sp_GMOcompbillcash @FK_Status int, @CBID int, @amount bigint, @paiddate datetime, @FK_Methodtype int, @FK_utilitybill int AS
UPDATE CompanyBill SET FK_Status = @FK_Status WHERE CBID = @CBID;
INSERT INTO CompanyPayment (amount, paiddate, FK_Methodtype, FK_companybill) VALUES (@amount, @paiddate, @FK_Methodtype, @FK_utilitybill);
GO
