-- Database of the handheld back end (MariaDB). Creates what is absent and never drops data.
CREATE TABLE IF NOT EXISTS MCS_Employees (
    EmployeeCode VARCHAR(50) NOT NULL PRIMARY KEY,
    EmployeeName VARCHAR(200),
    IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS MCS_User (
    UserCode VARCHAR(50) NOT NULL PRIMARY KEY,
    UserName VARCHAR(200),
    Password VARCHAR(200),
    EmployeeCode VARCHAR(50),
    IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS MCS_Screen (
    ScreenCode VARCHAR(50) NOT NULL PRIMARY KEY,
    ScreenName VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS MCS_UserScreen (
    UserCode VARCHAR(50) NOT NULL,
    ScreenCode VARCHAR(50) NOT NULL,
    PRIMARY KEY (UserCode, ScreenCode)
);

CREATE TABLE IF NOT EXISTS MCS_UserWarehouse (
    UserCode VARCHAR(50) NOT NULL,
    WarehouseCode VARCHAR(50) NOT NULL,
    PRIMARY KEY (UserCode, WarehouseCode)
);

CREATE TABLE IF NOT EXISTS MCS_Warehouse (
    WarehouseCode VARCHAR(50) NOT NULL PRIMARY KEY,
    WarehouseName VARCHAR(200),
    IsActive TINYINT(1) NOT NULL DEFAULT 1,
    IsLocationManager TINYINT(1) NOT NULL DEFAULT 0,
    LocationLevelMax INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS MCS_Location (
    WarehouseCode VARCHAR(50) NOT NULL,
    LocationCode VARCHAR(50) NOT NULL,
    LocationName VARCHAR(200),
    LocationLevel INT NOT NULL DEFAULT 0,
    IsActive TINYINT(1) NOT NULL DEFAULT 1,
    PRIMARY KEY (WarehouseCode, LocationCode)
);

CREATE TABLE IF NOT EXISTS MCS_Unit (
    UnitCode VARCHAR(50) NOT NULL PRIMARY KEY,
    UnitName VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS MCS_Status (
    StatusCode VARCHAR(10) NOT NULL PRIMARY KEY,
    StatusName VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS TransactionType (
    TransactionType VARCHAR(10) NOT NULL PRIMARY KEY,
    TransactionTypeName VARCHAR(100),
    `InOut` INT NOT NULL
);

CREATE TABLE IF NOT EXISTS Item (
    ItemCode VARCHAR(50) NOT NULL PRIMARY KEY,
    ItemName VARCHAR(200),
    UnitCode VARCHAR(50),
    IsLotControl TINYINT(1) NOT NULL DEFAULT 0,
    IsMaxNoRunning TINYINT(1) NOT NULL DEFAULT 0,
    IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Item_AssignWarehouse (
    ItemCode VARCHAR(50) NOT NULL,
    WarehouseCode VARCHAR(50) NOT NULL,
    LocationCode VARCHAR(50) NOT NULL DEFAULT '',
    PRIMARY KEY (ItemCode, WarehouseCode, LocationCode)
);

CREATE TABLE IF NOT EXISTS BusinessPartner (
    BusinessPartnerCode VARCHAR(50) NOT NULL PRIMARY KEY,
    BusinessPartnerName VARCHAR(200),
    IsCustomer TINYINT(1) NOT NULL DEFAULT 0,
    IsSupplier TINYINT(1) NOT NULL DEFAULT 0,
    IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Operation (
    OperationCode VARCHAR(50) NOT NULL PRIMARY KEY,
    OperationName VARCHAR(200),
    WarehouseCode VARCHAR(50),
    IsIssue TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS OperationRouting (
    ItemCode VARCHAR(50) NOT NULL,
    OperationCode VARCHAR(50) NOT NULL,
    Seq INT NOT NULL DEFAULT 0,
    PRIMARY KEY (ItemCode, OperationCode)
);

CREATE TABLE IF NOT EXISTS BOM (
    ProductionItemCode VARCHAR(50) NOT NULL,
    ItemCode VARCHAR(50) NOT NULL,
    Qty DECIMAL(18,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (ProductionItemCode, ItemCode)
);

CREATE TABLE IF NOT EXISTS Instruction (
    InstructionNo VARCHAR(50) NOT NULL PRIMARY KEY,
    ProductionItemCode VARCHAR(50),
    Qty DECIMAL(18,4) NOT NULL DEFAULT 0,
    StatusCode VARCHAR(10) NOT NULL DEFAULT 'O'
);

CREATE TABLE IF NOT EXISTS PurchaseOrder (
    PONo VARCHAR(50) NOT NULL PRIMARY KEY,
    SupplierCode VARCHAR(50),
    OrderDate DATE,
    StatusCode VARCHAR(10) NOT NULL DEFAULT 'O',
    IsOutsource TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS PurchaseOrderDetail (
    PONo VARCHAR(50) NOT NULL,
    ItemCode VARCHAR(50) NOT NULL,
    UnitCode VARCHAR(50),
    Qty DECIMAL(18,4) NOT NULL DEFAULT 0,
    WarehouseCode VARCHAR(50),
    LocationCode VARCHAR(50),
    OperationCode VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS SalesOrder (
    SONo VARCHAR(50) NOT NULL PRIMARY KEY,
    CustomerCode VARCHAR(50),
    OrderDate DATE,
    StatusCode VARCHAR(10) NOT NULL DEFAULT 'O'
);

CREATE TABLE IF NOT EXISTS SalesOrderDetail (
    SONo VARCHAR(50) NOT NULL,
    ItemCode VARCHAR(50) NOT NULL,
    UnitCode VARCHAR(50),
    Qty DECIMAL(18,4) NOT NULL DEFAULT 0,
    WarehouseCode VARCHAR(50),
    LocationCode VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS InventoryTransaction (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TransactionNo VARCHAR(50) NOT NULL,
    TransactionType VARCHAR(10) NOT NULL,
    TransactionDate DATETIME NOT NULL,
    WarehouseCode VARCHAR(50) NOT NULL,
    LocationCode VARCHAR(50),
    ItemCode VARCHAR(50) NOT NULL,
    LotNo VARCHAR(50),
    Qty DECIMAL(18,4) NOT NULL DEFAULT 0,
    UnitCode VARCHAR(50),
    DocumentNo VARCHAR(50),
    BusinessPartnerCode VARCHAR(50),
    OperationCode VARCHAR(50),
    UserCode VARCHAR(50),
    INDEX IX_InventoryTransaction_TransactionNo (TransactionNo),
    INDEX IX_InventoryTransaction_DocumentNo (DocumentNo),
    CONSTRAINT FK_InventoryTransaction_Item FOREIGN KEY (ItemCode) REFERENCES Item (ItemCode),
    CONSTRAINT FK_InventoryTransaction_Warehouse FOREIGN KEY (WarehouseCode) REFERENCES MCS_Warehouse (WarehouseCode),
    CONSTRAINT FK_InventoryTransaction_Type FOREIGN KEY (TransactionType) REFERENCES TransactionType (TransactionType)
);

CREATE OR REPLACE VIEW Stock AS
    SELECT t.WarehouseCode, IFNULL(t.LocationCode, '') AS LocationCode, t.ItemCode, IFNULL(t.LotNo, '') AS LotNo,
        SUM(t.Qty * tt.`InOut`) AS Qty
    FROM InventoryTransaction t
    JOIN TransactionType tt ON tt.TransactionType = t.TransactionType
    GROUP BY t.WarehouseCode, IFNULL(t.LocationCode, ''), t.ItemCode, IFNULL(t.LotNo, '');

CREATE TABLE IF NOT EXISTS CountSheet (
    CountSheetNo VARCHAR(50) NOT NULL PRIMARY KEY,
    WarehouseCode VARCHAR(50),
    CountDate DATE,
    StatusCode VARCHAR(10) NOT NULL DEFAULT 'O',
    UserCode VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS CountSheetDetail (
    CountSheetNo VARCHAR(50) NOT NULL,
    ItemCode VARCHAR(50) NOT NULL,
    LocationCode VARCHAR(50) NOT NULL DEFAULT '',
    LotNo VARCHAR(50) NOT NULL DEFAULT '',
    SystemQty DECIMAL(18,4) NOT NULL DEFAULT 0,
    CountQty DECIMAL(18,4) NOT NULL DEFAULT 0,
    UserCode VARCHAR(50),
    PRIMARY KEY (CountSheetNo, ItemCode, LocationCode, LotNo)
);

CREATE TABLE IF NOT EXISTS BarCodeData (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    BarCode VARCHAR(200),
    ItemCode VARCHAR(50),
    LotNo VARCHAR(50),
    Qty DECIMAL(18,4) NOT NULL DEFAULT 0,
    WarehouseCode VARCHAR(50),
    LocationCode VARCHAR(50),
    UserCode VARCHAR(50),
    ScanDate DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS Setting (
    SettingCode VARCHAR(100) NOT NULL PRIMARY KEY,
    SettingValue VARCHAR(200)
);

INSERT IGNORE INTO TransactionType (TransactionType, TransactionTypeName, `InOut`) VALUES
    ('PR', 'Purchase receipt', 1),
    ('POR', 'Purchase order receipt', 1),
    ('OR', 'Other receipt', 1),
    ('SOI', 'Sales order issue', -1),
    ('SI', 'Sales issue', -1),
    ('OI', 'Other issue', -1),
    ('PI', 'Production issue', -1);

INSERT IGNORE INTO MCS_Status (StatusCode, StatusName) VALUES ('O', 'Open'), ('C', 'Closed');

INSERT IGNORE INTO Setting (SettingCode, SettingValue) VALUES ('LotNo_PurchaseReceipt', '1'), ('LotNo_PurchaseOrderReceipt', '1');
