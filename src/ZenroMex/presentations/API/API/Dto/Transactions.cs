/*
 * Shapes for inventory transactions. SubmitDataModel is one row as SubmitDataBl inserts it, the
 * view models add an Id, and the search models carry document or item filters.
 */
using System;

namespace IFMS.Handy.Dto
{
    /// <summary>
    /// Its 13 properties match the 13 columns and @ placeholders of the INSERT in SubmitDataBl one
    /// to one, so renaming a property breaks the binding.
    /// </summary>
    public class SubmitDataModel
    {
        public string TransactionNo { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Not nullable: an unset value is DateTime.MinValue, and that is what the INSERT then
        /// receives.
        /// </summary>
        public DateTime TransactionDate { get; set; }
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
        public string ItemCode { get; set; }
        public string LotNo { get; set; }
        public decimal Qty { get; set; }
        public string UnitCode { get; set; }
        public string DocumentNo { get; set; }
        public string BusinessPartnerCode { get; set; }
        public string OperationCode { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>
    /// Adds the int Id. The two empty subclasses below return the same fields.
    /// </summary>
    public class Item_TransactionNoViewModel : SubmitDataModel
    {
        public int Id { get; set; }
    }

    public class TransactionDetailByIDViewModel : Item_TransactionNoViewModel
    {
    }

    public class ItemByTransSOI_SIViewModel : Item_TransactionNoViewModel
    {
    }

    public class Item_TransactionNoSearchModel
    {
        public string Transaction { get; set; }
        public string CompanyCode { get; set; }
    }

    public class TransactionDetailByIDSearchModel
    {
        public int Id { get; set; }
        public string ItemCode { get; set; }
    }

    /// <summary>
    /// Keyed by DocumentNumberCode. The PO and SOI_SI variants below reuse it, and one of them adds
    /// ItemCode.
    /// </summary>
    public class TransSalesOrderNoListSearchModel
    {
        public string DocumentNumberCode { get; set; }
    }

    public class TransPurchaseOrderNoListSearchModel : TransSalesOrderNoListSearchModel
    {
    }

    public class DocumentNumberBySOI_SISearchModel : TransSalesOrderNoListSearchModel
    {
    }

    public class ItemByTransSOI_SISearchModel : TransSalesOrderNoListSearchModel
    {
        public string ItemCode { get; set; }
    }

    /// <summary>
    /// Each row pairs a DocumentNo with its TransactionNo.
    /// </summary>
    public class TransSalesOrderNoListViewModel
    {
        public string DocumentNo { get; set; }
        public string TransactionNo { get; set; }
    }

    public class TransPurchaseOrderNoListViewModel : TransSalesOrderNoListViewModel
    {
    }

    public class DocumentNumberBySOI_SIViewModel : TransSalesOrderNoListViewModel
    {
    }
}
