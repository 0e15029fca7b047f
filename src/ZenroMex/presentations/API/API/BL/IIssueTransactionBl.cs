/*
 * Declares the lookups for issue transactions. Each returns an int with rows in an out list.
 * Several repeat ICommonBl members, but CheckLotNo and CheckLocationManager here add an out bool,
 * and GetPONo_Outsource takes no model.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public interface IIssueTransactionBl
    {
        int GetEmployee_Code(Employee_CodeSearchModel model, out List<Employee_CodeViewModel> list);
        int GetLocationLevelMax(LocationLevelMaxSearchModel model, out List<LocationLevelMaxViewModel> list);
        /// <summary>
        /// Besides the rows, reports isMaxNoRunning.
        /// </summary>
        int CheckLotNo(CheckLotNoSearchModel model, out List<CheckLotNoViewModel> list, out bool isMaxNoRunning);
        /// <summary>
        /// Besides the rows, reports isLocationManager.
        /// </summary>
        int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list, out bool isLocationManager);
        int GetItem_AssignWarehouse(Item_AssignWarehouseSearchModel model, out List<Item_AssignWarehouseViewModel> list);
        int GetItem_AssignWarehouse_Location(Item_AssignWarehouse_LocationSearchModel model, out List<Item_AssignWarehouse_LocationViewModel> list);
        int GetWarehouseActive(WarehouseActiveSearchModel model, out List<WarehouseActiveViewModel> list);
        int GetItem_WarehouseAssign(Item_WarehouseAssignSearchModel model, out List<Item_WarehouseAssignViewModel> list);
        int GetCustomer_Active(out List<Customer_ActiveViewModel> list);
        int CheckCustomer(CustomerSearchModel model, out List<CustomerViewModel> list);
        int GetBusinessPartnerCode(BusinessPartnerCodeSearchModel model, out List<BusinessPartnerCodeViewModel> list);
        int GetBusinessPartnerCode_CustomerType(BusinessPartnerCode_CustomerTypeSearchModel model, out List<BusinessPartnerCode_CustomerTypeViewModel> list);
        int GetItem_WH_Location_PONo(Item_WH_Location_PONoSearchModel model, out List<Item_WH_Location_PONoViewModel> list);
        int GetLotNo(LotNoSearchModel model, out List<LotNoViewModel> list);
        int GetOperationIssue(OperationIssueSearchModel model, out List<OperationIssueViewModel> list);
        /// <summary>
        /// Takes no model, unlike the ICommonBl member of the same name.
        /// </summary>
        int GetPONo_Outsource(out List<PONo_OutsourceViewModel> list);
        int GetItem_TransactionNo(Item_TransactionNoSearchModel model, out List<Item_TransactionNoViewModel> list);
        /// <summary>
        /// Uses GetItemComponentFromBOMModel for both the input and the result rows.
        /// </summary>
        int GetItemComponentFromBOM(GetItemComponentFromBOMModel model, out List<GetItemComponentFromBOMModel> list);
        /// <summary>
        /// Has the same signature and types as GetItemComponentFromBOM.
        /// </summary>
        int GetNeedQtyComponentFromBOM(GetItemComponentFromBOMModel model, out List<GetItemComponentFromBOMModel> list);
    }
}
