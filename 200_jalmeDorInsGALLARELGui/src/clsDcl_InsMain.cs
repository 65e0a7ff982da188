using System;
using System.Collections;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保中间层访问类：每个方法新建 Inf_clsInsZHYB_Query / Inf_clsInsZHYB_Update 的代理，
    /// 带上当前医院ID调用一次，异常写日志后返回 -1（out 参数为空表）。
    /// Ins.Interface 按名称创建本类调用 m_lngSaveYBRegisterInfo。
    /// </summary>
    public class clsDcl_InsMain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_InsMain()
        {
        }

        private string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private void m_mthLog(string p_strMethod, Exception ex)
        {
            new clsLogText().LogError("连接中间件(Ins.GALLAREL.Svc." + p_strMethod + ")操作异常，" + ex.ToString());
        }

        #region 查询
        /// <summary>
        /// 接口字典
        /// </summary>
        public long m_lngGetInterfaceDic(string p_strGroupID, string p_strModuleID, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsZHYB_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Query>();
                lngRes = objSvc.m_lngGetInterfaceDic(p_strGroupID, p_strModuleID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetInterfaceDic", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 医保登记信息
        /// </summary>
        public long m_lngGetYBRegisterInfo(string p_strRegisterID, out DataTable dtResult)
        {
            long lngRes = -1;
            dtResult = new DataTable();
            try
            {
                Inf_clsInsZHYB_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Query>();
                lngRes = objSvc.m_lngGetYBRegisterInfo(p_strRegisterID, m_strHjalririaID, out dtResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetYBRegisterInfo", ex);
            }
            if (dtResult == null) dtResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 医保科室对照
        /// </summary>
        public long m_lngGetDeptForHashTable(out Hashtable p_htConfig)
        {
            long lngRes = -1;
            p_htConfig = new Hashtable();
            try
            {
                Inf_clsInsZHYB_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Query>();
                lngRes = objSvc.m_lngGetDeptForHashTable(m_strHjalririaID, out p_htConfig);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetDeptForHashTable", ex);
            }
            if (p_htConfig == null) p_htConfig = new Hashtable();
            return lngRes;
        }

        /// <summary>
        /// 病案首页上传字段
        /// </summary>
        public long m_lngGetMedicalRecordAllBASYdic(string p_strCaseId, string p_strCaseType, out DataTable dtDetail)
        {
            long lngRes = -1;
            dtDetail = new DataTable();
            try
            {
                Inf_clsInsZHYB_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Query>();
                lngRes = objSvc.m_lngGetMedicalRecordAllBASYdic(p_strCaseId, p_strCaseType, m_strHjalririaID, out dtDetail);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetMedicalRecordAllBASYdic", ex);
            }
            if (dtDetail == null) dtDetail = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 病案首页信息
        /// </summary>
        public long m_lngGetMedicalRecordInfo(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End,
            string str_InpatientId, string strDataRange, out DataTable dtDetail)
        {
            long lngRes = -1;
            dtDetail = new DataTable();
            try
            {
                Inf_clsInsZHYB_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Query>();
                lngRes = objSvc.m_lngGetMedicalRecordInfo(p_strCaseId, p_strCaseType, dat_Start, dat_End, str_InpatientId, strDataRange, m_strHjalririaID, out dtDetail);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetMedicalRecordInfo", ex);
            }
            if (dtDetail == null) dtDetail = new DataTable();
            return lngRes;
        }
        #endregion

        #region 更新
        /// <summary>
        /// 保存医保登录会话
        /// </summary>
        public long m_lngSaveYBSessionId(string p_strValue)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsZHYB_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Update>();
                lngRes = objSvc.m_lngSaveYBSessionId(p_strValue, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngSaveYBSessionId", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存医保登记信息（Ins.Interface 调用）：0成功 -1失败
        /// </summary>
        public long m_lngSaveYBRegisterInfo(string p_strRegisteId, clsInsZHYBCardInfo_VO ZHYBRegisterVo)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsZHYB_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Update>();
                lngRes = objSvc.m_lngSaveYBRegisterInfo(p_strRegisteId, ZHYBRegisterVo, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngSaveYBRegisterInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存医保结算结果
        /// </summary>
        public long m_lngInsertInpPay(string p_strRegisterId, clsJSCharge_VO ChargeVO)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsZHYB_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Update>();
                lngRes = objSvc.m_lngInsertInpPay(m_strHjalririaID, p_strRegisterId, ChargeVO);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngInsertInpPay", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 撤销医保结算结果
        /// </summary>
        public long m_lngUpdateInpPay(string p_strRegisterId)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsZHYB_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Update>();
                lngRes = objSvc.m_lngUpdateInpPay(m_strHjalririaID, p_strRegisterId);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngUpdateInpPay", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 病案首页上传标志
        /// </summary>
        public long m_lngModifyFirstPageUpdate(string strRegisterId, string strJzjlh, bool isUpdate)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsZHYB_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsZHYB_Update>();
                lngRes = objSvc.m_lngModifyFirstPageUpdate(strRegisterId, strJzjlh, m_strHjalririaID, isUpdate);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngModifyFirstPageUpdate", ex);
            }
            return lngRes;
        }
        #endregion
    }
}
