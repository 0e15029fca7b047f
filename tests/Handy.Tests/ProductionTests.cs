/*
 * Checks production-instruction lookups: the item, its routing and BOM components, and how the
 * needed component quantity changes after bookings against the instruction.
 */
using System.Linq;
using Xunit;
using static Handy.Tests.Api;

namespace Handy.Tests
{
    public class ProductionTests
    {
        [Fact]
        public void Instruction_ItsItemRoutingAndComponentsWithNeededQuantity()
        {
            Assert.Equal(new[] { "PI1" }, Column(Get("common/GetInstructionNo"), "InstructionNo"));
            Assert.Equal(new[] { "Frame" }, Column(Get("common/GetItemCodeInstructionNo/PI1"), "ItemName"));
            Assert.Equal(new[] { "OP-CUT", "OP-WELD" }, Column(Get("common/GetOperationCodeInstructionNo/PI1"), "OperationCode"));
            // Both the item and the operation narrow the lookup to one operation.
            Assert.Equal(new[] { "Welding" }, Column(Get("common/GetOperationByInstructionItem/PI1/I3/OP-WELD"), "OperationName"));
            // An unknown instruction gives no rows, even when the operation segment is left off.
            Assert.Empty(Rows(Get("common/GetOperationByInstructionItem/NOPE/I3")));
            Assert.Equal(new[] { "Bolt", "Steel" }, Column(Get("IssueTransaction/GetItemComponentFromBOM/PI1/I3"), "ItemName"));
            var need = Rows(Get("IssueTransaction/GetNeedQtyComponentFromBOM/PI1/I3/I2")).Single();
            // The seeded need for I2 on PI1 is 15.
            Assert.Equal(15m, (decimal)need["NeedQty"]);
        }

        [Fact]
        public void NeedQty_DropsByWhatAProductionIssueBookedAgainstTheInstruction()
        {
            // Books two rows of I1 against PI1 at W2/B-09: a production issue "PI" of 5 and an
            // other issue "OI" of 7.
            Book(Row(NewNo("T"), "PI", "W2", "B-09", "I1", "", 5, "PI1"), Row(NewNo("T"), "OI", "W2", "B-09", "I1", "", 7, "PI1"));
            // The expected need of 35 for I1 is what is left after these bookings.
            Assert.Equal(35m, (decimal)Rows(Get("IssueTransaction/GetNeedQtyComponentFromBOM/PI1/I3/I1")).Single()["NeedQty"]);
        }
    }
}
