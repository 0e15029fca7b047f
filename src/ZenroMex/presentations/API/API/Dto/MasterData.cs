/*
 * Parameter and row shapes for master-data lookups: employees, items, units, warehouses,
 * locations, operations, business partners and item-to-warehouse assignments. Search models hold
 * filter values and view models hold result rows. Many classes are empty subclasses that reuse a
 * parent's properties, often the MCS_ row shapes from SynData.cs. A property added to a base class
 * therefore appears in every subclass.
 */
namespace IFMS.Handy.Dto
{
    public class EmployeeSearchModel
    {
        public string EmployeeCode { get; set; }
    }

    /// <summary>
    /// GetEmployee_Code passes this to Query together with EmployeeSql. Its only field is the
    /// inherited EmployeeCode.
    /// </summary>
    public class Employee_CodeSearchModel : EmployeeSearchModel
    {
    }

    public class EmployeeViewModel : MCS_EmployeesViewModel
    {
    }

    /// <summary>
    /// Row shape returned by GetEmployee_Code, identical to a synced MCS_Employees row.
    /// </summary>
    public class Employee_CodeViewModel : MCS_EmployeesViewModel
    {
    }

    /// <summary>
    /// Base class for the search models keyed by item, in this file and in the lot, routing and
    /// unit models.
    /// </summary>
    public class ItemSearchModel
    {
        public string ItemCode { get; set; }
    }

    public class UnitsSearchModel : ItemSearchModel
    {
    }

    /// <summary>
    /// Carries the IsLotControl and IsMaxNoRunning flags, which also appear on CheckLotNoViewModel.
    /// </summary>
    public class ItemViewModel
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string UnitCode { get; set; }
        public bool IsLotControl { get; set; }
        public bool IsMaxNoRunning { get; set; }
        public bool IsActive { get; set; }
    }

    public class UnitsViewModel : MCS_UnitViewModel
    {
    }

    public class WarehouseSearchModel
    {
        public string WarehouseCode { get; set; }
    }

    /// <summary>
    /// OtherTransactionBl passes this empty, so WarehouseCode is null there.
    /// </summary>
    public class WarehouseActiveSearchModel : WarehouseSearchModel
    {
    }

    /// <summary>
    /// Differs from WarehouseActiveSearchModel only by adding UserCode.
    /// </summary>
    public class Warehouse_ActiveSearchModel : WarehouseSearchModel
    {
        public string UserCode { get; set; }
    }

    public class WarehouseViewModel : MCS_WarehouseViewModel
    {
    }

    public class WarehouseActiveViewModel : MCS_WarehouseViewModel
    {
    }

    public class Warehouse_ActiveViewModel : MCS_WarehouseViewModel
    {
    }

    /// <summary>
    /// Derives from WarehouseSearchModel, so a location filter is a pair of warehouse and location
    /// codes.
    /// </summary>
    public class LocationSearchModel : WarehouseSearchModel
    {
        public string LocationCode { get; set; }
    }

    /// <summary>
    /// Takes a single Code instead of separate warehouse and location codes.
    /// </summary>
    public class CheckLocationOnlineSearchModel
    {
        public string Code { get; set; }
    }

    public class LocationViewModel : MCS_LocationViewModel
    {
    }

    public class CheckLocationOnlineViewModel : MCS_LocationViewModel
    {
    }

    /// <summary>
    /// Its property is named Warehouse, while the result models use WarehouseCode.
    /// </summary>
    public class LocationLevelMaxSearchModel
    {
        public string Warehouse { get; set; }
    }

    public class LocationManagerSearchModel : LocationLevelMaxSearchModel
    {
    }

    /// <summary>
    /// LocationLevelMax and IsLocationManager also appear on MCS_WarehouseViewModel. This model and
    /// LocationManagerViewModel each return one of them alone, next to the warehouse code.
    /// </summary>
    public class LocationLevelMaxViewModel
    {
        public string WarehouseCode { get; set; }
        public int LocationLevelMax { get; set; }
    }

    public class LocationManagerViewModel
    {
        public string WarehouseCode { get; set; }
        public bool IsLocationManager { get; set; }
    }

    public class StatusViewModel : MCS_StatusViewModel
    {
    }

    public class OperationSearchModel : WarehouseSearchModel
    {
        public string OperationCode { get; set; }
    }

    public class OperationIssueSearchModel : WarehouseSearchModel
    {
    }

    /// <summary>
    /// Keyed by both item and operation. Its rows carry an int Seq alongside the operation.
    /// </summary>
    public class OperationRoutingSearchModel : ItemSearchModel
    {
        public string OperationCode { get; set; }
    }

    /// <summary>
    /// OperationIssueViewModel and OperationByPONoViewModel in PurchaseOrders.cs share this shape.
    /// </summary>
    public class OperationViewModel
    {
        public string OperationCode { get; set; }
        public string OperationName { get; set; }
        public string WarehouseCode { get; set; }
        public bool IsIssue { get; set; }
    }

    public class OperationIssueViewModel : OperationViewModel
    {
    }

    public class OperationRoutingViewModel
    {
        public string ItemCode { get; set; }
        public string OperationCode { get; set; }
        public string OperationName { get; set; }
        public int Seq { get; set; }
    }

    /// <summary>
    /// Filters by a plain Code, whereas CustomerSearchModel uses CustomerCode and SONo.
    /// </summary>
    public class BusinessPartnerCodeSearchModel
    {
        public string Code { get; set; }
    }

    public class BusinessPartnerCode_CustomerTypeSearchModel : BusinessPartnerCodeSearchModel
    {
    }

    public class CustomerSearchModel
    {
        public string CustomerCode { get; set; }
        public string SONo { get; set; }
    }

    /// <summary>
    /// One partner row carries both the IsCustomer and the IsSupplier flag. The three empty
    /// subclasses below return this same shape.
    /// </summary>
    public class BusinessPartnerCodeViewModel
    {
        public string BusinessPartnerCode { get; set; }
        public string BusinessPartnerName { get; set; }
        public bool IsCustomer { get; set; }
        public bool IsSupplier { get; set; }
        public bool IsActive { get; set; }
    }

    public class BusinessPartnerCode_CustomerTypeViewModel : BusinessPartnerCodeViewModel
    {
    }

    public class Customer_ActiveViewModel : BusinessPartnerCodeViewModel
    {
    }

    public class CustomerViewModel : BusinessPartnerCodeViewModel
    {
    }

    /// <summary>
    /// Adds ItemCode next to the inherited WarehouseCode. The location and PO variants below build
    /// on LocationSearchModel instead.
    /// </summary>
    public class Item_AssignWarehouseSearchModel : WarehouseSearchModel
    {
        public string ItemCode { get; set; }
    }

    public class Item_WarehouseAssignSearchModel : WarehouseSearchModel
    {
    }

    public class Item_AssignWarehouse_LocationSearchModel : LocationSearchModel
    {
    }

    public class Item_AssignWarehouse_Location_POSearchModel : LocationSearchModel
    {
        public string PONo { get; set; }
    }

    /// <summary>
    /// Row shape for every item-assignment query, including GetItem_Warehouse in
    /// ReceiptTransactionBl, which returns it as Item_WarehouseViewModel.
    /// </summary>
    public class Item_AssignWarehouseViewModel
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string UnitCode { get; set; }
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
    }

    public class Item_WarehouseAssignViewModel : Item_AssignWarehouseViewModel
    {
    }

    public class Item_WarehouseViewModel : Item_AssignWarehouseViewModel
    {
    }

    public class Item_AssignWarehouse_LocationViewModel : Item_AssignWarehouseViewModel
    {
    }

    public class Item_AssignWarehouse_Location_POViewModel : Item_AssignWarehouseViewModel
    {
    }
}
