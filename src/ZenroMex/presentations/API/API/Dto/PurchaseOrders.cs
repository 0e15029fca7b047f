/*
 * Search and row shapes for purchase orders. The search models fall into families by key: PONo
 * through POByNoSearchModel, PONoCode through PONoCodeSearchModel, Supplier, and a lot-location
 * filter plus PONo. Row models build on POListViewModel for headers and on POLineViewModel for
 * lines, and each subclass adds its own quantities or names.
 */
using System;

namespace IFMS.Handy.Dto
{
    public class POByNoSearchModel
    {
        public string PONo { get; set; }
    }

    public class POStatusSearchModel : POByNoSearchModel
    {
    }

    /// <summary>
    /// GetPONo_Status passes this to Query together with POStatusSql.
    /// </summary>
    public class PONo_StatusSearchModel : POByNoSearchModel
    {
    }

    public class PODetailByNoSearchModel : POByNoSearchModel
    {
    }

    public class ItemList4OutsourceIssueSearchModel : POByNoSearchModel
    {
    }

    public class PONoCodeSearchModel
    {
        public string PONoCode { get; set; }
    }

    public class Item_FollowPOSearchModel : PONoCodeSearchModel
    {
        public string ItemCode { get; set; }
    }

    public class Item_PONoOutsourceSearchModel : Item_FollowPOSearchModel
    {
    }

    public class CustomerCodeByPONoSearchModel : PONoCodeSearchModel
    {
    }

    public class OperationByPONoSearchModel : PONoCodeSearchModel
    {
        public string OperationCode { get; set; }
    }

    /// <summary>
    /// GetPONo_Outsource sends a new instance, so PONoCode is null.
    /// </summary>
    public class PONo_OutsourceSearchModel : PONoCodeSearchModel
    {
    }

    public class SupplierFollowPONoSearchModel
    {
        public string Supplier { get; set; }
    }

    /// <summary>
    /// GetSupplier_FollowPONo sends this together with SupplierPOSql. The filter property is named
    /// Supplier, while the result rows use SupplierCode.
    /// </summary>
    public class Supplier_FollowPONoSearchModel : SupplierFollowPONoSearchModel
    {
    }

    /// <summary>
    /// Inherits ItemCode, WarehouseCode and LocationCode through LotNoSearchModel and adds PONo.
    /// </summary>
    public class Item_WH_Location_PONoSearchModel : LotNoSearchModel
    {
        public string PONo { get; set; }
    }

    public class POListViewModel
    {
        public string PONo { get; set; }
        public string SupplierCode { get; set; }
        /// <summary>
        /// Nullable, so a header can carry no order date.
        /// </summary>
        public DateTime? OrderDate { get; set; }
        public string StatusCode { get; set; }
        public bool IsOutsource { get; set; }
    }

    public class POByNoViewModel : POListViewModel
    {
    }

    public class SupplierFollowPONoViewModel : POListViewModel
    {
    }

    public class Supplier_FollowPONoViewModel : POListViewModel
    {
    }

    /// <summary>
    /// Row shape returned by GetPONo_Outsource.
    /// </summary>
    public class PONo_OutsourceViewModel : POListViewModel
    {
    }

    public class POStatusViewModel
    {
        public string PONo { get; set; }
        public string StatusCode { get; set; }
        public string StatusName { get; set; }
    }

    public class PONo_StatusViewModel : POStatusViewModel
    {
    }

    public class POLineViewModel
    {
        public string PONo { get; set; }
        public string ItemCode { get; set; }
        public string UnitCode { get; set; }
        public decimal Qty { get; set; }
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
        public string OperationCode { get; set; }
    }

    /// <summary>
    /// Adds ReceivedQty and RemainQty to the line. Both come from the query and are not computed
    /// here.
    /// </summary>
    public class PODetailByNoViewModel : POLineViewModel
    {
        public decimal ReceivedQty { get; set; }
        public decimal RemainQty { get; set; }
    }

    public class Item_FollowPOViewModel : POLineViewModel
    {
        public string ItemName { get; set; }
    }

    /// <summary>
    /// Three levels deep: the line fields, then ItemName, then IssuedQty.
    /// ItemList4OutsourceIssueViewModel below reuses all of them.
    /// </summary>
    public class Item_PONoOutsourceViewModel : Item_FollowPOViewModel
    {
        public decimal IssuedQty { get; set; }
    }

    public class ItemList4OutsourceIssueViewModel : Item_PONoOutsourceViewModel
    {
    }

    public class Item_WH_Location_PONoViewModel : POLineViewModel
    {
        public decimal StockQty { get; set; }
    }

    public class CustomerCodeByPONoViewModel
    {
        public string BusinessPartnerCode { get; set; }
        public string BusinessPartnerName { get; set; }
    }

    /// <summary>
    /// Has the same fields as OperationViewModel in MasterData.cs.
    /// </summary>
    public class OperationByPONoViewModel : OperationViewModel
    {
    }
}
