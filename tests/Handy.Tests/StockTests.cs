/*
 * Checks transaction lookups by number, document and id, the stock enquiries that net receipts
 * against issues, stock-count sheets, and barcode storage. Each test makes its own numbers with
 * NewNo, so it reads only its own bookings. The barcode test reads the database directly, because
 * no lookup of stored barcodes is called.
 */
using System.Linq;
using MySqlConnector;
using Xunit;
using static Handy.Tests.Api;

namespace Handy.Tests
{
    public class StockTests
    {
        [Fact]
        public void BookedTransactions_AreLookedUpByNumberDocumentAndId()
        {
            string issue = NewNo("T"), sale = NewNo("T"), receipt = NewNo("T"), document = NewNo("D");
            // Three transactions of I4 at W2: an SOI against SO3, an SI against a fresh document
            // number, and a POR against PO2.
            Book(Row(issue, "SOI", "W2", "", "I4", "", 1, "SO3"), Row(sale, "SI", "W2", "", "I4", "", 1, document), Row(receipt, "POR", "W2", "", "I4", "", 1, "PO2"));
            // The company code comes back as S1, the business partner that every Row sets.
            Assert.Equal(new[] { "S1" }, Column(Get("common/GetCompanyCodeByTransactionNo/" + issue), "CompanyCode"));
            // The row's Id is taken from the number lookup and used in the id lookup next.
            var id = (int)Rows(Get("common/GetItem_TransactionNo/" + issue)).Single()["Id"];
            Assert.Equal(new[] { issue }, Column(Get("common/GetTransactionDetailByID/" + id + "/I4"), "TransactionNo"));
            // The same id with another item gives no row, so the lookup matches both the id and
            // the item.
            Assert.Empty(Rows(Get("common/GetTransactionDetailByID/" + id + "/I1")));
            // Only the SOI is listed for SO3.
            Assert.Equal(new[] { issue }, Column(Get("common/GetTransSalesOrderNoList/SO3"), "TransactionNo"));
            Assert.Contains(receipt, Column(Get("common/GetTransPurchaseOrderNoList/PO2"), "TransactionNo"));
            // The SI's document number gives no sales-order transactions.
            Assert.Empty(Rows(Get("common/GetTransSalesOrderNoList/" + document)));
            Assert.Equal(new[] { sale }, Column(Get("common/GetDocumentNumberBySOI_SI/" + document), "TransactionNo"));
            Assert.Equal(new[] { "SOI" }, Column(Get("common/GetItemByTransSOI_SI/SO3/I4"), "TransactionType"));
        }

        [Fact]
        public void StockEnquiry_AfterReceiptsAndAnIssue()
        {
            var lot = NewNo("L");
            // Receives 10 of the lot at A-01 and 4 at A-02, both at W1.
            Book(Row(NewNo("T"), "OR", "W1", "A-01", "I4", lot, 10), Row(NewNo("T"), "PR", "W1", "A-02", "I4", lot, 4));
            // Issues 3 from A-01, leaving 10 − 3 = 7 there.
            Book(Row(NewNo("T"), "OI", "W1", "A-01", "I4", lot, 3));
            // One row per location: 7 at A-01, then 4 at A-02.
            Assert.Equal(new[] { 7m, 4m }, Rows(Post("common/GetStockData", new { ItemCode = "I4", LotNo = lot })).Select(r => (decimal)r["Qty"]));
            var byLocation = Rows(Post("common/GetItemStock", new { WarehouseCode = "W1", ItemCode = "I4" }));
            Assert.Equal(new[] { "A-01", "A-02" }, byLocation.Select(r => (string)r["LocationCode"]));
            Assert.Equal("Paint", (string)byLocation[0]["ItemName"]);
            // The total over the warehouse is 7 + 4 = 11.
            Assert.Equal(11m, (decimal)Rows(Post("common/GetItemStockTotal", new { WarehouseCode = "W1", ItemCode = "I4" })).Single()["Qty"]);
        }

        [Fact]
        public void Stock_NetsReceiptsAgainstIssuesPerWarehouseLocationAndLot()
        {
            string used = NewNo("L"), kept = NewNo("L");
            // used gets 5 at W2/B-02 and 1 at W1/A-01, and kept gets 2 at W2/B-02.
            Book(Row(NewNo("T"), "OR", "W2", "B-02", "I1", used, 5), Row(NewNo("T"), "OR", "W2", "B-02", "I1", kept, 2),
                Row(NewNo("T"), "OR", "W1", "A-01", "I1", used, 1));
            // The sales issue of 5 brings used at W2/B-02 to 5 − 5 = 0.
            Book(Row(NewNo("T"), "SI", "W2", "B-02", "I1", used, 5));
            // An empty LocationCode still returns rows from several locations. Rows are then kept
            // only for this test's two lots.
            var rows = Rows(Post("common/GetStockData", new { ItemCode = "I1", LocationCode = "" })).Where(r => (string)r["LotNo"] == used || (string)r["LotNo"] == kept);
            // The W2/B-02 row of used is missing, so a place whose net is 0 is not listed, while
            // the 1 at W1/A-01 stays.
            Assert.Equal(new[] { "W1/A-01/" + used + "/1", "W2/B-02/" + kept + "/2" },
                rows.Select(r => $"{r["WarehouseCode"]}/{r["LocationCode"]}/{r["LotNo"]}/{(decimal)r["Qty"]:0}"));
        }

        [Fact]
        public void StockCount_SetACountedQuantityCloseTheSheetAndReadItBack()
        {
            Assert.Contains("CS1", Column(Get("common/GetCountSheetNo/W1"), "CountSheetNo"));
            // Sets the counted quantity of I1 on sheet CS1 to 4.
            var line = new { CountSheetNo = "CS1", ItemCode = "I1", LocationCode = "A-01", LotNo = "L1", CountQty = 4, UserCode = "U1" };
            Assert.Equal(0, (int)Post("common/UpdateCountSheetDetail", line)["ReturnCode"]);
            // Closes the sheet by setting status C.
            Assert.Equal(0, (int)Post("common/UpdateCountSheetHeader", new { CountSheetNo = "CS1", StatusCode = "C", UserCode = "U1" })["ReturnCode"]);
            // The closed sheet no longer appears among W1's count sheets.
            Assert.DoesNotContain("CS1", Column(Get("common/GetCountSheetNo/W1"), "CountSheetNo"));
            Assert.Equal(new[] { "C" }, Column(Get("common/GetCountSheetNoExist/CS1"), "StatusCode"));
            var read = Rows(Post("common/CheckDataExist_CountSheet", new { CountSheetNo = "CS1", ItemCode = "I1", LocationCode = "A-01", LotNo = "L1" })).Single();
            // The system quantity reads 5, while the count reads the 4 that was just set.
            Assert.Equal(new[] { 5m, 4m }, new[] { (decimal)read["SystemQty"], (decimal)read["CountQty"] });
        }

        [Fact]
        public void UpdateCountSheetDetail_AddsAMissingLineAndUpdatesAnExistingOne()
        {
            // CS3 has no line for these items yet, so each call adds one: I1 at an empty location
            // and I2 at B-01.
            Post("common/UpdateCountSheetDetail", new { CountSheetNo = "CS3", ItemCode = "I1", LocationCode = "", LotNo = "L7", CountQty = 8, UserCode = "U1" });
            Post("common/UpdateCountSheetDetail", new { CountSheetNo = "CS3", ItemCode = "I2", LocationCode = "B-01", LotNo = "L8", CountQty = 2, UserCode = "U1" });
            var lines = Rows(Get("common/GetItemCodeByCountSheet/CS3"));
            // The I1 line gets a system quantity of 9 and count 8. The I2 line gets 0 and count 2,
            // because no stock was found for it.
            Assert.Equal(new[] { "I1/9/8", "I2/0/2" }, lines.Select(r => $"{r["ItemCode"]}/{(decimal)r["SystemQty"]:0}/{(decimal)r["CountQty"]:0}"));
            // Adding the item narrows the sheet lookup to that item's line.
            Assert.Single(Rows(Get("common/GetItemCodeByCountSheet/CS3/I2")));
        }

        [Fact]
        public void BarCodeScan_IsStored()
        {
            var barcode = NewNo("B");
            Assert.Equal(0, (int)Post("common/InsertBarCodeData", new { BarCode = barcode, ItemCode = "I1", LotNo = "L1", Qty = 3, WarehouseCode = "W1", LocationCode = "A-01", UserCode = "U1" })["ReturnCode"]);
            // Connects straight to the handy MySQL database, since the API call returns only a
            // code.
            using var connection = new MySqlConnection("Server=127.0.0.1;Database=handy;User ID=handy;Password=handy");
            connection.Open();
            using var command = new MySqlCommand("SELECT CONCAT(ItemCode, '/', Qty, '/', UserCode, '/', ScanDate IS NOT NULL) FROM BarCodeData WHERE BarCode = @b", connection);
            command.Parameters.AddWithValue("@b", barcode);
            // MySQL writes Qty with four decimals, as 3.0000, and the ScanDate check as 1, so the
            // row must have a scan date.
            Assert.Equal("I1/3.0000/U1/1", (string)command.ExecuteScalar());
        }
    }
}
