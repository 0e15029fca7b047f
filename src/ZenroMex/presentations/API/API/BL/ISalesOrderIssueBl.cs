/*
 * Declares the sales-order-issue operations that SalesOrderIssueBl implements. Each method returns
 * an int status code and passes its rows back through an out list. The Check methods also report
 * through an out bool whether any row matched.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public interface ISalesOrderIssueBl
    {
        /// <summary>
        /// The out bool tells whether the warehouse named in the search model is location-managed.
        /// </summary>
        int GetSONo(SONoSearchModel model, out List<SONoViewModel> list, out bool isLocationManager);
        /// <summary>
        /// Lists orders without any filter model.
        /// </summary>
        int GetSONo(out List<SONoViewModel> list);
        int GetCustomer(CustomerSearchModel model, out List<CustomerViewModel> list);
        int GetItem_SO(Item_SOSearchModel model, out List<Item_SOViewModel> list);
        int CheckItem_SO(Item_SOSearchModel model, out List<Item_SOViewModel> list, out bool isExist);
        int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list, out bool isLocationManager);
        int GetLocationLevelMax(LocationLevelMaxSearchModel model, out List<LocationLevelMaxViewModel> list);
        int GetLotNo(LotNoSearchModel model, out List<LotNoViewModel> list);
        int CheckLotNo(LotNoSearchModel model, out List<LotNoViewModel> list, out bool isExist);
    }
}
