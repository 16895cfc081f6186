-- The back end's database for SQL Server: its tables, the fixed lookup rows that the code implies, and every
-- stored procedure that src/ calls. Written in a plain subset of T-SQL (no BEGIN/END or SET, each statement
-- ends with ';', COALESCE rather than ISNULL) that stubs/SqlServer also runs.

CREATE TABLE Users (UID int IDENTITY(1,1) PRIMARY KEY, username nvarchar(50), password nvarchar(50), role nvarchar(50));
GO
CREATE PROCEDURE sp_login @username nvarchar(50), @password nvarchar(50) AS
SELECT UID, username, role FROM Users WHERE username = @username AND password = @password;
GO
