/*
 * Serves read-only lookups for receipt handling under api/ReceiptTransaction by forwarding them to
 * the injected IReceiptTransactionBl. Every action follows the same sequence: it copies the
 * optional route segment, if there is one, into a new search model and calls the matching business
 * method. It then copies the returned status code into ModelResult.ReturnCode and attaches the out
 * list or flag only when that code equals EMessage.Success. Several endpoints share their names
 * and search models with api/OtherTransaction but go through this controller's own manager. One of
 * them orders its route segments differently. The manager reference is the only state kept.
 */
using IFMS.Handy.BL;
using IFMS.Handy.Dto;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace API.Controllers
{
    [RoutePrefix("api/ReceiptTransaction")]
    public class ReceiptTransactionController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor; every action delegates to it.
        /// </summary>
        private readonly IReceiptTransactionBl _receiptTransactionManager;
        /// <summary>
        /// Without a parameterless constructor, creating this controller depends on the dependency
        /// resolver providing an IReceiptTransactionBl.
        /// </summary>
        public ReceiptTransactionController(IReceiptTransactionBl receiptTransactionManager)
        {
            _receiptTransactionManager = receiptTransactionManager;
        }

        /// <summary>
        /// Takes no parameters, so the manager is called with no search model at all.
        /// </summary>
        [HttpGet]
        [Route("GetItem_Warehouse")]
        public ModelResult<Item_WarehouseViewModel> GetItem_Warehouse()
        {
            List<Item_WarehouseViewModel> list;
            // The return value is the status code; list is filled through the out parameter and
            // forwarded only on Success.
            var result = _receiptTransactionManager.GetItem_Warehouse(out list);
            ModelResult<Item_WarehouseViewModel> response = new ModelResult<Item_WarehouseViewModel>();
            response.ReturnCode = result;
            // Any non-Success code is returned as is, with ListData left unset, so clients must
            // test ReturnCode first.
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// For example, GET api/ReceiptTransaction/GetItem_WarehouseAssign/WH01 sets WarehouseCode
        /// to "WH01"; without the segment, the default empty string is sent to the manager.
        /// </summary>
        [HttpGet]
        [Route("GetItem_WarehouseAssign/{warehousecode?}")]
        public ModelResult<Item_WarehouseAssignViewModel> GetItem_WarehouseAssign(string warehousecode = "")
        {
            List<Item_WarehouseAssignViewModel> list;
            var param = new Item_WarehouseAssignSearchModel();
            param.WarehouseCode = warehousecode;
            var result = _receiptTransactionManager.GetItem_WarehouseAssign(param, out list);
            ModelResult<Item_WarehouseAssignViewModel> response = new ModelResult<Item_WarehouseAssignViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// The optional pono segment fills PONo; when the segment is omitted, PONo is an empty
        /// string.
        /// </summary>
        [HttpGet]
        [Route("GetPONo_Status/{pono?}")]
        public ModelResult<PONo_StatusViewModel> GetPONo_Status(string pono = "")
        {
            List<PONo_StatusViewModel> list;
            var param = new PONo_StatusSearchModel();
            param.PONo = pono;
            var result = _receiptTransactionManager.GetPONo_Status(param, out list);
            ModelResult<PONo_StatusViewModel> response = new ModelResult<PONo_StatusViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }


        /// <summary>
        /// This action and the next take no parameters and differ only in which settings method and
        /// view model they use: PurchaseReceipt here, PurchaseOrderReceipt below.
        /// </summary>
        [HttpGet]
        [Route("GetSetting_LotNo_PurchaseReceipt")]
        public ModelResult<Setting_LotNo_PurchaseReceiptViewModel> GetSetting_LotNo_PurchaseReceipt()
        {
            List<Setting_LotNo_PurchaseReceiptViewModel> list;
            var result = _receiptTransactionManager.GetSetting_LotNo_PurchaseReceipt(out list);
            ModelResult<Setting_LotNo_PurchaseReceiptViewModel> response = new ModelResult<Setting_LotNo_PurchaseReceiptViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }

        [HttpGet]
        [Route("GetSetting_LotNo_PurchaseOrderReceipt")]
        public ModelResult<Setting_LotNo_PurchaseOrderReceiptViewModel> GetSetting_LotNo_PurchaseOrderReceipt()
        {
            List<Setting_LotNo_PurchaseOrderReceiptViewModel> list;
            // Same status-code and out-list contract as the other lookups; the settings rows reach
            // the client only on Success.
            var result = _receiptTransactionManager.GetSetting_LotNo_PurchaseOrderReceipt(out list);
            ModelResult<Setting_LotNo_PurchaseOrderReceiptViewModel> response = new ModelResult<Setting_LotNo_PurchaseOrderReceiptViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// The itemcode segment goes to Lot_SupplierCodeSearchModel.ItemCode; here the parameter
        /// name matches the route token exactly.
        /// </summary>
        [HttpGet]
        [Route("GetLot_SupplierCode/{itemcode?}")]
        public ModelResult<Lot_SupplierCodeViewModel> GetLot_SupplierCode(string itemcode = "")
        {
            List<Lot_SupplierCodeViewModel> list;
            var param = new Lot_SupplierCodeSearchModel();
            param.ItemCode = itemcode;
            var result = _receiptTransactionManager.GetLot_SupplierCode(param, out list);
            ModelResult<Lot_SupplierCodeViewModel> response = new ModelResult<Lot_SupplierCodeViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// The supplier segment fills Supplier_FollowPONoSearchModel.Supplier; an omitted segment
        /// yields an empty string.
        /// </summary>
        [HttpGet]
        [Route("GetSupplier_FollowPONo/{supplier?}")]
        public ModelResult<Supplier_FollowPONoViewModel> GetSupplier_FollowPONo(string supplier = "")
        {
            List<Supplier_FollowPONoViewModel> list;
            var param = new Supplier_FollowPONoSearchModel();
            param.Supplier = supplier;
            var result = _receiptTransactionManager.GetSupplier_FollowPONo(param, out list);
            ModelResult<Supplier_FollowPONoViewModel> response = new ModelResult<Supplier_FollowPONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// The generic code segment is stored in BusinessPartnerCodeSearchModel.Code before the
        /// manager is called.
        /// </summary>
        [HttpGet]
        [Route("GetBusinessPartnerCode/{code?}")]
        public ModelResult<BusinessPartnerCodeViewModel> GetBusinessPartnerCode(string code = "")
        {
            List<BusinessPartnerCodeViewModel> list;
            var param = new BusinessPartnerCodeSearchModel();
            param.Code = code;
            var result = _receiptTransactionManager.GetBusinessPartnerCode(param, out list);
            ModelResult<BusinessPartnerCodeViewModel> response = new ModelResult<BusinessPartnerCodeViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// Uses the same route and search model as the OtherTransaction action, but the query goes
        /// through IReceiptTransactionBl, so results depend on that manager's implementation.
        /// </summary>
        [HttpGet]
        [Route("GetLocationLevelMax/{warehouse?}")]
        public ModelResult<LocationLevelMaxViewModel> GetLocationLevelMax(string warehouse = "")
        {
            List<LocationLevelMaxViewModel> list;
            var param = new LocationLevelMaxSearchModel();
            param.Warehouse = warehouse;
            var result = _receiptTransactionManager.GetLocationLevelMax(param, out list);
            ModelResult<LocationLevelMaxViewModel> response = new ModelResult<LocationLevelMaxViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }

        /// <summary>
        /// itemcode binds to itemCode without regard to case, and only the isMaxNoRunning flag is
        /// sent back, in Data.
        /// </summary>
        [HttpGet]
        [Route("CheckLotNo/{itemcode?}")]
        public ModelResult<bool> CheckLotNo(string itemCode = "")
        {
            List<CheckLotNoViewModel> list;
            bool isMaxNoRunning;
            var param = new CheckLotNoSearchModel();
            param.ItemCode = itemCode;
            var result = _receiptTransactionManager.CheckLotNo(param, out list, out isMaxNoRunning);
            ModelResult<bool> response = new ModelResult<bool>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.Data = isMaxNoRunning;
            }
            return response;
        }
        /// <summary>
        /// Segment order here is location first, then warehouse, the reverse of the
        /// api/OtherTransaction route of the same name. For example,
        /// .../GetItem_AssignWarehouse_Location/L1/WH01 sets LocationCode "L1" and WarehouseCode
        /// "WH01". Because both segments are optional, a warehouse can only be given together with
        /// a location.
        /// </summary>
        [HttpGet]
        [Route("GetItem_AssignWarehouse_Location/{locationcode?}/{warehousecode?}")]
        public ModelResult<Item_AssignWarehouse_LocationViewModel> GetItem_AssignWarehouse_Location(string locationcode = "", string warehousecode = "")
        {
            List<Item_AssignWarehouse_LocationViewModel> list;
            var param = new Item_AssignWarehouse_LocationSearchModel();
            param.LocationCode = locationcode;
            param.WarehouseCode = warehousecode;
            var result = _receiptTransactionManager.GetItem_AssignWarehouse_Location(param, out list);
            ModelResult<Item_AssignWarehouse_LocationViewModel> response = new ModelResult<Item_AssignWarehouse_LocationViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// Unlike the OtherTransaction version, this one accepts an optional warehousecode and
        /// passes it to the manager inside a WarehouseActiveSearchModel.
        /// </summary>
        [HttpGet]
        [Route("GetWarehouseActive/{warehousecode?}")]
        public ModelResult<WarehouseActiveViewModel> GetWarehouseActive(string warehousecode = "")
        {
            List<WarehouseActiveViewModel> list;
            var param = new WarehouseActiveSearchModel();
            param.WarehouseCode = warehousecode;
            var result = _receiptTransactionManager.GetWarehouseActive(param, out list);
            ModelResult<WarehouseActiveViewModel> response = new ModelResult<WarehouseActiveViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// Returns only the isLocationManager flag, in Data, and only when the manager reports
        /// Success.
        /// </summary>
        [HttpGet]
        [Route("CheckLocationManager/{warehouse?}")]
        public ModelResult<bool> CheckLocationManager(string warehouse = "")
        {
            List<LocationManagerViewModel> list;
            bool isLocationManager;
            var param = new LocationManagerSearchModel();
            param.Warehouse = warehouse;
            var result = _receiptTransactionManager.CheckLocationManager(param, out list, out isLocationManager);
            ModelResult<bool> response = new ModelResult<bool>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.Data = isLocationManager;
            }
            return response;
        }

        /// <summary>
        /// Follows the OtherTransaction action with the same route, but forwards WarehouseCode to
        /// this controller's manager.
        /// </summary>
        [HttpGet]
        [Route("GetItem_AssignWarehouse/{warehousecode?}")]
        public ModelResult<Item_AssignWarehouseViewModel> GetItem_AssignWarehouse(string warehousecode = "")
        {
            List<Item_AssignWarehouseViewModel> list;
            var param = new Item_AssignWarehouseSearchModel();
            param.WarehouseCode = warehousecode;
            var result = _receiptTransactionManager.GetItem_AssignWarehouse(param, out list);
            ModelResult<Item_AssignWarehouseViewModel> response = new ModelResult<Item_AssignWarehouseViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// The ponocode segment fills Item_FollowPOSearchModel.PONoCode, a different property name
        /// from the PONo used by GetPONo_Status.
        /// </summary>
        [HttpGet]
        [Route("GetItem_FollowPO/{ponocode?}")]
        public ModelResult<Item_FollowPOViewModel> GetItem_FollowPO(string ponocode = "")
        {
            List<Item_FollowPOViewModel> list;
            var param = new Item_FollowPOSearchModel();
            param.PONoCode = ponocode;
            var result = _receiptTransactionManager.GetItem_FollowPO(param, out list);
            ModelResult<Item_FollowPOViewModel> response = new ModelResult<Item_FollowPOViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }

        /// <summary>
        /// Has the same shape as GetItem_AssignWarehouse: the warehouse code is wrapped in an
        /// OperationIssueSearchModel and the list is returned on Success.
        /// </summary>
        [HttpGet]
        [Route("GetOperationIssue/{warehousecode?}")]
        public ModelResult<OperationIssueViewModel> GetOperationIssue(string warehousecode = "")
        {
            List<OperationIssueViewModel> list;
            var param = new OperationIssueSearchModel();
            param.WarehouseCode = warehousecode;
            var result = _receiptTransactionManager.GetOperationIssue(param, out list);
            ModelResult<OperationIssueViewModel> response = new ModelResult<OperationIssueViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }
        /// <summary>
        /// The transaction segment fills Item_TransactionNoSearchModel.Transaction; as with the
        /// other actions, ListData is set only when the manager reports Success.
        /// </summary>
        [HttpGet]
        [Route("GetItem_TransactionNo/{transaction?}")]
        public ModelResult<Item_TransactionNoViewModel> GetItem_TransactionNo(string transaction = "")
        {
            List<Item_TransactionNoViewModel> list;
            var param = new Item_TransactionNoSearchModel();
            param.Transaction = transaction;
            var result = _receiptTransactionManager.GetItem_TransactionNo(param, out list);
            ModelResult<Item_TransactionNoViewModel> response = new ModelResult<Item_TransactionNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = list;
            }
            return response;
        }

    }
}
