/*
 * Shapes for lot-number queries and their results. Most search models inherit ItemCode from
 * ItemSearchModel, and several empty subclasses reuse a parent's fields under a type name specific
 * to one query.
 */
namespace IFMS.Handy.Dto
{
    public class CheckLotNoSearchModel : ItemSearchModel
    {
    }

    public class ItemLotSearchModel : ItemSearchModel
    {
    }

    public class Lot_SupplierCodeSearchModel : ItemSearchModel
    {
    }

    public class CheckLotNoViewModel
    {
        public string ItemCode { get; set; }
        public bool IsLotControl { get; set; }
        public bool IsMaxNoRunning { get; set; }
    }

    public class ItemLotViewModel : CheckLotNoViewModel
    {
    }

    public class LotNoSearchModel : ItemSearchModel
    {
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
    }

    public class LotNumberSearchModel : LotNoSearchModel
    {
    }

    public class LotNoViewModel
    {
        public string LotNo { get; set; }
        public decimal Qty { get; set; }
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
        public string ItemCode { get; set; }
    }

    public class LotNumberViewModel
    {
        public string LotNo { get; set; }
    }

    /// <summary>
    /// Adds BusinessPartnerCode to LotNo, matching the two columns that GetLot_SupplierCode
    /// selects.
    /// </summary>
    public class Lot_SupplierCodeViewModel : LotNumberViewModel
    {
        public string BusinessPartnerCode { get; set; }
    }

    /// <summary>
    /// Receives SettingCode and SettingValue from the single-setting queries in
    /// ReceiptTransactionBl.
    /// </summary>
    public class Setting_LotNo_PurchaseReceiptViewModel
    {
        public string SettingCode { get; set; }
        public string SettingValue { get; set; }
    }

    public class Setting_LotNo_PurchaseOrderReceiptViewModel : Setting_LotNo_PurchaseReceiptViewModel
    {
    }
}
