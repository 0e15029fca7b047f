/*
 * Accepts a batch of submitted records by POST, passes them to the injected business layer, and
 * returns its integer return code in a ModelResult, along with any messages that layer reported.
 */
using System.Collections.Generic;
using System.Web.Http;
using IFMS.Handy.BL;
using IFMS.Handy.Dto;

namespace API.Controllers
{
    [RoutePrefix("api/SubmitData")]
    public class SubmitDataController : ApiController
    {

        private readonly ISubmitDataBl _submitDataManager;

        public SubmitDataController(ISubmitDataBl submitDataManager)
        {
        
            this._submitDataManager = submitDataManager;
        }

        [HttpPost]
        [Route("SubmitData")]
        public ModelResult<int>  SubmitData( List<SubmitDataModel> listData)
        {
            List<string> returnCodeMsg;
             var returnCode = _submitDataManager.SubmitData(listData,out returnCodeMsg);
            var result = new ModelResult<int>
            {
                ReturnCode = returnCode
            };

            // Messages are copied whatever the return code is. An empty list leaves ReturnCodeMsg
            // at its default, so clients see it only when something was reported.
            if (returnCodeMsg.Count>0)
            {
                result.ReturnCodeMsg= returnCodeMsg;
            }

            return result;
        }
    }
}
