using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;

// 体检结果录入(Pe.Opr.Gui)中检验报告审核所调用的部分: 取体检结果、回写检验结果、生成并提交小结。
// 体检结果录入界面所在的部分不在源码树中; 这几个类只经中间件(Pe.Opr.Svc)转调。
namespace jalmeDor.Pe.Opr.Gui
{
    /// <summary>
    /// 体检结果录入服务
    /// </summary>
    [ComImport("Pe.Opr.Svc.dll", "jalmeDor.Pe.Opr.Svc.clsPEResultInput_Serv")]
    public interface Inf_clsPEResultInput_Serv
    {
        long m_lngGetResultReport(List<clsPE_PatientInfVo> p_lstPatient, string p_strHjalririaID, out List<clsPECheckResult_VO> p_lstCheckResult, out List<clsPEItemResult_VO> p_lstItemResult);
        long m_lngUpdateLisResult(string p_strRegNo, ArrayList p_arlItemResult, string p_strHjalririaID);
        long m_lngAutoCreateSummaryAndSubmit(string p_strGroupCode, string p_strRegNo, List<clsPEItemResult_VO> p_lstItemResult, string p_strEmpID, string p_strHjalririaID);
    }

    /// <summary>
    /// 体检接口
    /// </summary>
    public static class clsPE_InterFace
    {
        /// <summary>
        /// 取体检病人的检查结果和项目结果
        /// </summary>
        public static bool m_blnGetResultReport(List<clsPE_PatientInfVo> p_lstPatient, ref List<clsPECheckResult_VO> p_lstCheckResult, ref List<clsPEItemResult_VO> p_lstItemResult)
        {
            List<clsPECheckResult_VO> lstCheckResult;
            List<clsPEItemResult_VO> lstItemResult;
            Inf_clsPEResultInput_Serv objService = clsServiceProxyFactory.Create<Inf_clsPEResultInput_Serv>();
            long lngRes = objService.m_lngGetResultReport(p_lstPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstCheckResult, out lstItemResult);
            if (lngRes > 0)
            {
                p_lstCheckResult = lstCheckResult;
                p_lstItemResult = lstItemResult;
            }
            return lngRes > 0;
        }
    }

    /// <summary>
    /// 体检结果录入数据访问
    /// </summary>
    public class clsDcl_PEResultInput
    {
        /// <summary>
        /// 回写检验结果到体检
        /// </summary>
        public long m_lngUpdateLisResult(string p_strRegNo, ArrayList p_arlItemResult)
        {
            Inf_clsPEResultInput_Serv objService = clsServiceProxyFactory.Create<Inf_clsPEResultInput_Serv>();
            return objService.m_lngUpdateLisResult(p_strRegNo, p_arlItemResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }

    /// <summary>
    /// 体检结果录入控制
    /// </summary>
    public class clsCtl_PEResultInput
    {
        /// <summary>
        /// 按组合项目自动生成小结并保存、提交
        /// </summary>
        public void AutoCreateSummaryAndSaveAndSumbit(string p_strGroupCode, string p_strRegNo, List<clsPEItemResult_VO> p_lstItemResult)
        {
            Inf_clsPEResultInput_Serv objService = clsServiceProxyFactory.Create<Inf_clsPEResultInput_Serv>();
            objService.m_lngAutoCreateSummaryAndSubmit(p_strGroupCode, p_strRegNo, p_lstItemResult, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
