/*
 * Search and row shapes for sales orders, parallel to the purchase-order ones. Headers build on
 * SOListViewModel and lines on SOLineViewModel, and subclasses add issued, remaining or lot
 * fields.
 */
using System;

namespace IFMS.Handy.Dto
{
    /// <summary>
    /// Searches by warehouse and location, taking WarehouseCode from its base class.
    /// </summary>
    public class SONoSearchModel : WarehouseSearchModel
    {
        public string LocationCode { get; set; }
    }

    public class SODetailByNoSearchModel
    {
        public string SONo { get; set; }
    }

    public class Item_SOSearchModel : SODetailByNoSearchModel
    {
        public string ItemCode { get; set; }
    }

    /// <summary>
    /// Stacks three keys: SONo, ItemCode and UnitCode.
    /// </summary>
    public class SONo_ItemCode_UnitSearchModel : Item_SOSearchModel
    {
        public string UnitCode { get; set; }
    }

    /// <summary>
    /// Pairs SONo with a WarehouseCode of its own rather than one from WarehouseSearchModel.
    /// </summary>
    public class PickingIssueBySONoSearchModel : SODetailByNoSearchModel
    {
        public string WarehouseCode { get; set; }
    }

    public class SONoCodeSearchModel
    {
        public string SONoCode { get; set; }
    }

    public class ItemCodeBySONoSearchModel : SONoCodeSearchModel
    {
        public string ItemCode { get; set; }
    }

    public class CustomerCodeBySONoSearchModel : SONoCodeSearchModel
    {
    }

    public class SOListViewModel
    {
        public string SONo { get; set; }
        public string CustomerCode { get; set; }
        /// <summary>
        /// Nullable, so an order can carry no date.
        /// </summary>
        public DateTime? OrderDate { get; set; }
        public string StatusCode { get; set; }
    }

    public class SONoViewModel : SOListViewModel
    {
    }

    public class SOLineViewModel
    {
        public string SONo { get; set; }
        public string ItemCode { get; set; }
        public string UnitCode { get; set; }
        public decimal Qty { get; set; }
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
    }

    /// <summary>
    /// Adds IssuedQty and RemainQty. Item_SOViewModel below returns the same shape.
    /// </summary>
    public class SODetailByNoViewModel : SOLineViewModel
    {
        public decimal IssuedQty { get; set; }
        public decimal RemainQty { get; set; }
    }

    public class Item_SOViewModel : SODetailByNoViewModel
    {
    }

    public class ItemCodeBySONoViewModel : SOLineViewModel
    {
        public string ItemName { get; set; }
    }

    public class SONo_ItemCode_UnitViewModel : SOLineViewModel
    {
    }

    /// <summary>
    /// Reuses the partner code and name shape from PurchaseOrders.cs.
    /// </summary>
    public class CustomerCodeBySONoViewModel : CustomerCodeByPONoViewModel
    {
    }

    /// <summary>
    /// Adds LotNo and its own RemainQty directly to the line, without the IssuedQty of
    /// SODetailByNoViewModel.
    /// </summary>
    public class PickingIssueBySONoViewModel : SOLineViewModel
    {
        public string LotNo { get; set; }
        public decimal RemainQty { get; set; }
    }
}
