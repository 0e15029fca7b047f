/*
 * Declares the lookups and updates CommonBl carries out. Every member returns an int. Lookups
 * deliver rows through an out list, the two login methods deliver a single object, and the three
 * write methods return only the int. The model given to a lookup supplies its SQL parameter
 * values, and a null or empty field generally removes that filter.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public interface ICommonBl
    {
        /// <summary>
        /// Yields one user object rather than a list; when no active user matches, CommonBl returns
        /// default for it.
        /// </summary>
        int GetLoginOnline(LoginOnlineSearchModel model, out LoginOnlineViewModel data);
        /// <summary>
        /// Takes the same model type as GetLoginOnline and lists the screens linked to its user
        /// code.
        /// </summary>
        int GetScreen(LoginOnlineSearchModel model, out List<ScreenDTO> list);
        int GetLogin(LoginSearchModel model, out LoginViewModel data);
        int GetEmployee(EmployeeSearchModel model, out List<EmployeeViewModel> list);
        int GetItem(ItemSearchModel model, out List<ItemViewModel> list);
        int GetUnits(UnitsSearchModel model, out List<UnitsViewModel> list);
        int GetSONo(SONoSearchModel model, out List<SONoViewModel> list);
        int GetWarehouse(WarehouseSearchModel model, out List<WarehouseViewModel> list);
        int GetLocation(LocationSearchModel model, out List<LocationViewModel> list);
        int CheckLocationOnline(CheckLocationOnlineSearchModel model, out List<CheckLocationOnlineViewModel> list);
        int GetOperation(OperationSearchModel model, out List<OperationViewModel> list);
        int GetOperationByPONo(OperationByPONoSearchModel model, out List<OperationByPONoViewModel> list);
        int GetStockData(StockDataSearchModel model, out List<StockDataViewModel> list);
        int GetItemStock(ItemStockSearchModel model, out List<ItemStockViewModel> list);
        int GetItemStockTotal(ItemStockTotalSearchModel model, out List<ItemStockTotalViewModel> list);
        /// <summary>
        /// Takes no model. GetPOList, GetSOList and GetCustomer_Active are the other lookups here
        /// with no input.
        /// </summary>
        int GetStatus(out List<StatusViewModel> list);
        int GetTransSalesOrderNoList(TransSalesOrderNoListSearchModel model, out List<TransSalesOrderNoListViewModel> list);
        int GetTransPurchaseOrderNoList(TransPurchaseOrderNoListSearchModel model, out List<TransPurchaseOrderNoListViewModel> list);
        int GetDocumentNumberBySOI_SI(DocumentNumberBySOI_SISearchModel model, out List<DocumentNumberBySOI_SIViewModel> list);
        int GetItemByTransSOI_SI(ItemByTransSOI_SISearchModel model, out List<ItemByTransSOI_SIViewModel> list);
        int GetTransactionDetailByID(TransactionDetailByIDSearchModel model, out List<TransactionDetailByIDViewModel> list);
        int GetPOList(out List<POListViewModel> list);
        int GetPOByNo(POByNoSearchModel model, out List<POByNoViewModel> list);
        int GetPODetailByNo(PODetailByNoSearchModel model, out List<PODetailByNoViewModel> list);
        int GetItemList4OutsourceIssue(ItemList4OutsourceIssueSearchModel model, out List<ItemList4OutsourceIssueViewModel> list);
        int GetSOList(out List<SOListViewModel> list);
        int GetItemCodeBySONo(ItemCodeBySONoSearchModel model, out List<ItemCodeBySONoViewModel> list);
        int GetSONoItemCodeUnit(SONo_ItemCode_UnitSearchModel model, out List<SONo_ItemCode_UnitViewModel> list);
        int GetCustomerCodeBySONo(CustomerCodeBySONoSearchModel model, out List<CustomerCodeBySONoViewModel> list);
        int GetCustomerCodeByPONo(CustomerCodeByPONoSearchModel model, out List<CustomerCodeByPONoViewModel> list);
        /// <summary>
        /// Uses the search model type itself as the result row type.
        /// </summary>
        int GetCompanyCodeByTransactionNo(Item_TransactionNoSearchModel model, out List<Item_TransactionNoSearchModel> list);
        /// <summary>
        /// Each result row pairs one sales order line with one positive stock row of its item.
        /// </summary>
        int GetPickingIssueBySONo(PickingIssueBySONoSearchModel model, out List<PickingIssueBySONoViewModel> list);
        int GetSODetailByNo(SODetailByNoSearchModel model, out List<SODetailByNoViewModel> list);
        int GetWarehouse_Active(Warehouse_ActiveSearchModel model, out List<Warehouse_ActiveViewModel> list);
        int GetPOStatus(POStatusSearchModel model, out List<POStatusViewModel> list);
        int GetSupplierFollowPONo(SupplierFollowPONoSearchModel model, out List<SupplierFollowPONoViewModel> list);
        /// <summary>
        /// GetLocationLevelMax also appears, with the same signature, on IIssueTransactionBl,
        /// IOtherTransactionBl and IReceiptTransactionBl.
        /// </summary>
        int GetLocationLevelMax(LocationLevelMaxSearchModel model, out List<LocationLevelMaxViewModel> list);
        int GetItem_AssignWarehouse_Location(Item_AssignWarehouse_LocationSearchModel model, out List<Item_AssignWarehouse_LocationViewModel> list);
        int GetItem_AssignWarehouse_Location_PO(Item_AssignWarehouse_Location_POSearchModel model, out List<Item_AssignWarehouse_Location_POViewModel> list);
        int GetItem_AssignWarehouse(Item_AssignWarehouseSearchModel model, out List<Item_AssignWarehouseViewModel> list);
        int GetItem_FollowPO(Item_FollowPOSearchModel model, out List<Item_FollowPOViewModel> list);
        int GetOperationIssue(OperationIssueSearchModel model, out List<OperationIssueViewModel> list);
        int GetOperationRouting(OperationRoutingSearchModel model, out List<OperationRoutingViewModel> list);
        int GetItem_TransactionNo(Item_TransactionNoSearchModel model, out List<Item_TransactionNoViewModel> list);
        int GetLotNo(LotNoSearchModel model, out List<LotNoViewModel> list);
        int GetCustomer_Active(out List<Customer_ActiveViewModel> list);
        int GetItemCodeByCountSheet(ItemCodeByCountSheetSearchModel model, out List<ItemCodeByCountSheetViewModel> list);
        int CheckDataExist_CountSheet(DataExist_CountSheetSearchModel model, out List<DataExist_CountSheetViewModel> list);
        int CheckCustomer(CustomerSearchModel model, out List<CustomerViewModel> list);
        int GetBusinessPartnerCode(BusinessPartnerCodeSearchModel model, out List<BusinessPartnerCodeViewModel> list);
        int GetBusinessPartnerCode_CustomerType(BusinessPartnerCode_CustomerTypeSearchModel model, out List<BusinessPartnerCode_CustomerTypeViewModel> list);
        /// <summary>
        /// This version has no flag. The signature on IIssueTransactionBl and the other transaction
        /// interfaces adds out bool isLocationManager, and CommonBl fills this one by discarding
        /// that flag.
        /// </summary>
        int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list);
        int GetItem_WH_Location_PONo(Item_WH_Location_PONoSearchModel model, out List<Item_WH_Location_PONoViewModel> list);
        int GetLotNumber(LotNumberSearchModel model, out List<LotNumberViewModel> list);
        int GetItem_PONoOutsource(Item_PONoOutsourceSearchModel model, out List<Item_PONoOutsourceViewModel> list);
        int GetPONo_Outsource(PONo_OutsourceSearchModel model, out List<PONo_OutsourceViewModel> list);
        /// <summary>
        /// This version has no flag; the transaction interfaces add out bool isMaxNoRunning.
        /// </summary>
        int CheckLotNo(CheckLotNoSearchModel model, out List<CheckLotNoViewModel> list);
        /// <summary>
        /// Alongside the rows, reports through isLotControl whether any returned row is
        /// lot-controlled.
        /// </summary>
        int CheckItemLot(ItemLotSearchModel model, out List<ItemLotViewModel> list, out bool isLotControl);
        /// <summary>
        /// The write methods take a data model and return only Execute's int.
        /// </summary>
        int InsertBarCodeData(BarCodeDataModel model);
        int UpdateCountSheetHeader(CountSheetModel model);
        /// <summary>
        /// Inserts a count line, or replaces CountQty and UserCode on an existing one.
        /// </summary>
        int UpdateCountSheetDetail(CountSheetDetailModel model);
        int GetCountSheetNo(GetCountSheetNoSearchModel model, out List<GetCountSheetNoViewModel> list);
        int GetCountSheetNoExist(GetCountSheetNoSearchModel model, out List<GetCountSheetNoViewModel> list);
        int GetInstructionNo(CheckInstructionNoModel model, out List<CheckInstructionNoModel> list);
        int GetItemCodeInstructionNo(GetItemCodeInstructionNoModel model, out List<GetItemCodeInstructionNoModel> list);
        /// <summary>
        /// Shares its signature and model types with GetOperationByInstructionItem below, and
        /// CommonBl serves both with one statement.
        /// </summary>
        int GetOperationCodeInstructionNo(GetOperationCodeInstructionNoModel model, out List<GetOperationCodeInstructionNoModel> list);
        int GetOperationByInstructionItem(GetOperationCodeInstructionNoModel model, out List<GetOperationCodeInstructionNoModel> list);
    }
}
