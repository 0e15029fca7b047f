/*
 * Provides lookups that each forward SQL, either inline or from an inherited member, together with
 * a parameter object to inherited helpers, and return their int status with the rows in the out
 * list.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class ReceiptTransactionBl : BaseBl, IReceiptTransactionBl
    {
        public int GetItem_Warehouse(out List<Item_WarehouseViewModel> list)
        {
            // Passes null for all four arguments of the inherited GetItemAssign.
            return GetItemAssign(null, null, null, null, out list);
        }

        public int GetPONo_Status(PONo_StatusSearchModel model, out List<PONo_StatusViewModel> list)
        {
            return Query(POStatusSql, model, out list);
        }

        public int GetSetting_LotNo_PurchaseReceipt(out List<Setting_LotNo_PurchaseReceiptViewModel> list)
        {
            // The parameter object is null because the SQL has no @ placeholders. The
            // LotNo_PurchaseOrderReceipt query below differs only in the setting code.
            return Query("SELECT SettingCode, SettingValue FROM Setting WHERE SettingCode = 'LotNo_PurchaseReceipt'", null, out list);
        }

        public int GetSetting_LotNo_PurchaseOrderReceipt(out List<Setting_LotNo_PurchaseOrderReceiptViewModel> list)
        {
            return Query("SELECT SettingCode, SettingValue FROM Setting WHERE SettingCode = 'LotNo_PurchaseOrderReceipt'", null, out list);
        }

        public int GetLot_SupplierCode(Lot_SupplierCodeSearchModel model, out List<Lot_SupplierCodeViewModel> list)
        {
            // Returns distinct LotNo and BusinessPartnerCode pairs from transactions whose type
            // has InOut = 1, dropping null or empty lots. InOut is quoted in backticks because
            // INOUT is reserved in MySQL. A null or empty ItemCode returns lots of every item.
            return Query(@"SELECT DISTINCT t.LotNo, t.BusinessPartnerCode FROM InventoryTransaction t
                JOIN TransactionType tt ON tt.TransactionType = t.TransactionType
                WHERE tt.`InOut` = 1 AND IFNULL(t.LotNo, '') <> '' AND (IFNULL(@ItemCode, '') = '' OR t.ItemCode = @ItemCode)
                ORDER BY t.LotNo, t.BusinessPartnerCode", model, out list);
        }

        public int GetSupplier_FollowPONo(Supplier_FollowPONoSearchModel model, out List<Supplier_FollowPONoViewModel> list)
        {
            return Query(SupplierPOSql, model, out list);
        }
    }
}
