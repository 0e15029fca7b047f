/*
 * Exposes read-only HTTP lookups under api/OtherTransaction and forwards each one to the injected
 * IOtherTransactionBl. Each action copies its optional route values into a new search model and
 * calls the matching business method. That method returns a status code and hands back rows
 * through an out parameter. The action copies the code into ReturnCode and attaches the rows or
 * flag only when the code equals EMessage.Success, so callers must check ReturnCode before reading
 * ListData or Data. The manager reference is the only state the controller holds.
 */
using IFMS.Handy.BL;
using IFMS.Handy.Dto;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace API.Controllers
{
    [RoutePrefix("api/OtherTransaction")]
    public class OtherTransactionController : ApiController
    {
        /// <summary>
        /// Set once in the constructor and used by every action.
        /// </summary>
        private readonly IOtherTransactionBl _otherTransactionManager;
        /// <summary>
        /// There is no parameterless constructor, so the configured dependency resolver must supply
        /// an IOtherTransactionBl before this controller can be created.
        /// </summary>
        public OtherTransactionController(IOtherTransactionBl otherTransactionManager)
        {
            _otherTransactionManager = otherTransactionManager;
        }

        [HttpGet]
        [Route("GetWarehouseActive")]
        public ModelResult<WarehouseActiveViewModel> GetWarehouseActive()
        {
            List<WarehouseActiveViewModel> list;
            // The business method reports its outcome as the return value and fills list through
            // the out parameter; list is read only when that outcome is Success.
            var result = _otherTransactionManager.GetWarehouseActive(out list);
            ModelResult<WarehouseActiveViewModel> response = new ModelResult<WarehouseActiveViewModel>();
            response.ReturnCode = result;
            // On any other code, ListData is left as ModelResult initialises it, and the caller
            // receives only the return code.
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }


        /// <summary>
        /// The warehouse segment is optional: api/OtherTransaction/GetOperationIssue/WH01 yields
        /// WarehouseCode "WH01", while omitting it passes the default empty string rather than
        /// null.
        /// </summary>
        [HttpGet]
        [Route("GetOperationIssue/{warehousecode?}")]
        public ModelResult<OperationIssueViewModel> GetOperationIssue(string warehousecode = "")
        {
            List<OperationIssueViewModel> list;
            var param = new OperationIssueSearchModel();
            param.WarehouseCode = warehousecode;
            var result = _otherTransactionManager.GetOperationIssue(param, out list);
            ModelResult<OperationIssueViewModel> response = new ModelResult<OperationIssueViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// Unlike the neighbouring actions, both the route segment and the search property are
        /// named warehouse, and the value lands in LocationLevelMaxSearchModel.Warehouse.
        /// </summary>
        [HttpGet]
        [Route("GetLocationLevelMax/{warehouse?}")]
        public ModelResult<LocationLevelMaxViewModel> GetLocationLevelMax(string warehouse = "")
        {
            List<LocationLevelMaxViewModel> list;
            var param = new LocationLevelMaxSearchModel();
            param.Warehouse = warehouse;
            var result = _otherTransactionManager.GetLocationLevelMax(param, out list);
            ModelResult<LocationLevelMaxViewModel> response = new ModelResult<LocationLevelMaxViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        [HttpGet]
        [Route("GetItem_AssignWarehouse/{warehousecode?}")]
        public ModelResult<Item_AssignWarehouseViewModel> GetItem_AssignWarehouse(string warehousecode = "")
        {
            List<Item_AssignWarehouseViewModel> list;
            var param = new Item_AssignWarehouseSearchModel();
            param.WarehouseCode = warehousecode;
            var result = _otherTransactionManager.GetItem_AssignWarehouse(param, out list);
            ModelResult<Item_AssignWarehouseViewModel> response = new ModelResult<Item_AssignWarehouseViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// The route token itemcode binds to the itemCode parameter because Web API matches
        /// parameter names without regard to case.
        /// </summary>
        [HttpGet]
        [Route("CheckLotNo/{itemcode?}")]
        public ModelResult<bool> CheckLotNo(string itemCode = "")
        {
            List<CheckLotNoViewModel> list;
            bool isMaxNoRunning;
            var param = new CheckLotNoSearchModel();
            param.ItemCode = itemCode;
            // The manager fills both a list and a flag, but only the flag is sent back, in Data
            // rather than ListData.
            var result = _otherTransactionManager.CheckLotNo(param, out list, out isMaxNoRunning);
            ModelResult<bool> response = new ModelResult<bool>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.Data = isMaxNoRunning;
            }
            return response;
        }

        /// <summary>
        /// This is the only POST action: the LotNoSearchModel is bound from the request body, as
        /// Web API does for complex parameters, and passed on without checks here.
        /// </summary>
        [HttpPost]
        [Route("GetLotNo")]
        public ModelResult<LotNoViewModel> GetLotNo(LotNoSearchModel model)
        {
            List<LotNoViewModel> list;
            var result = _otherTransactionManager.GetLotNo(model, out list);
            ModelResult<LotNoViewModel> response = new ModelResult<LotNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// Both segments are optional, but a location can only be given after a warehouse:
        /// .../GetItem_AssignWarehouse_Location/WH01/L1 sets WarehouseCode "WH01" and LocationCode
        /// "L1". The receipt controller's route of the same name takes the two segments in the
        /// opposite order.
        /// </summary>
        [HttpGet]
        [Route("GetItem_AssignWarehouse_Location/{warehousecode?}/{locationcode?}")]
        public ModelResult<Item_AssignWarehouse_LocationViewModel> GetItem_AssignWarehouse_Location(string warehousecode = "", string locationcode = "")
        {
            List<Item_AssignWarehouse_LocationViewModel> list;
            var param = new Item_AssignWarehouse_LocationSearchModel();
            param.WarehouseCode = warehousecode;
            param.LocationCode = locationcode;
            var result = _otherTransactionManager.GetItem_AssignWarehouse_Location(param, out list);
            ModelResult<Item_AssignWarehouse_LocationViewModel> response = new ModelResult<Item_AssignWarehouse_LocationViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// Like CheckLotNo, this returns only the boolean from the manager, in Data, after the same
        /// Success check.
        /// </summary>
        [HttpGet]
        [Route("CheckLocationManager/{warehouse?}")]
        public ModelResult<bool> CheckLocationManager(string warehouse = "")
        {
            List<LocationManagerViewModel> list;
            bool isLocationManager;
            var param = new LocationManagerSearchModel();
            param.Warehouse = warehouse;
            var result = _otherTransactionManager.CheckLocationManager(param, out list, out isLocationManager);
            ModelResult<bool> response = new ModelResult<bool>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.Data = isLocationManager;
            }
            return response;
        }

    }
}
