/*
 * Checks master-data lookups (employees, items, units, warehouses, locations, operations, business
 * partners and item assignments) against seeded rows. Most asserts compare whole arrays, so they
 * fix both the content and the order the API returns.
 */
using System.Linq;
using Xunit;
using static Handy.Tests.Api;

namespace Handy.Tests
{
    public class MasterDataTests
    {
        [Fact]
        public void Employees_AreListedAndLookedUp()
        {
            Assert.Equal(new[] { "E1", "E2" }, Column(Get("common/GetEmployee"), "EmployeeCode"));
            Assert.Equal(new[] { "Binh" }, Column(Get("IssueTransaction/GetEmployee_Code/E2"), "EmployeeName"));
        }

        [Fact]
        public void ItemsAndUnits_AreLookedUp()
        {
            Assert.Equal(new[] { "Steel" }, Column(Get("common/GetItem/I2"), "ItemName"));
            Assert.Equal(new[] { "KG" }, Column(Get("common/GetUnits/I2"), "UnitCode"));
            // With no item given, every unit is listed.
            Assert.Equal(new[] { "KG", "PCS" }, Column(Get("common/GetUnits"), "UnitCode"));
        }

        [Fact]
        public void Warehouses_ActiveOnesAndTheUsersOwn()
        {
            // W9 is in the full list but missing from the active lists below, and its lookup at
            // the end of this test is empty.
            Assert.Equal(new[] { "W1", "W2", "W9" }, Column(Get("common/GetWarehouse"), "WarehouseCode"));
            // Only W1 belongs to user U1.
            Assert.Equal(new[] { "W1" }, Column(Get("common/GetWarehouse_Active/U1"), "WarehouseCode"));
            Assert.Equal(new[] { "W1", "W2" }, Column(Get("OtherTransaction/GetWarehouseActive"), "WarehouseCode"));
            Assert.Equal(new[] { "W2" }, Column(Get("ReceiptTransaction/GetWarehouseActive/W2"), "WarehouseCode"));
            Assert.Empty(Rows(Get("IssueTransaction/GetWarehouseActive/W9")));
        }

        [Fact]
        public void Locations_ListOnlineCheckAndLevelMax()
        {
            Assert.Equal(new[] { "A-01", "A-02", "Z-99" }, Column(Get("common/GetLocation/W1"), "LocationCode"));
            Assert.Single(Rows(Get("common/CheckLocationOnline/A-01")));
            // Z-99 is a location of W1 (see the list above) and still gives no row here.
            Assert.Empty(Rows(Get("common/CheckLocationOnline/Z-99")));
            // Every controller must give the same level maximum of 3 for W1.
            foreach (var controller in new[] { "common", "IssueTransaction", "OtherTransaction", "ReceiptTransaction", "SalesOrderIssue" })
            {
                Assert.Equal(3, (int)Rows(Get(controller + "/GetLocationLevelMax/W1"))[0]["LocationLevelMax"]);
            }
        }

        [Fact]
        public void Operations_IssueOnesAndRoutingInSequence()
        {
            Assert.Equal(new[] { "OP-CUT", "OP-WELD" }, Column(Get("common/GetOperation/W1"), "OperationCode"));
            // Only OP-CUT is an issue operation at W1, although W1 has both operations.
            Assert.Equal(new[] { "OP-CUT" }, Column(Get("OtherTransaction/GetOperationIssue/W1"), "OperationCode"));
            // The expected order is the routing sequence.
            Assert.Equal(new[] { "OP-CUT", "OP-WELD" }, Column(Get("common/GetOperationRouting/I3"), "OperationCode"));
            Assert.Equal(new[] { "C", "O" }, Column(Get("common/GetStatus"), "StatusCode"));
        }

        [Fact]
        public void BusinessPartners_ActiveOnesAndCustomers()
        {
            // C1, S1 and S2 are active partners, but only C1 is a customer.
            Assert.Equal(new[] { "C1", "S1", "S2" }, Column(Get("ReceiptTransaction/GetBusinessPartnerCode"), "BusinessPartnerCode"));
            Assert.Equal(new[] { "C1" }, Column(Get("IssueTransaction/GetBusinessPartnerCode_CustomerType"), "BusinessPartnerCode"));
            Assert.Equal(new[] { "C1" }, Column(Get("common/GetCustomer_Active"), "BusinessPartnerCode"));
            Assert.Single(Rows(Get("IssueTransaction/CheckCustomer/C1")));
            // C2 gives no row.
            Assert.Empty(Rows(Get("common/CheckCustomer/C2")));
        }

        [Fact]
        public void ItemAssignments_ByWarehouseLocationAndPO()
        {
            // The expected order is I1, I3, I2, not sorted by code, so the API's order decides it.
            Assert.Equal(new[] { "I1", "I3", "I2" }, Column(Get("common/GetItem_AssignWarehouse/W1"), "ItemCode"));
            Assert.Equal(new[] { "I1", "I3" }, Column(Post("common/GetItem_AssignWarehouse_Location", new { WarehouseCode = "W1", LocationCode = "A-01" }), "ItemCode"));
            // This route takes the location first and then the warehouse.
            Assert.Equal(new[] { "I1", "I3" }, Column(Get("IssueTransaction/GetItem_AssignWarehouse_Location/A-01/W1"), "ItemCode"));
            // This route takes the warehouse first and then the location.
            Assert.Equal(new[] { "I2" }, Column(Get("OtherTransaction/GetItem_AssignWarehouse_Location/W1/A-02"), "ItemCode"));
            // The PO1 filter gives I1 and I2 at W1.
            Assert.Equal(new[] { "I1", "I2" }, Column(Post("common/GetItem_AssignWarehouse_Location_PO", new { WarehouseCode = "W1", PONo = "PO1" }), "ItemCode"));
            Assert.Equal(new[] { "I1" }, Column(Get("ReceiptTransaction/GetItem_WarehouseAssign/W2"), "ItemCode"));
            // Expects four rows in all, whatever their warehouse.
            Assert.Equal(4, Rows(Get("ReceiptTransaction/GetItem_Warehouse")).Count);
        }

        [Theory]
        [InlineData("common/GetItem", "ItemCode", "I3", 5)]
        [InlineData("common/GetBusinessPartnerCode", "BusinessPartnerCode", "S2", 3)]
        [InlineData("common/GetWarehouse", "WarehouseCode", "W2", 3)]
        public void Search_EmptyListsAll_CodeMatchesExactly_UnknownGivesNothing(string path, string key, string code, int all)
        {
            // With no code, every row comes back, for example 5 items.
            Assert.Equal(all, Rows(Get(path)).Count);
            Assert.Equal(new[] { code }, Column(Get(path + "/" + code), key));
            // A one-letter start such as "I" for "I3" gives no rows, so the search matches only a
            // whole code, never a prefix.
            Assert.Empty(Rows(Get(path + "/" + code.Substring(0, 1))));
        }

        [Fact]
        public void CheckLocationManager_TrueForALocationManagedWarehouseOnly()
        {
            // W1 is location-managed and W2 is not. The answer comes as a bool in Data from the
            // controllers.
            Assert.True((bool)Get("IssueTransaction/CheckLocationManager/W1")["Data"]);
            Assert.False((bool)Get("SalesOrderIssue/CheckLocationManager/W2")["Data"]);
            // The common route instead returns one row per warehouse, with the flag in
            // IsLocationManager.
            Assert.Equal(new[] { false }, Rows(Get("common/CheckLocationManager/W2")).Select(r => (bool)r["IsLocationManager"]));
        }
    }
}
