using System;
using System.Collections.Generic;
using IFMS.Handy.Dto;

namespace IFMS.Handy.BL
{
    public class IssueTransactionBl : BaseBl, IIssueTransactionBl
    {
        public int GetEmployee_Code(Employee_CodeSearchModel model, out List<Employee_CodeViewModel> list)
        {
            return Query(EmployeeSql, model, out list);
        }

        public int GetPONo_Outsource(out List<PONo_OutsourceViewModel> list)
        {
            return Query(OutsourcePOSql, new PONo_OutsourceSearchModel(), out list);
        }

        public int GetItemComponentFromBOM(GetItemComponentFromBOMModel model, out List<GetItemComponentFromBOMModel> list)
        {
            throw new NotImplementedException();
        }

        public int GetNeedQtyComponentFromBOM(GetItemComponentFromBOMModel model, out List<GetItemComponentFromBOMModel> list)
        {
            throw new NotImplementedException();
        }
    }
}
