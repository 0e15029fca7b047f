/*
 * Declares the lookups for receipt transactions. Each returns an int and delivers rows through an
 * out list. They cover items and warehouses, PO status, suppliers, lot settings, and the flagged
 * CheckLotNo and CheckLocationManager shared with the other transaction interfaces.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public interface IReceiptTransactionBl
    {
        /// <summary>
        /// Takes no model, unlike GetItem_WarehouseAssign below.
        /// </summary>
        int GetItem_Warehouse(out List<Item_WarehouseViewModel> list);
        int GetItem_WarehouseAssign(Item_WarehouseAssignSearchModel model, out List<Item_WarehouseAssignViewModel> list);
        int GetPONo_Status(PONo_StatusSearchModel model, out List<PONo_StatusViewModel> list);
        /// <summary>
        /// The two lot-setting lookups take no input and each returns its own view model list.
        /// </summary>
        int GetSetting_LotNo_PurchaseReceipt(out List<Setting_LotNo_PurchaseReceiptViewModel> list);
        int GetSetting_LotNo_PurchaseOrderReceipt(out List<Setting_LotNo_PurchaseOrderReceiptViewModel> list);
        int GetLot_SupplierCode(Lot_SupplierCodeSearchModel model, out List<Lot_SupplierCodeViewModel> list);
        /// <summary>
        /// This name carries an underscore, distinct from ICommonBl's GetSupplierFollowPONo, and it
        /// uses its own Supplier_FollowPONo model types.
        /// </summary>
        int GetSupplier_FollowPONo(Supplier_FollowPONoSearchModel model, out List<Supplier_FollowPONoViewModel> list);
        int GetBusinessPartnerCode(BusinessPartnerCodeSearchModel model, out List<BusinessPartnerCodeViewModel> list);
        int GetLocationLevelMax(LocationLevelMaxSearchModel model, out List<LocationLevelMaxViewModel> list);
        int CheckLotNo(CheckLotNoSearchModel model, out List<CheckLotNoViewModel> list, out bool isMaxNoRunning);
        int GetItem_AssignWarehouse_Location(Item_AssignWarehouse_LocationSearchModel model, out List<Item_AssignWarehouse_LocationViewModel> list);
        int GetWarehouseActive(WarehouseActiveSearchModel model, out List<WarehouseActiveViewModel> list);
        int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list, out bool isLocationManager);
        int GetItem_AssignWarehouse(Item_AssignWarehouseSearchModel model, out List<Item_AssignWarehouseViewModel> list);
        int GetItem_FollowPO(Item_FollowPOSearchModel model, out List<Item_FollowPOViewModel> list);
        int GetOperationIssue(OperationIssueSearchModel model, out List<OperationIssueViewModel> list);
        int GetItem_TransactionNo(Item_TransactionNoSearchModel model, out List<Item_TransactionNoViewModel> list);
    }
}
