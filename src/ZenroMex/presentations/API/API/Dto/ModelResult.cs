/*
 * Result envelope and status codes. ReturnCode holds an int status, Data holds a single item,
 * ListData holds a list, and ReturnCodeMsg holds strings of the same List<string> shape as
 * SubmitData's row messages.
 */
using System.Collections.Generic;

namespace IFMS.Handy.Dto
{
    public enum EMessage
    {
        /// <summary>
        /// SubmitData returns (int)EMessage.Error, which is 1, when any row is refused.
        /// </summary>
        Success = 0,
        Error = 1
    }

    public class ModelResult<T>
    {
        public int ReturnCode { get; set; }
        public T Data { get; set; }
        public List<T> ListData { get; set; }
        public List<string> ReturnCodeMsg { get; set; }
    }
}
