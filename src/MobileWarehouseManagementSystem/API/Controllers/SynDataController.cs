/*
 * Serves master data lists for synchronisation: users, employees, locations, units, warehouses,
 * statuses and screens. Each action takes no input, asks the injected business layer for the
 * complete list through an out parameter, and wraps the integer return code in a ModelResult. The
 * list is copied into ListData only when the code equals EMessage.Success; otherwise the client
 * gets the code with no data. The actions share no state apart from the injected manager, so they
 * can be called in any order.
 */
using System.Collections.Generic;
using System.Web.Http;
using IFMS.Handy.BL;
using IFMS.Handy.Dto;

namespace API.Controllers
{
    [RoutePrefix("api/SynData")]
    public class SynDataController : ApiController
    {

        /// <summary>
        /// Supplied through the constructor and the controller's only dependency; every action
        /// delegates to it.
        /// </summary>
        private readonly ISynDataBl _synDataManager;

        public SynDataController(ISynDataBl synDataManager)
        {
 
            this._synDataManager = synDataManager;
        }

        /// <summary>
        /// No filter is passed, so one response carries every user record the business layer
        /// returns.
        /// </summary>
        [HttpGet]
        [Route("GetMCS_User")]
        public ModelResult<MCS_UserViewModel> GetMCS_User()
        {
            List<MCS_UserViewModel> listModel;

            var returnCode = _synDataManager.GetMCS_User(out listModel);
            var result = new ModelResult<MCS_UserViewModel>
            {
                ReturnCode = returnCode
            };

            // A successful empty list is still assigned, but a failure leaves ListData at its
            // default. Clients should therefore judge success by ReturnCode, not by the list.
            if (returnCode == (int)EMessage.Success)
            {
                result.ListData = listModel;
            }

            return result;
        }





        /// <summary>
        /// Follows the same pattern as GetMCS_User: no input, and the whole list on success.
        /// </summary>
        [HttpGet]
        [Route("GetMCS_Employees")]
        public ModelResult<MCS_EmployeesViewModel> GetMCS_Employees()
        {
            List<MCS_EmployeesViewModel> listModel;

            var returnCode = _synDataManager.GetMCS_Employees(out listModel);
            var result = new ModelResult<MCS_EmployeesViewModel>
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
        /// Returns every location record with no warehouse filter, unlike the sales-order location
        /// lookups.
        /// </summary>
        [HttpGet]
        [Route("GetMCS_Location")]
        public ModelResult<MCS_LocationViewModel> GetMCS_Location()
        {
            List<MCS_LocationViewModel> listModel;

            var returnCode = _synDataManager.GetMCS_Location(out listModel);
            var result = new ModelResult<MCS_LocationViewModel>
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
        /// Unit master list; any non-success code yields a result carrying only ReturnCode.
        /// </summary>
        [HttpGet]
        [Route("GetMCS_Unit")]
        public ModelResult<MCS_UnitViewModel> GetMCS_Unit()
        {
            List<MCS_UnitViewModel> listModel;

            var returnCode = _synDataManager.GetMCS_Unit(out listModel);
            var result = new ModelResult<MCS_UnitViewModel>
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
        /// Warehouse master list, fetched whole in one call.
        /// </summary>
        [HttpGet]
        [Route("GetMCS_Warehouse")]
        public ModelResult<MCS_WarehouseViewModel> GetMCS_Warehouse()
        {
            List<MCS_WarehouseViewModel> listModel;

            var returnCode = _synDataManager.GetMCS_Warehouse(out listModel);
            var result = new ModelResult<MCS_WarehouseViewModel>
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
        /// Status master list; like the others, it is copied into ListData only on
        /// EMessage.Success.
        /// </summary>
        [HttpGet]
        [Route("GetMCS_Status")]
        public ModelResult<MCS_StatusViewModel> GetMCS_Status()
        {
            List<MCS_StatusViewModel> listModel;

            var returnCode = _synDataManager.GetMCS_Status(out listModel);
            var result = new ModelResult<MCS_StatusViewModel>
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
        /// Screen master list, the last of the sync endpoints. It follows the same out-parameter
        /// and return-code pattern.
        /// </summary>
        [HttpGet]
        [Route("GetMCS_Screen")]
        public ModelResult<MCS_ScreenViewModel> GetMCS_Screen()
        {
            List<MCS_ScreenViewModel> listModel;

            var returnCode = _synDataManager.GetMCS_Screen(out listModel);
            var result = new ModelResult<MCS_ScreenViewModel>
            {
                ReturnCode = returnCode
            };

            if (returnCode == (int)EMessage.Success)
            {
                result.ListData = listModel;
            }

            return result;
        }

    }
}
