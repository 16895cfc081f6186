-- The tests' own rows, loaded by the stand-in after sql/schema.sql.
INSERT INTO Users (username, password, role) VALUES ('gmo', 'secret', 'GMO');
INSERT INTO Users (username, password, role) VALUES ('manager', 'other', 'Senior Manager');
GO
INSERT INTO Bank (name) VALUES ('National Bank');
INSERT INTO Bank (name) VALUES ('City Bank');
INSERT INTO Company (name) VALUES ('Paper House');
INSERT INTO Company (name) VALUES ('Ink Works');
INSERT INTO Items (name) VALUES ('Paper');
INSERT INTO Items (name) VALUES ('Toner');
GO
INSERT INTO Designation (name) VALUES ('Clerk');
INSERT INTO Designation (name) VALUES ('Driver');
INSERT INTO Branch (name) VALUES ('Head Office');
INSERT INTO Branch (name) VALUES ('City Branch');
INSERT INTO SalaryType (name) VALUES ('Cash Account');
INSERT INTO SalaryType (name) VALUES ('Bank Account');
INSERT INTO Employee (name, fathername, cnic, salary, FK_Designation, FK_Branch, FK_SalaryType) VALUES ('Ali Raza', 'Raza', '35202-1', 40000, 1, 1, 1);
INSERT INTO Employee (name, fathername, cnic, salary, FK_Designation, FK_Branch, FK_SalaryType) VALUES ('Sara Khan', 'Khan', '35202-2', 55000, 2, 2, 2);
GO
INSERT INTO City (name) VALUES ('Lahore');
INSERT INTO City (name) VALUES ('Karachi');
INSERT INTO Parcel (name) VALUES ('Books to Karachi');
INSERT INTO CompanyType (name) VALUES ('Supplier');
INSERT INTO CompanyCategory (name) VALUES ('Stationery');
INSERT INTO InventoryCategory (name) VALUES ('Furniture');
INSERT INTO InventoryType (name) VALUES ('Chair');
INSERT INTO Department (name) VALUES ('Accounts');
INSERT INTO Inventory (name) VALUES ('Office chair');
INSERT INTO StoreBill (name) VALUES ('Monthly store bill');
GO
