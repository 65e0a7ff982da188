using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    /// <summary>
    /// 东莞PJ3医保数据操作层：调用中间层 Inf_clsInsGZPJ3Query / Inf_clsInsGZPJ3Update（Ins.CPPJ3YB.Svc.dll），
    /// 住院医嘱经 Ipd.Base.Svc（Inf_clsHISZYNoTransation_Svc）取得。与前置机交换的调用带上设置 CPPJ3YB_Connection 的连接串。
    /// 调用异常写日志，返回 0 及调用前的缺省值。
    /// </summary>
    public class InsuranceDomain : clsDomainController_Base
    {
        /// <summary>
        /// 当前住院登记号
        /// </summary>
        public string RegisterID = string.Empty;

        /// <summary>
        /// 医保前置机连接串
        /// </summary>
        public static string m_strConnection
        {
            get
            {
                string strConn = ConfigurationManager.AppSettings["CPPJ3YB_Connection"];
                return string.IsNullOrEmpty(strConn) ? "Data Source=127.0.0.1" : strConn;
            }
        }

        /// <summary>
        /// 从前置机读取医保挂号登记信息
        /// </summary>
        public long m_lngLoadRegister(string p_strIDCardNo, ref clsDGPJ3YBghdj_VO p_objRegisterVO)
        {
            long lngRes = 0;

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Query>().m_lngLoadRegister(m_strConnection, p_strIDCardNo, ref p_objRegisterVO);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Query.m_lngLoadRegister", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 医保挂号登记
        /// </summary>
        public long m_lngAddRegister(string p_strRegisterID, clsDGPJ3YBghdj_VO p_objRegisterVO)
        {
            long lngRes = 0;

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Update>().m_lngAddRegister(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objRegisterVO);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Update.m_lngAddRegister", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 收费项目的医保分类
        /// </summary>
        public long m_lngGetItemRailwayCatCode(List<string> p_lstItemID, ref Hashtable p_htbYBCatCode)
        {
            long lngRes = 0;

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Query>().m_lngGetItemRailwayCatCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstItemID, ref p_htbYBCatCode);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Query.m_lngGetItemRailwayCatCode", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊费用上传前置机
        /// </summary>
        public long m_lngUpLoadCharge(clsDGPJ3YBghdj_VO p_objRegisterVO, ArrayList p_arrChargeItem)
        {
            long lngRes = 0;

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Update>().m_lngUpLoadCharge(m_strConnection, p_objRegisterVO, p_arrChargeItem);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Update.m_lngUpLoadCharge", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工所属科室
        /// </summary>
        public long m_mthGetDepartmentByUserID(string p_strEmpID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Query>().m_mthGetDepartmentByUserID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strEmpID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Query.m_mthGetDepartmentByUserID", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保登记信息（JYDJH、YYBH、status_int）
        /// </summary>
        public long m_lngShowPJ3Detail(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Query>().m_lngShowPJ3Detail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Query.m_lngShowPJ3Detail", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院费用明细上传前置机
        /// </summary>
        public long m_lngChargeDetailUp(List<clsDGPJ3YBCharge_VO> p_lstChargeVO)
        {
            long lngRes = 0;

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Update>().m_lngChargeDetailUp(m_strConnection, p_lstChargeVO);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Update.m_lngChargeDetailUp", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院病人 HIS 信息
        /// </summary>
        public long m_lngGetPatientHisInfoonly(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Query>().m_lngGetPatientHisInfoonly(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Query.m_lngGetPatientHisInfoonly", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院病人费用明细
        /// </summary>
        public long m_lngGetChargeInfoByID(string p_strRegisterID, int p_intType, int p_intSearchType, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Query>().m_lngGetChargeInfoByID(objPrincipal, p_strRegisterID, p_intType, p_intSearchType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Query.m_lngGetChargeInfoByID", ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 住院病人的医嘱（orderid_chr、recno、partid_vchr、executetype_int）
        /// </summary>
        public long m_lngGetOrderPenoByRegID(string p_strRegisterID, out DataTable p_dtbOrder)
        {
            long lngRes = 0;
            p_dtbOrder = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>().m_lngGetOrderPenoByRegID(objPrincipal, p_strRegisterID, out p_dtbOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsHISZYNoTransation_Svc.m_lngGetOrderPenoByRegID", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 医保出院登记：前置机的交易登记号（p_strJYDJH）在 HIS 中记为已出院
        /// </summary>
        public long m_mthOutHjalriria(string p_strRegisterID, string p_strJYDJH)
        {
            long lngRes = 0;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Update>().m_lngEditOutHis(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strJYDJH, p_strRegisterID);
            }
            catch (Exception ex)
            {
                m_mthLog("Inf_clsInsGZPJ3Update.m_lngEditOutHis", ex);
            }
            return lngRes;
        }

        private static void m_mthLog(string p_strMethod, Exception p_objEx)
        {
            new clsLogText().LogError("连接中间件(" + p_strMethod + ")操作异常，" + p_objEx.Message);
        }
    }
}
