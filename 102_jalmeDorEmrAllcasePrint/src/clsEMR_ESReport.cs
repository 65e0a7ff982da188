using jalmeDor.Base.PatientReport.Gui;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 预约单节点. 树中没有说明它取什么数据、打印什么的代码, 只有 clsInitEMRModule 把它接在链上:
    /// 保持最简单的节点(无记录, 取数交给下一个节点)
    /// </summary>
    public class clsEMR_ESReport : clsDataBase
    {
        public clsEMR_ESReport()
        {
            strBillName = "预约单";
            strClassName = "预约单";
            _ImageIndex = 1;
        }
    }
}
