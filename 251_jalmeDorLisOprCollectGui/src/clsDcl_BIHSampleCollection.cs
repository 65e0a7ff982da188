using System;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// Client-side controller for inpatient sample collection. Every method creates a new service
    /// proxy for each call and keeps none between calls. All methods except m_lngSaveOrg send the
    /// current hjalriria ID from clsGlobalValueTool, so results are scoped to that hjalriria. Outside
    /// the try blocks, a failed proxy or a missing global hjalriria reaches the caller as an
    /// exception.
    /// </summary>
    public class clsDcl_BIHSampleCollection : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// 方法一：根据入参，查询护理申请信息,
        /// 返回信息包含患者信息及申请信息
        /// </summary>
        /// <param name="p_strFromDate">采样开始日期</param>
        /// <param name="p_strToDate">采样结束日期</param>
        /// <param name="p_strAppDeptID">患者科室ID</param>
        /// <param name="p_intStatus">申请状态</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_strPatientCardID">病人卡号</param>
        /// <param name="p_strHosipitalNO">住院号</param>
        /// <param name="p_dtResult">返回申请信息</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngGetBIHQuery(string p_strFromDate, string p_strToDate,
            string p_strAppDeptID, int p_intStatus, string p_strPatientName,
            string p_strPatientCardID, string p_strHosipitalNO,string bedNo,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            // The service takes the status first and the dates after the department, which differs
            // from this method's parameter order. bedNo goes after the inpatient number and before
            // the hjalriria ID. Keep the positions aligned whenever either signature changes.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngGetAppAndSampleInfo(p_intStatus, p_strAppDeptID,
            p_strFromDate, p_strToDate, p_strPatientName, p_strPatientCardID, p_strHosipitalNO,bedNo,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }

        /// <summary>
        /// 根据登录人查询区域代码
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="strCode"></param>
        /// <param name="arrArea"></param>
        /// <returns></returns>
        public long m_lngFindAreaByEmpID(string p_strEmpID, string strCode, out clsBIHArea[] arrArea)
        {
            // This lookup is restricted to the given employee. m_lngFindArea below takes only the
            // code.
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngFindAreaByEmpID(p_strEmpID, strCode,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrArea);
            return lngRes;
        }
        /// <summary>
        /// 查询区域代码
        /// </summary>
        /// <param name="strCode"></param>
        /// <param name="arrArea"></param>
        /// <returns></returns>
        public long m_lngFindArea(string strCode,out clsBIHArea[] arrArea)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngFindArea(strCode,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrArea);
            return lngRes;
        }

        /// <summary>
        /// 方法二：打印单
        /// </summary>
        /// <param name="p_strSampleID"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        public long m_lngGetApplicationReportInfo(string p_strSampleID, out clsLisApplyReportInfo_VO p_objResult)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv seriver = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = seriver.m_lngGetApplicationReportInfo(p_strSampleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResult);
            return lngRes;
        }

        /// <summary>
        /// Returns the sample group records for one application under the current hjalriria.
        /// </summary>
        public long m_lngGetSampleRemark(string p_ApplicationID, out clsSampleGroup_VO[] p_objSampleGroupVOArr)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngGetSampleRemark(p_ApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objSampleGroupVOArr);
            return lngRes;
        }

        /// <summary>
        /// Returns the sample rows for one sample ID under the current hjalriria.
        /// </summary>
        public long m_lngGetSampleVOArrBySampleID(string p_strSampleID, out clsT_OPR_LIS_SAMPLE_VO[] p_objResultArr)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv seriver = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = seriver.m_lngGetSampleVOArrBySampleID(p_strSampleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);

            return lngRes;
        }

        /// <summary>
        /// 判断申请状态是否有效
        /// </summary>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        public long m_lngGetApplicationValid(string applicationId, out bool isValid)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv seriver = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = seriver.m_lngGetApplicationValid(applicationId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out isValid);
            return lngRes;
        }

        /// <summary>
        /// 设置申请打印状态
        /// </summary>
        /// <param name="arrApplicationId"></param>
        /// <param name="isPrinted"></param>
        /// <returns></returns>
        public long m_lngSetApplPrintedStatus(string[] arrApplicationId, bool isPrinted)
        {
            long lngRes = 0;
            // Updates such as this one go through Inf_clsBIHSampleCollection_Serv, while lookups
            // use the query service. The whole array is sent in one call, and a single isPrinted
            // value applies to every ID in it.
            Inf_clsBIHSampleCollection_Serv seriver = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollection_Serv>();
            lngRes = seriver.m_lngSetApplPrintedStatus(arrApplicationId, isPrinted, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 方法六、获取采样人所有的列表
        /// 
        /// </summary> 
        /// <param name="p_dtResult">采样人列表</param>
        /// <returns></returns>
        public long m_lngGetAllEmployee(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngGetAllEmployee(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }

        /// <summary>
        /// /方法七：获取部门信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllDept(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollectionQuery_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngGetAllDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }


        /// <summary>
        /// Marks a sample as collected by the given operator. The variable name mentions the query
        /// service, but the proxy is Inf_clsBIHSampleCollection_Serv.
        /// </summary>
        public long m_lngUpdateCollected(string p_strSampleID, string p_strOperatorID)
        {
            long lngRes = 0;
            Inf_clsBIHSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollection_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngUpdateCollected(p_strSampleID, p_strOperatorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// 诊室信息表
        /// </summary>
        /// <param name="dtOrg"></param>
        public void m_mthGetOrg(out DataTable dtOrg)
        {
            // dtOrg starts as null and stays null if the call throws. The method returns nothing
            // to signal failure, so callers must check dtOrg before use.
            dtOrg = null;
            Inf_clsBIHSampleCollectionQuery_Serv l_objRemote = null;
            try
            {
                l_objRemote = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollectionQuery_Serv>();
                l_objRemote.m_mthGetOrg(out dtOrg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown, and only ex.Message is written to the
                // log.
                jalmeDor.Pub.Utility.clsLogText l_PubLogText = new jalmeDor.Pub.Utility.clsLogText();
                l_PubLogText.LogError("连接中间件Inf_clsBIHSampleCollectionQuery_Serv)操作异常，" + ex.Message);

            }
            finally
            {
                if (l_objRemote != null)
                {
                    l_objRemote = null;
                }

            }
        }

        /// <summary>
        /// 保存诊室信息
        /// </summary>
        /// <param name="strOrdId"></param>
        /// <param name="strSampleID"></param>
        /// <param name="strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngSaveOrg(string strOrdId, string strSampleID, string strHjalririaID)
        {
            // Unlike the other methods in this class, the hjalriria ID comes from the caller rather
            // than from the global hjalriria setting.
            long l_lngRes = 0;
            Inf_clsBIHSampleCollection_Serv l_objRemote = null;
            try
            {
                l_objRemote = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHSampleCollection_Serv>();
                l_lngRes = l_objRemote.m_lngSaveOrg(strOrdId, strSampleID, strHjalririaID);

            }
            catch (System.Exception ex)
            {
                // A connection or server exception yields 0, the same value the BIH query method
                // documents as no data. A caller that needs to tell the two apart has only the log
                // to go on.
                l_lngRes = 0;
                jalmeDor.Pub.Utility.clsLogText l_PubLogText = new jalmeDor.Pub.Utility.clsLogText();
                l_PubLogText.LogError("连接中间件Inf_clsBIHSampleCollection_Serv)操作异常，" + ex.Message);

            }
            finally
            {
                if (l_objRemote != null)
                {
                    l_objRemote = null;
                }

            }
            return l_lngRes;
        }
    }
}
