using System;
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class ReceiptTransactionBl : BaseBl, IReceiptTransactionBl
    {
        public int GetItem_Warehouse(out List<Item_WarehouseViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetPONo_Status(PONo_StatusSearchModel model, out List<PONo_StatusViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetSetting_LotNo_PurchaseReceipt(out List<Setting_LotNo_PurchaseReceiptViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetSetting_LotNo_PurchaseOrderReceipt(out List<Setting_LotNo_PurchaseOrderReceiptViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetLot_SupplierCode(Lot_SupplierCodeSearchModel model, out List<Lot_SupplierCodeViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetSupplier_FollowPONo(Supplier_FollowPONoSearchModel model, out List<Supplier_FollowPONoViewModel> list)
        {
            throw new NotImplementedException();
        }
    }
}
