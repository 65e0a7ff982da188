using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 体检报表各界面共用的设定: 颜色、报表库路径、Word 报告与模板的目录、系统参数与设置、本院信息、单位列表、卡号。
    /// </summary>
    public class clsPePublicMethod
    {
        /// <summary>
        /// 默认背景画刷
        /// </summary>
        public static Color DefaultBackColor = Color.White;
        /// <summary>
        /// 自定义DataGridView背景画刷
        /// </summary>
        public static Color CustomDVBackColor = Color.FromArgb(235, 240, 235);
        /// <summary>
        /// 报表路径
        /// </summary>
        public static string PBLPath = clsGlobalValueTool.m_OblGlobalHjalriria.m_strPblPath + "pe.opr." +
                                                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria.ToString() + ".pbl";
        /// <summary>
        /// 生成的 Word 报告存放的目录 (程序目录下的 PEReport)
        /// </summary>
        public static string m_strReportPath = Path.Combine(Application.StartupPath, "PEReport");
        /// <summary>
        /// Word 报告模板所在的目录 (程序目录下的 PETemplate), 模板以报告窗体的标题命名
        /// </summary>
        public static string m_strTemplatePath = Path.Combine(Application.StartupPath, "PETemplate");

        /// <summary>
        /// 本院的系统参数值
        /// </summary>
        public static string m_strGetSysParameterValue(string p_strCode)
        {
            return clsGlobalParameterSettingTool.s_strGetSysParameterValue(p_strCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 本院的系统设置值; 设置不存在或不是数字时抛出异常
        /// </summary>
        public static int m_intGetSysSettingValue(string p_strSetID)
        {
            return Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue(p_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
        }

        /// <summary>
        /// 本院信息 (报告抬头)
        /// </summary>
        public static void m_mthGetHjalririaInfoVO(out clsHISInfoDefine_VO p_objHjalriria)
        {
            p_objHjalriria = new clsHISInfoDefine_VO();
            p_objHjalriria.m_strHJALRIRIA_NAME_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            p_objHjalriria.m_strADDRESS_VCHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strADDRESS_VCHR;
            p_objHjalriria.m_strPHONE_NUMBER_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strPHONE_NUMBER_CHR;
            p_objHjalriria.m_strPHONE_NUMBER2_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strPHONE_NUMBER2_CHR;
            p_objHjalriria.m_strZIP_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strZIP_CHR;
            p_objHjalriria.m_strMEMO_VCHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strMEMO_VCHR;
            p_objHjalriria.m_strHJALRIRIA_NO_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR;
            p_objHjalriria.m_strCurrentHjalririaNO = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR;
        }

        /// <summary>
        /// 体检单位列表 (entcode_chr, entname_vchr, pycode_vchr); 调用失败时写日志, p_dtResult 为 null
        /// </summary>
        public static long m_lngGetEnterpriseList2(out DataTable p_dtResult)
        {
            p_dtResult = null;
            try
            {
                return clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc>().m_lngGetEnterpriseList2(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 诊疗卡号: 不足病历号长度的左补 "0" (clsPatientCardTool)
        /// </summary>
        public static string CardNo11Value(string p_strCardNo)
        {
            return clsPatientCardTool.m_strGetPatientCard(p_strCardNo == null ? null : p_strCardNo.Trim());
        }
    }
}
