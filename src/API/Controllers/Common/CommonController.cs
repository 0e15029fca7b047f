/*
 * Exposes lookup and update endpoints under api/common as a thin HTTP layer over one ICommonBl
 * manager. Lookup actions build a search model from route segments, take one from the request
 * body, or pass nothing. They then call the matching manager method, which returns an integer
 * status and hands its rows back through an out parameter, and wrap both in a ModelResult. Rows
 * reach the client only when the status equals EMessage.Success; otherwise the response carries
 * the code alone. GetLoginOnline chains two manager calls, and the three write actions return only
 * the manager's status.
 */
using IFMS.Handy.BL;
using IFMS.Handy.Dto;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;

namespace API.Controllers.Common
{
    /// <summary>
    /// Every route below is relative to this prefix, so the GetItem action answers GET
    /// api/common/GetItem/{itemcode}. Web API registers these attribute routes only when its
    /// configuration maps attribute routes.
    /// </summary>
    [RoutePrefix("api/common")]
    public class CommonController : ApiController
    {
        /// <summary>
        /// The business-layer manager that every action delegates to. It is set once in the
        /// constructor and never replaced, so all calls within one controller instance share it.
        /// </summary>
        private readonly ICommonBl _commonManager;
        #region [  Constructor  ]
        /// <summary>
        /// Constructor Set Manager
        /// </summary>
        /// <param name="commonManager"></param>
        public CommonController(ICommonBl commonManager)
        {
            // The controller has no parameterless constructor, so Web API can only build it
            // through a dependency resolver that supplies an ICommonBl. The value is stored
            // without a check, so a null manager would only show up as a NullReferenceException in
            // the first action that calls it.
            _commonManager = commonManager;
        }
        #endregion
        #region [ public method ]
        /// <summary>
        /// get login online by user account
        /// </summary>
        [Route("GetLoginOnline")]
        [HttpPost]
        public ModelResult<LoginOnlineViewModel> GetLoginOnline(LoginOnlineSearchModel model)
        {
            // Both locals are out targets. C# forces the manager to assign them before it returns,
            // so they are definitely set when they are read below.
            LoginOnlineViewModel dataResult;
            List<ScreenDTO> screen;
            // Only this first call's status becomes ReturnCode. The screen lookup that follows
            // cannot change the code the client sees.
            var result = _commonManager.GetLoginOnline(model, out dataResult);
            // Screens are fetched whenever a login record came back, whatever the status. If the
            // status is not Success but a record was still assigned, the screens are loaded and
            // then dropped at the Success check below.
            if (dataResult != null)
            {
                // Uses the same search model as the login lookup. The int that GetScreen returns
                // is discarded; only the list it assigns through the out parameter is used.
                _commonManager.GetScreen(model, out screen);
                // A null or empty screen list leaves lstScreen as the login record already had it,
                // rather than overwriting it with an empty list.
                if (screen != null && screen.Count > 0)
                {
                    dataResult.lstScreen = screen;
                }
            }
            var response = new ModelResult<LoginOnlineViewModel>();
            response.ReturnCode = result;
            // The login result is a single record, so it goes in Data, not ListData. For example,
            // status Success with two screens returns the record with both screens in lstScreen;
            // any other status returns only ReturnCode.
            if (result == (int)EMessage.Success)
            {
                response.Data = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Single-record login lookup with no screen step. The LoginSearchModel is a complex
        /// parameter, so Web API binds it from the POST body. The route's {itemCode} segment is not
        /// bound to any parameter and never reaches the manager.
        /// </summary>
        [Route("GetLogin/{itemCode}")]
        [HttpPost]
        public ModelResult<LoginViewModel> GetLogin(LoginSearchModel model)
        {
            LoginViewModel dataResult;
            var result = _commonManager.GetLogin(model, out dataResult);

            // Same envelope as GetLoginOnline. On any status other than Success, Data stays as the
            // new ModelResult left it.
            var response = new ModelResult<LoginViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.Data = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Employee
        /// </summary>
        /// <returns>Returns response model with a list of employee</returns>
        [Route("GetEmployee/{employeeCode?}")]
        [HttpGet]
        public ModelResult<EmployeeViewModel> GetEmployee(string employeeCode = "")
        {
            // GET api/common/GetEmployee/E01 sets EmployeeCode to "E01". Leaving off the segment
            // uses the empty-string default, so the manager gets "" rather than null and decides
            // what an empty code returns.
            List<EmployeeViewModel> dataResult;
            EmployeeSearchModel searchModel = new EmployeeSearchModel();
            searchModel.EmployeeCode = employeeCode;
            var result = _commonManager.GetEmployee(searchModel ,out dataResult);

            var response = new ModelResult<EmployeeViewModel>();
            response.ReturnCode = result;
            // The manager's list is put in ListData as it was assigned, without a null check, so a
            // Success status with a null list reaches the client as a null list.
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Item
        /// </summary>
        /// <returns>Returns response model with a list of Item</returns>
        [Route("GetItem/{itemcode?}")]
        [HttpGet]
        public ModelResult<ItemViewModel> GetItem(string itemCode = "")
        {
            // The route segment is spelled itemcode and the parameter itemCode. Web API matches
            // route values to parameter names without regard to case, so GET api/common/GetItem/X1
            // binds "X1".
            List<ItemViewModel> dataResult;
            ItemSearchModel searchModel = new ItemSearchModel();
            searchModel.ItemCode = itemCode;
            // The manager gets only ItemCode. Any other filtering by item lives in the manager,
            // not here.
            var result = _commonManager.GetItem(searchModel, out dataResult);

            var response = new ModelResult<ItemViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Units
        /// </summary>
        /// <returns>Returns response model with a list of Unit</returns>
        [Route("GetUnits/{itemcode?}")]
        [HttpGet]
        public ModelResult<UnitsViewModel> GetUnits(string itemCode = "")
        {
            // Units are keyed by item code, with the same case-insensitive binding as GetItem. An
            // omitted segment sends ItemCode "" to the manager.
            List<UnitsViewModel> dataResult;
            UnitsSearchModel searchModel = new UnitsSearchModel();
            searchModel.ItemCode = itemCode;
            var result = _commonManager.GetUnits(searchModel, out dataResult);

            var response = new ModelResult<UnitsViewModel>();
            response.ReturnCode = result;
            // On a non-Success status, ListData stays unset and the unit rows the manager assigned
            // are not sent.
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of SONo
        /// </summary>
        /// <returns>Returns response model with a list of SONo</returns>
        [Route("GetSONo/{warehousecode?}/{location?}")]
        [HttpGet]
        public ModelResult<SONoViewModel> GetSONo(string warehousecode = "", string location = "")
        {
            // Optional segments bind by position. GET api/common/GetSONo/W1/L1 sets WarehouseCode
            // "W1" and LocationCode "L1", and GetSONo/W1 leaves LocationCode "". A location cannot
            // be sent without a warehouse segment in front of it.
            List<SONoViewModel> dataResult;
            SONoSearchModel searchModel = new SONoSearchModel();
            searchModel.WarehouseCode = warehousecode;
            searchModel.LocationCode = location;
            // The parameter named location is stored in the LocationCode field, so the search
            // model's field name differs from the route's.
            var result = _commonManager.GetSONo(searchModel, out dataResult);

            var response = new ModelResult<SONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }


        /// <summary>
        /// Get a List of Warehouse
        /// </summary>
        /// <returns>Returns response model with a list of Warehouse</returns>
        [Route("GetWarehouse/{warehousecode?}")]
        [HttpGet]
        public ModelResult<WarehouseViewModel> GetWarehouse(string warehousecode = "")
        {
            // One optional warehouse code. GetWarehouse/W1 sends "W1", and a bare GetWarehouse
            // sends "".
            List<WarehouseViewModel> dataResult;
            WarehouseSearchModel searchModel = new WarehouseSearchModel();
            searchModel.WarehouseCode = warehousecode;
            var result = _commonManager.GetWarehouse(searchModel, out dataResult);

            var response = new ModelResult<WarehouseViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Location
        /// </summary>
        /// <returns>Returns response model with a list of Location</returns>
        [Route("GetLocation/{warehousecode?}/{locationcode?}")]
        [HttpGet]
        public ModelResult<LocationViewModel> GetLocation(string warehousecode = "",string locationcode = "")
        {
            // Same two-segment shape as GetSONo, but the second segment is named locationcode.
            // GetLocation/W1/L1 fills WarehouseCode and LocationCode in that order.
            List<LocationViewModel> dataResult;
            LocationSearchModel searchModel = new LocationSearchModel();
            searchModel.WarehouseCode = warehousecode;
            searchModel.LocationCode = locationcode;
            var result = _commonManager.GetLocation(searchModel, out dataResult);

            var response = new ModelResult<LocationViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Check Location Online
        /// </summary>
        /// <returns>Returns response model Location</returns>
        [Route("CheckLocationOnline/{location?}")]
        [HttpGet]
        public ModelResult<CheckLocationOnlineViewModel> CheckLocationOnline(string location = "")
        {
            // The location segment goes into the search model's Code field, not a LocationCode
            // field. The search model is built before the out list is declared, which has no
            // effect on the result.
            CheckLocationOnlineSearchModel searchModel = new CheckLocationOnlineSearchModel();
            searchModel.Code = location;
            List<CheckLocationOnlineViewModel> dataResult;

            // Despite the Check name, this returns rows in ListData rather than a single flag. The
            // client reads the outcome from ReturnCode and the rows together.
            var result = _commonManager.CheckLocationOnline(searchModel, out dataResult);
            var response = new ModelResult<CheckLocationOnlineViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Operation
        /// </summary>
        /// <returns>Returns response model with a list of Operation</returns>
        [Route("GetOperation/{warehousecode?}/{operationcode?}")]
        [HttpGet]
        public ModelResult<OperationViewModel> GetOperation(string warehousecode = "", string operationcode = "")
        {
            // Operations filtered by warehouse and operation code, bound positionally.
            // GetOperation/W1/OP1 sets both, and GetOperation/W1 leaves OperationCode "".
            List<OperationViewModel> dataResult;
            OperationSearchModel searchModel = new OperationSearchModel();
            searchModel.WarehouseCode = warehousecode;
            searchModel.OperationCode = operationcode;
            var result = _commonManager.GetOperation(searchModel, out dataResult);

            var response = new ModelResult<OperationViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Operation By PONo
        /// </summary>
        /// <returns>Returns response model with a list of Operation By PONo</returns>
        [Route("GetOperationByPONo/{ponocode?}/{operationcode?}")]
        [HttpGet]
        public ModelResult<OperationByPONoViewModel> GetOperationByPONo(string ponocode = "", string operationcode = "")
        {
            // The first segment is a purchase order number stored in PONoCode, and the second an
            // operation code. Both default to "" when omitted.
            List<OperationByPONoViewModel> dataResult;
            OperationByPONoSearchModel searchModel = new OperationByPONoSearchModel();
            searchModel.PONoCode = ponocode;
            searchModel.OperationCode = operationcode;
            var result = _commonManager.GetOperationByPONo(searchModel, out dataResult);

            var response = new ModelResult<OperationByPONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Stock Data
        /// </summary>
        /// <returns>Returns response model with a list of Stock Data</returns>
        [Route("GetStockData")]
        [HttpPost]
        public ModelResult<StockDataViewModel> GetStockData(StockDataSearchModel model)
        {
            // The criteria come from the POST body. The bound model is passed straight to the
            // manager without validation, and Web API binds null for an empty body.
            List<StockDataViewModel> dataResult;

            // Only the status decides whether the stock rows are exposed. The controller does not
            // inspect the list's size.
            var result = _commonManager.GetStockData(model, out dataResult);

            var response = new ModelResult<StockDataViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Item Stock
        /// </summary>
        /// <returns>Returns response model with a list of Item Stock</returns>
        [Route("GetItemStock")]
        [HttpPost]
        public ModelResult<ItemStockViewModel> GetItemStock(ItemStockSearchModel model)
        {
            // Same body-bound pattern as GetStockData, but it uses the ItemStock search and view
            // models and the manager's GetItemStock.
            List<ItemStockViewModel> dataResult;

            var result = _commonManager.GetItemStock(model, out dataResult);

            var response = new ModelResult<ItemStockViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Item Stock Total
        /// </summary>
        /// <returns>Returns response model with a list of Item Stock Total</returns>
        [Route("GetItemStockTotal")]
        [HttpPost]
        public ModelResult<ItemStockTotalViewModel> GetItemStockTotal(ItemStockTotalSearchModel model)
        {
            // Totals use their own search model type, so a body shaped for GetItemStock is not
            // necessarily valid here. It binds to ItemStockTotalSearchModel's properties only.
            List<ItemStockTotalViewModel> dataResult;

            var result = _commonManager.GetItemStockTotal(model, out dataResult);

            var response = new ModelResult<ItemStockTotalViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Status
        /// </summary>
        /// <returns>Returns response model with a list of Status</returns>
        [Route("GetStatus")]
        [HttpGet]
        public ModelResult<StatusViewModel> GetStatus()
        {
            // Takes no input. The manager overload receives only the out list, so every call asks
            // for the same status list.
            List<StatusViewModel> dataResult;

            // On Success the whole list is returned. There is no paging or filtering at this
            // layer.
            var result = _commonManager.GetStatus( out dataResult);

            var response = new ModelResult<StatusViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Trans Sales Order No List 
        /// </summary>
        /// <returns>Returns response model with a list of Trans SO No List</returns>
        [Route("GetTransSalesOrderNoList/{documentnumbercode?}")]
        [HttpGet]
        public ModelResult<TransSalesOrderNoListViewModel> GetTransSalesOrderNoList(string documentnumbercode = "")
        {
            // One optional document number segment, stored in DocumentNumberCode.
            // GetTransSalesOrderNoList with no segment sends "".
            List<TransSalesOrderNoListViewModel> dataResult;
            TransSalesOrderNoListSearchModel searchModel = new TransSalesOrderNoListSearchModel();
            searchModel.DocumentNumberCode = documentnumbercode;
            var result = _commonManager.GetTransSalesOrderNoList(searchModel,out dataResult);

            var response = new ModelResult<TransSalesOrderNoListViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Trans Purchase Order No List 
        /// </summary>
        /// <returns>Returns response model with a list of Trans PO No List</returns>
        [Route("GetTransPurchaseOrderNoList/{documentnumbercode?}")]
        [HttpGet]
        public ModelResult<TransPurchaseOrderNoListViewModel> GetTransPurchaseOrderNoList(string documentnumbercode = "")
        {
            // The purchase-order twin of GetTransSalesOrderNoList. The search model field is also
            // DocumentNumberCode, but the manager call and result types differ.
            List<TransPurchaseOrderNoListViewModel> dataResult;
            TransPurchaseOrderNoListSearchModel searchModel = new TransPurchaseOrderNoListSearchModel();
            searchModel.DocumentNumberCode = documentnumbercode;
            var result = _commonManager.GetTransPurchaseOrderNoList(searchModel, out dataResult);

            var response = new ModelResult<TransPurchaseOrderNoListViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Document Number By SOI_SI 
        /// </summary>
        /// <returns>Returns response model with a list of Document Number By SOI_SI</returns>
        [Route("GetDocumentNumberBySOI_SI/{documentnumbercode?}")]
        [HttpGet]
        public ModelResult<DocumentNumberBySOI_SIViewModel> GetDocumentNumberBySOI_SI(string documentnumbercode = "")
        {
            // Same single document-number input as the two list endpoints above, routed to the
            // manager's SOI_SI lookup.
            List<DocumentNumberBySOI_SIViewModel> dataResult;
            DocumentNumberBySOI_SISearchModel searchModel = new DocumentNumberBySOI_SISearchModel();
            searchModel.DocumentNumberCode = documentnumbercode;
            var result = _commonManager.GetDocumentNumberBySOI_SI(searchModel, out dataResult);

            var response = new ModelResult<DocumentNumberBySOI_SIViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item By Trans SOI_SI 
        /// </summary>
        /// <returns>Returns response model with a list of Item By Trans SOI_SI</returns>
        [Route("GetItemByTransSOI_SI/{documentnumbercode?}/{itemcode?}")]
        [HttpGet]
        public ModelResult<ItemByTransSOI_SIViewModel> GetItemByTransSOI_SI(string documentnumbercode = "", string itemcode = "")
        {
            // Document number first, then item code. GetItemByTransSOI_SI/D1 leaves ItemCode "",
            // and GetItemByTransSOI_SI/D1/X1 sets both.
            List<ItemByTransSOI_SIViewModel> dataResult;
            ItemByTransSOI_SISearchModel searchModel = new ItemByTransSOI_SISearchModel();
            searchModel.DocumentNumberCode = documentnumbercode;
            searchModel.ItemCode = itemcode;
            var result = _commonManager.GetItemByTransSOI_SI(searchModel, out dataResult);

            var response = new ModelResult<ItemByTransSOI_SIViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Trasaction Detail By Id
        /// </summary>
        /// <returns>Returns response model with a Trasaction Detail By Id</returns>
        [Route("GetTransactionDetailByID/{id?}/{itemcode?}")]
        [HttpGet]
        public ModelResult<TransactionDetailByIDViewModel> GetTransactionDetailByID(int id, string itemcode = "")
        {
            // id is an int without a C# default, and the segment is bound to it as an integer.
            // Together with the optional item code, it is copied into the search model's Id and
            // ItemCode.
            List<TransactionDetailByIDViewModel> dataResult;
            TransactionDetailByIDSearchModel searchModel = new TransactionDetailByIDSearchModel();
            searchModel.Id = id;
            searchModel.ItemCode = itemcode;
            // Returns a list even though it looks up one id. The result can hold several detail
            // rows, which ListData carries.
            var result = _commonManager.GetTransactionDetailByID(searchModel, out dataResult);

            var response = new ModelResult<TransactionDetailByIDViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get PO List
        /// </summary>
        /// <returns>Returns response model with a list of PO List</returns>
        [Route("GetPOList")]
        [HttpGet]
        public ModelResult<POListViewModel> GetPOList()
        {
            // Takes no input, like GetStatus. The manager's GetPOList receives only the out list.
            List<POListViewModel> dataResult;

            var result = _commonManager.GetPOList(out dataResult);

            var response = new ModelResult<POListViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get PO By No
        /// </summary>
        /// <returns>Returns response model with a list of PO By No</returns>
        [Route("GetPOByNo/{pono?}")]
        [HttpGet]
        public ModelResult<POByNoViewModel> GetPOByNo(string pono = "")
        {
            // GetPOByNo/P1 sets PONo "P1". The result is still a list in ListData, not a single
            // record in Data.
            List<POByNoViewModel> dataResult;
            POByNoSearchModel searchModel = new POByNoSearchModel();
            searchModel.PONo = pono;
            var result = _commonManager.GetPOByNo(searchModel, out dataResult);

            var response = new ModelResult<POByNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get PO Detail By No
        /// </summary>
        /// <returns>Returns response model with a List PO Detail By No</returns>
        [Route("GetPODetailByNo/{pono?}")]
        [HttpGet]
        public ModelResult<PODetailByNoViewModel> GetPODetailByNo(string pono = "")
        {
            // Same PONo input as GetPOByNo but it asks the manager for detail rows. The two
            // endpoints differ only in the manager method and the result type.
            List<PODetailByNoViewModel> dataResult;
            PODetailByNoSearchModel searchModel = new PODetailByNoSearchModel();
            searchModel.PONo = pono;
            var result = _commonManager.GetPODetailByNo(searchModel, out dataResult);

            var response = new ModelResult<PODetailByNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item List 4 Outsource Issue
        /// </summary>
        /// <returns>Returns response model with a List Item List 4 Outsource Issue</returns>
        [Route("GetItemList4OutsourceIssue/{pono?}")]
        [HttpGet]
        public ModelResult<ItemList4OutsourceIssueViewModel> GetItemList4OutsourceIssue(string pono = "")
        {
            // PONo is the only filter. The search model type is specific to the outsource-issue
            // item lookup.
            List<ItemList4OutsourceIssueViewModel> dataResult;
            ItemList4OutsourceIssueSearchModel searchModel = new ItemList4OutsourceIssueSearchModel();
            searchModel.PONo = pono;
            var result = _commonManager.GetItemList4OutsourceIssue(searchModel, out dataResult);

            var response = new ModelResult<ItemList4OutsourceIssueViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get SO List
        /// </summary>
        /// <returns>Returns response model with a list of SO List</returns>
        [Route("GetSOList")]
        [HttpGet]
        public ModelResult<SOListViewModel> GetSOList()
        {
            // Takes no input, like GetPOList, and returns every row the manager's GetSOList
            // assigns when the status is Success.
            List<SOListViewModel> dataResult;

            var result = _commonManager.GetSOList(out dataResult);

            var response = new ModelResult<SOListViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item Code By SONo
        /// </summary>
        /// <returns>Returns response model with a list of Item Code By SONo</returns>
        [Route("GetItemCodeBySONo/{sonocode?}/{itemcode?}")]
        [HttpGet]
        public ModelResult<ItemCodeBySONoViewModel> GetItemCodeBySONo(string sonocode = "", string itemcode = "")
        {
            // Sales order number first, then item code. GetItemCodeBySONo/S1/X1 fills SONoCode and
            // ItemCode, and omitted segments become "".
            List<ItemCodeBySONoViewModel> dataResult;
            ItemCodeBySONoSearchModel searchModel = new ItemCodeBySONoSearchModel();
            searchModel.SONoCode = sonocode;
            searchModel.ItemCode = itemcode;
            var result = _commonManager.GetItemCodeBySONo(searchModel, out dataResult);

            var response = new ModelResult<ItemCodeBySONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get SONo with ItemCode and Unit
        /// </summary>
        /// <returns>Returns response model with a list of SONo_ItemCode_Unit</returns>
        [Route("GetSONoItemCodeUnit")]
        [HttpPost]
        public ModelResult<SONo_ItemCode_UnitViewModel> GetSONoItemCodeUnit(SONo_ItemCode_UnitSearchModel model)
        {
            // All three keys come from the POST body as one SONo_ItemCode_UnitSearchModel. No
            // route segments are used.
            List<SONo_ItemCode_UnitViewModel> dataResult;

            var result = _commonManager.GetSONoItemCodeUnit(model, out dataResult);

            var response = new ModelResult<SONo_ItemCode_UnitViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Customer Code By SONo
        /// </summary>
        /// <returns>Returns response model with a list of Customer Code By SONo</returns>
        [Route("GetCustomerCodeBySONo/{sonocode?}")]
        [HttpGet]
        public ModelResult<CustomerCodeBySONoViewModel> GetCustomerCodeBySONo(string sonocode = "")
        {
            // The sales order number is stored in SONoCode. With no segment the manager receives
            // SONoCode "".
            List<CustomerCodeBySONoViewModel> dataResult;
            CustomerCodeBySONoSearchModel searchModel = new CustomerCodeBySONoSearchModel();
            searchModel.SONoCode = sonocode;
            var result = _commonManager.GetCustomerCodeBySONo(searchModel, out dataResult);

            var response = new ModelResult<CustomerCodeBySONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Customer Code By PONo
        /// </summary>
        /// <returns>Returns response model with a list of Customer Code By PONo</returns>
        [Route("GetCustomerCodeByPONo/{ponocode?}")]
        [HttpGet]
        public ModelResult<CustomerCodeByPONoViewModel> GetCustomerCodeByPONo(string ponocode = "")
        {
            // The purchase-order counterpart of GetCustomerCodeBySONo. The value is stored in
            // PONoCode.
            List<CustomerCodeByPONoViewModel> dataResult;
            CustomerCodeByPONoSearchModel searchModel = new CustomerCodeByPONoSearchModel();
            searchModel.PONoCode = ponocode;
            var result = _commonManager.GetCustomerCodeByPONo(searchModel, out dataResult);

            var response = new ModelResult<CustomerCodeByPONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Company Code By TransactionNo
        /// </summary>
        /// <returns>Returns response model with a list of Company Code By TransactionNo</returns>
        [Route("GetCompanyCodeByTransactionNo/{TransactionNo?}")]
        [HttpGet]
        public ModelResult<Item_TransactionNoSearchModel> GetCompanyCodeByTransactionNo(string transactionno = "")
        {
            // Item_TransactionNoSearchModel is the query, the list element and the response type.
            // The route's {TransactionNo} binds to transactionno by case-insensitive name and is
            // stored in Transaction. GetItem_TransactionNo fills the same field but returns
            // Item_TransactionNoViewModel rows.
            List<Item_TransactionNoSearchModel> dataResult;
            Item_TransactionNoSearchModel searchModel = new Item_TransactionNoSearchModel();
            searchModel.Transaction = transactionno;
            var result = _commonManager.GetCompanyCodeByTransactionNo(searchModel, out dataResult);

            var response = new ModelResult<Item_TransactionNoSearchModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Picking Issue By SONo
        /// </summary>
        /// <returns>Returns response model with a list of Picking Issue By SONo</returns>
        [Route("GetPickingIssueBySONo")]
        [HttpPost]
        public ModelResult<PickingIssueBySONoViewModel> GetPickingIssueBySONo(PickingIssueBySONoSearchModel model)
        {
            // The criteria come from the POST body. On Success the picking rows are returned in
            // ListData.
            List<PickingIssueBySONoViewModel> dataResult;
            var result = _commonManager.GetPickingIssueBySONo(model,out dataResult);

            var response = new ModelResult<PickingIssueBySONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get SO Detail By No
        /// </summary>
        /// <returns>Returns response model with a list of SO Detail By No</returns>
        [Route("GetSODetailByNo/{sono?}")]
        [HttpGet]
        public ModelResult<SODetailByNoViewModel> GetSODetailByNo(string sono = "")
        {
            // GetSODetailByNo/S1 sets SONo "S1". This mirrors GetPODetailByNo on the sales order
            // side.
            List<SODetailByNoViewModel> dataResult;
            SODetailByNoSearchModel searchModel = new SODetailByNoSearchModel();
            searchModel.SONo = sono;
            var result = _commonManager.GetSODetailByNo(searchModel, out dataResult);

            var response = new ModelResult<SODetailByNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// User code first, then warehouse code. GetWarehouse_Active/U1 sets UserCode "U1" and
        /// leaves WarehouseCode "", and GetWarehouse_Active/U1/W1 also passes WarehouseCode "W1".
        /// </summary>
        [Route("GetWarehouse_Active/{usercode?}/{warehousecode?}")]
        [HttpGet]
        public ModelResult<Warehouse_ActiveViewModel> GetWarehouse_Active(string usercode = "", string warehousecode = "")
        {
            List<Warehouse_ActiveViewModel> dataResult;
            Warehouse_ActiveSearchModel searchModel = new Warehouse_ActiveSearchModel();
            searchModel.UserCode = usercode;
            searchModel.WarehouseCode = warehousecode;
            // A user code cannot be skipped while a warehouse code is given, because optional
            // segments bind strictly in order.
            var result = _commonManager.GetWarehouse_Active(searchModel, out dataResult);

            var response = new ModelResult<Warehouse_ActiveViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get PO Status
        /// </summary>
        /// <returns>Returns response model with a list of PO Status</returns>
        [Route("GetPOStatus/{pono?}")]
        [HttpGet]
        public ModelResult<POStatusViewModel> GetPOStatus(string pono = "")
        {
            // The purchase order number goes into PONo, as in GetPOByNo, but the manager's
            // GetPOStatus answers it.
            List<POStatusViewModel> dataResult;
            POStatusSearchModel searchModel = new POStatusSearchModel();
            searchModel.PONo = pono;
            var result = _commonManager.GetPOStatus(searchModel, out dataResult);

            var response = new ModelResult<POStatusViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get PO follow Supplier
        /// </summary>
        /// <returns>Returns response model with a list of Supplier Follow PO No</returns>
        [Route("GetSupplierFollowPONo/{supplier?}")]
        [HttpGet]
        public ModelResult<SupplierFollowPONoViewModel> GetSupplierFollowPONo(string supplier = "")
        {
            // The supplier segment is stored in Supplier. The rows returned are
            // SupplierFollowPONoViewModel.
            List<SupplierFollowPONoViewModel> dataResult;
            SupplierFollowPONoSearchModel searchModel = new SupplierFollowPONoSearchModel();
            searchModel.Supplier = supplier;
            var result = _commonManager.GetSupplierFollowPONo(searchModel, out dataResult);

            var response = new ModelResult<SupplierFollowPONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a Located_Level_Max 
        /// </summary>
        /// <returns>Returns response model with a Located_Level_Max</returns>
        [Route("GetLocationLevelMax/{warehouse?}")]
        [HttpGet]
        public ModelResult<LocationLevelMaxViewModel> GetLocationLevelMax(string warehouse = "")
        {
            // The warehouse segment is stored in the search model's Warehouse field, not
            // WarehouseCode. Despite the singular name, the result is a list in ListData.
            List<LocationLevelMaxViewModel> dataResult;
            LocationLevelMaxSearchModel searchModel = new LocationLevelMaxSearchModel();
            searchModel.Warehouse = warehouse;
            var result = _commonManager.GetLocationLevelMax(searchModel, out dataResult);

            var response = new ModelResult<LocationLevelMaxViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item List 
        /// </summary>
        /// <returns>Returns response model with a list of Item AssignWarehouse Location</returns>
        [Route("GetItem_AssignWarehouse_Location")]
        [HttpPost]
        public ModelResult<Item_AssignWarehouse_LocationViewModel> GetItem_AssignWarehouse_Location(Item_AssignWarehouse_LocationSearchModel model)
        {
            // All criteria come from the POST body. The PO variant below uses a different search
            // model type and manager method.
            List<Item_AssignWarehouse_LocationViewModel> dataResult;

            var result = _commonManager.GetItem_AssignWarehouse_Location(model, out dataResult);

            var response = new ModelResult<Item_AssignWarehouse_LocationViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item List 
        /// </summary>
        /// <returns>Returns response model with a list of Item AssignWarehouse Location PO</returns>
        [Route("GetItem_AssignWarehouse_Location_PO")]
        [HttpPost]
        public ModelResult<Item_AssignWarehouse_Location_POViewModel> GetItem_AssignWarehouse_Location_PO(Item_AssignWarehouse_Location_POSearchModel model)
        {
            // The PO-specific variant of the item/warehouse/location lookup, also bound from the
            // body.
            List<Item_AssignWarehouse_Location_POViewModel> dataResult;

            var result = _commonManager.GetItem_AssignWarehouse_Location_PO(model, out dataResult);

            var response = new ModelResult<Item_AssignWarehouse_Location_POViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Item_AssignWarehouse 
        /// </summary>
        /// <returns>Returns response model with a list of Item_AssignWarehouse</returns>
        [Route("GetItem_AssignWarehouse/{warehousecode?}/{itemcode?}")]
        [HttpGet]
        public ModelResult<Item_AssignWarehouseViewModel> GetItem_AssignWarehouse(string warehousecode = "", string itemcode = "")
        {
            // Warehouse first, then item. GetItem_AssignWarehouse/W1 sends ItemCode "", and
            // GetItem_AssignWarehouse/W1/X1 sends both codes.
            List<Item_AssignWarehouseViewModel> dataResult;
            Item_AssignWarehouseSearchModel searchModel = new Item_AssignWarehouseSearchModel();
            searchModel.WarehouseCode = warehousecode;
            searchModel.ItemCode = itemcode;
            var result = _commonManager.GetItem_AssignWarehouse(searchModel, out dataResult);

            var response = new ModelResult<Item_AssignWarehouseViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Item_FollowPO 
        /// </summary>
        /// <returns>Returns response model with a list of Item_FollowPO</returns>
        [Route("GetItem_FollowPO/{ponocode?}/{itemcode?}")]
        [HttpGet]
        public ModelResult<Item_FollowPOViewModel> GetItem_FollowPO(string ponocode = "", string itemcode = "")
        {
            // Purchase order number into PONoCode and item code into ItemCode, both optional and
            // positional.
            List<Item_FollowPOViewModel> dataResult;
            Item_FollowPOSearchModel searchModel = new Item_FollowPOSearchModel();
            searchModel.PONoCode = ponocode;
            searchModel.ItemCode = itemcode;
            var result = _commonManager.GetItem_FollowPO(searchModel, out dataResult);

            var response = new ModelResult<Item_FollowPOViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Operation no PO
        /// </summary>
        /// <returns>Returns response model with a list of OperationIssue</returns>
        [Route("GetOperationIssue/{warehousecode?}")]
        [HttpGet]
        public ModelResult<OperationIssueViewModel> GetOperationIssue(string warehousecode = "")
        {
            // Only a warehouse code is taken. The search model carries no PO field.
            List<OperationIssueViewModel> dataResult;
            OperationIssueSearchModel searchModel = new OperationIssueSearchModel();
            searchModel.WarehouseCode = warehousecode;
            var result = _commonManager.GetOperationIssue(searchModel, out dataResult);

            var response = new ModelResult<OperationIssueViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Operation Routinge
        /// </summary>
        /// <returns>Returns response model with a list of OperationRouting</returns>
        [Route("GetOperationRouting/{itemcode?}/{operationcode?}")]
        [HttpGet]
        public ModelResult<OperationRoutingViewModel> GetOperationRouting(string itemcode = "", string operationcode = "")
        {
            // Item code first, then operation code. This is the reverse of the
            // warehouse-then-operation order in GetOperation.
            List<OperationRoutingViewModel> dataResult;
            OperationRoutingSearchModel searchModel = new OperationRoutingSearchModel();
            searchModel.ItemCode = itemcode;
            searchModel.OperationCode = operationcode;
            var result = _commonManager.GetOperationRouting(searchModel, out dataResult);

            var response = new ModelResult<OperationRoutingViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Item_TransactionNo
        /// </summary>
        /// <returns>Returns response model with a list of Item_TransactionNo</returns>
        [Route("GetItem_TransactionNo/{transaction?}")]
        [HttpGet]
        public ModelResult<Item_TransactionNoViewModel> GetItem_TransactionNo(string transaction = "")
        {
            // Fills the same Transaction field as GetCompanyCodeByTransactionNo but calls
            // GetItem_TransactionNo, and the result rows are Item_TransactionNoViewModel.
            List<Item_TransactionNoViewModel> dataResult;
            Item_TransactionNoSearchModel searchModel = new Item_TransactionNoSearchModel();
            searchModel.Transaction = transaction;
            var result = _commonManager.GetItem_TransactionNo(searchModel, out dataResult);

            var response = new ModelResult<Item_TransactionNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Lot No 
        /// </summary>
        /// <returns>Returns response model with a list of LotNo</returns>
        [Route("GetLotNo")]
        [HttpPost]
        public ModelResult<LotNoViewModel> GetLotNo(LotNoSearchModel model)
        {
            // The lot criteria come from the POST body. Compare GetLotNumber below, which uses its
            // own search and view model types.
            List<LotNoViewModel> dataResult;
            var result = _commonManager.GetLotNo(model, out dataResult);

            var response = new ModelResult<LotNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of Customer_Active 
        /// </summary>
        /// <returns>Returns response model with a list of Customer_Active</returns>
        [Route("GetCustomer_Active")]
        [HttpGet]
        public ModelResult<Customer_ActiveViewModel> GetCustomer_Active()
        {
            // Takes no input. Every call asks the manager for its full active-customer list.
            List<Customer_ActiveViewModel> dataResult;

            var result = _commonManager.GetCustomer_Active(out dataResult);

            var response = new ModelResult<Customer_ActiveViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item Code By CountSheet 
        /// </summary>
        /// <returns>Returns response model with a list of ItemCode By Count Sheet,</returns>
        [Route("GetItemCodeByCountSheet/{countsheetCode?}/{itemCode?}")]
        [HttpGet]
        public ModelResult<ItemCodeByCountSheetViewModel> GetItemCodeByCountSheet(string countsheetCode = "", string itemCode = "")
        {
            // Count sheet code first, then item code. GetItemCodeByCountSheet/C1 leaves ItemCode
            // "".
            List<ItemCodeByCountSheetViewModel> dataResult;
            ItemCodeByCountSheetSearchModel searchModel = new ItemCodeByCountSheetSearchModel();
            searchModel.CountsheetCode = countsheetCode;
            searchModel.ItemCode = itemCode;
            var result = _commonManager.GetItemCodeByCountSheet(searchModel, out dataResult);

            var response = new ModelResult<ItemCodeByCountSheetViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Check DataExist ByCountSheet 
        /// </summary>
        /// <returns>Returns response model with a DataExist By Count Sheet,</returns>
        [Route("CheckDataExist_CountSheet")]
        [HttpPost]
        public ModelResult<DataExist_CountSheetViewModel> CheckDataExist_CountSheet(DataExist_CountSheetSearchModel model)
        {
            // The existence check returns rows, not a boolean. Clients read ReturnCode and
            // ListData together.
            List<DataExist_CountSheetViewModel> dataResult;

            var result = _commonManager.CheckDataExist_CountSheet(model, out dataResult);

            var response = new ModelResult<DataExist_CountSheetViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Check Customer  
        /// </summary>
        /// <returns>Returns response model with a Customer,</returns>
        [Route("CheckCustomer/{customercode?}")]
        [HttpGet]
        public ModelResult<CustomerViewModel> CheckCustomer(string customercode = "")
        {
            // A customer code lookup that returns matching rows in ListData. With no segment the
            // manager receives CustomerCode "".
            List<CustomerViewModel> dataResult;
            CustomerSearchModel searchModel = new CustomerSearchModel();
            searchModel.CustomerCode = customercode;
            var result = _commonManager.CheckCustomer(searchModel, out dataResult);

            var response = new ModelResult<CustomerViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of BusinessPartnerCode 
        /// </summary>
        /// <returns>Returns response model with a list of BusinessPartnerCode</returns>
        [Route("GetBusinessPartnerCode/{code?}")]
        [HttpGet]
        public ModelResult<BusinessPartnerCodeViewModel> GetBusinessPartnerCode(string code = "")
        {
            // The code segment is stored in Code. The customer-type variant below takes the same
            // single code.
            List<BusinessPartnerCodeViewModel> dataResult;
            BusinessPartnerCodeSearchModel searchModel = new BusinessPartnerCodeSearchModel();
            searchModel.Code = code;
            var result = _commonManager.GetBusinessPartnerCode(searchModel, out dataResult);

            var response = new ModelResult<BusinessPartnerCodeViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of BusinessPartnerCode by Customer Type
        /// </summary>
        /// <returns>Returns response model with a list of BusinessPartnerCode</returns>
        [Route("GetBusinessPartnerCode_CustomerType/{code?}")]
        [HttpGet]
        public ModelResult<BusinessPartnerCode_CustomerTypeViewModel> GetBusinessPartnerCode_CustomerType(string code = "")
        {
            // Same input shape as GetBusinessPartnerCode but calls the customer-type manager
            // method and returns its own view model.
            List<BusinessPartnerCode_CustomerTypeViewModel> dataResult;
            BusinessPartnerCode_CustomerTypeSearchModel searchModel = new BusinessPartnerCode_CustomerTypeSearchModel();
            searchModel.Code = code;
            var result = _commonManager.GetBusinessPartnerCode_CustomerType(searchModel, out dataResult);

            var response = new ModelResult<BusinessPartnerCode_CustomerTypeViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Check LocationManager 
        /// </summary>
        /// <returns>Returns response model with a list of CheckLocationManager</returns>
        [Route("CheckLocationManager/{warehouse?}")]
        [HttpGet]
        public ModelResult<LocationManagerViewModel> CheckLocationManager(string warehouse = "")
        {
            // The warehouse segment is stored in Warehouse. As in CheckLocationOnline, the search
            // model is built before the out list is declared, which has no effect on the result.
            LocationManagerSearchModel searchModel = new LocationManagerSearchModel();
            searchModel.Warehouse = warehouse;
            List<LocationManagerViewModel> dataResult;

            // The result is a list in ListData, not a flag, despite the Check name.
            var result = _commonManager.CheckLocationManager(searchModel, out dataResult);
            var response = new ModelResult<LocationManagerViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item WH Location PONo
        /// </summary>
        /// <returns>Returns response model with a list of Item_WH_Location_PONo</returns>
        [Route("GetItem_WH_Location_PONo")]
        [HttpPost]
        public ModelResult<Item_WH_Location_PONoViewModel> GetItem_WH_Location_PONo(Item_WH_Location_PONoSearchModel model)
        {
            // All criteria come from the POST body, bound to Item_WH_Location_PONoSearchModel.
            List<Item_WH_Location_PONoViewModel> dataResult;

            var result = _commonManager.GetItem_WH_Location_PONo(model, out dataResult);

            var response = new ModelResult<Item_WH_Location_PONoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get a List of LotNumber 
        /// </summary>
        /// <returns>Returns response model with a list of LotNumberViewModel</returns>
        [Route("GetLotNumber")]
        [HttpPost]
        public ModelResult<LotNumberViewModel> GetLotNumber(LotNumberSearchModel model)
        {
            // Body-bound like GetLotNo but uses LotNumberSearchModel and the manager's
            // GetLotNumber.
            List<LotNumberViewModel> dataResult;
            var result = _commonManager.GetLotNumber(model, out dataResult);

            var response = new ModelResult<LotNumberViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item follow PO Outsource
        /// </summary>
        /// <returns>Returns response model with a list of Item_PONoOutsource</returns>
        [Route("GetItem_PONoOutsource/{ponocode?}/{itemcode?}")]
        [HttpGet]
        public ModelResult<Item_PONoOutsourceViewModel> GetItem_PONoOutsource(string ponocode = "", string itemcode = "")
        {
            // Purchase order number and item code, both optional and in that order, stored in
            // PONoCode and ItemCode.
            List<Item_PONoOutsourceViewModel> dataResult;
            Item_PONoOutsourceSearchModel searchModel = new Item_PONoOutsourceSearchModel();
            searchModel.PONoCode = ponocode;
            searchModel.ItemCode = itemcode;
            var result = _commonManager.GetItem_PONoOutsource(searchModel, out dataResult);

            var response = new ModelResult<Item_PONoOutsourceViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get PO follow PO Outsource
        /// </summary>
        /// <returns>Returns response model with a list of PONo_Outsource</returns>
        [Route("GetPONo_Outsource/{ponocode?}")]
        [HttpGet]
        public ModelResult<PONo_OutsourceViewModel> GetPONo_Outsource(string ponocode = "")
        {
            // Only the PO number is taken, stored in PONoCode. This is the list-of-orders
            // companion to GetItem_PONoOutsource.
            List<PONo_OutsourceViewModel> dataResult;
            PONo_OutsourceSearchModel searchModel = new PONo_OutsourceSearchModel();
            searchModel.PONoCode = ponocode;
            var result = _commonManager.GetPONo_Outsource(searchModel, out dataResult);

            var response = new ModelResult<PONo_OutsourceViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Check Lot No for Itemcode 
        /// </summary>
        /// <returns>Returns response model with a Lot No,</returns>
        [Route("CheckLotNo/{itemcode?}")]
        [HttpGet]
        public ModelResult<CheckLotNoViewModel> CheckLotNo(string itemCode = "")
        {
            // Lot numbers for one item code. GetLotNo/GetLotNumber take body models, while this
            // one takes a route segment.
            List<CheckLotNoViewModel> dataResult;
            CheckLotNoSearchModel searchModel = new CheckLotNoSearchModel();
            searchModel.ItemCode = itemCode;
            var result = _commonManager.CheckLotNo(searchModel, out dataResult);

            var response = new ModelResult<CheckLotNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Check Item Lot 
        /// </summary>
        /// <returns>Returns response model with a Check Item Lot</returns>
        [Route("CheckItemLot/{itemcode?}")]
        [HttpGet]
        public ModelResult<bool> CheckItemLot(string itemCode = "")
        {
            // Two out targets: a list of lot rows and a lot-control flag. Both are assigned by the
            // manager before it returns.
            List<ItemLotViewModel> dataResult;bool isLotControl;
            ItemLotSearchModel searchModel = new ItemLotSearchModel();
            searchModel.ItemCode = itemCode;
            // Only isLotControl is sent on. The dataResult list filled by the manager is never put
            // in the response.
            var result = _commonManager.CheckItemLot(searchModel, out dataResult, out isLotControl);

            var response = new ModelResult<bool>();
            response.ReturnCode = result;
            // The flag goes in Data as a bool. On a non-Success status Data keeps bool's default,
            // false, so a client must check ReturnCode before trusting false.
            if (result == (int)EMessage.Success)
            {
                response.Data = isLotControl;
            }
            return response;
        }

        /// <summary>
        /// Insert BarCodeData
        /// </summary>
        /// <returns></returns>
        [Route("InsertBarCodeData")]
        [HttpPost]
        public ModelResult<int> InsertBarCodeData(BarCodeDataModel model)
        {
            // The write returns only an int status. There is no out data and nothing in Data or
            // ListData.
            var result = _commonManager.InsertBarCodeData(model);

            var response = new ModelResult<int>();
            // The manager's status is passed through unchanged. Data stays at int's default of 0,
            // so ReturnCode is the only meaningful field.
            response.ReturnCode = result;
            return response;
        }

        /// <summary>
        /// Update CountSheet Header
        /// </summary>
        /// <returns></returns>
        [Route("UpdateCountSheetHeader")]
        [HttpPost]
        public ModelResult<int> UpdateCountSheetHeader(CountSheetModel model)
        {
            // A header update bound from the POST body. The response carries only the manager's
            // status code.
            var result = _commonManager.UpdateCountSheetHeader(model);

            var response = new ModelResult<int>();
            response.ReturnCode = result;
            return response;
        }

        /// <summary>
        /// Update CountSheet Detail
        /// </summary>
        /// <returns></returns>
        [Route("UpdateCountSheetDetail")]
        [HttpPost]
        public ModelResult<int> UpdateCountSheetDetail(CountSheetDetailModel model)
        {
            // A detail-row update, separate from the header update above. A client that changes
            // both must call the two endpoints itself, because this action does not touch the
            // header.
            var result = _commonManager.UpdateCountSheetDetail(model);

            var response = new ModelResult<int>();
            response.ReturnCode = result;
            return response;
        }

        /// <summary>
        /// Get CountSheetNo List by Warehouse
        /// </summary>
        /// <returns></returns>
        [Route("GetCountSheetNo/{warehouse?}")]
        [HttpGet]
        public ModelResult<GetCountSheetNoViewModel> GetCountSheetNo(string warehouse = "")
        {
            // The warehouse segment goes into WarehouseCode. GetCountSheetNoExist reuses the same
            // search model type but fills CountSheetNo instead.
            List<GetCountSheetNoViewModel> dataResult;
            GetCountSheetNoSearchModel searchModel = new GetCountSheetNoSearchModel();
            searchModel.WarehouseCode = warehouse;
            var result = _commonManager.GetCountSheetNo(searchModel, out dataResult);

            var response = new ModelResult<GetCountSheetNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// An existence lookup by count sheet number. Only CountSheetNo is set, so WarehouseCode
        /// stays at whatever the new search model starts with.
        /// </summary>
        [Route("GetCountSheetNoExist/{countsheetno?}")]
        [HttpGet]
        public ModelResult<GetCountSheetNoViewModel> GetCountSheetNoExist(string countsheetno = "")
        {
            List<GetCountSheetNoViewModel> dataResult;
            GetCountSheetNoSearchModel searchModel = new GetCountSheetNoSearchModel();

            searchModel.CountSheetNo = countsheetno;
            // Existence is reported through ReturnCode and the rows in ListData, not through a
            // separate boolean.
            var result = _commonManager.GetCountSheetNoExist(searchModel, out dataResult);

            var response = new ModelResult<GetCountSheetNoViewModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get InstructionNo
        /// </summary>
        /// <returns></returns>
        [Route("GetInstructionNo/{InstructionNo?}")]
        [HttpGet]
        public ModelResult<CheckInstructionNoModel> GetInstructionNo(string InstructionNo = "")
        {
            // CheckInstructionNoModel is both the query and the row type. The InstructionNo
            // segment fills the InstructionNo field.
            List<CheckInstructionNoModel> dataResult;
            CheckInstructionNoModel searchModel = new CheckInstructionNoModel();
            searchModel.InstructionNo = InstructionNo;
            var result = _commonManager.GetInstructionNo(searchModel, out dataResult);

            var response = new ModelResult<CheckInstructionNoModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Item Code By InstructionNo 
        /// </summary>
        /// <returns>Returns response model with a list of Item Code By InstructionNo</returns>
        [Route("GetItemCodeInstructionNo/{InstructionNo?}/{itemcode?}")]
        [HttpGet]
        public ModelResult<GetItemCodeInstructionNoModel> GetItemCodeInstructionNo(string InstructionNo = "", string Itemcode = "")
        {
            // Instruction number first, then item code. The route's {itemcode} binds to the
            // parameter Itemcode because names are matched without regard to case.
            List<GetItemCodeInstructionNoModel> dataResult;
            GetItemCodeInstructionNoModel searchModel = new GetItemCodeInstructionNoModel();
            searchModel.InstructionNo = InstructionNo;
            searchModel.ItemCode = Itemcode;
            var result = _commonManager.GetItemCodeInstructionNo(searchModel, out dataResult);

            var response = new ModelResult<GetItemCodeInstructionNoModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }

        /// <summary>
        /// Get Operation By InstructionNo 
        /// </summary>
        /// <returns>Returns response model With Operation By InstructionNo,</returns>
        [Route("GetOperationCodeInstructionNo/{InstructionNo?}/{operation?}")]
        [HttpGet]
        public ModelResult<GetOperationCodeInstructionNoModel> GetOperationCodeInstructionNo(string InstructionNo = "", string Operation = "")
        {
            // Sets InstructionNo and OperationCode but not ItemCode. The item-aware variant below
            // fills all three on the same model type.
            List<GetOperationCodeInstructionNoModel> dataResult;
            GetOperationCodeInstructionNoModel searchModel = new GetOperationCodeInstructionNoModel();
            searchModel.InstructionNo = InstructionNo;
            searchModel.OperationCode = Operation;
            var result = _commonManager.GetOperationCodeInstructionNo(searchModel, out dataResult);

            var response = new ModelResult<GetOperationCodeInstructionNoModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }
        /// <summary>
        /// Get Operation By InstructionNo and ItemCode
        /// </summary>
        /// <returns>Returns response model With Operation By InstructionNo and ItemCode,</returns>
        [Route("GetOperationByInstructionItem/{InstructionNo?}/{ItemCode?}/{Operation?}")]
        [HttpGet]
        public ModelResult<GetOperationCodeInstructionNoModel> GetOperationByInstructionItem(string InstructionNo = "", string ItemCode = "", string Operation = "")
        {
            // Three positional segments: instruction number, item code and operation.
            // GetOperationByInstructionItem/I1/X1 leaves OperationCode "", and an operation cannot
            // be given without the two segments before it.
            List<GetOperationCodeInstructionNoModel> dataResult;
            GetOperationCodeInstructionNoModel searchModel = new GetOperationCodeInstructionNoModel();
            searchModel.InstructionNo = InstructionNo;
            searchModel.ItemCode = ItemCode;
            searchModel.OperationCode = Operation;
            // This uses the same search and result types as GetOperationCodeInstructionNo but a
            // different manager method that can use the item code as well.
            var result = _commonManager.GetOperationByInstructionItem(searchModel, out dataResult);

            var response = new ModelResult<GetOperationCodeInstructionNoModel>();
            response.ReturnCode = result;
            if (result == (int)EMessage.Success)
            {
                response.ListData = dataResult;
            }
            return response;
        }
        #endregion
    }
}
