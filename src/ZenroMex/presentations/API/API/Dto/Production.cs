/*
 * Shapes for production-instruction lookups: the instruction header, its item and operation rows,
 * and BOM component rows.
 */
namespace IFMS.Handy.Dto
{
    public class CheckInstructionNoModel
    {
        public string InstructionNo { get; set; }
        public string ProductionItemCode { get; set; }
        public decimal Qty { get; set; }
        public string StatusCode { get; set; }
    }

    public class GetItemCodeInstructionNoModel
    {
        public string InstructionNo { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public decimal Qty { get; set; }
    }

    public class GetOperationCodeInstructionNoModel
    {
        public string InstructionNo { get; set; }
        public string ItemCode { get; set; }
        public string OperationCode { get; set; }
        public string OperationName { get; set; }
        public int Seq { get; set; }
    }

    /// <summary>
    /// Serves as both the filter and the row type for the two BOM queries. InstructionNo,
    /// ProductionItemCode and ItemCode fill their @ parameters, and only GetNeedQtyComponentFromBOM
    /// selects NeedQty.
    /// </summary>
    public class GetItemComponentFromBOMModel : GetItemCodeInstructionNoModel
    {
        public string ProductionItemCode { get; set; }
        public decimal NeedQty { get; set; }
    }
}
