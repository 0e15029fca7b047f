/*
 * Exposes read-only issue-transaction lookups as Web API endpoints under api/IssueTransaction.
 * Each action builds a search model from route segments, or takes one from the POST body. It then
 * calls the matching IIssueTransactionBl method, which returns an int status and fills
 * out-parameters. The result is wrapped in a ModelResult: ReturnCode is always set to the status,
 * while ListData or Data is filled only when the status equals EMessage.Success. Apart from the
 * injected business object, the controller keeps no state between calls.
 */
using IFMS.Handy.BL;
using IFMS.Handy.Dto;
using System.Collections.Generic;
using System.Web.Http;

namespace API.Controllers
{
    /// <summary>
    /// Combined with each Route attribute, this gives URLs such as
    /// api/IssueTransaction/GetEmployee_Code/E01. These attributes work only because WebApiConfig
    /// calls MapHttpAttributeRoutes.
    /// </summary>
    [RoutePrefix("api/IssueTransaction")]
    public class IssueTransactionController : ApiController
    {
        /// <summary>
        /// Business-logic object that performs every lookup. It is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly IIssueTransactionBl _issueTransactionManager;

        /// <summary>
        /// Web API creates the controller through UnityResolver, which resolves IIssueTransactionBl
        /// to IssueTransactionBl as registered in UnityConfig.
        /// </summary>
        public IssueTransactionController(IIssueTransactionBl issueTransactionManager)
        {
            _issueTransactionManager = issueTransactionManager;
        }

        #region Get Data

        /// <summary>
        /// The route placeholder is lowercase while the parameter is camel-cased, and Web API
        /// matches them case-insensitively. When the segment is omitted, employeeCode falls back to
        /// the empty string.
        /// </summary>
        [HttpGet]
        [Route("GetEmployee_Code/{employeecode?}")]
        public ModelResult<Employee_CodeViewModel> GetEmployee_Code(string employeeCode = "")
        {
            List<Employee_CodeViewModel> list;

            var searchModel = new Employee_CodeSearchModel
            {
                EmployeeCode = employeeCode
            };

            var result = _issueTransactionManager.GetEmployee_Code(searchModel, out list);
            var res = new ModelResult<Employee_CodeViewModel>();
            // ReturnCode is set before the success check, so a failing status still reaches the
            // client. In that case ListData is not assigned, and whatever the out list holds is
            // dropped.
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Keyed by warehouse. For example, GET api/IssueTransaction/GetLocationLevelMax/W01 sends
        /// Warehouse = "W01", and a bare GetLocationLevelMax sends an empty string.
        /// </summary>
        [HttpGet]
        [Route("GetLocationLevelMax/{warehouse?}")]
        public ModelResult<LocationLevelMaxViewModel> GetLocationLevelMax(string warehouse = "")
        {
            List<LocationLevelMaxViewModel> list;

            var searchModel = new LocationLevelMaxSearchModel
            {
                Warehouse = warehouse
            };

            var result = _issueTransactionManager.GetLocationLevelMax(searchModel, out list);
            var res = new ModelResult<LocationLevelMaxViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Unlike the list lookups, this returns a ModelResult&lt;bool&gt;, with the flag placed in
        /// Data rather than ListData.
        /// </summary>
        [HttpGet]
        [Route("CheckLotNo/{itemcode?}")]
        public ModelResult<bool> CheckLotNo(string itemCode = "")
        {
            List<CheckLotNoViewModel> list;
            bool isMaxNoRunning;

            var searchModel = new CheckLotNoSearchModel
            {
                ItemCode = itemCode
            };

            // The business call reports two outputs. Only isMaxNoRunning is forwarded, and only on
            // success; otherwise Data is not assigned.
            var result = _issueTransactionManager.CheckLotNo(searchModel, out list, out isMaxNoRunning);
            var res = new ModelResult<bool>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.Data = isMaxNoRunning;
            }

            return res;
        }

        /// <summary>
        /// Another flag endpoint: when the status is Success, Data holds isLocationManager for the
        /// given warehouse.
        /// </summary>
        [HttpGet]
        [Route("CheckLocationManager/{warehouse?}")]
        public ModelResult<bool> CheckLocationManager(string warehouse = "")
        {
            List<LocationManagerViewModel> list;
            bool isLocationManager;

            var searchModel = new LocationManagerSearchModel
            {
                Warehouse = warehouse
            };

            var result = _issueTransactionManager.CheckLocationManager(searchModel, out list, out isLocationManager);
            var res = new ModelResult<bool>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.Data = isLocationManager;
            }

            return res;
        }

        [HttpGet]
        [Route("GetItem_AssignWarehouse/{warehousecode?}")]
        public ModelResult<Item_AssignWarehouseViewModel> GetItem_AssignWarehouse(string warehouseCode = "")
        {
            List<Item_AssignWarehouseViewModel> list;

            var searchModel = new Item_AssignWarehouseSearchModel
            {
                WarehouseCode = warehouseCode
            };

            var result = _issueTransactionManager.GetItem_AssignWarehouse(searchModel, out list);
            var res = new ModelResult<Item_AssignWarehouseViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Both segments are positional. For example, .../GetItem_AssignWarehouse_Location/L01/W01
        /// binds LocationCode "L01" and WarehouseCode "W01", while .../W01 alone binds W01 as the
        /// location code. A warehouse code can therefore only be sent with a location code before
        /// it.
        /// </summary>
        [HttpGet]
        [Route("GetItem_AssignWarehouse_Location/{locationcode?}/{warehousecode?}")]
        public ModelResult<Item_AssignWarehouse_LocationViewModel> GetItem_AssignWarehouse_Location(string locationCode = "", string warehouseCode = "")
        {
            List<Item_AssignWarehouse_LocationViewModel> list;

            var searchModel = new Item_AssignWarehouse_LocationSearchModel
            {
                LocationCode = locationCode,
                WarehouseCode = warehouseCode,
            };

            var result = _issueTransactionManager.GetItem_AssignWarehouse_Location(searchModel, out list);
            var res = new ModelResult<Item_AssignWarehouse_LocationViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Looks up by warehouse code. An omitted segment becomes an empty WarehouseCode, which is
        /// passed to the business layer as is.
        /// </summary>
        [HttpGet]
        [Route("GetWarehouseActive/{warehousecode?}")]
        public ModelResult<WarehouseActiveViewModel> GetWarehouseActive(string warehouseCode = "")
        {
            List<WarehouseActiveViewModel> list;

            var searchModel = new WarehouseActiveSearchModel
            {
                WarehouseCode = warehouseCode
            };

            var result = _issueTransactionManager.GetWarehouseActive(searchModel, out list);
            var res = new ModelResult<WarehouseActiveViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Binds the warehouse code the same way as GetItem_AssignWarehouse, but calls the separate
        /// GetItem_WarehouseAssign business method and returns its own view model list.
        /// </summary>
        [HttpGet]
        [Route("GetItem_WarehouseAssign/{warehousecode?}")]
        public ModelResult<Item_WarehouseAssignViewModel> GetItem_WarehouseAssign(string warehouseCode = "")
        {
            List<Item_WarehouseAssignViewModel> list;

            var searchModel = new Item_WarehouseAssignSearchModel
            {
                WarehouseCode = warehouseCode
            };

            var result = _issueTransactionManager.GetItem_WarehouseAssign(searchModel, out list);
            var res = new ModelResult<Item_WarehouseAssignViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Takes no input, so no search model is built, and the business call receives only the out
        /// list.
        /// </summary>
        [HttpGet]
        [Route("GetCustomer_Active")]
        public ModelResult<Customer_ActiveViewModel> GetCustomer_Active()
        {
            List<Customer_ActiveViewModel> list;

            var result = _issueTransactionManager.GetCustomer_Active(out list);
            var res = new ModelResult<Customer_ActiveViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Despite the Check prefix, this returns matching customers in ListData rather than a bool
        /// in Data, unlike CheckLotNo and CheckLocationManager.
        /// </summary>
        [HttpGet]
        [Route("CheckCustomer/{customercode?}")]
        public ModelResult<CustomerViewModel> CheckCustomer(string customerCode = "")
        {
            List<CustomerViewModel> list;

            var searchModel = new CustomerSearchModel
            {
                CustomerCode = customerCode
            };

            var result = _issueTransactionManager.CheckCustomer(searchModel, out list);
            var res = new ModelResult<CustomerViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// This endpoint and the _CustomerType variant below bind the same single code segment.
        /// They differ only in the business method they call and the view model they return.
        /// </summary>
        [HttpGet]
        [Route("GetBusinessPartnerCode/{code?}")]
        public ModelResult<BusinessPartnerCodeViewModel> GetBusinessPartnerCode(string code = "")
        {
            List<BusinessPartnerCodeViewModel> list;

            var searchModel = new BusinessPartnerCodeSearchModel
            {
                Code = code
            };

            var result = _issueTransactionManager.GetBusinessPartnerCode(searchModel, out list);
            var res = new ModelResult<BusinessPartnerCodeViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        [HttpGet]
        [Route("GetBusinessPartnerCode_CustomerType/{code?}")]
        public ModelResult<BusinessPartnerCode_CustomerTypeViewModel> GetBusinessPartnerCode_CustomerType(string code = "")
        {
            List<BusinessPartnerCode_CustomerTypeViewModel> list;

            var searchModel = new BusinessPartnerCode_CustomerTypeSearchModel
            {
                Code = code
            };

            var result = _issueTransactionManager.GetBusinessPartnerCode_CustomerType(searchModel, out list);
            var res = new ModelResult<BusinessPartnerCode_CustomerTypeViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// POST endpoint: the complex search model is read from the request body, not the URL. An
        /// empty body leaves model null, and it is passed to the business layer as is.
        /// </summary>
        [HttpPost]
        [Route("GetItem_WH_Location_PONo")]
        public ModelResult<Item_WH_Location_PONoViewModel> GetItem_WH_Location_PONo(Item_WH_Location_PONoSearchModel model)
        {
            List<Item_WH_Location_PONoViewModel> list;

            var result = _issueTransactionManager.GetItem_WH_Location_PONo(model, out list);
            var res = new ModelResult<Item_WH_Location_PONoViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Reads its model from the body in the same way as GetItem_WH_Location_PONo and forwards
        /// the LotNoSearchModel unchanged.
        /// </summary>
        [HttpPost]
        [Route("GetLotNo")]
        public ModelResult<LotNoViewModel> GetLotNo(LotNoSearchModel model)
        {
            List<LotNoViewModel> list;

            var result = _issueTransactionManager.GetLotNo(model, out list);
            var res = new ModelResult<LotNoViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        [HttpGet]
        [Route("GetOperationIssue/{warehousecode?}")]
        public ModelResult<OperationIssueViewModel> GetOperationIssue(string warehouseCode = "")
        {
            List<OperationIssueViewModel> list;

            var searchModel = new OperationIssueSearchModel
            {
                WarehouseCode = warehouseCode
            };

            var result = _issueTransactionManager.GetOperationIssue(searchModel, out list);
            var res = new ModelResult<OperationIssueViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Parameterless like GetCustomer_Active: the route has no segment, and the business call
        /// receives only the out list.
        /// </summary>
        [HttpGet]
        [Route("GetPONo_Outsource")]
        public ModelResult<PONo_OutsourceViewModel> GetPONo_Outsource()
        {
            List<PONo_OutsourceViewModel> list;

            var result = _issueTransactionManager.GetPONo_Outsource(out list);
            var res = new ModelResult<PONo_OutsourceViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// The single segment is named transaction and fills
        /// Item_TransactionNoSearchModel.Transaction. Omitting it sends an empty string.
        /// </summary>
        [HttpGet]
        [Route("GetItem_TransactionNo/{transaction?}")]
        public ModelResult<Item_TransactionNoViewModel> GetItem_TransactionNo(string transaction = "")
        {
            List<Item_TransactionNoViewModel> list;

            var searchModel = new Item_TransactionNoSearchModel
            {
                Transaction = transaction
            };

            var result = _issueTransactionManager.GetItem_TransactionNo(searchModel, out list);
            var res = new ModelResult<Item_TransactionNoViewModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// GetItemComponentFromBOMModel serves as both the search model and the result type. The
        /// three segments are positional: .../GetItemComponentFromBOM/I01/P01/C01 sets
        /// InstructionNo I01, ProductionItemCode P01 and ItemCode C01. A later segment can only be
        /// given after the earlier ones.
        /// </summary>
        [HttpGet]
        [Route("GetItemComponentFromBOM/{InstructionNo?}/{ProductionItemCode?}/{ItemCode?}")]
        public ModelResult<GetItemComponentFromBOMModel> GetItemComponentFromBOM(string InstructionNo = "", string ProductionItemCode = "", string ItemCode = "")
        {
            List<GetItemComponentFromBOMModel> list;

            var searchModel = new GetItemComponentFromBOMModel
            {
                InstructionNo = InstructionNo,
                ProductionItemCode = ProductionItemCode,
                ItemCode = ItemCode
            };

            var result = _issueTransactionManager.GetItemComponentFromBOM(searchModel, out list);
            var res = new ModelResult<GetItemComponentFromBOMModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }

        /// <summary>
        /// Takes the same three positional segments and model as GetItemComponentFromBOM, but is
        /// routed to GetNeedQtyComponentFromBOM in the business layer.
        /// </summary>
        [HttpGet]
        [Route("GetNeedQtyComponentFromBOM/{InstructionNo?}/{ProductionItemCode?}/{ItemCode?}/")]
        public ModelResult<GetItemComponentFromBOMModel> GetNeedQtyComponentFromBOM(string InstructionNo = "", string ProductionItemCode = "", string ItemCode = "")
        {
            List<GetItemComponentFromBOMModel> list;

            var searchModel = new GetItemComponentFromBOMModel
            {
                InstructionNo = InstructionNo,
                ProductionItemCode = ProductionItemCode,
                ItemCode = ItemCode
            };

            var result = _issueTransactionManager.GetNeedQtyComponentFromBOM(searchModel, out list);
            var res = new ModelResult<GetItemComponentFromBOMModel>();
            res.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                res.ListData = list;
            }

            return res;
        }
        #endregion
    }
}
