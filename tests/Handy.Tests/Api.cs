/*
 * Test helpers that call the running API over HTTP and read its JSON answers. Tests build booking
 * rows with Row, give them unique numbers from NewNo, post them with Book, and unpack answers with
 * Rows and Column. Rows also asserts success, so every lookup that goes through it fails the test
 * on a nonzero ReturnCode.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

namespace Handy.Tests
{
    /// <summary>Calls the running API over HTTP, as a handheld does.</summary>
    public static class Api
    {
        /// <summary>
        /// All paths in the tests are relative to this base, so "common/GetItem" goes to
        /// /api/common/GetItem on the local port 8080.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/api/") };

        public static JsonNode Get(string path)
        {
            // Blocks on the task so the tests stay synchronous, and parses the body as JSON.
            return JsonNode.Parse(Client.GetStringAsync(path).Result);
        }

        public static JsonNode Post(string path, object body)
        {
            var response = Client.PostAsync(path, JsonContent.Create(body)).Result;
            // The body is parsed whatever the HTTP status is, so an error page that is not JSON
            // makes Parse throw instead of giving a ReturnCode.
            return JsonNode.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>The ListData of an answer whose ReturnCode is 0.</summary>
        public static JsonArray Rows(JsonNode result)
        {
            Xunit.Assert.Equal(0, (int)result["ReturnCode"]);
            return result["ListData"].AsArray();
        }

        public static string[] Column(JsonNode result, string name)
        {
            // Reads one field from each row as a string, in the order the API returned the rows.
            // The tests depend on that order when they compare whole arrays.
            return Rows(result).Select(r => (string)r[name]).ToArray();
        }

        /// <summary>A number of its own for each test, so tests do not see each other's bookings.</summary>
        public static string NewNo(string prefix)
        {
            // The first 10 hex digits of a fresh GUID follow the prefix, so NewNo("T") gives an
            // 11-character number.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static object Row(string no, string type, string warehouse, string location, string item, string lot, decimal qty, string document = null)
        {
            // Unit PCS, partner S1 and user U1 are the same for every row. Only the fields given
            // as arguments vary, and DocumentNo stays null unless one is passed.
            return new
            {
                TransactionNo = no, TransactionType = type, TransactionDate = DateTime.Now, WarehouseCode = warehouse, LocationCode = location,
                ItemCode = item, LotNo = lot, Qty = qty, UnitCode = "PCS", DocumentNo = document, BusinessPartnerCode = "S1", UserCode = "U1"
            };
        }

        public static JsonNode Book(params object[] rows)
        {
            // Posts all rows in one request, so the API books them as one submission.
            return Post("SubmitData/SubmitData", rows);
        }
    }
}
