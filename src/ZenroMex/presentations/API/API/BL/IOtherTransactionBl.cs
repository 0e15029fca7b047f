/*
 * Declares a smaller set of lookups for other transactions. Each returns an int with rows in an
 * out list, including the flagged CheckLotNo and CheckLocationManager.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public interface IOtherTransactionBl
    {
        /// <summary>
        /// Takes no model here, whereas the issue and receipt versions accept a
        /// WarehouseActiveSearchModel.
        /// </summary>
        int GetWarehouseActive(out List<WarehouseActiveViewModel> list);
        int GetOperationIssue(OperationIssueSearchModel model, out List<OperationIssueViewModel> list);
        int GetLocationLevelMax(LocationLevelMaxSearchModel model, out List<LocationLevelMaxViewModel> list);
        int GetItem_AssignWarehouse(Item_AssignWarehouseSearchModel model, out List<Item_AssignWarehouseViewModel> list);
        int CheckLotNo(CheckLotNoSearchModel model, out List<CheckLotNoViewModel> list, out bool isMaxNoRunning);
        int GetLotNo(LotNoSearchModel model, out List<LotNoViewModel> list);
        int GetItem_AssignWarehouse_Location(Item_AssignWarehouse_LocationSearchModel model, out List<Item_AssignWarehouse_LocationViewModel> list);
        int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list, out bool isLocationManager);
    }
}
