/*
 * Checks online login, offline login and the master-data download lists against rows seeded in the
 * database.
 */
using System.Linq;
using Xunit;
using static Handy.Tests.Api;

namespace Handy.Tests
{
    public class LoginAndSyncTests
    {
        [Fact]
        public void LoginOnline_SeededUserGetsItsScreens()
        {
            var data = Post("common/GetLoginOnline", new { UserCode = "U1", Password = "pw1" })["Data"];
            Assert.Equal("User One", (string)data["UserName"]);
            // The screens must arrive in exactly this order.
            Assert.Equal(new[] { "ISS", "RCV" }, data["lstScreen"].AsArray().Select(s => (string)s["ScreenCode"]));
        }

        [Fact]
        public void Login_WrongPasswordOrInactiveUser_GivesNoData()
        {
            var wrong = Post("common/GetLoginOnline", new { UserCode = "U1", Password = "nope" });
            // A wrong password does not fail the call. ReturnCode stays 0 and only Data is null,
            // so callers must test Data.
            Assert.Equal(0, (int)wrong["ReturnCode"]);
            Assert.Null(wrong["Data"]);
            // U2 gets no data even with its own password pw2, while U1 below does get its
            // employee.
            Assert.Null(Post("common/GetLogin/x", new { UserCode = "U2", Password = "pw2" })["Data"]);
            Assert.Equal("E1", (string)Post("common/GetLogin/x", new { UserCode = "U1", Password = "pw1" })["Data"]["EmployeeCode"]);
        }

        [Theory]
        [InlineData("GetMCS_User", "UserCode", "U2")]
        [InlineData("GetMCS_Employees", "EmployeeCode", "E2")]
        [InlineData("GetMCS_Location", "LocationCode", "A-02")]
        [InlineData("GetMCS_Unit", "UnitCode", "KG")]
        [InlineData("GetMCS_Warehouse", "WarehouseCode", "W9")]
        [InlineData("GetMCS_Status", "StatusCode", "C")]
        [InlineData("GetMCS_Screen", "ScreenCode", "CNT")]
        public void SynData_ListsTheSeededRows(string method, string key, string seeded)
        {
            // Each row of the theory names a SynData method, the column to read and one seeded
            // code that must appear in its list.
            Assert.Contains(seeded, Column(Get("SynData/" + method), key));
        }
    }
}
