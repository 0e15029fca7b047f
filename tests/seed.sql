-- The tests' own master and order data (loaded by scripts/test.sh after db/schema.sql).
INSERT INTO MCS_Employees VALUES ('E1', 'Anna', 1), ('E2', 'Binh', 1);
INSERT INTO MCS_User VALUES ('U1', 'User One', 'pw1', 'E1', 1), ('U2', 'Gone', 'pw2', 'E2', 0);
INSERT INTO MCS_Screen VALUES ('RCV', 'Receipt'), ('ISS', 'Issue'), ('CNT', 'Stock count');
INSERT INTO MCS_UserScreen VALUES ('U1', 'RCV'), ('U1', 'ISS');
INSERT INTO MCS_Warehouse VALUES ('W1', 'Main', 1, 1, 3), ('W2', 'Bulk', 1, 0, 0), ('W9', 'Closed', 0, 0, 0);
INSERT INTO MCS_UserWarehouse VALUES ('U1', 'W1'), ('U1', 'W9');
INSERT INTO MCS_Location VALUES ('W1', 'A-01', 'Rack A1', 1, 1), ('W1', 'A-02', 'Rack A2', 1, 1), ('W1', 'Z-99', 'Old', 1, 0);
INSERT INTO MCS_Unit VALUES ('PCS', 'Pieces'), ('KG', 'Kilogram');
INSERT INTO Item VALUES ('I1', 'Bolt', 'PCS', 1, 0, 1), ('I2', 'Steel', 'KG', 1, 1, 1), ('I3', 'Frame', 'PCS', 0, 0, 1);
