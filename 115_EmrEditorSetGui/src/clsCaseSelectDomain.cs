using Emr.EditorValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;

namespace Emr.EditorSet.Gui
{
    public class clsCaseSelectDomain
    {
        /// <summary>
        /// 根据文字名查询病例
        /// </summary>
        /// <param name="p_ArrCase">查询出的病例结果集</param>
        /// <param name="textname">根据什么名称查询</param>
        /// <returns>long</returns>
        public long m_lngGetCaseList_1(out clsCaseVO[] p_ArrCase, string textname)
        {
            long m_lngRes = 0;
            Inf_clsCaseListSvc objMedicalCase = clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsCaseListSvc>();
            // The search is limited to the hjalriria held in global state. The service return code
            // is passed back unchanged.
            m_lngRes = objMedicalCase.m_lngGetCaseList_1(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrCase, textname);
            return m_lngRes;
        }
    }
}
