/*
 * Sales-order-issue lookups that each run one SQL text through the inherited Query helper and
 * return its status code. GetSONo makes two queries, the open orders and then CheckLocationManager
 * on the same warehouse. The Check methods derive their bool from the row count of the list they
 * just filled.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class SalesOrderIssueBl : BaseBl, ISalesOrderIssueBl
    {
        public int GetSONo(SONoSearchModel model, out List<SONoViewModel> list, out bool isLocationManager)
        {
            // The order query goes first, so the order list is filled before the location-manager
            // check runs.
            var result = Query(OpenSONoSql, model, out list);
            List<LocationManagerViewModel> warehouses;
            var warehouseResult = CheckLocationManager(new LocationManagerSearchModel { Warehouse = model.WarehouseCode }, out warehouses, out isLocationManager);
            // The order query's code wins when it failed, even if the warehouse check succeeded.
            // Only when it succeeded does the warehouse check's code come back.
            return result != (int)EMessage.Success ? result : warehouseResult;
        }

        public int GetSONo(out List<SONoViewModel> list)
        {
            return Query(OpenSOSql, null, out list);
        }

        public int GetCustomer(CustomerSearchModel model, out List<CustomerViewModel> list)
        {
            return Query(SOCustomerSql, model, out list);
        }

        public int GetItem_SO(Item_SOSearchModel model, out List<Item_SOViewModel> list)
        {
            return Query(SODetailSql, model, out list);
        }

        public int CheckItem_SO(Item_SOSearchModel model, out List<Item_SOViewModel> list, out bool isExist)
        {
            // The query keeps only lines whose StatusCode is 'O'. A null or empty ItemCode matches
            // every such line, and any other code must equal the line's item exactly.
            var result = Query(SOLineSql + "s.StatusCode = 'O' AND (IFNULL(@ItemCode, '') = '' OR d.ItemCode = @ItemCode) ORDER BY d.SONo", model, out list);
            // isExist is true when at least one open line matched.
            isExist = list.Count > 0;
            return result;
        }

        public int CheckLotNo(LotNoSearchModel model, out List<LotNoViewModel> list, out bool isExist)
        {
            var result = GetLotNo(model, out list);
            // Same rule as CheckItem_SO: any lot row found makes isExist true.
            isExist = list.Count > 0;
            return result;
        }
    }
}
