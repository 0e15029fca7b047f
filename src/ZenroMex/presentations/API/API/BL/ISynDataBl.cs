/*
 * Contract for reading seven whole master tables. Each method returns an int status and passes the
 * rows back through its out list; SynDataBl implements each one with a single SELECT per table.
 */
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public interface ISynDataBl
    {
        int GetMCS_User(out List<MCS_UserViewModel> list);
        int GetMCS_Employees(out List<MCS_EmployeesViewModel> list);
        int GetMCS_Location(out List<MCS_LocationViewModel> list);
        int GetMCS_Unit(out List<MCS_UnitViewModel> list);
        int GetMCS_Warehouse(out List<MCS_WarehouseViewModel> list);
        int GetMCS_Status(out List<MCS_StatusViewModel> list);
        int GetMCS_Screen(out List<MCS_ScreenViewModel> list);
    }
}
