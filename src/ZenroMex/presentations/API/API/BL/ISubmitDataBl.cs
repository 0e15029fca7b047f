/*
 * Contract for saving a batch of transaction rows and reporting each refused row as a message.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public interface ISubmitDataBl
    {
        int SubmitData(List<SubmitDataModel> listData, out List<string> messages);
    }
}
