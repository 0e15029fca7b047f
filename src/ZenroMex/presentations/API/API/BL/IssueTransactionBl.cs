/*
 * Answers lookups by handing an SQL text and a parameter object to the inherited Query helper,
 * then returning its int status with the rows in the out list. Two methods use SQL held in
 * inherited members. The two BOM queries are written inline, and each of their filters is skipped
 * when its parameter is null or empty.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class IssueTransactionBl : BaseBl, IIssueTransactionBl
    {
        public int GetEmployee_Code(Employee_CodeSearchModel model, out List<Employee_CodeViewModel> list)
        {
            return Query(EmployeeSql, model, out list);
        }

        public int GetPONo_Outsource(out List<PONo_OutsourceViewModel> list)
        {
            // Sends a new PONo_OutsourceSearchModel, so its PONoCode is null.
            return Query(OutsourcePOSql, new PONo_OutsourceSearchModel(), out list);
        }

        public int GetItemComponentFromBOM(GetItemComponentFromBOMModel model, out List<GetItemComponentFromBOMModel> list)
        {
            // @InstructionNo is only echoed into every row and is never checked against an
            // instruction, and NeedQty is not selected. Example: ProductionItemCode 'A' with a
            // null ItemCode lists every BOM line of 'A'.
            return Query(@"SELECT @InstructionNo AS InstructionNo, b.ProductionItemCode, b.ItemCode, i.ItemName, b.Qty FROM BOM b
                JOIN Item i ON i.ItemCode = b.ItemCode WHERE (IFNULL(@ProductionItemCode, '') = '' OR b.ProductionItemCode = @ProductionItemCode)
                AND (IFNULL(@ItemCode, '') = '' OR b.ItemCode = @ItemCode) ORDER BY b.ProductionItemCode, b.ItemCode", model, out list);
        }

        public int GetNeedQtyComponentFromBOM(GetItemComponentFromBOMModel model, out List<GetItemComponentFromBOMModel> list)
        {
            // NeedQty is the instruction Qty times the BOM Qty, minus the summed Qty of 'PI'
            // transactions for that instruction and item; IFNULL counts no such rows as 0.
            // Example: 10 × 2 − 5 = 15. Over-issue gives a negative value: 10 × 2 − 25 = −5.
            return Query(@"SELECT n.InstructionNo, b.ProductionItemCode, b.ItemCode, i.ItemName, b.Qty, n.Qty * b.Qty - IFNULL((SELECT SUM(t.Qty)
                FROM InventoryTransaction t WHERE t.TransactionType = 'PI' AND t.DocumentNo = n.InstructionNo AND t.ItemCode = b.ItemCode), 0) AS NeedQty
                FROM Instruction n JOIN BOM b ON b.ProductionItemCode = n.ProductionItemCode JOIN Item i ON i.ItemCode = b.ItemCode
                WHERE (IFNULL(@InstructionNo, '') = '' OR n.InstructionNo = @InstructionNo)
                AND (IFNULL(@ProductionItemCode, '') = '' OR b.ProductionItemCode = @ProductionItemCode)
                AND (IFNULL(@ItemCode, '') = '' OR b.ItemCode = @ItemCode) ORDER BY n.InstructionNo, b.ItemCode", model, out list);
        }
    }
}
