-- The tests' own master and order data (loaded by scripts/test.sh after db/schema.sql).
INSERT INTO MCS_Employees VALUES ('E1', 'Anna', 1), ('E2', 'Binh', 1);
INSERT INTO MCS_User VALUES ('U1', 'User One', 'pw1', 'E1', 1), ('U2', 'Gone', 'pw2', 'E2', 0);
INSERT INTO MCS_Screen VALUES ('RCV', 'Receipt'), ('ISS', 'Issue'), ('CNT', 'Stock count');
INSERT INTO MCS_UserScreen VALUES ('U1', 'RCV'), ('U1', 'ISS');
INSERT INTO MCS_Warehouse VALUES ('W1', 'Main', 1, 1, 3), ('W2', 'Bulk', 1, 0, 0), ('W9', 'Closed', 0, 0, 0);
INSERT INTO MCS_UserWarehouse VALUES ('U1', 'W1'), ('U1', 'W9');
INSERT INTO MCS_Location VALUES ('W1', 'A-01', 'Rack A1', 1, 1), ('W1', 'A-02', 'Rack A2', 1, 1), ('W1', 'Z-99', 'Old', 1, 0);
INSERT INTO MCS_Unit VALUES ('PCS', 'Pieces'), ('KG', 'Kilogram');
INSERT INTO Item VALUES ('I1', 'Bolt', 'PCS', 1, 0, 1), ('I2', 'Steel', 'KG', 1, 1, 1), ('I3', 'Frame', 'PCS', 0, 0, 1),
    ('I4', 'Paint', 'KG', 0, 0, 1), ('I5', 'Glue', 'KG', 1, 0, 1);
INSERT INTO BusinessPartner VALUES ('S1', 'Supplier One', 0, 1, 1), ('S2', 'Subcontractor', 0, 1, 1),
    ('C1', 'Customer One', 1, 0, 1), ('C2', 'Old Customer', 1, 0, 0);
INSERT INTO Operation VALUES ('OP-CUT', 'Cutting', 'W1', 1), ('OP-WELD', 'Welding', 'W1', 0), ('OP-PACK', 'Packing', 'W2', 1);
INSERT INTO OperationRouting VALUES ('I3', 'OP-WELD', 2), ('I3', 'OP-CUT', 1);
INSERT INTO Item_AssignWarehouse VALUES ('I1', 'W1', 'A-01'), ('I2', 'W1', 'A-02'), ('I3', 'W1', 'A-01'), ('I1', 'W2', '');
INSERT INTO PurchaseOrder VALUES ('PO1', 'S1', '2026-12-01', 'O', 0), ('PO2', 'S1', '2026-11-01', 'C', 0),
    ('PO3', 'S2', '2026-12-02', 'O', 1);
INSERT INTO PurchaseOrderDetail VALUES ('PO1', 'I1', 'PCS', 10, 'W1', 'A-01', NULL), ('PO1', 'I2', 'KG', 4, 'W1', 'A-02', NULL),
    ('PO2', 'I1', 'PCS', 1, 'W1', 'A-01', NULL), ('PO3', 'I4', 'KG', 6, 'W2', '', 'OP-PACK');
INSERT INTO SalesOrder VALUES ('SO1', 'C1', '2026-12-03', 'O'), ('SO2', 'C1', '2026-11-03', 'C'), ('SO3', 'C1', '2026-12-04', 'O');
INSERT INTO SalesOrderDetail VALUES ('SO1', 'I3', 'PCS', 5, 'W2', 'B-01'), ('SO2', 'I2', 'KG', 1, 'W1', 'A-02'),
    ('SO3', 'I4', 'KG', 2, 'W2', '');
INSERT INTO BOM VALUES ('I3', 'I1', 4), ('I3', 'I2', 1.5);
INSERT INTO Instruction VALUES ('PI1', 'I3', 10, 'O'), ('PI2', 'I3', 1, 'C');
INSERT INTO CountSheet VALUES ('CS1', 'W1', '2026-12-09', 'O', 'U1'), ('CS2', 'W1', '2026-12-01', 'C', 'U1'),
    ('CS3', 'W2', '2026-12-09', 'O', 'U1');
INSERT INTO CountSheetDetail VALUES ('CS1', 'I1', 'A-01', 'L1', 5, 0, 'U1'), ('CS3', 'I1', '', 'L7', 9, 0, 'U1');
