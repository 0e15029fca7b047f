/*
 * Shapes for stock and stock counts. Stock searches extend the warehouse search with item,
 * location and lot filters. Count-sheet models grow by inheritance: first the four fields sheet,
 * item, location and lot, then a counted line with CountQty and UserCode, then a view that adds
 * SystemQty.
 */
using System;

namespace IFMS.Handy.Dto
{
    public class ItemStockTotalSearchModel : WarehouseSearchModel
    {
        public string ItemCode { get; set; }
    }

    public class ItemStockSearchModel : ItemStockTotalSearchModel
    {
    }

    /// <summary>
    /// Carries four filters: WarehouseCode and ItemCode from its base classes, plus LocationCode
    /// and LotNo.
    /// </summary>
    public class StockDataSearchModel : ItemStockTotalSearchModel
    {
        public string LocationCode { get; set; }
        public string LotNo { get; set; }
    }

    public class ItemStockTotalViewModel
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public decimal Qty { get; set; }
    }

    /// <summary>
    /// Adds WarehouseCode and LocationCode to the item total fields.
    /// </summary>
    public class ItemStockViewModel : ItemStockTotalViewModel
    {
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
    }

    public class StockDataViewModel
    {
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
        public string ItemCode { get; set; }
        public string LotNo { get; set; }
        public decimal Qty { get; set; }
    }

    public class GetCountSheetNoSearchModel : WarehouseSearchModel
    {
        public string CountSheetNo { get; set; }
    }

    public class GetCountSheetNoViewModel
    {
        public string CountSheetNo { get; set; }
        public string WarehouseCode { get; set; }
        /// <summary>
        /// Nullable, so a sheet can have no count date.
        /// </summary>
        public DateTime? CountDate { get; set; }
        public string StatusCode { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>
    /// Its sheet property is named CountsheetCode, while the other count-sheet models use
    /// CountSheetNo.
    /// </summary>
    public class ItemCodeByCountSheetSearchModel
    {
        public string CountsheetCode { get; set; }
        public string ItemCode { get; set; }
    }

    /// <summary>
    /// Defines the four fields that every later count-sheet model inherits.
    /// </summary>
    public class DataExist_CountSheetSearchModel
    {
        public string CountSheetNo { get; set; }
        public string ItemCode { get; set; }
        public string LocationCode { get; set; }
        public string LotNo { get; set; }
    }

    public class CountSheetDetailModel : DataExist_CountSheetSearchModel
    {
        public decimal CountQty { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>
    /// Adds SystemQty next to the inherited CountQty, so one row holds both quantities.
    /// </summary>
    public class ItemCodeByCountSheetViewModel : CountSheetDetailModel
    {
        public decimal SystemQty { get; set; }
    }

    public class DataExist_CountSheetViewModel : ItemCodeByCountSheetViewModel
    {
    }

    public class CountSheetModel
    {
        public string CountSheetNo { get; set; }
        public string StatusCode { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>
    /// Holds a BarCode string together with the item, lot, quantity, warehouse, location and user
    /// fields.
    /// </summary>
    public class BarCodeDataModel
    {
        public string BarCode { get; set; }
        public string ItemCode { get; set; }
        public string LotNo { get; set; }
        public decimal Qty { get; set; }
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
        public string UserCode { get; set; }
    }
}
