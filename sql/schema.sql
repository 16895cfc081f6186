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

-- Employees, attendance, leave, fuel, finance requests and salaries.
CREATE TABLE Designation (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE Branch (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE SalaryType (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE Employee (EID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50), fathername nvarchar(50), cnic nvarchar(20), address nvarchar(200), primaryphone nvarchar(20), secondaryphone nvarchar(20), additionalphone nvarchar(20), HiringDate datetime, salary bigint, FK_Designation int, FK_Branch int, FK_SalaryType int);
CREATE TABLE Attendance (ID int IDENTITY(1,1) PRIMARY KEY, entrytime datetime, leavingtime datetime, daydate datetime, FK_Emp int);
CREATE TABLE EmployeeLeave (ID int IDENTITY(1,1) PRIMARY KEY, daydate datetime, Comment nvarchar(200), FK_EmpID int);
CREATE TABLE FuelArea (FAID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50), amount bigint);
CREATE TABLE FuelBill (FBID int IDENTITY(1,1) PRIMARY KEY, duedate datetime, amount bigint, FK_Fuelarea int, FK_Emp int, FK_Status int);
CREATE TABLE FuelPayment (ID int IDENTITY(1,1) PRIMARY KEY, FK_fuelbill int, amount bigint, paiddate datetime);
CREATE TABLE FinanceRequest (FRID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50), duedate datetime, comments nvarchar(200), amount bigint);
CREATE TABLE FinancePayment (ID int IDENTITY(1,1) PRIMARY KEY, C_P_date datetime, C_P_name nvarchar(50), amount bigint, paiddate datetime, FK_bank int, acctowner nvarchar(50), FK_financereport int, FK_method int, C_P_no nvarchar(50));
CREATE TABLE SalaryPaid (ID int IDENTITY(1,1) PRIMARY KEY, monthyear nvarchar(20), paidamount bigint, paiddate datetime, FK_empid int, FK_method int, accountname nvarchar(50), cheqpayono nvarchar(50), cheqpayoname nvarchar(50), cheqpaydate datetime, FK_bank int);
GO
CREATE PROCEDURE sp_SeniorManagerDesignationDropdown AS
SELECT ID, name FROM Designation ORDER BY ID;
GO
CREATE PROCEDURE sp_SeniorManagerBranchDropdown AS
SELECT ID, name FROM Branch ORDER BY ID;
GO
CREATE PROCEDURE sp_seniormanagerdropdownsalrytype AS
SELECT ID, name FROM SalaryType ORDER BY ID;
GO
CREATE PROCEDURE sp_SeniorManagerEmployeeinsert @name nvarchar(50), @fathername nvarchar(50), @cnic nvarchar(20), @address nvarchar(200), @primaryphone nvarchar(20), @secondaryphone nvarchar(20), @additionalphone nvarchar(20), @HiringDate datetime, @salary bigint, @FK_Designation int, @FK_Branch int, @fksalarytype int AS
INSERT INTO Employee (name, fathername, cnic, address, primaryphone, secondaryphone, additionalphone, HiringDate, salary, FK_Designation, FK_Branch, FK_SalaryType) VALUES (@name, @fathername, @cnic, @address, @primaryphone, @secondaryphone, @additionalphone, @HiringDate, @salary, @FK_Designation, @FK_Branch, @fksalarytype);
GO
CREATE PROCEDURE sp_Seniormanagerdropdownemployeedetail AS
SELECT EID, name FROM Employee ORDER BY EID;
GO
CREATE PROCEDURE sp_seniormanagerupdatesalrytype @FK_SalaryType int, @EID int AS
UPDATE Employee SET FK_SalaryType = @FK_SalaryType WHERE EID = @EID;
GO
CREATE PROCEDURE sp_seniormanagerattendance @entrytime datetime, @leavingtime datetime, @daydate datetime, @FK_Emp int AS
INSERT INTO Attendance (entrytime, leavingtime, daydate, FK_Emp) VALUES (@entrytime, @leavingtime, @daydate, @FK_Emp);
GO
CREATE PROCEDURE sp_GMOleaveInsert @daydate datetime, @Comment nvarchar(200), @FK_EmpID int AS
INSERT INTO EmployeeLeave (daydate, Comment, FK_EmpID) VALUES (@daydate, @Comment, @FK_EmpID);
GO
CREATE PROCEDURE sp_seniormanagerfuelareainsert @name nvarchar(50), @amount bigint AS
INSERT INTO FuelArea (name, amount) VALUES (@name, @amount);
GO
CREATE PROCEDURE sp_Seniormanagerdropdownfuelareadetail AS
SELECT FAID, name FROM FuelArea ORDER BY FAID;
GO
CREATE PROCEDURE sp_seniormanagerfuelbillinsert @duedate datetime, @FK_Fuelareatype int, @FK_Emp int AS
INSERT INTO FuelBill (duedate, amount, FK_Fuelarea, FK_Emp, FK_Status) SELECT @duedate, amount, FAID, @FK_Emp, 2 FROM FuelArea WHERE FAID = @FK_Fuelareatype;
GO
CREATE PROCEDURE sp_GMOfuelbillemployeedropdown AS
SELECT f.FBID, e.name, a.name AS area, f.duedate, f.amount
FROM FuelBill f JOIN Employee e ON e.EID = f.FK_Emp JOIN FuelArea a ON a.FAID = f.FK_Fuelarea
WHERE f.FK_Status <> 1 ORDER BY f.FBID;
GO
CREATE PROCEDURE sp_GMOfuelbill @FK_Emp int AS
SELECT f.FBID, a.name AS area, f.duedate, f.amount, s.name AS status
FROM FuelBill f JOIN FuelArea a ON a.FAID = f.FK_Fuelarea JOIN BillStatus s ON s.ID = f.FK_Status
WHERE f.FK_Emp = @FK_Emp ORDER BY f.FBID;
GO
CREATE PROCEDURE sp_GMOfetchfuelbill @FBID int AS
SELECT f.FBID, e.name, a.name AS area, f.duedate, f.amount, s.name AS status
FROM FuelBill f JOIN Employee e ON e.EID = f.FK_Emp JOIN FuelArea a ON a.FAID = f.FK_Fuelarea JOIN BillStatus s ON s.ID = f.FK_Status
WHERE f.FBID = @FBID;
GO
CREATE PROCEDURE sp_GMOfuelbillpaid @FBID int, @FK_Status int, @amount bigint, @paiddate datetime AS
UPDATE FuelBill SET FK_Status = @FK_Status WHERE FBID = @FBID;
INSERT INTO FuelPayment (FK_fuelbill, amount, paiddate) VALUES (@FBID, @amount, @paiddate);
GO
CREATE PROCEDURE sp_financialinsertform @name nvarchar(50), @duedate datetime, @comments nvarchar(200), @amount bigint AS
INSERT INTO FinanceRequest (name, duedate, comments, amount) VALUES (@name, @duedate, @comments, @amount);
GO
CREATE PROCEDURE sp_GMOfinancedropdown AS
SELECT f.FRID, f.name, f.amount FROM FinanceRequest f
WHERE f.amount > COALESCE((SELECT SUM(p.amount) FROM FinancePayment p WHERE p.FK_financereport = f.FRID), 0) ORDER BY f.FRID;
GO
CREATE PROCEDURE sp_GMOFetchfinancedetail @FRID int AS
SELECT f.FRID, f.name, f.duedate, f.comments, f.amount, COALESCE((SELECT SUM(p.amount) FROM FinancePayment p WHERE p.FK_financereport = f.FRID), 0) AS paid
FROM FinanceRequest f WHERE f.FRID = @FRID;
GO
CREATE PROCEDURE sp_GMOFinancebill @C_P_date datetime, @C_P_name nvarchar(50), @amount bigint, @paiddate datetime, @FK_bank int, @acctowner nvarchar(50), @FK_financereport int, @FK_method int, @C_P_no nvarchar(50) AS
INSERT INTO FinancePayment (C_P_date, C_P_name, amount, paiddate, FK_bank, acctowner, FK_financereport, FK_method, C_P_no) VALUES (@C_P_date, @C_P_name, @amount, @paiddate, @FK_bank, @acctowner, @FK_financereport, @FK_method, @C_P_no);
GO
CREATE PROCEDURE sp_GMOFinancebillcash @amount bigint, @paiddate datetime, @FK_financereport int, @FK_method int, @C_P_no nvarchar(50) AS
INSERT INTO FinancePayment (amount, paiddate, FK_financereport, FK_method, C_P_no) VALUES (@amount, @paiddate, @FK_financereport, @FK_method, @C_P_no);
GO
CREATE PROCEDURE sp_GMOemployenamesalay AS
SELECT EID, name FROM Employee ORDER BY EID;
GO
CREATE PROCEDURE sp_GMOSalarytype AS
SELECT ID, name FROM SalaryType ORDER BY ID;
GO
CREATE PROCEDURE sp_GMOsalaryfetchform @salmonth nvarchar(20), @FK_empid int AS
SELECT e.EID, e.name, e.salary, COALESCE((SELECT SUM(p.paidamount) FROM SalaryPaid p WHERE p.FK_empid = e.EID AND p.monthyear = @salmonth), 0) AS paid
FROM Employee e WHERE e.EID = @FK_empid;
GO
CREATE PROCEDURE sp_GMOsalarypaidinfo @monthyear nvarchar(20), @paidamount bigint, @paiddate datetime, @FK_empid int, @FK_method int, @accountname nvarchar(50), @cheqpayono nvarchar(50), @cheqpayoname nvarchar(50), @cheqpaydate datetime, @FK_bank int AS
INSERT INTO SalaryPaid (monthyear, paidamount, paiddate, FK_empid, FK_method, accountname, cheqpayono, cheqpayoname, cheqpaydate, FK_bank) VALUES (@monthyear, @paidamount, @paiddate, @FK_empid, @FK_method, @accountname, @cheqpayono, @cheqpayoname, @cheqpaydate, @FK_bank);
GO
CREATE PROCEDURE sp_GMOsalarypaidinfocash @monthyear nvarchar(20), @paidamount bigint, @paiddate datetime, @FK_empid int, @FK_method int AS
INSERT INTO SalaryPaid (monthyear, paidamount, paiddate, FK_empid, FK_method) VALUES (@monthyear, @paidamount, @paiddate, @FK_empid, @FK_method);
GO

-- The dashboard: fuel bills counted by status, open utility bills, and paid and open sums by category.
CREATE PROCEDURE sp_GMOFetchFinanceFuelFullPAIDcount AS
SELECT COUNT(*) FROM FuelBill WHERE FK_Status = 1;
GO
CREATE PROCEDURE sp_GMOFetchFinanceFuelUNPAIDcount AS
SELECT COUNT(*) FROM FuelBill WHERE FK_Status = 2;
GO
CREATE PROCEDURE sp_GMOFetchFinanceFuelpartiallyPAIDcount AS
SELECT COUNT(*) FROM FuelBill WHERE FK_Status = 3;
GO
CREATE PROCEDURE sp_GMOUtilitybillcount AS
SELECT COUNT(*) FROM UtilityBill WHERE FK_Status <> 1;
GO
CREATE PROCEDURE sp_dashboardgasbillpaid AS
SELECT COALESCE(SUM(p.amount), 0) FROM UtilityPayment p JOIN UtilityBill u ON u.UBID = p.FK_utilitybill WHERE u.FK_BillCategory = 1;
GO
CREATE PROCEDURE sp_dashboardelectbillpaid AS
SELECT COALESCE(SUM(p.amount), 0) FROM UtilityPayment p JOIN UtilityBill u ON u.UBID = p.FK_utilitybill WHERE u.FK_BillCategory = 2;
GO
CREATE PROCEDURE sp_dashboardptclbillpaid AS
SELECT COALESCE(SUM(p.amount), 0) FROM UtilityPayment p JOIN UtilityBill u ON u.UBID = p.FK_utilitybill WHERE u.FK_BillCategory = 3;
GO
CREATE PROCEDURE sp_GMOGSTPAIDBillsum AS
SELECT COALESCE(SUM(p.amount), 0) FROM UtilityPayment p JOIN UtilityBill u ON u.UBID = p.FK_utilitybill WHERE u.FK_BillCategory = 4;
GO
CREATE PROCEDURE sp_dashboardgasbillunpaid AS
SELECT UBID, amountwithinduedate, duedate FROM UtilityBill WHERE FK_BillCategory = 1 AND FK_Status <> 1 ORDER BY UBID;
GO
CREATE PROCEDURE sp_dashboardelectbillunpaid AS
SELECT UBID, amountwithinduedate, duedate FROM UtilityBill WHERE FK_BillCategory = 2 AND FK_Status <> 1 ORDER BY UBID;
GO
CREATE PROCEDURE sp_dashboardptclbillunpaid AS
SELECT UBID, amountwithinduedate, duedate FROM UtilityBill WHERE FK_BillCategory = 3 AND FK_Status <> 1 ORDER BY UBID;
GO
CREATE PROCEDURE sp_GMOGSTUNPAIDBillsum AS
SELECT COALESCE(SUM(amountwithinduedate), 0) FROM UtilityBill WHERE FK_BillCategory = 4 AND FK_Status <> 1;
GO
CREATE PROCEDURE sp_GMOGSTUNPAIDBillduedate AS
SELECT duedate FROM UtilityBill WHERE FK_BillCategory = 4 AND FK_Status <> 1 ORDER BY UBID;
GO

-- The lists for the rest of the site, each from its own lookup table (companies are those of the company bills).
CREATE TABLE City (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE Parcel (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE CompanyType (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE CompanyCategory (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE InventoryCategory (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE InventoryType (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE Department (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE Inventory (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
CREATE TABLE StoreBill (ID int IDENTITY(1,1) PRIMARY KEY, name nvarchar(50));
GO
CREATE PROCEDURE sp_CustomerGetcitylist AS
SELECT ID, name FROM City ORDER BY ID;
GO
CREATE PROCEDURE sp_Signupcityname AS
SELECT ID, name FROM City ORDER BY ID;
GO
CREATE PROCEDURE sp_Customereditbookingformparcelname AS
SELECT ID, name FROM Parcel ORDER BY ID;
GO
CREATE PROCEDURE sp_GetStoreexecutercompanytype AS
SELECT ID, name FROM CompanyType ORDER BY ID;
GO
CREATE PROCEDURE sp_GetStoreexecutercmpanycategory AS
SELECT ID, name FROM CompanyCategory ORDER BY ID;
GO
CREATE PROCEDURE sp_Getstoreexecuterinventorycategoryname AS
SELECT ID, name FROM InventoryCategory ORDER BY ID;
GO
CREATE PROCEDURE sp_GetStoreexecuterinventorytypename AS
SELECT ID, name FROM InventoryType ORDER BY ID;
GO
CREATE PROCEDURE sp_GetStoreexecuterdepartmentname AS
SELECT ID, name FROM Department ORDER BY ID;
GO
CREATE PROCEDURE sp_GetStoreexecuterinventoryname AS
SELECT ID, name FROM Inventory ORDER BY ID;
GO
CREATE PROCEDURE sp_GetStoreexecutercompanyname AS
SELECT ID, name FROM Company ORDER BY ID;
GO
CREATE PROCEDURE sp_GetStoreexecuterUpdatebillname AS
SELECT ID, name FROM StoreBill ORDER BY ID;
GO
CREATE PROCEDURE sp_StoreexecuterbillnameI AS
SELECT ID, name FROM StoreBill ORDER BY ID;
GO
