using System.Data;

namespace jalmeDor.Rms.Sync.Gui
{
    /// <summary>
    /// 医保病案首页费用(付款方式)对照: 本系统的病人身份(paytypeid_chr)对病案首页付款方式编号(ba_paytypeid_chr, 从 1 起).
    /// 树中没有对照的存放处: 返回空对照(列齐全), 首页用它自己的缺省付款方式.
    /// </summary>
    public class clsEMR_SynchronousPayTypeDomain
    {
        public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            p_dtbResult.Columns.Add("paytypeid_chr");
            p_dtbResult.Columns.Add("ba_paytypeid_chr");
            return 1;
        }
    }

    /// <summary>
    /// 科室对照字典: 本系统的病区/科室(groupid_chr)对病案科室编号(ba_deptnum).
    /// 树中没有对照的存放处: 返回空对照(列齐全), 首页的转科列表不按病案科室合并.
    /// </summary>
    public class clsEMR_SynchronousDeptDomain
    {
        public long m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            p_dtbDict = new DataTable();
            p_dtbDict.Columns.Add("groupid_chr");
            p_dtbDict.Columns.Add("ba_deptnum");
            return 1;
        }
    }
}
