using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Misc.Gui
{
    public class clsDcl_ExpertEmptyExcel : clsDomainController_Base
    {
        public clsDcl_ExpertEmptyExcel()
        {

        }

        /// <summary>
        /// 根据单位代码查询单位信息
        /// </summary>
        /// <param name="p_strEncode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetEnterpriseInfo(string p_strEncode, out DataTable p_dtResult)
        {
            p_dtResult = null;
            // Flag passed to the service: 0 only for the DSD hjalriria type, 1 for every other
            // hjalriria. Any other hjalriria needing 0 must be added to this test.
            int intHjalriria = 1;
            //解决部分医院弹出"Pe_DHygiene_Enterprise已经存在创建失败"的问题
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.DSD)
            {
                intHjalriria = 0;
            }

            // The lookup is scoped by both the employer code and the current hjalriria ID.
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeExpertEmptyExcel>().m_lngGetEnterpriseInfo(p_strEncode, out  p_dtResult, intHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 查询所有单位信息表
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetEnterpriseList(out DataTable p_dtResult)
        {
            p_dtResult = null;
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeExpertEmptyExcel>().m_lngGetEnterpriseList(out  p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

    }
}
