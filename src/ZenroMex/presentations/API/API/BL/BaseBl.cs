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
            var rows = new List<T>();
            var result = Run(connection => rows = connection.Query<T>(sql, param).ToList(), methodName);
            list = rows;
            return result;
        }

        protected int Execute(string sql, object param, [CallerMemberName] string methodName = "")
        {
            return Run(connection => connection.Execute(sql, param), methodName);
        }

        /// <summary>Opens a connection on HandyConnection for the action; an exception is logged and answered Error.</summary>
        protected int Run(Action<MySqlConnection> action, string methodName)
        {
            try
            {
                using (var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["HandyConnection"].ConnectionString))
                {
                    connection.Open();
                    action(connection);
                }
                return (int)EMessage.Success;
            }
            catch (Exception ex)
            {
                var message = string.Empty;
                LogHelper.CreateErrorMessage(ex, GetType().Name, methodName, ref message);
                LogHelper.GetStringError(ex, GetType().Name, methodName, message);
                return (int)EMessage.Error;
            }
        }

        public int CheckLocationManager(LocationManagerSearchModel model, out List<LocationManagerViewModel> list, out bool flag)
        {
            throw new NotImplementedException();
        }

        public int GetLocationLevelMax(LocationLevelMaxSearchModel model, out List<LocationLevelMaxViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetLotNo(LotNoSearchModel model, out List<LotNoViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetOperationIssue(OperationIssueSearchModel model, out List<OperationIssueViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetItem_AssignWarehouse(Item_AssignWarehouseSearchModel model, out List<Item_AssignWarehouseViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int CheckLotNo(CheckLotNoSearchModel model, out List<CheckLotNoViewModel> list, out bool flag)
        {
            throw new NotImplementedException();
        }

        public int GetItem_AssignWarehouse_Location(Item_AssignWarehouse_LocationSearchModel model, out List<Item_AssignWarehouse_LocationViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetItem_WarehouseAssign(Item_WarehouseAssignSearchModel model, out List<Item_WarehouseAssignViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetBusinessPartnerCode(BusinessPartnerCodeSearchModel model, out List<BusinessPartnerCodeViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetWarehouseActive(WarehouseActiveSearchModel model, out List<WarehouseActiveViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetItem_FollowPO(Item_FollowPOSearchModel model, out List<Item_FollowPOViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetItem_TransactionNo(Item_TransactionNoSearchModel model, out List<Item_TransactionNoViewModel> list)
        {
            return Query("SELECT * FROM InventoryTransaction WHERE (IFNULL(@Transaction, '') = '' OR TransactionNo = @Transaction) ORDER BY Id", model, out list);
        }

        public int GetCustomer_Active(out List<Customer_ActiveViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int CheckCustomer(CustomerSearchModel model, out List<CustomerViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetBusinessPartnerCode_CustomerType(BusinessPartnerCode_CustomerTypeSearchModel model, out List<BusinessPartnerCode_CustomerTypeViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetItem_WH_Location_PONo(Item_WH_Location_PONoSearchModel model, out List<Item_WH_Location_PONoViewModel> list)
        {
            throw new NotImplementedException();
        }
    }
}
