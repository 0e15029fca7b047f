/*
 * Checks the lot lookups of several controllers after booking lots, and which items use
 * running-number lots.
 */
using Xunit;
using static Handy.Tests.Api;

namespace Handy.Tests
{
    public class LotTests
    {
        [Fact]
        public void Lots_BookedLotsAndSettingsAreLookedUp()
        {
            var lot = NewNo("L");
            // Books a purchase receipt with an empty location, and the later lookups must still
            // find this lot.
            Assert.Equal(0, (int)Book(Row(NewNo("T"), "PR", "W2", "", "I1", lot, 7))["ReturnCode"]);
            Assert.Contains(lot, Column(Post("common/GetLotNumber", new { ItemCode = "I1" }), "LotNo"));
            Assert.Contains(lot, Column(Get("ReceiptTransaction/GetLot_SupplierCode/I1"), "LotNo"));
            // The sales-order-issue lookup filters by warehouse W2, where the lot was just booked.
            Assert.Contains(lot, Column(Post("SalesOrderIssue/GetLotNo", new { ItemCode = "I1", WarehouseCode = "W2" }), "LotNo"));
            Assert.Equal(new[] { "1" }, Column(Get("ReceiptTransaction/GetSetting_LotNo_PurchaseReceipt"), "SettingValue"));
            Assert.Equal(new[] { "1" }, Column(Get("ReceiptTransaction/GetSetting_LotNo_PurchaseOrderReceipt"), "SettingValue"));
            // Here common/CheckLotNo returns rows, while the controller versions below return a
            // bool in Data.
            Assert.Single(Rows(Get("common/CheckLotNo/I2")));
            Assert.True((bool)Get("common/CheckItemLot/I1")["Data"]);
            Assert.False((bool)Get("common/CheckItemLot/I3")["Data"]);
        }

        [Fact]
        public void CheckLotNo_TrueForARunningNumberItemOnly()
        {
            // Only I2 gives true. I1 and I4 give false through the other controllers.
            Assert.True((bool)Get("IssueTransaction/CheckLotNo/I2")["Data"]);
            Assert.False((bool)Get("ReceiptTransaction/CheckLotNo/I1")["Data"]);
            Assert.False((bool)Get("OtherTransaction/CheckLotNo/I4")["Data"]);
        }

        [Fact]
        public void GetLotNo_ListsOnlyLotsWithStockLeftAfterAnIssue()
        {
            string kept = NewNo("L"), used = NewNo("L");
            // Receipts of 3 on kept and 2 on used, both at W1/A-02.
            Book(Row(NewNo("T"), "OR", "W1", "A-02", "I2", kept, 3), Row(NewNo("T"), "OR", "W1", "A-02", "I2", used, 2));
            // Issuing 2 on used leaves 2 − 2 = 0 on that lot.
            Assert.Equal(0, (int)Book(Row(NewNo("T"), "OI", "W1", "A-02", "I2", used, 2))["ReturnCode"]);
            var lots = Column(Post("IssueTransaction/GetLotNo", new { ItemCode = "I2", WarehouseCode = "W1", LocationCode = "A-02" }), "LotNo");
            Assert.Contains(kept, lots);
            Assert.DoesNotContain(used, lots);
            // The lookup leaves out the emptied lot even though no warehouse or location is given.
            Assert.DoesNotContain(used, Column(Post("OtherTransaction/GetLotNo", new { ItemCode = "I2" }), "LotNo"));
            // common/GetLotNumber still lists the emptied lot, so it does not filter by stock
            // left.
            Assert.Contains(used, Column(Post("common/GetLotNumber", new { ItemCode = "I2", WarehouseCode = "W1" }), "LotNo"));
            Assert.False((bool)Get("SalesOrderIssue/CheckLotNo/I5")["Data"]);
            // I2 gives true and I5 false.
            Assert.True((bool)Get("SalesOrderIssue/CheckLotNo/I2")["Data"]);
        }
    }
}
