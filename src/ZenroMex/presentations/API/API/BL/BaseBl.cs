using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.CompilerServices;
using Dapper;
using IFMS.Handy.Dto;
using LANBENEX.Framework.Components.Helpers;
using MySqlConnector;

namespace IFMS.Handy.BL
{
    /// <summary>Data access shared by every BL class, and the methods that stand in several BL interfaces.</summary>
    public abstract class BaseBl
    {
        /// <summary>Runs a query; the list is never null (empty when nothing matches or on error).</summary>
        protected int Query<T>(string sql, object param, out List<T> list, [CallerMemberName] string methodName = "")
        {
            // Starts empty and is replaced only when the query completes, so a failure in Open or
            // in the query leaves the caller an empty list rather than null.
            var rows = new List<T>();
            // ToList runs inside the action while the connection is still open. A lazy sequence
            // would be read after Run has already disposed the connection.
            var result = Run(connection => rows = connection.Query<T>(sql, param).ToList(), methodName);
            list = rows;
            return result;
        }

        /// <summary>
        /// Returns Success or Error only. The affected row count is dropped, so an UPDATE that
        /// matches no row still reports Success.
        /// </summary>
        protected int Execute(string sql, object param, [CallerMemberName] string methodName = "")
        {
            return Run(connection => connection.Execute(sql, param), methodName);
        }

        /// <summary>Opens a connection on HandyConnection for the action; an exception is logged and answered Error.</summary>
        protected int Run(Action<MySqlConnection> action, string methodName)
        {
            try
            {
                // A missing HandyConnection entry makes the indexer yield null, and the throw
                // happens here inside the try, so it comes back as Error instead of escaping to
                // the caller.
                using (var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["HandyConnection"].ConnectionString))
                {
                    connection.Open();
                    action(connection);
                }
                return (int)EMessage.Success;
            }
            catch (Exception ex)
            {
                // message goes by ref into the first logging call and is then handed to the
                // second, so the two calls must keep this order. GetType gives the concrete
                // subclass name, not BaseBl.
                var message = string.Empty;
                LogHelper.CreateErrorMessage(ex, GetType().Name, methodName, ref message);
                LogHelper.GetStringError(ex, GetType().Name, methodName, message);
                return (int)EMessage.Error;
            }
        }

        protected const string EmployeeSql = @"SELECT * FROM MCS_Employees
            WHERE (IFNULL(@EmployeeCode, '') = '' OR EmployeeCode = @EmployeeCode) ORDER BY EmployeeCode";

        protected const string ItemLotSql = @"SELECT ItemCode, IsLotControl, IsMaxNoRunning FROM Item
            WHERE (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode) ORDER BY ItemCode";

        protected const string CustomerSql = @"SELECT * FROM BusinessPartner
            WHERE IsActive = 1 AND IsCustomer = 1 AND (IFNULL(@Code, '') = '' OR BusinessPartnerCode = @Code) ORDER BY BusinessPartnerCode";

        /// <summary>Quantity booked per document and item, signed by InOut as the Stock view is.</summary>
        protected const string BookedSql = @"(SELECT t.DocumentNo, t.ItemCode, SUM(t.Qty * tt.`InOut`) AS Qty FROM InventoryTransaction t
            JOIN TransactionType tt ON tt.TransactionType = t.TransactionType GROUP BY t.DocumentNo, t.ItemCode)";

        /// <summary>
        /// The LEFT JOIN keeps a PO whose status code has no MCS_Status row; its StatusName is then
        /// null.
        /// </summary>
        protected const string POStatusSql = @"SELECT p.PONo, p.StatusCode, s.StatusName FROM PurchaseOrder p
            LEFT JOIN MCS_Status s ON s.StatusCode = p.StatusCode WHERE (IFNULL(@PONo, '') = '' OR p.PONo = @PONo) ORDER BY p.PONo";

        protected const string SupplierPOSql = @"SELECT * FROM PurchaseOrder WHERE StatusCode = 'O'
            AND (IFNULL(@Supplier, '') = '' OR SupplierCode = @Supplier) ORDER BY PONo";

        protected const string OutsourcePOSql = @"SELECT * FROM PurchaseOrder WHERE StatusCode = 'O' AND IsOutsource = 1
            AND (IFNULL(@PONoCode, '') = '' OR PONo = @PONoCode) ORDER BY PONo";

        protected const string OpenSOSql = "SELECT * FROM SalesOrder WHERE StatusCode = 'O' ORDER BY SONo";

        /// <summary>
        /// The booked sum is negated for IssuedQty and added for RemainQty. For example, ordered 10
        /// with a booked sum of -4 gives IssuedQty 4 and RemainQty 6; a line with no booking gets 0
        /// and its full quantity. The sum is per order and item, so two lines of one item share the
        /// same figure. The text ends in WHERE and must be followed by a condition, as SODetailSql
        /// does.
        /// </summary>
        protected const string SOLineSql = @"SELECT d.*, -IFNULL(b.Qty, 0) AS IssuedQty, d.Qty + IFNULL(b.Qty, 0) AS RemainQty
            FROM SalesOrderDetail d JOIN SalesOrder s ON s.SONo = d.SONo
            LEFT JOIN " + BookedSql + " b ON b.DocumentNo = d.SONo AND b.ItemCode = d.ItemCode WHERE ";

        protected const string SODetailSql = SOLineSql + "(IFNULL(@SONo, '') = '' OR d.SONo = @SONo) ORDER BY d.SONo, d.ItemCode";

        protected const string SOCustomerSql = @"SELECT DISTINCT b.* FROM SalesOrder s
            JOIN BusinessPartner b ON b.BusinessPartnerCode = s.CustomerCode WHERE (IFNULL(@SONo, '') = '' OR s.SONo = @SONo)";

        /// <summary>
        /// An order is listed when any of its lines matches the warehouse and location filters. The
        /// IN keeps it to one row per order.
        /// </summary>
        protected const string OpenSONoSql = @"SELECT * FROM SalesOrder WHERE StatusCode = 'O' AND SONo IN (SELECT SONo FROM SalesOrderDetail
            WHERE (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode)
            AND (IFNULL(@LocationCode, '') = '' OR LocationCode = @LocationCode)) ORDER BY SONo";

        /// <summary>The lines of outsource POs with what was issued against them.</summary>
        protected int GetOutsourceLines<T>(Item_PONoOutsourceSearchModel model, out List<T> list, [CallerMemberName] string methodName = "")
        {
            // The inner join with PurchaseOrder drops lines whose PO is not outsource. Status is
            // not checked here, unlike OutsourcePOSql.
            return Query(@"SELECT d.*, i.ItemName, -IFNULL(b.Qty, 0) AS IssuedQty FROM PurchaseOrderDetail d
                JOIN PurchaseOrder p ON p.PONo = d.PONo AND p.IsOutsource = 1 JOIN Item i ON i.ItemCode = d.ItemCode
                LEFT JOIN " + BookedSql + @" b ON b.DocumentNo = d.PONo AND b.ItemCode = d.ItemCode
                WHERE (IFNULL(@PONoCode, '') = '' OR d.PONo = @PONoCode) AND (IFNULL(@ItemCode, '') = '' OR d.ItemCode = @ItemCode)
                ORDER BY d.PONo, d.ItemCode", model, out list, methodName);
        }

        /// <summary>Item_AssignWarehouse joined with Item; an empty filter means any, a PO keeps only the items on its lines.</summary>
        protected int GetItemAssign<T>(string warehouseCode, string locationCode, string itemCode, string poNo, out List<T> list, [CallerMemberName] string methodName = "")
        {
            return Query(@"SELECT a.ItemCode, i.ItemName, i.UnitCode, a.WarehouseCode, a.LocationCode
                FROM Item_AssignWarehouse a JOIN Item i ON i.ItemCode = a.ItemCode
                WHERE (IFNULL(@WarehouseCode, '') = '' OR a.WarehouseCode = @WarehouseCode)
                AND (IFNULL(@LocationCode, '') = '' OR a.LocationCode = @LocationCode)
                AND (IFNULL(@ItemCode, '') = '' OR a.ItemCode = @ItemCode)
                AND (IFNULL(@PONo, '') = '' OR a.ItemCode IN (SELECT ItemCode FROM PurchaseOrderDetail WHERE PONo = @PONo))
                ORDER BY a.WarehouseCode, a.LocationCode, a.ItemCode",
                new { WarehouseCode = warehouseCode, LocationCode = locationCode, ItemCode = itemCode, PONo = poNo }, out list, methodName);
        }

        public int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list, out bool isLocationManager)
        {
            var result = Query(@"SELECT WarehouseCode, IsLocationManager FROM MCS_Warehouse
                WHERE (IFNULL(@Warehouse, '') = '' OR WarehouseCode = @Warehouse) ORDER BY WarehouseCode", model, out list);
            // True when any returned warehouse is flagged, which with no filter means any
            // warehouse at all. No match or an error gives false.
            isLocationManager = list.Any(r => r.IsLocationManager);
            return result;
        }

        public int GetLocationLevelMax(LocationLevelMaxSearchModel model, out List<LocationLevelMaxViewModel> list)
        {
            return Query(@"SELECT WarehouseCode, LocationLevelMax FROM MCS_Warehouse
                WHERE (IFNULL(@Warehouse, '') = '' OR WarehouseCode = @Warehouse) ORDER BY WarehouseCode", model, out list);
        }

        public int GetLotNo(LotNoSearchModel model, out List<LotNoViewModel> list)
        {
            // Only lots with a positive quantity are listed; GetStockData also keeps negative
            // ones.
            return Query(@"SELECT LotNo, Qty, WarehouseCode, LocationCode, ItemCode FROM Stock
                WHERE Qty > 0 AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode)
                AND (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode)
                AND (IFNULL(@LocationCode, '') = '' OR LocationCode = @LocationCode) ORDER BY ItemCode, WarehouseCode, LocationCode, LotNo", model, out list);
        }

        public int GetOperationIssue(OperationIssueSearchModel model, out List<OperationIssueViewModel> list)
        {
            return Query(@"SELECT * FROM Operation WHERE IsIssue = 1
                AND (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode) ORDER BY OperationCode", model, out list);
        }

        public int GetItem_AssignWarehouse(Item_AssignWarehouseSearchModel model, out List<Item_AssignWarehouseViewModel> list)
        {
            return GetItemAssign(model.WarehouseCode, null, model.ItemCode, null, out list);
        }

        public int CheckLotNo(CheckLotNoSearchModel model, out List<CheckLotNoViewModel> list, out bool isMaxNoRunning)
        {
            var result = Query(ItemLotSql, model, out list);
            // True when any returned item has the flag. No match or an error gives false.
            isMaxNoRunning = list.Any(r => r.IsMaxNoRunning);
            return result;
        }

        public int GetItem_AssignWarehouse_Location(Item_AssignWarehouse_LocationSearchModel model, out List<Item_AssignWarehouse_LocationViewModel> list)
        {
            return GetItemAssign(model.WarehouseCode, model.LocationCode, null, null, out list);
        }

        public int GetItem_WarehouseAssign(Item_WarehouseAssignSearchModel model, out List<Item_WarehouseAssignViewModel> list)
        {
            return GetItemAssign(model.WarehouseCode, null, null, null, out list);
        }

        public int GetBusinessPartnerCode(BusinessPartnerCodeSearchModel model, out List<BusinessPartnerCodeViewModel> list)
        {
            return Query(@"SELECT * FROM BusinessPartner
                WHERE IsActive = 1 AND (IFNULL(@Code, '') = '' OR BusinessPartnerCode = @Code) ORDER BY BusinessPartnerCode", model, out list);
        }

        public int GetWarehouseActive(WarehouseActiveSearchModel model, out List<WarehouseActiveViewModel> list)
        {
            return Query(@"SELECT * FROM MCS_Warehouse
                WHERE IsActive = 1 AND (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode) ORDER BY WarehouseCode", model, out list);
        }

        public int GetItem_FollowPO(Item_FollowPOSearchModel model, out List<Item_FollowPOViewModel> list)
        {
            return Query(@"SELECT d.*, i.ItemName FROM PurchaseOrderDetail d JOIN Item i ON i.ItemCode = d.ItemCode
                WHERE (IFNULL(@PONoCode, '') = '' OR d.PONo = @PONoCode) AND (IFNULL(@ItemCode, '') = '' OR d.ItemCode = @ItemCode)
                ORDER BY d.PONo, d.ItemCode", model, out list);
        }

        public int GetItem_TransactionNo(Item_TransactionNoSearchModel model, out List<Item_TransactionNoViewModel> list)
        {
            return Query("SELECT * FROM InventoryTransaction WHERE (IFNULL(@Transaction, '') = '' OR TransactionNo = @Transaction) ORDER BY Id", model, out list);
        }

        public int GetCustomer_Active(out List<Customer_ActiveViewModel> list)
        {
            return Query(CustomerSql, new BusinessPartnerCodeSearchModel(), out list);
        }

        public int CheckCustomer(CustomerSearchModel model, out List<CustomerViewModel> list)
        {
            // The anonymous object supplies CustomerCode under the @Code name the shared SQL
            // expects.
            return Query(CustomerSql, new { Code = model.CustomerCode }, out list);
        }

        public int GetBusinessPartnerCode_CustomerType(BusinessPartnerCode_CustomerTypeSearchModel model, out List<BusinessPartnerCode_CustomerTypeViewModel> list)
        {
            return Query(CustomerSql, model, out list);
        }

        public int GetItem_WH_Location_PONo(Item_WH_Location_PONoSearchModel model, out List<Item_WH_Location_PONoViewModel> list)
        {
            // Warehouse and location narrow only the stock sum, not the PO lines. A line with no
            // matching stock gets StockQty 0 through IFNULL.
            return Query(@"SELECT d.*, IFNULL((SELECT SUM(s.Qty) FROM Stock s WHERE s.ItemCode = d.ItemCode
                AND (IFNULL(@WarehouseCode, '') = '' OR s.WarehouseCode = @WarehouseCode)
                AND (IFNULL(@LocationCode, '') = '' OR s.LocationCode = @LocationCode)), 0) AS StockQty
                FROM PurchaseOrderDetail d WHERE (IFNULL(@PONo, '') = '' OR d.PONo = @PONo)
                AND (IFNULL(@ItemCode, '') = '' OR d.ItemCode = @ItemCode) ORDER BY d.PONo, d.ItemCode", model, out list);
        }
    }
}
