/*
 * Offers the inherited GetWarehouseActive overload without arguments by passing a new
 * WarehouseActiveSearchModel, whose WarehouseCode is null.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class OtherTransactionBl : BaseBl, IOtherTransactionBl
    {
        public int GetWarehouseActive(out List<WarehouseActiveViewModel> list)
        {
            return GetWarehouseActive(new WarehouseActiveSearchModel(), out list);
        }
    }
}
