/*
 * Request and reply shapes for sign-in: a user code and password go in, and user and employee
 * codes come out. The online reply also carries a list of screens.
 */
using System.Collections.Generic;

namespace IFMS.Handy.Dto
{
    public class LoginSearchModel
    {
        public string UserCode { get; set; }
        public string Password { get; set; }
    }

    public class LoginOnlineSearchModel : LoginSearchModel
    {
    }

    public class LoginViewModel
    {
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string EmployeeCode { get; set; }
    }

    public class LoginOnlineViewModel : LoginViewModel
    {
        public List<ScreenDTO> lstScreen { get; set; }
    }

    /// <summary>
    /// Has the same shape as MCS_ScreenViewModel, which derives from it.
    /// </summary>
    public class ScreenDTO
    {
        public string ScreenCode { get; set; }
        public string ScreenName { get; set; }
    }
}
