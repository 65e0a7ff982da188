using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor;

namespace WcfBiz
{
    /// <summary>
    /// Every call builds a new service proxy. p_strHjalririaId must be set before any method that
    /// passes it, and p_strPatientPhoneNumber is read only by the phone lookup.
    /// </summary>
    public class clsCtl_PEReport
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        public string p_strPatientPhoneNumber;
        /// <summary>
        /// 医院编码
        /// </summary>
        public string p_strHjalririaId;

        /// <summary>
        /// 查询条件根据手机号取得体检人员体检编号
        /// </summary>
        /// <param name="p_lisRegno">返回数据</param>
        /// <returns>返回1成功 返回小于0失败</returns>
        public long m_lngGetPatientReprotRecordByPhone(out System.Data.DataTable p_lisRegno)
        {
            long lngRes = 0;
            p_lisRegno = null;
            try
            {
                //生成代理对象
                jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc>();
                // The phone number and hjalriria come from the public fields, not parameters, so
                // both must be assigned before this call.
                lngRes = client.m_lngGetPatientReprotRecordByPhone(p_strPatientPhoneNumber, p_strHjalririaId, out p_lisRegno);
            }
            catch (Exception ex)
            {
                // Every failure is logged and then rethrown, so callers get the exception instead
                // of a negative code.
                jalmeDor.Pub.Utility.clsLogText llt = new jalmeDor.Pub.Utility.clsLogText();
                llt.LogError("连接中间件Inf_Pe_PEREport_Svc操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据体检编号查询体检结果
        /// </summary>
        /// <param name="p_strRegNo">体检编号</param>
        /// <param name="ItemVos">返回结果集</param>
        /// <returns>返回1成功 返回小于0失败</returns>
        public long m_lngGetResultByRegNo(string p_strRegNo,
            out List<jalmeDor.Pe.ValueObject.clsPEItemResult_VO> ItemVos,
            out DataTable p_lstApplyId,
            out DataTable dtDiseace,
            out DataTable p_dtCaseInfo)
        {
            long lngRes = 0;
            ItemVos = null;
            p_lstApplyId = null;
            dtDiseace = null;
            p_dtCaseInfo = null;
            try
            {
                //生成代理对象
                jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc>();
                lngRes = client.m_lngGetResultByRegNo(p_strRegNo, p_strHjalririaId, out ItemVos, out p_lstApplyId, out dtDiseace, out p_dtCaseInfo);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText llt = new jalmeDor.Pub.Utility.clsLogText();
                llt.LogError("连接中间件Inf_Pe_PEREport_Svc操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据体检编号查询体检病历CASEID
        /// </summary>
        /// <param name="p_strRegNo">体检编号</param>
        /// <returns>返回1成功 返回小于0失败</returns>
        public long m_lngGetPatientCaseId(string p_strRegNo, out String p_strCaseId)
        {
            long lngRes = 0;
            // The case id starts as an empty string, not null, and the service's out value
            // replaces it.
            p_strCaseId = string.Empty;
            try
            {
                //生成代理对象
                jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc>();

                lngRes = client.m_lngGetPatientCaseId(p_strRegNo, p_strHjalririaId, out p_strCaseId);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText llt = new jalmeDor.Pub.Utility.clsLogText();
                llt.LogError("连接中间件Inf_Pe_PEREport_Svc.m_lngGetPatientCaseId操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据LR MR 报告取得报告图片
        /// </summary>
        /// <param name="type">报告类型</param>
        /// <param name="reportid">报告编码</param>
        /// <param name="imageList">返回结果集</param>
        /// <param name="p_strHjalririaid">医院编码</param>
        public long m_lngGetReportImage(string type,
            string reportid,
            out List<System.Drawing.Image> imageList, string p_strHjalririaid)
        {
            long lngRes = 0;
            try
            {
                // If no global hjalriria object exists yet, an empty one is created so the
                // assignment below cannot throw a NullReferenceException.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria == null)
                {
                     jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria = new jalmeDor.Base.Global.Data.clsGlobalHjalririaVO();
                }

                // This overwrites the process-wide hjalriria id with the parameter, not with
                // p_strHjalririaId, and the value stays set after the call returns.
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR = p_strHjalririaid;
                //生成代理对象
                jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc>();

                //调用方法获取报告图片
                //subreport类型 MR:医学影像报告,LR:检验结果报告,CD:疾病诊产报告,CM:化验报告
                client.m_lngGetReportImage(type, reportid, p_strHjalririaid, out imageList);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText llt = new jalmeDor.Pub.Utility.clsLogText();
                llt.LogError("连接中间件Inf_Pe_PEREport_Svc操作异常，" + ex.Message);
                throw ex;
            }
            // The service call's return value is not stored, so a normal return always yields 0,
            // and success must be judged from imageList.
            return lngRes;
        }

        /// <summary>
        /// 根据体检号获取体检条形码图片方法
        /// </summary>
        /// <param name="str_peNo">体检编码</param>
        /// <param name="barcodeImage">返回图片</param>
        public long m_lngGetPeNoBarcodeImage(string str_peNo,
            out System.Drawing.Image barcodeImage)
        {
            long lngRes = 0;
            try
            {
                //生成代理对象
                jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pe.Opr.Svc.Inf_Pe_PEREport_Svc>();
                //调用方法获取条形码图片
                client.m_lngGetPeNoBarcodeImage(str_peNo, out barcodeImage);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText llt = new jalmeDor.Pub.Utility.clsLogText();
                llt.LogError("连接中间件Inf_Pe_PEREport_Svc操作异常，" + ex.Message);
                throw ex;
            }
            // The service call's return value is not stored, so a normal return always yields 0.
            return lngRes;
        }

        /// <summary>
        /// 获取指定模板的电子病历XML信息，其中包括文本框，下拉框等等项目
        /// </summary>
        /// <param name="p_strCaseTemplateId">所获取的模板的ID值，若准备获取的是病历文件夹，则输入CASE</param>
        /// <param name="str_SpecialInfoId">病历ID</param>
        /// <param name="p_strCase">输出返回参数</param>
        public long m_lngGetPatientCaseXml(String p_strCaseTemplateId, string str_SpecialInfoId, out string p_strCase)
        {
            long lngRes = 0;
            p_strCase = string.Empty;
            try
            {
                jalmeDor.Pe.Opr.Svc.Inf_Emr_EditorModule_Svc client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pe.Opr.Svc.Inf_Emr_EditorModule_Svc>();
                // Here the hjalriria id is passed first, ahead of the template and record ids,
                // unlike the report service calls.
                client.m_lngGetPatientCaseXml(p_strHjalririaId, p_strCaseTemplateId, str_SpecialInfoId, out p_strCase);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText llt = new jalmeDor.Pub.Utility.clsLogText();
                llt.LogError("Inf_Emr_EditorModule_Svc.m_lngGetPatientCaseXml，" + ex.Message);
                throw ex;
            }
            // The service call's return value is not stored, so a normal return always yields 0
            // and p_strCase is the only result.
            return lngRes;
        }
    }
}
