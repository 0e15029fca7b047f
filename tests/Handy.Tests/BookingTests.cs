/*
 * Checks how SubmitData books rows, both a good submission read back by its transaction number and
 * a mixed one that the API refuses as a whole.
 */
using Xunit;
using static Handy.Tests.Api;

namespace Handy.Tests
{
    public class BookingTests
    {
        [Fact]
        public void SubmitData_BooksRowsThatTheTransactionNumberReturns()
        {
            var no = NewNo("T");
            // Both rows share one transaction number. The second has an empty lot, which shows a
            // lot is not required for I3.
            Assert.Equal(0, (int)Book(Row(no, "OR", "W1", "A-01", "I1", "L1", 5), Row(no, "OR", "W1", "A-02", "I3", "", 2))["ReturnCode"]);
            var rows = Rows(Get("common/GetItem_TransactionNo/" + no));
            Assert.Equal(2, rows.Count);
            // The rows come back in the order they were submitted, so row 0 is the I1 row with
            // quantity 5.
            Assert.Equal("I3", (string)rows[1]["ItemCode"]);
            Assert.Equal(5m, (decimal)rows[0]["Qty"]);
            Assert.Equal(2, Rows(Get("ReceiptTransaction/GetItem_TransactionNo/" + no)).Count);
        }

        [Fact]
        public void SubmitData_UnknownItemIsRefusedByRowAndBooksNothing()
        {
            var no = NewNo("T");
            // Row 2 has an unknown item and row 3 an unknown type "XX". Row 1 is valid.
            var result = Book(Row(no, "OR", "W1", "A-01", "I1", "L1", 5), Row(no, "OR", "W1", "A-01", "NOPE", "L1", 1), Row(no, "XX", "W1", "A-01", "I1", "L1", 1));
            Assert.Equal(1, (int)result["ReturnCode"]);
            // Messages are numbered from 1, by the row's place in the submission.
            Assert.StartsWith("row 2:", (string)result["ReturnCodeMsg"][0]);
            Assert.StartsWith("row 3:", (string)result["ReturnCodeMsg"][1]);
            // The valid first row is not booked either, because one bad row stops the whole
            // submission.
            Assert.Empty(Rows(Get("IssueTransaction/GetItem_TransactionNo/" + no)));
        }
    }
}
