/*
 * Reads and updates users, screens, items, stock, orders, count sheets and production instructions
 * with MySQL-style SQL. Each public method binds a search or data model to one statement and
 * passes it to the inherited Query or Execute. The int those return is passed straight back, and
 * Query's rows come out through the out parameter. Most filters use the form IFNULL(@X, '') = ''
 * OR column = @X, so a null or empty model field turns that condition off, and an empty model
 * lists the whole table. The class itself holds only constant SQL; GetUser and
 * GetDocumentTransactions share statements and forward the public method's name to Query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    /// <summary>
    /// Query and Execute, used by every method here, come from BaseBl.
    /// </summary>
    public class CommonBl : BaseBl, ICommonBl
    {
        /// <summary>
        /// A row matches only when the code and password both equal the parameters and IsActive is
        /// 1, so an inactive user gets no row at all.
        /// </summary>
        private const string LoginSql = @"SELECT UserCode, UserName, EmployeeCode FROM MCS_User
            WHERE UserCode = @UserCode AND Password = @Password AND IsActive = 1";

        /// <summary>The routing of an instruction's production item, or of the item asked for.</summary>
        private const string InstructionRoutingSql = @"SELECT n.InstructionNo, r.ItemCode, r.OperationCode, o.OperationName, r.Seq
            FROM Instruction n JOIN OperationRouting r ON r.ItemCode = IF(IFNULL(@ItemCode, '') = '', n.ProductionItemCode, @ItemCode)
            JOIN Operation o ON o.OperationCode = r.OperationCode WHERE (IFNULL(@InstructionNo, '') = '' OR n.InstructionNo = @InstructionNo)
            AND (IFNULL(@OperationCode, '') = '' OR r.OperationCode = @OperationCode) ORDER BY n.InstructionNo, r.Seq";

        /// <summary>The active user with that code and password, else null.</summary>
        private int GetUser<T>(LoginSearchModel model, out T data, [CallerMemberName] string methodName = "")
        {
            List<T> list;
            // methodName is forwarded explicitly because CallerMemberName fills it at GetUser's
            // call site, so Query receives GetLogin or GetLoginOnline rather than GetUser.
            var result = Query(LoginSql, model, out list, methodName);
            // Takes the first matching row and yields default(T), which is null for a class, when
            // nothing matched; any further rows are ignored.
            data = list.FirstOrDefault();
            return result;
        }

        /// <summary>Document and transaction numbers booked with the given transaction types.</summary>
        private int GetDocumentTransactions<T>(string types, TransSalesOrderNoListSearchModel model, out List<T> list, [CallerMemberName] string methodName = "")
        {
            // types is pasted into the SQL text instead of being bound, so it must already be a
            // comma-separated list of quoted codes such as 'SOI', 'SI'. The callers here pass only
            // such literals. DISTINCT folds the many item lines of one document and transaction
            // pair into a single row.
            return Query("SELECT DISTINCT DocumentNo, TransactionNo FROM InventoryTransaction WHERE TransactionType IN (" + types + @")
                AND (IFNULL(@DocumentNumberCode, '') = '' OR DocumentNo = @DocumentNumberCode) ORDER BY DocumentNo, TransactionNo", model, out list, methodName);
        }

        public int GetLoginOnline(LoginOnlineSearchModel model, out LoginOnlineViewModel data)
        {
            // The online model is accepted where GetUser expects a LoginSearchModel, so its
            // @UserCode and @Password feed the same LoginSql.
            return GetUser(model, out data);
        }

        public int GetScreen(LoginOnlineSearchModel model, out List<ScreenDTO> list)
        {
            // Only screens linked to the user through MCS_UserScreen are returned. @UserCode has
            // no empty-skip, so a null user code matches no rows.
            return Query(@"SELECT s.ScreenCode, s.ScreenName FROM MCS_Screen s
                JOIN MCS_UserScreen us ON us.ScreenCode = s.ScreenCode WHERE us.UserCode = @UserCode ORDER BY s.ScreenCode", model, out list);
        }

        public int GetLogin(LoginSearchModel model, out LoginViewModel data)
        {
            // Runs the same LoginSql as GetLoginOnline; only the result type differs.
            return GetUser(model, out data);
        }

        public int GetEmployee(EmployeeSearchModel model, out List<EmployeeViewModel> list)
        {
            return Query(EmployeeSql, model, out list);
        }

        public int GetItem(ItemSearchModel model, out List<ItemViewModel> list)
        {
            // An empty item code returns every item.
            return Query("SELECT * FROM Item WHERE (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode) ORDER BY ItemCode", model, out list);
        }

        public int GetUnits(UnitsSearchModel model, out List<UnitsViewModel> list)
        {
            // With an item code, only the unit named on that item's UnitCode comes back, and an
            // unknown item gives no rows. Without an item code, all units come back.
            return Query(@"SELECT UnitCode, UnitName FROM MCS_Unit
                WHERE IFNULL(@ItemCode, '') = '' OR UnitCode IN (SELECT UnitCode FROM Item WHERE ItemCode = @ItemCode) ORDER BY UnitCode", model, out list);
        }

        public int GetSONo(SONoSearchModel model, out List<SONoViewModel> list)
        {
            return Query(OpenSONoSql, model, out list);
        }

        public int GetWarehouse(WarehouseSearchModel model, out List<WarehouseViewModel> list)
        {
            return Query(@"SELECT * FROM MCS_Warehouse
                WHERE (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode) ORDER BY WarehouseCode", model, out list);
        }

        public int GetLocation(LocationSearchModel model, out List<LocationViewModel> list)
        {
            // Either filter works alone; giving only a warehouse lists all of its locations.
            return Query(@"SELECT * FROM MCS_Location WHERE (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode)
                AND (IFNULL(@LocationCode, '') = '' OR LocationCode = @LocationCode) ORDER BY WarehouseCode, LocationCode", model, out list);
        }

        public int CheckLocationOnline(CheckLocationOnlineSearchModel model, out List<CheckLocationOnlineViewModel> list)
        {
            // The model's Code field is matched against LocationCode, and only rows with IsActive
            // 1 are returned.
            return Query(@"SELECT * FROM MCS_Location
                WHERE IsActive = 1 AND (IFNULL(@Code, '') = '' OR LocationCode = @Code) ORDER BY WarehouseCode, LocationCode", model, out list);
        }

        public int GetOperation(OperationSearchModel model, out List<OperationViewModel> list)
        {
            return Query(@"SELECT * FROM Operation WHERE (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode)
                AND (IFNULL(@OperationCode, '') = '' OR OperationCode = @OperationCode) ORDER BY OperationCode", model, out list);
        }

        public int GetOperationByPONo(OperationByPONoSearchModel model, out List<OperationByPONoViewModel> list)
        {
            // Lists operations that appear on at least one PO detail line. DISTINCT is needed
            // because one operation can occur on many lines.
            return Query(@"SELECT DISTINCT o.* FROM Operation o JOIN PurchaseOrderDetail d ON d.OperationCode = o.OperationCode
                WHERE (IFNULL(@PONoCode, '') = '' OR d.PONo = @PONoCode)
                AND (IFNULL(@OperationCode, '') = '' OR o.OperationCode = @OperationCode) ORDER BY o.OperationCode", model, out list);
        }

        public int GetStockData(StockDataSearchModel model, out List<StockDataViewModel> list)
        {
            // Qty <> 0 drops empty stock rows but keeps negative balances. The four filters are
            // independent and combine with AND.
            return Query(@"SELECT * FROM Stock WHERE Qty <> 0 AND (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode)
                AND (IFNULL(@LocationCode, '') = '' OR LocationCode = @LocationCode) AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode)
                AND (IFNULL(@LotNo, '') = '' OR LotNo = @LotNo) ORDER BY WarehouseCode, LocationCode, ItemCode, LotNo", model, out list);
        }

        public int GetItemStock(ItemStockSearchModel model, out List<ItemStockViewModel> list)
        {
            // Sums the stock rows per warehouse, location and item. HAVING then removes groups
            // that net to zero: rows of +5 and -5 in one location total 0 and vanish, even though
            // neither row is zero. Sorting by item first keeps each item's locations together.
            return Query(@"SELECT s.WarehouseCode, s.LocationCode, s.ItemCode, i.ItemName, SUM(s.Qty) AS Qty FROM Stock s
                JOIN Item i ON i.ItemCode = s.ItemCode WHERE (IFNULL(@WarehouseCode, '') = '' OR s.WarehouseCode = @WarehouseCode)
                AND (IFNULL(@ItemCode, '') = '' OR s.ItemCode = @ItemCode) GROUP BY s.WarehouseCode, s.LocationCode, s.ItemCode, i.ItemName
                HAVING SUM(s.Qty) <> 0 ORDER BY s.ItemCode, s.WarehouseCode, s.LocationCode", model, out list);
        }

        public int GetItemStockTotal(ItemStockTotalSearchModel model, out List<ItemStockTotalViewModel> list)
        {
            // Totals one level higher than GetItemStock: one row per item, summed across all
            // locations, or across one warehouse when @WarehouseCode is set.
            return Query(@"SELECT s.ItemCode, i.ItemName, SUM(s.Qty) AS Qty FROM Stock s JOIN Item i ON i.ItemCode = s.ItemCode
                WHERE (IFNULL(@WarehouseCode, '') = '' OR s.WarehouseCode = @WarehouseCode) AND (IFNULL(@ItemCode, '') = '' OR s.ItemCode = @ItemCode)
                GROUP BY s.ItemCode, i.ItemName HAVING SUM(s.Qty) <> 0 ORDER BY s.ItemCode", model, out list);
        }

        public int GetStatus(out List<StatusViewModel> list)
        {
            // The statement has no parameters, so null is passed as the model.
            return Query("SELECT * FROM MCS_Status ORDER BY StatusCode", null, out list);
        }

        public int GetTransSalesOrderNoList(TransSalesOrderNoListSearchModel model, out List<TransSalesOrderNoListViewModel> list)
        {
            // Lists document numbers found among booked inventory transactions of type SOI, not
            // from the sales order tables.
            return GetDocumentTransactions("'SOI'", model, out list);
        }

        public int GetTransPurchaseOrderNoList(TransPurchaseOrderNoListSearchModel model, out List<TransPurchaseOrderNoListViewModel> list)
        {
            return GetDocumentTransactions("'POR'", model, out list);
        }

        public int GetDocumentNumberBySOI_SI(DocumentNumberBySOI_SISearchModel model, out List<DocumentNumberBySOI_SIViewModel> list)
        {
            // The same listing as GetTransSalesOrderNoList, but both SOI and SI transaction types
            // qualify.
            return GetDocumentTransactions("'SOI', 'SI'", model, out list);
        }

        public int GetItemByTransSOI_SI(ItemByTransSOI_SISearchModel model, out List<ItemByTransSOI_SIViewModel> list)
        {
            // Returns every matching transaction line, not one row per document, sorted by Id.
            return Query(@"SELECT * FROM InventoryTransaction WHERE TransactionType IN ('SOI', 'SI')
                AND (IFNULL(@DocumentNumberCode, '') = '' OR DocumentNo = @DocumentNumberCode)
                AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode) ORDER BY Id", model, out list);
        }

        public int GetTransactionDetailByID(TransactionDetailByIDSearchModel model, out List<TransactionDetailByIDViewModel> list)
        {
            // Id has no empty-skip; a null Id matches nothing, because an SQL comparison with NULL
            // is never true.
            return Query("SELECT * FROM InventoryTransaction WHERE Id = @Id AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode)", model, out list);
        }

        public int GetPOList(out List<POListViewModel> list)
        {
            // Returns only purchase orders whose StatusCode is 'O'.
            return Query("SELECT * FROM PurchaseOrder WHERE StatusCode = 'O' ORDER BY PONo", null, out list);
        }

        public int GetPOByNo(POByNoSearchModel model, out List<POByNoViewModel> list)
        {
            return Query("SELECT * FROM PurchaseOrder WHERE (IFNULL(@PONo, '') = '' OR PONo = @PONo) ORDER BY PONo", model, out list);
        }

        public int GetPODetailByNo(PODetailByNoSearchModel model, out List<PODetailByNoViewModel> list)
        {
            // BookedSql is spliced in as a derived table b that supplies DocumentNo, ItemCode and
            // Qty. The LEFT JOIN keeps lines with nothing booked. For example, ordered 10 and
            // booked 4 gives ReceivedQty 4 and RemainQty 6, while nothing booked gives 0 and 10.
            // The match is on PO and item only, so two lines of one item on one PO both see the
            // same booked total.
            return Query(@"SELECT d.*, IFNULL(b.Qty, 0) AS ReceivedQty, d.Qty - IFNULL(b.Qty, 0) AS RemainQty FROM PurchaseOrderDetail d
                LEFT JOIN " + BookedSql + @" b ON b.DocumentNo = d.PONo AND b.ItemCode = d.ItemCode
                WHERE (IFNULL(@PONo, '') = '' OR d.PONo = @PONo) ORDER BY d.PONo, d.ItemCode", model, out list);
        }

        public int GetItemList4OutsourceIssue(ItemList4OutsourceIssueSearchModel model, out List<ItemList4OutsourceIssueViewModel> list)
        {
            // Copies PONo into PONoCode on the model GetOutsourceLines reads, so this and
            // GetItem_PONoOutsource return the same lines for one PO.
            return GetOutsourceLines(new Item_PONoOutsourceSearchModel { PONoCode = model.PONo }, out list);
        }

        public int GetSOList(out List<SOListViewModel> list)
        {
            return Query(OpenSOSql, null, out list);
        }

        public int GetItemCodeBySONo(ItemCodeBySONoSearchModel model, out List<ItemCodeBySONoViewModel> list)
        {
            // The inner join to Item adds ItemName; a detail line whose item is missing from Item
            // is dropped.
            return Query(@"SELECT d.*, i.ItemName FROM SalesOrderDetail d JOIN Item i ON i.ItemCode = d.ItemCode
                WHERE (IFNULL(@SONoCode, '') = '' OR d.SONo = @SONoCode) AND (IFNULL(@ItemCode, '') = '' OR d.ItemCode = @ItemCode)
                ORDER BY d.SONo, d.ItemCode", model, out list);
        }

        public int GetSONoItemCodeUnit(SONo_ItemCode_UnitSearchModel model, out List<SONo_ItemCode_UnitViewModel> list)
        {
            return Query(@"SELECT * FROM SalesOrderDetail WHERE (IFNULL(@SONo, '') = '' OR SONo = @SONo)
                AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode) AND (IFNULL(@UnitCode, '') = '' OR UnitCode = @UnitCode)
                ORDER BY SONo, ItemCode", model, out list);
        }

        public int GetCustomerCodeBySONo(CustomerCodeBySONoSearchModel model, out List<CustomerCodeBySONoViewModel> list)
        {
            // Binds the model's SONoCode under the name SONo, instead of passing the model itself,
            // so the statement receives it as @SONo.
            return Query(SOCustomerSql, new { SONo = model.SONoCode }, out list);
        }

        public int GetCustomerCodeByPONo(CustomerCodeByPONoSearchModel model, out List<CustomerCodeByPONoViewModel> list)
        {
            // Returns the business partner rows of the suppliers on matching POs. DISTINCT is
            // needed because one supplier can have many POs. There is no ORDER BY, so row order is
            // not fixed.
            return Query(@"SELECT DISTINCT b.* FROM PurchaseOrder p JOIN BusinessPartner b ON b.BusinessPartnerCode = p.SupplierCode
                WHERE (IFNULL(@PONoCode, '') = '' OR p.PONo = @PONoCode)", model, out list);
        }

        public int GetCompanyCodeByTransactionNo(Item_TransactionNoSearchModel model, out List<Item_TransactionNoSearchModel> list)
        {
            // The aliases give the columns the names Transaction and CompanyCode, matching the
            // model type that is used for both input and results. The backticks quote the
            // Transaction alias. DISTINCT leaves one row per transaction and partner pair.
            return Query(@"SELECT DISTINCT TransactionNo AS `Transaction`, BusinessPartnerCode AS CompanyCode FROM InventoryTransaction
                WHERE (IFNULL(@Transaction, '') = '' OR TransactionNo = @Transaction) ORDER BY TransactionNo", model, out list);
        }

        public int GetPickingIssueBySONo(PickingIssueBySONoSearchModel model, out List<PickingIssueBySONoViewModel> list)
        {
            // RemainQty adds the booked quantity: an ordered 10 with a booked -4 gives 6, and
            // lines that come to 0 or less are dropped. Each remaining line is repeated once per
            // positive stock row of its item, giving one row per warehouse, location and lot.
            // s.Qty is that stock row's quantity, not the order quantity.
            return Query(@"SELECT d.SONo, d.ItemCode, d.UnitCode, s.WarehouseCode, s.LocationCode, s.LotNo, s.Qty,
                d.Qty + IFNULL(b.Qty, 0) AS RemainQty FROM SalesOrderDetail d
                LEFT JOIN " + BookedSql + @" b ON b.DocumentNo = d.SONo AND b.ItemCode = d.ItemCode
                JOIN Stock s ON s.ItemCode = d.ItemCode AND s.Qty > 0
                WHERE d.Qty + IFNULL(b.Qty, 0) > 0 AND (IFNULL(@SONo, '') = '' OR d.SONo = @SONo)
                AND (IFNULL(@WarehouseCode, '') = '' OR s.WarehouseCode = @WarehouseCode)
                ORDER BY d.SONo, d.ItemCode, s.WarehouseCode, s.LocationCode, s.LotNo", model, out list);
        }

        public int GetSODetailByNo(SODetailByNoSearchModel model, out List<SODetailByNoViewModel> list)
        {
            return Query(SODetailSql, model, out list);
        }

        public int GetWarehouse_Active(Warehouse_ActiveSearchModel model, out List<Warehouse_ActiveViewModel> list)
        {
            // A warehouse must be active and linked in MCS_UserWarehouse. With @UserCode empty, a
            // link to any user is enough. A warehouse with no link row is never returned.
            return Query(@"SELECT * FROM MCS_Warehouse WHERE IsActive = 1
                AND (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode)
                AND WarehouseCode IN (SELECT WarehouseCode FROM MCS_UserWarehouse WHERE IFNULL(@UserCode, '') = '' OR UserCode = @UserCode)
                ORDER BY WarehouseCode", model, out list);
        }

        public int GetPOStatus(POStatusSearchModel model, out List<POStatusViewModel> list)
        {
            return Query(POStatusSql, model, out list);
        }

        public int GetSupplierFollowPONo(SupplierFollowPONoSearchModel model, out List<SupplierFollowPONoViewModel> list)
        {
            return Query(SupplierPOSql, model, out list);
        }

        public int GetItem_AssignWarehouse_Location_PO(Item_AssignWarehouse_Location_POSearchModel model, out List<Item_AssignWarehouse_Location_POViewModel> list)
        {
            // Passes the model's warehouse, location and PO number to GetItemAssign, with null in
            // the third position.
            return GetItemAssign(model.WarehouseCode, model.LocationCode, null, model.PONo, out list);
        }

        public int GetOperationRouting(OperationRoutingSearchModel model, out List<OperationRoutingViewModel> list)
        {
            // Sorting by item and then Seq lists each item's operations in step order.
            return Query(@"SELECT r.ItemCode, r.OperationCode, o.OperationName, r.Seq FROM OperationRouting r
                JOIN Operation o ON o.OperationCode = r.OperationCode WHERE (IFNULL(@ItemCode, '') = '' OR r.ItemCode = @ItemCode)
                AND (IFNULL(@OperationCode, '') = '' OR r.OperationCode = @OperationCode) ORDER BY r.ItemCode, r.Seq", model, out list);
        }

        public int GetItemCodeByCountSheet(ItemCodeByCountSheetSearchModel model, out List<ItemCodeByCountSheetViewModel> list)
        {
            // The model's CountsheetCode field is compared with the CountSheetNo column.
            return Query(@"SELECT * FROM CountSheetDetail WHERE (IFNULL(@CountsheetCode, '') = '' OR CountSheetNo = @CountsheetCode)
                AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode) ORDER BY CountSheetNo, ItemCode, LocationCode, LotNo", model, out list);
        }

        public int CheckDataExist_CountSheet(DataExist_CountSheetSearchModel model, out List<DataExist_CountSheetViewModel> list)
        {
            // All four filters are optional. Existence is judged by whether any row comes back,
            // and an empty model returns every detail row.
            return Query(@"SELECT * FROM CountSheetDetail WHERE (IFNULL(@CountSheetNo, '') = '' OR CountSheetNo = @CountSheetNo)
                AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode) AND (IFNULL(@LocationCode, '') = '' OR LocationCode = @LocationCode)
                AND (IFNULL(@LotNo, '') = '' OR LotNo = @LotNo) ORDER BY CountSheetNo, ItemCode, LocationCode, LotNo", model, out list);
        }

        public int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list)
        {
            // Calls the overload that has an extra out flag and discards that flag with _, so
            // callers through ICommonBl get only the rows.
            return CheckLocationManager(model, out list, out _);
        }

        public int GetLotNumber(LotNumberSearchModel model, out List<LotNumberViewModel> list)
        {
            // Lots come from transaction history rather than from Stock, so a lot whose stock has
            // fallen to zero is still listed. Null and empty lot numbers are left out.
            return Query(@"SELECT DISTINCT LotNo FROM InventoryTransaction WHERE IFNULL(LotNo, '') <> ''
                AND (IFNULL(@ItemCode, '') = '' OR ItemCode = @ItemCode) AND (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode)
                AND (IFNULL(@LocationCode, '') = '' OR LocationCode = @LocationCode) ORDER BY LotNo", model, out list);
        }

        public int GetItem_PONoOutsource(Item_PONoOutsourceSearchModel model, out List<Item_PONoOutsourceViewModel> list)
        {
            // Shares GetOutsourceLines with GetItemList4OutsourceIssue.
            return GetOutsourceLines(model, out list);
        }

        public int GetPONo_Outsource(PONo_OutsourceSearchModel model, out List<PONo_OutsourceViewModel> list)
        {
            return Query(OutsourcePOSql, model, out list);
        }

        public int CheckLotNo(CheckLotNoSearchModel model, out List<CheckLotNoViewModel> list)
        {
            // Like CheckLocationManager, this calls the overload with an extra out flag and
            // discards that flag.
            return CheckLotNo(model, out list, out _);
        }

        public int CheckItemLot(ItemLotSearchModel model, out List<ItemLotViewModel> list, out bool isLotControl)
        {
            var result = Query(ItemLotSql, model, out list);
            // The flag is true when any returned row has IsLotControl set. An empty result gives
            // false.
            isLotControl = list.Any(r => r.IsLotControl);
            return result;
        }

        public int InsertBarCodeData(BarCodeDataModel model)
        {
            // ScanDate is taken from the database's NOW() at insert time, not from the model.
            return Execute(@"INSERT INTO BarCodeData (BarCode, ItemCode, LotNo, Qty, WarehouseCode, LocationCode, UserCode, ScanDate)
                VALUES (@BarCode, @ItemCode, @LotNo, @Qty, @WarehouseCode, @LocationCode, @UserCode, NOW())", model);
        }

        public int UpdateCountSheetHeader(CountSheetModel model)
        {
            // If no sheet has this number, no row changes; Execute's result is returned as is.
            return Execute("UPDATE CountSheet SET StatusCode = @StatusCode, UserCode = @UserCode WHERE CountSheetNo = @CountSheetNo", model);
        }

        public int UpdateCountSheetDetail(CountSheetDetailModel model)
        {
            // A null LocationCode or LotNo is stored as '', so a repeat count with the same values
            // compares equal on the duplicate-key check; two NULLs never compare equal. SystemQty
            // is written as 0 only on insert. On a duplicate, CountQty is replaced, not added:
            // counting 5 and then 7 leaves 7.
            return Execute(@"INSERT INTO CountSheetDetail (CountSheetNo, ItemCode, LocationCode, LotNo, SystemQty, CountQty, UserCode)
                VALUES (@CountSheetNo, @ItemCode, IFNULL(@LocationCode, ''), IFNULL(@LotNo, ''), 0, @CountQty, @UserCode)
                ON DUPLICATE KEY UPDATE CountQty = VALUES(CountQty), UserCode = VALUES(UserCode)", model);
        }

        public int GetCountSheetNo(GetCountSheetNoSearchModel model, out List<GetCountSheetNoViewModel> list)
        {
            // Lists only sheets with StatusCode 'O', optionally limited to one warehouse.
            return Query(@"SELECT * FROM CountSheet WHERE StatusCode = 'O'
                AND (IFNULL(@WarehouseCode, '') = '' OR WarehouseCode = @WarehouseCode) ORDER BY CountSheetNo", model, out list);
        }

        public int GetCountSheetNoExist(GetCountSheetNoSearchModel model, out List<GetCountSheetNoViewModel> list)
        {
            // Unlike GetCountSheetNo, there is no status filter, so a sheet number in any status
            // is found. An empty number lists every sheet.
            return Query("SELECT * FROM CountSheet WHERE (IFNULL(@CountSheetNo, '') = '' OR CountSheetNo = @CountSheetNo) ORDER BY CountSheetNo", model, out list);
        }

        public int GetInstructionNo(CheckInstructionNoModel model, out List<CheckInstructionNoModel> list)
        {
            // Only instructions with StatusCode 'O' are returned.
            return Query(@"SELECT * FROM Instruction WHERE StatusCode = 'O'
                AND (IFNULL(@InstructionNo, '') = '' OR InstructionNo = @InstructionNo) ORDER BY InstructionNo", model, out list);
        }

        public int GetItemCodeInstructionNo(GetItemCodeInstructionNoModel model, out List<GetItemCodeInstructionNoModel> list)
        {
            // ProductionItemCode is returned as ItemCode, and @ItemCode filters on that column.
            // The inner join drops instructions whose item is missing from Item.
            return Query(@"SELECT n.InstructionNo, n.ProductionItemCode AS ItemCode, i.ItemName, n.Qty FROM Instruction n
                JOIN Item i ON i.ItemCode = n.ProductionItemCode WHERE (IFNULL(@InstructionNo, '') = '' OR n.InstructionNo = @InstructionNo)
                AND (IFNULL(@ItemCode, '') = '' OR n.ProductionItemCode = @ItemCode) ORDER BY n.InstructionNo", model, out list);
        }

        public int GetOperationCodeInstructionNo(GetOperationCodeInstructionNoModel model, out List<GetOperationCodeInstructionNoModel> list)
        {
            return Query(InstructionRoutingSql, model, out list);
        }

        public int GetOperationByInstructionItem(GetOperationCodeInstructionNoModel model, out List<GetOperationCodeInstructionNoModel> list)
        {
            // Runs exactly the same statement and model as GetOperationCodeInstructionNo, so the
            // two methods return identical rows.
            return Query(InstructionRoutingSql, model, out list);
        }
    }
}
