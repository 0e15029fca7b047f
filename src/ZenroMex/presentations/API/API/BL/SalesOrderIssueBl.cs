using System;
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class SalesOrderIssueBl : BaseBl, ISalesOrderIssueBl
    {
        public int GetSONo(SONoSearchModel model, out List<SONoViewModel> list, out bool flag)
        {
            throw new NotImplementedException();
        }

        public int GetSONo(out List<SONoViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetCustomer(CustomerSearchModel model, out List<CustomerViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetItem_SO(Item_SOSearchModel model, out List<Item_SOViewModel> list)
        {
            throw new NotImplementedException();
        }

        public int CheckItem_SO(Item_SOSearchModel model, out List<Item_SOViewModel> list, out bool flag)
        {
            throw new NotImplementedException();
        }

        public int CheckLotNo(LotNoSearchModel model, out List<LotNoViewModel> list, out bool flag)
        {
            var result = Query(LotNoSql, model, out list);
            flag = list.Count > 0;
            return result;
        }
    }
}
