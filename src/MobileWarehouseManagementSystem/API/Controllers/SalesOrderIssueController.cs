/*
 * Answers sales-order issue lookups. Each action builds a search model from route or body values,
 * calls the matching method on the injected business layer, and wraps the integer return code in a
 * ModelResult. The business layer returns its results through out parameters. The controller
 * copies them into Data or ListData only when the code equals EMessage.Success, so on any other
 * code the client gets the code alone. The check endpoints and the filtered GetSONo route return a
 * single boolean and drop the list the business layer produced.
 */
using System.Collections.Generic;
using System.Web.Http;
using IFMS.Handy.BL;
using IFMS.Handy.Dto;

namespace API.Controllers
{
    [RoutePrefix("api/SalesOrderIssue")]
    public class SalesOrderIssueController : ApiController
    {
        /// <summary>
        /// Set once by constructor injection; every action delegates to it, and the controller
        /// holds no other state.
        /// </summary>
        private readonly ISalesOrderIssueBl _salesOrderIssueManager;

        public SalesOrderIssueController(ISalesOrderIssueBl salesOrderIssueManager)
        {
         
            this._salesOrderIssueManager = salesOrderIssueManager;
        }

         


        /// <summary>
        /// Optional segments fall back to empty strings, so a caller may send a warehouse only or
        /// neither value. The empty values reach the business layer unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetSONo/{warehousecode?}/{locationcode?}")]
        public ModelResult<bool> GetSONo(string warehousecode = "", string locationcode = "")
        {
            List<SONoViewModel> listModel;
            bool isLocationManager;
            var model = new SONoSearchModel { WarehouseCode = warehousecode, LocationCode = locationcode };
            // The SO list is filled but discarded here. This route reports only the
            // isLocationManager flag for the given warehouse and location.
            var returnCode = _salesOrderIssueManager.GetSONo(model, out listModel,out isLocationManager);
            var result = new ModelResult<bool>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                 
                result.Data = isLocationManager;
            }

            return result;
        }

        /// <summary>
        /// This parameterless overload passes no search model and returns the SO list in ListData,
        /// unlike the route above, which returns a flag.
        /// </summary>
        [HttpGet]
        [Route("GetSONo")]
        public ModelResult<SONoViewModel> GetSONo( )
        {
            List<SONoViewModel> listModel;
             
            var returnCode = _salesOrderIssueManager.GetSONo( out listModel);
            var result = new ModelResult<SONoViewModel>
            {
                ReturnCode = returnCode
            };

            // On failure ListData stays unset, so clients must check ReturnCode before reading it.
            if (returnCode == (int)EMessage.Success)
            {
                result.ListData= listModel;
            }

            return result;
        }

        /// <summary>
        /// An omitted sono becomes an empty string in the search model; the business layer decides
        /// how an empty SO number is treated.
        /// </summary>
        [HttpGet]
        [Route("GetCustomer/{sono?}")]
        public ModelResult<CustomerViewModel> GetCustomer(string sono = "")
        {
            List<CustomerViewModel> listModel;
            var model = new CustomerSearchModel { SONo = sono };
            var returnCode = _salesOrderIssueManager.GetCustomer(model, out listModel);
            var result = new ModelResult<CustomerViewModel>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.ListData = listModel;
            }

            return result;
        }

        [HttpGet]
        [Route("GetItem_SO/{sono?}")]
        public ModelResult<Item_SOViewModel> GetItem_SO(string sono = "")
        {
            List<Item_SOViewModel> listModel;
            var model = new Item_SOSearchModel { SONo = sono };
            // Only SONo is set on the model; the item filter fields keep their defaults.
            var returnCode = _salesOrderIssueManager.GetItem_SO(model, out listModel);
            var result = new ModelResult<Item_SOViewModel>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.ListData = listModel;
            }

            return result;
        }

        /// <summary>
        /// The route token itemcode binds to the itemCode parameter because Web API matches route
        /// values to parameter names without regard to case.
        /// </summary>
        [HttpGet]
        [Route("CheckItem_SO/{itemcode?}")]
        public ModelResult<bool> CheckItem_SO(string itemCode = "")
        {
            List<Item_SOViewModel> listModel;
            bool isExist;
            var model = new Item_SOSearchModel { ItemCode = itemCode };
            // Only isExist is returned and the matching item list is dropped. On success, a
            // request such as CheckItem_SO/ABC yields Data of true or false.
            var returnCode = _salesOrderIssueManager.CheckItem_SO(model, out listModel, out isExist);
            var result = new ModelResult<bool>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.Data = isExist ;
            }
             
            return result;
        }

        /// <summary>
        /// Reports the isLocationManager flag for a warehouse alone, whereas the filtered GetSONo
        /// route also sends a location code.
        /// </summary>
        [HttpGet]
        [Route("CheckLocationManager/{warehouse?}")]
        public ModelResult<bool> CheckLocationManager(string warehouse = "")
        {
            List<LocationManagerViewModel> listModel;
            bool isLocationManager;
            var model = new LocationManagerSearchModel { Warehouse = warehouse };
            var returnCode = _salesOrderIssueManager.CheckLocationManager(model, out listModel, out isLocationManager);
            var result = new ModelResult<bool>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.Data = isLocationManager;
            }

            return result;
        }

        [HttpGet]
        [Route("GetLocationLevelMax/{warehouse?}")]
        public ModelResult<LocationLevelMaxViewModel> GetLocationLevelMax(string warehouse = "")
        {
            List<LocationLevelMaxViewModel> listModel;
            var model = new LocationLevelMaxSearchModel { Warehouse = warehouse };
            // Results come back as a list in ListData, not as a single value in Data.
            var returnCode = _salesOrderIssueManager.GetLocationLevelMax(model, out listModel);
            var result = new ModelResult<LocationLevelMaxViewModel>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.ListData = listModel;
            }

            return result;
        }

        /// <summary>
        /// Uses POST so the caller sends a whole LotNoSearchModel in the body. The model is passed
        /// through here with no defaults or checks applied.
        /// </summary>
        [HttpPost]
        [Route("GetLotNo")]
        public ModelResult<LotNoViewModel> GetLotNo(LotNoSearchModel model)
        {
            List<LotNoViewModel> listModel;
             
            var returnCode = _salesOrderIssueManager.GetLotNo(model, out listModel);
            var result = new ModelResult<LotNoViewModel>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.ListData = listModel;
            }

            return result;
        }

        [HttpGet]
        [Route("CheckLotNo/{itemcode?}")]
        public ModelResult<bool> CheckLotNo(string itemcode = "")
        {
            List<LotNoViewModel> listModel;
            bool isExist;
            var model = new LotNoSearchModel { ItemCode = itemcode  };
            // Only ItemCode is set, so other lot filter fields stay at their defaults. The lot
            // list is discarded in favour of isExist.
            var returnCode = _salesOrderIssueManager.CheckLotNo(model, out listModel, out isExist);
            var result = new ModelResult<bool>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.Data = isExist;
            }

            return result;
        }
    }
}
