/*
 * Row shapes for the MCS_ tables that SynDataBl reads whole. The view models in MasterData.cs
 * reuse these by inheritance.
 */
namespace IFMS.Handy.Dto
{
    public class MCS_UserViewModel
    {
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string EmployeeCode { get; set; }
        public bool IsActive { get; set; }
    }

    public class MCS_EmployeesViewModel
    {
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public bool IsActive { get; set; }
    }

    public class MCS_LocationViewModel
    {
        public string WarehouseCode { get; set; }
        public string LocationCode { get; set; }
        public string LocationName { get; set; }
        public int LocationLevel { get; set; }
        public bool IsActive { get; set; }
    }

    public class MCS_UnitViewModel
    {
        public string UnitCode { get; set; }
        public string UnitName { get; set; }
    }

    /// <summary>
    /// Carries LocationLevelMax and IsLocationManager, which LocationLevelMaxViewModel and
    /// LocationManagerViewModel also return on their own.
    /// </summary>
    public class MCS_WarehouseViewModel
    {
        public string WarehouseCode { get; set; }
        public string WarehouseName { get; set; }
        public bool IsActive { get; set; }
        public bool IsLocationManager { get; set; }
        public int LocationLevelMax { get; set; }
    }

    public class MCS_StatusViewModel
    {
        public string StatusCode { get; set; }
        public string StatusName { get; set; }
    }

    /// <summary>
    /// Takes ScreenCode and ScreenName from ScreenDTO, the type of LoginOnlineViewModel.lstScreen.
    /// </summary>
    public class MCS_ScreenViewModel : ScreenDTO
    {
    }
}
