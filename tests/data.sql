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
