/*
 * Reads seven master tables whole with SELECT *. It passes null because no query has parameters,
 * and returns the inherited Query helper's int status with every row in the out list.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class SynDataBl : BaseBl, ISynDataBl
    {
        public int GetMCS_User(out List<MCS_UserViewModel> list)
        {
            // There is no WHERE clause, so rows come back whatever their IsActive value.
            return Query("SELECT * FROM MCS_User", null, out list);
        }

        public int GetMCS_Employees(out List<MCS_EmployeesViewModel> list)
        {
            return Query("SELECT * FROM MCS_Employees", null, out list);
        }

        public int GetMCS_Location(out List<MCS_LocationViewModel> list)
        {
            return Query("SELECT * FROM MCS_Location", null, out list);
        }

        public int GetMCS_Unit(out List<MCS_UnitViewModel> list)
        {
            return Query("SELECT * FROM MCS_Unit", null, out list);
        }

        public int GetMCS_Warehouse(out List<MCS_WarehouseViewModel> list)
        {
            return Query("SELECT * FROM MCS_Warehouse", null, out list);
        }

        public int GetMCS_Status(out List<MCS_StatusViewModel> list)
        {
            return Query("SELECT * FROM MCS_Status", null, out list);
        }

        public int GetMCS_Screen(out List<MCS_ScreenViewModel> list)
        {
            return Query("SELECT * FROM MCS_Screen", null, out list);
        }
    }
}
