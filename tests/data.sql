-- The tests' own rows, loaded by the stand-in after sql/schema.sql.
INSERT INTO Users (username, password, role) VALUES ('gmo', 'secret', 'GMO');
INSERT INTO Users (username, password, role) VALUES ('manager', 'other', 'Senior Manager');
GO
