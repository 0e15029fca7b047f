/*
 * Checks purchase-order, outsource and sales-order lookups after booking against seeded orders. It
 * reads the ordered, received, issued and remaining quantities, and checks that closed orders stay
 * out of the open lists.
 */
using System.Linq;
using Xunit;
using static Handy.Tests.Api;

namespace Handy.Tests
{
    public class OrderTests
    {
        [Fact]
        public void PurchaseOrderReceipt_DetailShowsOrderedReceivedAndRemaining()
        {
            // A purchase-order receipt of 4 of I1 against PO1.
            Assert.Equal(0, (int)Book(Row(NewNo("T"), "POR", "W1", "A-01", "I1", NewNo("L"), 4, "PO1"))["ReturnCode"]);
            var line = Rows(Get("common/GetPODetailByNo/PO1")).Single(r => (string)r["ItemCode"] == "I1");
            // PO1 orders 10 of I1, and with 4 received the remainder is 10 − 4 = 6.
            Assert.Equal(new[] { 10m, 4m, 6m }, new[] { (decimal)line["Qty"], (decimal)line["ReceivedQty"], (decimal)line["RemainQty"] });
            Assert.Equal(new[] { "Open" }, Column(Get("ReceiptTransaction/GetPONo_Status/PO1"), "StatusName"));
            Assert.Equal(new[] { "S1" }, Column(Get("common/GetPOByNo/PO1"), "SupplierCode"));
            Assert.Equal(new[] { "Bolt", "Steel" }, Column(Get("ReceiptTransaction/GetItem_FollowPO/PO1"), "ItemName"));
            Assert.Equal(new[] { "Steel" }, Column(Get("common/GetItem_FollowPO/PO1/I2"), "ItemName"));
            Assert.Equal(new[] { "Supplier One" }, Column(Get("common/GetCustomerCodeByPONo/PO1"), "BusinessPartnerName"));
            var stock = Rows(Post("common/GetItem_WH_Location_PONo", new { PONo = "PO1", ItemCode = "I1", WarehouseCode = "W1", LocationCode = "A-01" }));
            // At least 4, because other tests also receive I1 at W1/A-01.
            Assert.True((decimal)stock.Single()["StockQty"] >= 4);
        }

        [Fact]
        public void OutsourceIssue_POAndItsLinesWithIssuedQuantity()
        {
            Assert.Equal(new[] { "PO3" }, Column(Get("IssueTransaction/GetPONo_Outsource"), "PONo"));
            Assert.Equal(new[] { "PO3" }, Column(Get("common/GetPONo_Outsource/PO3"), "PONo"));
            // PO1 gives no row here, so it does not count as an outsource order.
            Assert.Empty(Rows(Get("common/GetPONo_Outsource/PO1")));
            Assert.Equal(new[] { "OP-PACK" }, Column(Get("common/GetOperationByPONo/PO3"), "OperationCode"));
            // Issues 2 of I4 against PO3 at W2 with an empty location.
            Assert.Equal(0, (int)Book(Row(NewNo("T"), "OI", "W2", "", "I4", "", 2, "PO3"))["ReturnCode"]);
            // The issued quantity is the 2 just booked.
            Assert.Equal(2m, (decimal)Rows(Get("common/GetItem_PONoOutsource/PO3/I4")).Single()["IssuedQty"]);
            Assert.Equal(new[] { "Paint" }, Column(Get("common/GetItemList4OutsourceIssue/PO3"), "ItemName"));
            Assert.Equal(new[] { "PO3" }, Column(Post("IssueTransaction/GetItem_WH_Location_PONo", new { PONo = "PO3" }), "PONo"));
        }

        [Fact]
        public void SalesOrderIssue_DetailAndPickingShowWhatIsLeftAndWhereItLies()
        {
            var lot = NewNo("L");
            // Receives 8 of a new lot of I3 at W2/B-01.
            Book(Row(NewNo("T"), "OR", "W2", "B-01", "I3", lot, 8));
            // Issues 2 of that lot against SO1.
            Assert.Equal(0, (int)Book(Row(NewNo("T"), "SOI", "W2", "B-01", "I3", lot, 2, "SO1"))["ReturnCode"]);
            var line = Rows(Get("common/GetSODetailByNo/SO1")).Single();
            // SO1 orders 5, so after issuing 2 the remainder is 5 − 2 = 3.
            Assert.Equal(new[] { 5m, 2m, 3m }, new[] { (decimal)line["Qty"], (decimal)line["IssuedQty"], (decimal)line["RemainQty"] });
            Assert.Equal(3m, (decimal)Rows(Get("SalesOrderIssue/GetItem_SO/SO1")).Single()["RemainQty"]);
            var pick = Rows(Post("common/GetPickingIssueBySONo", new { SONo = "SO1", WarehouseCode = "W2" })).Single(r => (string)r["LotNo"] == lot);
            // The picking row shows 8 − 2 = 6 left on the lot at B-01, and the order's remainder
            // of 3.
            Assert.Equal(new[] { "B-01", "6", "3" }, new[] { (string)pick["LocationCode"], ((decimal)pick["Qty"]).ToString("0"), ((decimal)pick["RemainQty"]).ToString("0") });
            Assert.Equal(new[] { "Frame" }, Column(Get("common/GetItemCodeBySONo/SO1/I3"), "ItemName"));
            Assert.Single(Rows(Post("common/GetSONoItemCodeUnit", new { SONo = "SO1", ItemCode = "I3", UnitCode = "PCS" })));
            // The same order line gives no row under unit KG, so the unit must match too.
            Assert.Empty(Rows(Post("common/GetSONoItemCodeUnit", new { SONo = "SO1", ItemCode = "I3", UnitCode = "KG" })));
            Assert.Equal(new[] { "C1" }, Column(Get("common/GetCustomerCodeBySONo/SO1"), "BusinessPartnerCode"));
            Assert.Equal(new[] { "C1" }, Column(Get("SalesOrderIssue/GetCustomer/SO1"), "BusinessPartnerCode"));
        }

        [Fact]
        public void ClosedOrders_AreNotListedAsOpen()
        {
            // PO2 is left out, and its status is C, as the next asserts show.
            Assert.Equal(new[] { "PO1", "PO3" }, Column(Get("common/GetPOList"), "PONo"));
            Assert.Equal(new[] { "PO1" }, Column(Get("common/GetSupplierFollowPONo/S1"), "PONo"));
            Assert.Equal(new[] { "PO1" }, Column(Get("ReceiptTransaction/GetSupplier_FollowPONo/S1"), "PONo"));
            Assert.Equal(new[] { "C" }, Column(Get("common/GetPOStatus/PO2"), "StatusCode"));
            // The open lists hold SO1 and SO3, and the second SalesOrderIssue list must match
            // them.
            Assert.Equal(new[] { "SO1", "SO3" }, Column(Get("common/GetSOList"), "SONo"));
            Assert.Equal(new[] { "SO1", "SO3" }, Column(Get("SalesOrderIssue/GetSONo"), "SONo"));
        }

        [Fact]
        public void CheckItemSO_TrueOnlyForAnItemOnAnOpenOrder()
        {
            Assert.True((bool)Get("SalesOrderIssue/CheckItem_SO/I3")["Data"]);
            // I2 is not on an open order, so the answer is false.
            Assert.False((bool)Get("SalesOrderIssue/CheckItem_SO/I2")["Data"]);
        }

        [Fact]
        public void GetSONo_ListsOnlyOrdersWithALineAtTheWarehouseAndLocation()
        {
            // Only SO1 has a line at W2/B-01, while W2 alone also gives SO3.
            Assert.Equal(new[] { "SO1" }, Column(Get("common/GetSONo/W2/B-01"), "SONo"));
            Assert.Equal(new[] { "SO1", "SO3" }, Column(Get("common/GetSONo/W2"), "SONo"));
            Assert.Empty(Rows(Get("common/GetSONo/W1/A-02")));
            // Through SalesOrderIssue, Data is the location-manager flag of the warehouse (see
            // GetSONo), not the order list: false for W2 and true for W1.
            Assert.False((bool)Get("SalesOrderIssue/GetSONo/W2/B-01")["Data"]);
            Assert.True((bool)Get("SalesOrderIssue/GetSONo/W1/A-01")["Data"]);
        }
    }
}
