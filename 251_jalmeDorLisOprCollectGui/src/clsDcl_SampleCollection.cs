using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// Client-side controller for general sample collection. Lookups go through
    /// Inf_clsQuerySampleCollection_Serv, updates through Inf_clsSampleCollection_Serv, and
    /// department and staff lists through the shared LIS common service. Each call creates its own
    /// proxy. The hjalriria ID comes from clsGlobalValueTool in every method except
    /// m_lngGetAppAndSampleInfo.
    /// </summary>
    public class clsDcl_SampleCollection : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// 方法一：查询区科室ID
        /// 返回信息包含护理单元名称及ID
        /// </summary>
        /// <param name="p_dtResult">返回护理单元名称及ID</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        internal long m_lngGetDeptInfo(out DataTable p_dtResult)
        {
            // This uses the same service and arguments as m_lngGetDeptInfo in the TORNEVEL controller.
            // It is internal, so only callers in this assembly can reach it.
            Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv l_objDeptInfo = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv>();
            return l_objDeptInfo.m_lngGetDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 根据入参，查询申请信息,返回信息包含患者信息及申请信息
        /// </summary>
        /// <param name="p_objQuerySampleCollectionVO">入参类</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        /// <param name="p_dtResult">返回申请信息</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngGetAppAndSampleInfo(clsQuerySampleCollection p_objQuerySampleCollectionVO,
                                             string p_strHjalririaID, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsQuerySampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsQuerySampleCollection_Serv>();
            // The hjalriria ID is the caller's argument here, not the global setting, so the caller
            // decides which hjalriria is queried.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngGetAppAndSampleInfo(p_objQuerySampleCollectionVO, p_strHjalririaID,
                                                                                  out p_dtResult);
            return lngRes;
        }

        /// <summary>
        /// 方法二：查询样本详细信息
        /// </summary>
        /// <param name="p_strSampleID">样本ID</param>
        /// <param name="p_objSampleInfo">样本信息</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngQuerySampleDetailInfo(string p_strSampleID, out clsSampleInfo p_objSampleInfo)
        {
            long lngRes = 0;
            p_objSampleInfo = null;
            Inf_clsQuerySampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsQuerySampleCollection_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngQuerySampleDetailInfo(p_strSampleID,
                                                                                    clsGlobalValueTool.
                                                                                        m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                                    out p_objSampleInfo);
            return lngRes;
        }

        /// <summary>
        /// 方法三：查询条码是否已被使用，且对应的是否为当前样本
        /// </summary>
        /// <param name="p_strSampleID">样本ID</param>
        /// <param name="p_strBarCode">条码编号</param>
        /// <param name="p_intCount">条码使用数量</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngQueryBarcode(string p_strSampleID, string p_strBarCode, out int p_intCount)
        {
            long lngRes = 0;
            p_intCount = 0;
            Inf_clsQuerySampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsQuerySampleCollection_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngQueryBarcode(p_strSampleID, p_strBarCode,
                                                                           clsGlobalValueTool.
                                                                               m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                           out p_intCount);
            return lngRes;
        }

        /// <summary>
        /// 方法四：更新样本条码
        /// </summary>
        /// <param name="p_strBarCode">条码编号</param>
        /// <param name="p_strSampleID">样本ID</param>
        /// <param name="p_strCollectId">采样人Id</param>
        /// <param name="p_strCollectDate">采样日期</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngUpdateBarcode(string p_strBarCode, string p_strSampleID,
                                       string p_strCollectId, string p_strCollectDate,
                                       LisSampleStatus p_enuSampleStatus)
        {
            long lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
            // In the service call, the hjalriria ID sits between the collect date and the status.
            // The collect date is passed as a string and is neither parsed nor checked here.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngUpdateBarcode(p_strBarCode, p_strSampleID, p_strCollectId,
                                                                            p_strCollectDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                            p_enuSampleStatus);
            return lngRes;
        }

        /// <summary>
        /// 方法五：更新
        /// </summary>
        /// <param name="p_strSampleID">样本ID</param>
        /// <param name="p_intEmergency">是否加急</param>
        /// <param name="p_strOperatorID">操作人ID</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngUpdateEmergency(string p_strSampleID, int p_intEmergency, string p_strOperatorID)
        {
            long lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
            // p_intEmergency is sent as an int, not a bool, and this layer places no limit on its
            // values.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngUpdateEmergency(p_strSampleID, p_intEmergency,
                                                                              p_strOperatorID,
                                                                              clsGlobalValueTool.
                                                                                  m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 方法六：更新采样人及采样时间 
        /// </summary>
        /// <param name="p_strSampleId">样本ID</param>
        /// <param name="p_strCollectID">采样人Id</param>
        /// <param name="p_strCollectDate">采样日期</param>
        /// <param name="p_objSampleStatus">样本状态</param>
        /// <param name="strPhysiologicalid">采样类型1门诊类型3体检类型</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngUpdateCollect(string p_strSampleId, string p_strCollectID, string p_strCollectDate
            ,LisSampleStatus p_objSampleStatus,
            string strPhysiologicalid = "")
        {
            long lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
            // strPhysiologicalid goes last, after the hjalriria ID and the status. When the caller
            // omits it, the default empty string is what gets sent.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngUpdateCollect(p_strSampleId, p_strCollectID, p_strCollectDate,
                                                                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                            p_objSampleStatus,strPhysiologicalid);
            return lngRes;
        }
        /// <summary>
        /// 根据样本号码更新打印状态
        /// </summary>
        /// <param name="p_strSampleId">样本号</param>
        /// <param name="p_strOperatorID">操作人ID</param>
        /// <param name="p_blnSure">确认还是取消，true为确认</param>
        /// <returns></returns>
        public long m_lngUpdatePrint(string p_strSampleId, string p_strOperatorID, bool p_blnSure)
        {
            long lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
            // A single method both confirms and cancels the print flag, chosen by p_blnSure.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngUpdatePrint(p_strSampleId, p_strOperatorID, p_blnSure,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Sends the sample, employee, collect date and status to the service's
        /// m_lngUpdatePrintApp. The order is the same as m_lngUpdateCollect, without the type code.
        /// </summary>
        public long m_lngUpdatePrintApp(string p_strSampleID, string p_strEmpID, string p_strCollectDate,
            LisSampleStatus p_objSampleStatus)
        {
            long lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngUpdatePrintApp(p_strSampleID, p_strEmpID, p_strCollectDate,
                                                                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                            p_objSampleStatus);
            return lngRes;
        }

        #region 方法三：条码补打

        /// <summary>
        /// 方法三：条码补打
        /// </summary>
        /// <param name="p_strSampleID">记录ID</param>
        /// <param name="p_strOperatorid">操作人ID</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngRebindBarcode(string p_strSampleID, string p_strOperatorid)
        {
            long lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollection_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
            // Only the sample ID, operator and hjalriria ID are sent, and this method takes no
            // barcode argument.
            lngRes = l_Inf_clsSampleCollection_Serv.m_lngRebindBarcode(p_strSampleID, p_strOperatorid,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        #endregion 

        #region 方法三：急诊查询

        /// <summary>
        /// 方法三：急诊查询
        /// </summary>
        /// <param name="p_dtResult">急诊申请</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngAppEmergency(out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            Inf_clsQuerySampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsQuerySampleCollection_Serv>();
            // The hjalriria ID is the only filter sent with this query.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngAppEmergency(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }

        #endregion 

        #region 方法四：获取部门信息

        /// <summary>
        /// 方法四：获取部门信息
        /// </summary>
        /// <param name="p_dtResult">部门信息</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngGetDeptMentInfo(out DataTable p_dtResult)
        {
            long lngRes = 0;
            global::Lis.Base.Gui.Inf_clsLisCommon_Serv l_PubCommon_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Lis.Base.Gui.Inf_clsLisCommon_Serv>();
            // The department list comes from the shared LIS common service, not from the
            // collection services used elsewhere in this class.
            lngRes = l_PubCommon_Serv.m_lngGetDeptMentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }

        #endregion

        #region 方法五：获取采样人所有的列表

        /// <summary>
        /// 方法五：获取采样人所有的列表
        /// </summary>
        /// <param name="p_dtResult">采样人所有的列表</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngGetAllEmployee(out DataTable p_dtResult)
        {
            long lngRes = 0;
            global::Lis.Base.Gui.Inf_clsLisCommon_Serv l_PubCommon_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Lis.Base.Gui.Inf_clsLisCommon_Serv>();
            // The staff list also comes from the common service, whereas m_lngGetAllEmployee in
            // the BIH controller uses the inpatient query service.
            lngRes = l_PubCommon_Serv.m_lngGetAllEmployee(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }

        #endregion 
        /// <summary>
        /// 方法六：添加条码信息
        /// </summary>
        /// <param name="strID">模块标识</param>
        /// <param name="p_bytArr">条码二进制数组</param>
        /// <returns>运行状态, 小于0为异常, 等于0为无数据, 大于0为正常</returns>
        public long m_lngInsert(string strID, byte[] p_bytArr)
        {
            long lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
            // In the service call, the hjalriria ID goes between strID and the byte array. The
            // array is passed on as is, with no length or null check here.
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngInsert(strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_bytArr);
            return lngRes;
        }

        /// <summary>
        /// Returns the rows the query service finds for strPeNo under the current hjalriria.
        /// p_dtResult is cleared before the call.
        /// </summary>
        public long m_lngGetPatientCardNoByPeNo(string strPeNo, out  DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsQuerySampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsQuerySampleCollection_Serv>();
            lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngGetPatientCardNoByPeNo(strPeNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            return lngRes;
        }
        /// <summary>
        /// 取消采样
        /// </summary>
        /// <param name="p_strSampleId"></param>
        /// <param name="p_strCollectID"></param>
        /// <returns></returns>
        public long m_lngCancelCollect(string p_strSampleId, string p_strCollectID, string strPhysiologicalid)
        {
            // Exceptions here are logged with ex.ToString(), so the stack trace is kept. On
            // failure the method returns 0.
            long l_lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv = null;
            try
            {
                l_Inf_clsSampleCollectionQuery_Serv =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
                // The hjalriria ID goes between the collector ID and strPhysiologicalid, even
                // though this method takes no hjalriria argument itself.
                l_lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngCancelCollect(p_strSampleId, p_strCollectID,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strPhysiologicalid);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText l_LogText = new Pub.Utility.clsLogText();
                l_LogText.LogError("连接中间件(Inf_clsSampleCollection_Serv.m_lngCancelCollect)操作异常，" + ex.ToString());
            }
            finally
            {
                if (l_Inf_clsSampleCollectionQuery_Serv != null)
                {
                    l_Inf_clsSampleCollectionQuery_Serv = null;
                }
            }

            return l_lngRes;
        }
        /// <summary>
        /// Batch overload that sends the whole list in one service call. Its logging and
        /// return-0-on-failure behaviour match the single-sample version.
        /// </summary>
        public long m_lngCancelCollect(List<string> p_lstSampleID, string p_strOperatorID)
        {
            long l_lngRes = 0;
            Inf_clsSampleCollection_Serv l_Inf_clsSampleCollectionQuery_Serv = null;
            try
            {
                l_Inf_clsSampleCollectionQuery_Serv =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_Serv>();
                l_lngRes = l_Inf_clsSampleCollectionQuery_Serv.m_lngCancelCollect(p_lstSampleID, p_strOperatorID,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText l_LogText = new Pub.Utility.clsLogText();
                l_LogText.LogError("连接中间件(Inf_clsSampleCollection_Serv.m_lngCancelCollect)操作异常，" + ex.ToString());
            }
            finally
            {
                if (l_Inf_clsSampleCollectionQuery_Serv != null)
                {
                    l_Inf_clsSampleCollectionQuery_Serv = null;
                }
            }

            return l_lngRes;
        }
    }
}
