/*
 * Saves a batch of SubmitDataModel rows as InventoryTransaction inserts inside one database
 * transaction, which is committed only if every row succeeds. Rejected rows are collected as
 * numbered messages and returned through the out list together with an error code.
 */
using Dapper;
using System.Collections.Generic;
using IFMS.Handy.Dto;
using MySqlConnector;

namespace IFMS.Handy.BL
{
    public class SubmitDataBl : BaseBl, ISubmitDataBl
    {
        public int SubmitData(List<SubmitDataModel> listData, out List<string> messages)
        {
            var refused = new List<string>();
            var result = Run(connection =>
            {
                using (var transaction = connection.BeginTransaction())
                {
                    // Every row is attempted even after a failure, so one pass reports all
                    // rejected rows. listData must not be null, because its Count is read here.
                    for (var i = 0; i < listData.Count; i++)
                    {
                        try
                        {
                            // Dapper binds each @name to the SubmitDataModel property of the same
                            // name, so the columns, placeholders and properties must stay in step.
                            connection.Execute(@"INSERT INTO InventoryTransaction (TransactionNo, TransactionType, TransactionDate, WarehouseCode,
                                LocationCode, ItemCode, LotNo, Qty, UnitCode, DocumentNo, BusinessPartnerCode, OperationCode, UserCode)
                                VALUES (@TransactionNo, @TransactionType, @TransactionDate, @WarehouseCode, @LocationCode, @ItemCode, @LotNo,
                                @Qty, @UnitCode, @DocumentNo, @BusinessPartnerCode, @OperationCode, @UserCode)", listData[i], transaction);
                        }
                        catch (MySqlException ex)
                        {
                            // Row numbers are 1-based: a failure on listData[1] reads "row 2:
                            // ...". Only MySqlException is caught; any other exception leaves the
                            // loop and the callback.
                            refused.Add(string.Format("row {0}: {1}", i + 1, ex.Message));
                        }
                    }
                    // All or nothing: a single refused row rolls back every insert, including the
                    // rows that succeeded. An empty list commits an empty transaction.
                    if (refused.Count == 0)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                }
            }, nameof(SubmitData));
            messages = refused;
            // Example: three rows with the second refused give one message and
            // (int)EMessage.Error, which is 1. Otherwise Run's own result is returned.
            return refused.Count > 0 ? (int)EMessage.Error : result;
        }
    }
}
