/*
 * Passes outpatient and inpatient medical-insurance work from the client to two remote service
 * interfaces. Inf_clsYBCSQuerySVC handles lookups, settlement previews, dictionaries and
 * case-record data. Inf_clsYBCSRequiredSVC handles saves, status updates, code mappings and the
 * middleware login. Data moves as arguments, value objects, out tables, hashtables and ref
 * strings, and the service's long code comes back mostly unchanged. The global hjalriria ID is the
 * one piece of shared state. The class itself enforces no call order; any sequence such as
 * register, pre-settle, settle and update status is left to the callers and the services.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using jalmeDor;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using System.Windows.Forms;

namespace jalmeDor.Ins.VELVOLIX
{

    /// <summary>
    /// Each method creates a new service proxy on every call and adds the current global hjalriria's
    /// ID, so nothing is cached between calls and the class needs no setup. Methods without a try
    /// block let proxy or service exceptions reach the caller. Methods with one log the error and
    /// return a default value.
    /// </summary>
    public class clsDcl_YB:jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// Takes no arguments and sets nothing up beyond the base controller's own construction, so
        /// an instance can be made right before use.
        /// </summary>
        public clsDcl_YB()
        {

        }
        #region 全市接口
        #region 门诊
        #region 结算
        /// <summary>
        /// 保存中间表dgmzyb_jsfh表值（门诊结算返回数据）
        /// </summary>
        /// <param name="strRegID"></param>
        /// <param name="strInvoiceNo">发票号</param>
        /// <param name="objDgmzjsfhVo"></param>
        /// <param name="strFPinfo">发票汇总信息</param>
        /// <returns></returns>
        public long m_lngSaveYBChargeReturn(string strRegID, string strInvoiceNo, clsDGMzjsfh_VO objDgmzjsfhVo,string strFPinfo)
        {
            // The hjalriria ID is read from the global hjalriria object on every call, so a change
            // to it applies from the next call on.
            Inf_clsYBCSRequiredSVC m_objNetYBCommonRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            // The invoice number and the invoice summary text go out with the settlement value
            // object in one call, so the service receives all of the outpatient return data
            // together. The service's code is handed straight back.
            return m_objNetYBCommonRequired.m_lngSaveYBChargeReturn(strRegID, strInvoiceNo, objDgmzjsfhVo, strFPinfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        /// <summary>
        /// 查询门诊已结算数据
        /// </summary>
        /// <param name="strRecipeID"></param>
        /// <param name="strOldInvNO">老发票号</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDgmzjsdata(string strRecipeID, string strOldInvNO, out DataTable dtResult)
        {
            // Reads of settled outpatient data use the query interface, while the save above uses
            // the required interface. A new proxy of the matching kind is made for each call.
            Inf_clsYBCSQuerySVC m_objNetYBCommonQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            // dtResult gets its value only from the service's out argument, and this method gives
            // it no default. If the call throws, the exception leaves the method and the caller
            // has no table.
            return m_objNetYBCommonQuery.m_lngGetDgmzjsdata(strRecipeID, strOldInvNO, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


        }

        /// <summary>
        /// 查询Dic表
        /// </summary>
        /// <param name="strDicType"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDicdata(string strDicType, out DataTable dtResult)
        {
            // strDicType is the only filter sent. Which rows belong to a given type is decided
            // entirely by the service.
            Inf_clsYBCSQuerySVC m_objNetYBCommonQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            // Here the hjalriria ID comes before the out table, while m_lngGetDgmzjsdata passes it
            // after. Each service method fixes its own position.
            return m_objNetYBCommonQuery.m_lngGetDicData(strDicType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);

        }
        /// <summary>
        /// Sends no filter of its own, only the global ID before the out table, so dtResult holds
        /// whatever ICD10 table the service returns for that ID.
        /// </summary>
        public long m_lngGetICD10Data(out DataTable dtResult)
        {
            Inf_clsYBCSQuerySVC m_objNetYBCommonQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCommonQuery.m_lngGetICD10Data(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);

        }
        #endregion

        #region 住院

        /// <summary>
        /// 获得住院的医保病人信息
        /// </summary>
        /// <param name="strRegisterId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetZYYBRegister(string strRegisterId, out DataTable dtResult)
        {
            // Unlike the dictionary lookups, this lookup passes the out table before the ID,
            // matching the order used for most inpatient queries in this class.
            Inf_clsYBCSQuerySVC m_objNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            // strRegisterId is forwarded as given. No check for null or empty values happens
            // before the remote call.
            return m_objNetYBCsQuery.m_lngGetZYYBRegister(strRegisterId, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 保存住院登记信息
        /// </summary>
        /// <param name="strRegID"></param>
        /// <param name="strJzjlh"></param>
        /// <param name="objDgzydjVo"></param>
        /// <returns></returns>
        public long m_lngSaveYBZYRegInfo(string strRegID, string strJzjlh,clsDGZydj_VO objDgzydjVo)
        {
            // Declared before the try so that the finally block can see it. It is still null there
            // if Create itself throws.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = null;
            // This -1 survives only on the catch path. A successful call replaces it with the
            // service's own code.
            long lngRes = -1;
            try
            {
                m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
                lngRes = m_objNetYBCsRequired.m_lngSaveYBZYRegInfo(strRegID, strJzjlh, objDgzydjVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Returning inside the try still runs the finally block before control leaves the
                // method.
                return lngRes;
            }
            catch (Exception ex)
            {
                // Of the guarded methods here, only this one also shows the error to the user.
                // After the full exception is logged, its message appears in a box with an OK
                // button and an asterisk icon.
                new Pub.Utility.clsLogText().LogError(ex);
                MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Sets the failure code again before falling through to the final return.
                lngRes = -1;
            }
            finally
            {
                // Only the local reference is cleared. No Close or Dispose call is made on the
                // proxy here.
                if (m_objNetYBCsRequired != null)
                {
                    m_objNetYBCsRequired = null;
                }


            }
            // Reached only after an exception was caught, because the success path returns from
            // inside the try.
            return lngRes;
        }
        /// <summary>
        /// 修改住院登记信息
        /// </summary>
        /// <param name="strRegID"></param>
        /// <param name="objDgzydjVo"></param>
        /// <param name="objDgextraVo"></param>
        /// <returns></returns>
        public long m_lngUpdateYBZYRegInfo(string strRegID,clsDGZydj_VO objDgzydjVo,clsDGExtra_VO objDgextraVo)
        {
            // Both value objects go on as received, with no null checks. How a null registration
            // or extra object is handled is up to the proxy and the service.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired =ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateYBZYRegInfo(strRegID, objDgzydjVo, objDgextraVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取住院预结算
        /// </summary>
        /// <param name="strJslx"></param>
        /// <param name="strRegisterId"></param>
        /// <param name="strName"></param>
        /// <param name="strZyh"></param>
        /// <param name="strStatus"></param>
        /// <param name="objDgzydyxsVo"></param>
        /// <param name="objDgzyjsfhVo"></param>
        /// <param name="decZyfyze"></param>
        /// <param name="decGrzfeije"></param>
        /// <returns></returns>
        public long m_lngGetZYYBDyxs(string strJslx, string strRegisterId, ref string strName, ref string strZyh, ref string strStatus, out clsDGZydyxs_VO objDgzydyxsVo, out clsDGZyjsfh_VO objDgzyjsfhVo, out decimal decZyfyze, out decimal decGrzfeije)
        {
            // strName, strZyh and strStatus are ref, so the service receives the caller's current
            // values and may send back changed ones. The two value objects and the two decimals
            // are out, and only the service fills them.
            Inf_clsYBCSQuerySVC m_objNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQuery.m_lngGetZYYBDyxs(strJslx, strRegisterId, ref strName, ref strZyh, ref strStatus, out objDgzydyxsVo, out objDgzyjsfhVo, out decZyfyze, out decGrzfeije, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询中间表带过来的费用
        /// </summary>
        /// <param name="strRegisterId"></param>
        /// <param name="lstDgzyxmcsVo"></param>
        /// <returns></returns>
        public long m_lngGetDgzyxmcs(string strRegisterId, out List<clsDGZyxmcs_VO> lstDgzyxmcsVo)
        {
            // This overload sends only the registration ID. The service fills the list of charge
            // items brought in from the intermediate table.
            Inf_clsYBCSQuerySVC m_objNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQuery.m_lngGetDgzyxmcs(strRegisterId, out lstDgzyxmcsVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 查询中间表带过来的费用(依据一段时间查询，添加最近一次住院信息查询条件 原因：医保以短信形式返给医院的费用文件格式不符合规范)
        /// </summary>
        /// <param name="p_dateBegin"></param>
        /// <param name="p_dateEnd"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="lstDgzyxmcsVo"></param>
        /// <returns></returns>
        public long m_lngGetDgzyxmcs(DateTime p_dateBegin, DateTime p_dateEnd, string p_strRegisterId, out List<clsDGZyxmcs_VO> lstDgzyxmcsVo)
        {
            // The date-range overload sends both bounds before the registration ID. Which bound is
            // inclusive is decided by the service, and this method does not check that begin
            // precedes end.
            Inf_clsYBCSQuerySVC m_objNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQuery.m_lngGetDgzyxmcs(p_dateBegin, p_dateEnd, p_strRegisterId, out lstDgzyxmcsVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取固定时间段有数据 的病人的挂号流水号
        /// </summary>
        /// <param name="p_dateBegin"></param>
        /// <param name="p_dateEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetRegisterId(DateTime p_dateBegin, DateTime p_dateEnd, out DataTable dtResult)
        {
            // Returns, through dtResult, the registration IDs the service finds in the period.
            // Those IDs can then be fed to the per-patient queries in this class.
            Inf_clsYBCSQuerySVC m_objNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQuery.m_lngGetRegisterId(p_dateBegin, p_dateEnd, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 更新dgzyxmcs表
        /// </summary>
        /// <param name="strRegisterId"></param>
        /// <param name="lstDgzyxmcsVo"></param>
        /// <param name="dicRefundRecord"></param>
        /// <returns></returns>
        public long m_lngUpdateDgzyxmcs(string strRegisterId, List<clsDGZyxmcs_VO> lstDgzyxmcsVo, Dictionary<string, clsDGZyxmcs_VO> dicRefundRecord)
        {
            // The current item list and the refund dictionary keyed by string go in one call, so
            // the service can apply both together. The single-argument m_lngUpdateDgzyxmcs below
            // shares this name, and C# picks between them by argument count.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateDgzyxmcs(strRegisterId, lstDgzyxmcsVo, dicRefundRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// 修改住院表医保状态
        /// </summary>
        /// <param name="strRegID"></param>
        /// <param name="strPH"></param>
        /// <param name="strJZJLH"></param>
        /// <returns></returns>
        public long m_lngUpdateYBRegisterPH(string strRegID, string strPH, string strJZJLH)
        {
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            // The hjalriria ID goes before strJZJLH here, not last. Both are strings, so swapping
            // them still compiles and sends the wrong values to the service.
            return m_objNetYBCsRequired.m_lngUpdateYBRegisterPH(strRegID, strPH, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strJZJLH);
        }
        /// <summary>
        /// 更新dgzyxmcs表退费标记 原因：3月的医保费用退费时，前置机将项目序号一栏写成了“Fee0083,Fee0084.......”导致项目序号替换失败，返回了老数据
        /// </summary>
        /// <param name="strRegID"></param>
        /// <returns></returns>
        public long m_lngUpdateDgzyxmcs(string strRegID)
        {
            // Sends only the registration ID and the global ID. Any items or refunds must come
            // from what the service already holds, because none are passed here.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateDgzyxmcs(strRegID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #region 结算部分
        /// <summary>
        /// 获取结算信息
        /// </summary>
        /// <param name="strJslb"></param>
        /// <param name="strInvNo"></param>
        /// <param name="strZDZMHM"></param>
        /// <param name="decTotal"></param>
        /// <param name="strRegisterId"></param>
        /// <param name="objDgzyjsVo"></param>
        /// <returns></returns>
        public long m_lngGetZYYBjs(string strJslb, string strInvNo, string strZDZMHM, decimal decTotal, string strRegisterId, out clsDGZyjs_VO objDgzyjsVo)
        {
            // decTotal is copied to the service as a value. The settlement value object comes back
            // only through the out argument, so nothing in objDgzyjsVo is set by this class.
            Inf_clsYBCSQuerySVC m_objNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQuery.m_lngGetZYYBjs(strJslb, strInvNo, strZDZMHM, decTotal, strRegisterId, out objDgzyjsVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 出院登记
        /// <summary>
        /// 获取出院登记信息
        /// </summary>
        /// <param name="strRegisterId"></param>
        /// <param name="strJZJLH"></param>
        /// <param name="objDgzycydjVo"></param>
        /// <returns></returns>
        public long m_lngGetZYYBCydj(string strRegisterId, string strJZJLH, out clsDGZycydj_VO objDgzycydjVo)
        {
            // Both the registration ID and strJZJLH go to the service, and the discharge record
            // returns as a value object, not as a table.
            Inf_clsYBCSQuerySVC m_objNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQuery.m_lngGetZYYBCydj(strRegisterId, strJZJLH, out objDgzycydjVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 保存出自费返回信息
        /// <summary>
        /// 保存Dgzyjs表的outinvoice字段信息
        /// </summary>
        /// <param name="strRegID">登记流水号</param>
        /// <param name="strInvNo">老发票号</param>
        /// <param name="strInvoiceInfo">发票汇总信息（发票好+“，”）</param>
        /// <param name="objDgzyjsfhVo"></param>
        /// <returns></returns>
        public long m_lngSaveYBChargeReturnZY(string strRegID,string strInvNo, string strInvoiceInfo, clsDGZyjs_VO objDgzyjsfhVo)
        {
            // The invoice summary string is passed exactly as given. This method neither builds
            // nor splits the comma-joined list, so its format is the caller's job.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngSaveYBChargeReturnZY(strRegID,strInvNo, strInvoiceInfo, objDgzyjsfhVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #region 更新状态
        /// <summary>
        /// 修改住院表状态
        /// </summary>
        /// <param name="strRegID"></param>
        /// <param name="strStatusFlag"></param>
        /// <param name="strJSXXH"></param>
        /// <param name="strJZJLH"></param>
        /// <returns></returns>
        public long m_lngUpdateYBRegisterStatusZY(string strRegID, string strStatusFlag, string strJSXXH, string strJZJLH)
        {
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            // The hjalriria ID is passed third, ahead of strJSXXH and strJZJLH, which differs from
            // this method's own parameter order. Match each argument by position in the service
            // signature when editing.
            return m_objNetYBCsRequired.m_lngUpdateYBRegisterStatusZY(strRegID, strStatusFlag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strJSXXH, strJZJLH);
        }
        /// <summary>
        /// 更新中间表病人出院状态
        /// </summary>
        /// <param name="strRegID"></param>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public long m_lngUpdatefrmOutHjalriria(string strRegID,DateTime datetime)
        {
            // The wrapper name differs from the service method it calls, m_lngUpdateSentRecord.
            // Search for that name when tracing this update into the service.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateSentRecord(strRegID, datetime, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 修改收费表状态
        /// </summary>
        /// <param name="strSdywh"></param>
        /// <param name="strRegID"></param>
        /// <param name="strStatusFlag"></param>
        /// <param name="strLZJLH"></param>
        /// <returns></returns>
        public long m_lngUpdateYBChargeStatusZY(string strSdywh,string strRegID, string strStatusFlag, string strLZJLH)
        {
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            // The hjalriria ID is passed fourth, after strStatusFlag and before strLZJLH. The
            // service's order differs from this method's.
            return m_objNetYBCsRequired.m_lngUpdateYBChargeStatusZY(strSdywh, strRegID, strStatusFlag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strLZJLH);
        }


        #endregion
        #endregion

        #endregion

        #region 重载接口
        #region 入院登记接口部分
        /// <summary>
        /// 新增健康局人员信息
        /// </summary>
        /// <param name="m_clsDGYBjbrzcVo"></param>
        /// <returns></returns>
        public long m_lngSaveUserRegister(jalmeDor.Ins.ValueObject.clsDGYBjbrzc_VO m_clsDGYBjbrzcVo)
        {
            // The whole registration value object goes to the service in one call. The service's
            // code is returned without being interpreted.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngSaveUserRegister(m_clsDGYBjbrzcVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询病人信息（门诊组）
        /// </summary>
        /// <param name="strInvoiceNo"></param>
        /// <param name="dtPatientInfo"></param>
        /// <param name="dtFee"></param>
        public long m_lngGetPatientInfoByInvoice(string strInvoiceNo, out DataTable dtPatientInfo, out DataTable dtFee)
        {
            // No proxy is made and nothing is queried, so every call returns -1.
            long lngRes = -1;
            // Both out tables are always null on return, so a caller must test for null before
            // reading either one.
            dtPatientInfo = null;
            dtFee = null;
            return lngRes;
        }


        /// <summary>
        /// 查询医保病人信息
        /// </summary>
        /// <param name="p_objResult"></param>
        public long m_lngGetUserRegister(out jalmeDor.Ins.ValueObject.clsDGYBjbrzc_VO[] p_objResult)
        {
            // The empty array is only a starting value. The service call's out argument replaces
            // it.
            p_objResult = new jalmeDor.Ins.ValueObject.clsDGYBjbrzc_VO[0];
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            // This is one of the few query calls in the class whose only argument besides the out
            // array is the global ID, so there is no filter from the caller.
            return m_objNetYBCsQary.m_lngGetUserRegister(out p_objResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        /// <summary>
        /// 获取医保病人信息（门诊组）
        /// </summary>
        /// <param name="m_strRegisterId">挂号流水号</param>
        /// <param name="dtResult">返回病人信息</param>
        /// <returns>错误代码 1：成功，-1：没有医保病人登记信息，-2：执行数据库出错。</returns>
        public long m_lngGetRegisterID(string m_strRegisterId, out DataTable dtResult)
        {
            // The new empty table is only a starting value. The out argument of the service call
            // overwrites it, and if that call throws, the exception leaves the method.
            dtResult = new DataTable();
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            // Forwards to the service method m_lngGetSentRerID, whose name differs from this
            // wrapper's.
            return m_objNetYBCsQary.m_lngGetSentRerID(m_strRegisterId, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取医保病人信息（住院组）
        /// </summary>
        /// <param name="p_InPatientID">住院流水号</param>
        /// <param name="strFlag">状态 0：入院登记，1：住院作废</param>
        /// <param name="dtResult">返回病人信息</param>
        /// <returns>错误代码 1：成功，-1：没有医保病人登记信息，-2：执行数据库出错。</returns>
        public long m_lngGetPatientInfo(string p_InPatientID, string strFlag, out DataTable dtResult)
        {
            // Same pattern as above: the empty table is a starting value that the service's out
            // argument replaces.
            dtResult = new DataTable();
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            // strFlag is forwarded untouched. The meaning of each flag value is applied by the
            // service.
            return m_objNetYBCsQary.m_lngGetPatientInfo(p_InPatientID, strFlag, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 登录中间件
        /// </summary>
        /// <param name="p_strPwd">用户密码</param>
        /// <param name="p_strYYBH"></param>
        /// <returns>错误代码 1：成功，-1：用户名(密码)认证失败，-2 网络连接失败</returns>
        public long m_lngHjalririaUserLogin(string p_strPwd, string p_strYYBH)
        {
            // The password and p_strYYBH go to the service unchanged. The codes documented above
            // come from the service, because this method does not alter the result.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngHjalririaUserLogin(p_strPwd, p_strYYBH, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #region infoPub
        /// <summary>
        /// A charge-cancel lookup that goes through the query interface. It returns the extra value
        /// object and the refund flag only through the service's out arguments, and strMZorZY sits
        /// between them in the same position as in this signature.
        /// </summary>
        public long m_lngCSYBChargeCancel(string p_strInvoice, out clsDGExtra_VO objDgextraVo, string strMZorZY, out bool p_blRefund)
        {
            // Set to null first, then replaced by the service's out argument.
            objDgextraVo = null;
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQary.m_lngCSYBChargeCancel(p_strInvoice, out objDgextraVo, strMZorZY, out p_blRefund, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 撤销收费修改数据库记录
        /// </summary>
        /// <param name="objDgextraVo"></param>
        /// <param name="strMZorZY"></param>
        /// <returns></returns>
        public long m_lngUpdateCSYBChargeCancel(clsDGExtra_VO objDgextraVo, string strMZorZY)
        {
            // Sends the extra value object and strMZorZY, so the same cancel update can serve
            // either visit kind that the service recognises from that string.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateCSYBChargeCancel(objDgextraVo, strMZorZY, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 修改Extra信息
        /// </summary>
        /// <param name="objDgextraVo"></param>
        /// <param name="strMZorZY"></param>
        /// <returns></returns>
        public long m_lngUpdateCSYBChargeInfo(clsDGExtra_VO objDgextraVo, string strMZorZY)
        {
            // Shares its argument list with the cancel update above but calls a separate service
            // method, so the two must not be swapped by mistake.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateCSYBChargeInfo(objDgextraVo, strMZorZY, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }



        /// <summary>
        /// 获取住院医保病人信息
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="objDgextraVo"></param>
        /// <returns></returns>
        public long m_lngGetYBChargeZY(string p_strRegisterId, out clsDGExtra_VO objDgextraVo)
        {
            // The extra value object is filled only by the service. If the call throws, the
            // exception reaches the caller and objDgextraVo is not set.
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQary.m_lngGetYBChargeZY(p_strRegisterId, out objDgextraVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Reduces the lookup to a yes or no answer by calling the two-argument m_lngGetPatientInfo
        /// on the query service, which returns bool. The three-argument form used earlier returns a
        /// long and a table instead.
        /// </summary>
        public bool m_blGetIsYBReg(string p_strRegisterId)
        {
            // The false default is always replaced by the service's answer. An exception is not
            // turned into false; it reaches the caller.
            bool blIsYBReg = false;

            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            blIsYBReg = m_objNetYBCsQary.m_lngGetPatientInfo(p_strRegisterId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return blIsYBReg;
        }

        /// <summary>
        /// 获得市医保的注册医生信息列表（客户/医生）
        /// </summary>
        /// <param name="m_dtDoctor"></param>
        /// <returns></returns>
        public long m_lngGetDoctorInfo(out DataTable m_dtDoctor)
        {
            // Sends only the global ID, so the doctor table covers whatever the service stores for
            // that ID.
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQary.m_lngGetDoctorInfo(out m_dtDoctor, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获得市医保的科室信息列表（客户/医生）
        /// </summary>
        /// <param name="m_dtDept"></param>
        /// <returns></returns>
        public long m_lngGetDeptInfo(out DataTable m_dtDept)
        {
            // Same shape as the doctor list. The department table comes back through the out
            // argument.
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQary.m_lngGetDeptInfo(out m_dtDept, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获得市医保的病床编码信息列表（客户/医生）
        /// </summary>
        /// <param name="m_dtBedno"></param>
        /// <returns></returns>
        public long m_lngGetBednoInfo(out DataTable m_dtBedno)
        {
            // Same shape again, for the bed code table.
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQary.m_lngGetBednoInfo(out m_dtBedno, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///获取固定时间段出院病人的挂号流水号
        /// </summary>
        /// <param name="p_dateBegin"></param>
        /// <param name="p_dateEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetOutRegisterId(DateTime p_dateBegin, DateTime p_dateEnd, out DataTable dtResult)
        {
            // Both date bounds are forwarded as given. Checking their order and whether they are
            // inclusive is left to the service.
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQary.m_lngGetOutRegisterId(p_dateBegin,p_dateEnd,out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取医保出院病人信息
        /// </summary>
        /// <param name="RegisterId"></param>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public long m_lngGetOutInfo(string RegisterId, out DataTable dataTable)
        {
            // The out table is filled by the service for the one registration ID passed.
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            return m_objNetYBCsQary.m_lngGetOutInfo(RegisterId, out dataTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 更新医保病人状态
        /// </summary>
        /// <param name="strRegisterId"></param>
        /// <returns></returns>
        public long m_lngUpdateOut(string strRegisterId)
        {
            // Sends only the registration ID. The status value written is chosen by the service,
            // not by this method.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateOut(strRegisterId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取转归信息接口
        /// </summary>
        /// <param name="m_strR"></param>
        /// <param name="dtTable"></param>
        /// <returns></returns>
        public long m_lngGetPaition(string m_strR, out DataTable dtTable)
        {
            // Only a starting value. With no try block, every path that returns carries the
            // service's own code.
            long lngRes = -1;
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            lngRes = m_objNetYBCsQary.m_lngGetPaition(m_strR, out dtTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取诊断接口
        /// </summary>
        /// <param name="m_strR"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDiagnosis(string m_strR, out DataTable dtResult)
        {
            // Same starting-value pattern as the outcome lookup above. The diagnosis table comes
            // from the out argument.
            long lngRes = -1;
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            lngRes = m_objNetYBCsQary.m_lngGetDiagnosis(m_strR, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取手术操作信息
        /// </summary>
        /// <param name="m_strR"></param>
        /// <param name="dtable"></param>
        public long m_lngGetOperation(string m_strR, out DataTable dtable)
        {
            long lngRes = -1;
            // The empty table is replaced by the service's out argument. It matters only if the
            // service assigns nothing.
            dtable = new DataTable();
            Inf_clsYBCSQuerySVC m_objNetYBCsQary = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
            lngRes = m_objNetYBCsQary.m_lngGetOperation(m_strR, out dtable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 更新信息表住院流水号
        /// </summary>
        /// <param name="strR"></param>
        /// <returns></returns>
        public long m_lngUpdateIN(string strR)
        {
            // strR is the only argument besides the global ID. Which field is rewritten is decided
            // by the service.
            Inf_clsYBCSRequiredSVC m_objNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
            return m_objNetYBCsRequired.m_lngUpdateIN(strR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取医保住院表的JZJLH(根据住院流水号)
        /// </summary>
        /// <param name="strInpatientID"></param>
        /// <param name="dtResult"></param>
        /// <returns>0：成功，</returns>
        public long m_lngGetJZJLHbyInpatientID(string strInpatientID, out DataTable dtResult)
        {
            // If creating the proxy or the call throws, the exception is logged and not rethrown,
            // and -1 is what the caller receives.
            long lngRes = 0;
            // Assigned before the try because the catch swallows exceptions, and C# requires an
            // out parameter to be set on every path that returns. Without this line the method
            // would not compile.
            dtResult = new DataTable();
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            try
            {
                // Create sits inside the try, so a failure to build the proxy is logged in the
                // same way as a failing service call.
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                lngRes = m_clsNetYBCsQuery.m_lngGetJZJLHbyInpatientID(strInpatientID, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                // Set before logging, so -1 is returned even if the log call itself succeeds.
                lngRes = -1;
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                // Only ex.Message is written, without the stack trace, whereas the methods below
                // log ex.ToString().
                objLogErr.LogError("连接中间件操作异常，" + ex.Message);

            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 通过医保住院表的JZJLH得到交易记录
        /// </summary>
        /// <param name="strInpatientID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetJSHbyJZJLH(string strInpatientID, out DataTable dtResult)
        {
            // On failure, exceptions are logged, not
            // rethrown, and 0 is returned.
            long lngRes = 0;
            // Same definite-assignment reason as above: the out table must be set before the try
            // because the catch returns normally.
            dtResult = new DataTable();
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                lngRes = m_clsNetYBCsQuery.m_lngGetJSHbyJZJLH(strInpatientID, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件操作异常，" + ex.Message);

            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取系统配置表信息
        /// </summary>
        /// <param name="p_strTypes"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_htConfig"></param>
        /// <returns></returns>
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            // Starts at 0 and stays 0 when an exception is caught. The returned code is therefore
            // 0 both after a caught failure and whenever the service returns 0.
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            // A new empty Hashtable is assigned first, so the out argument has a value even when
            // the catch path is taken.
            p_htConfig = new Hashtable();
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // This is the only call in the class that takes the hjalriria ID from a parameter
                // (p_strHjalririaID) rather than from the global hjalriria object.
                lngRes = m_clsNetYBCsQuery.m_lngGetSystemConfigForHashTable(p_strTypes, p_strHjalririaID, out p_htConfig);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                // ex.ToString() is logged, which includes the exception type and stack trace, not
                // just the message.
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室对应表信息
        /// </summary>
        /// <param name="p_htConfig"></param>
        /// <returns></returns>
        public long m_lngGetDeptForHashTable(out Hashtable p_htConfig)
        {
            // As above, 0 is both the starting value and what a caught exception leaves behind.
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            // Set before the try so the out parameter is assigned on the path where the catch
            // swallows an exception.
            p_htConfig = new Hashtable();
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // Unlike the system-config call, no type filter is sent. Only the global ID goes
                // first, followed by the out Hashtable.
                lngRes = m_clsNetYBCsQuery.m_lngGetDeptForHashTable(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_htConfig);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询病案首页（依据加字典注释之前的电子病历字段）
        /// </summary>
        public DataTable m_lngMedicalRecordInfo(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End, string str_InpatientId, string strDataRange)
        {
            string strSearchStrings = string.Empty;
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            // The caller receives this table, so an empty table, not null, is what comes back when
            // the service never assigns one.
            DataTable dtMedicalRecord = new DataTable();
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // The service's long result is not kept. The caller sees only the table and cannot
                // read the service's code from this method.
                m_clsNetYBCsQuery.m_lngGetMedicalRecordInfo(p_strCaseId, p_strCaseType, dat_Start, dat_End, str_InpatientId, strDataRange, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtMedicalRecord);


            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            // Returns the table itself instead of a code, so a caught exception shows up only in
            // the log.
            return dtMedicalRecord;
        }

        /// <summary>
        /// 查询对应项目信息
        /// </summary>
        /// <param name="p_strCaseId"></param>  案例描述
        /// <param name="dtDicElement"></param>  DIC字典表的返回值
        public long m_lngMedicalRecordInfo(string p_strCaseId, out DataTable dtDicElement)
        {
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            // Assigned before the try, since the catch path returns normally and the out parameter
            // must be set.
            dtDicElement = new DataTable();
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // The case ID and the global ID go before the out table. This order matches the
                // case-record queries that follow.
                lngRes = m_clsNetYBCsQuery.m_lngGetMedicalRecordDicElement(p_strCaseId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDicElement);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询病案首页
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="p_strCaseType"></param>
        /// <param name="dtDicElement"></param>
        public long m_lngGetMedicalRecordAllBASYdic(string p_strCaseId,string p_strCaseType,out DataTable dtDicElement)
        {
            // 0 is returned both after a caught exception and when the service returns 0.
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            // Gives the out table a value before the try, for the path where the catch swallows an
            // exception.
            dtDicElement = new DataTable();
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // Sends the case type as well as the case ID, unlike the two-argument lookup
                // above, so the dictionary rows can be narrowed by type.
                lngRes = m_clsNetYBCsQuery.m_lngGetMedicalRecordAllBASYdic(p_strCaseId, p_strCaseType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDicElement);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存中心编码
        /// </summary>
        /// <param name="strDicType"></param>
        /// <param name="strElementId"></param>
        /// <returns></returns>
        public long m_lngSaveCorrespondingItem(string strDicType, string strElementId)
        {
            // Starting code is 0. It is returned unchanged if Create or the save throws.
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSRequiredSVC m_clsNetYBCsRequired = null;
            try
            {
                m_clsNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
                // strDicType and strElementId are forwarded in that order. Swapping two string
                // arguments would still compile but would save the wrong pair.
                lngRes = m_clsNetYBCsRequired.m_lngSaveCorrespondingItem(strDicType, strElementId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsRequired != null)
                {
                    m_clsNetYBCsRequired = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 取消中心编码
        /// </summary>
        /// <param name="strDicType"></param>
        /// <returns></returns>
        public long m_lngCancelCorrespondingItem(string strDicType)
        {
            // Same default as the save: 0 comes back after a caught exception.
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSRequiredSVC m_clsNetYBCsRequired = null;
            try
            {
                m_clsNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
                // Only the dictionary type is sent, so the service decides which mapping entries
                // for that type are cleared.
                lngRes = m_clsNetYBCsRequired.m_lngCancelCorrespondingItem(strDicType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsRequired != null)
                {
                    m_clsNetYBCsRequired = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询医保类型
        /// </summary>
        /// <param name="strItemid"></param>
        /// <returns></returns>
        public string m_lngGetInsuranceTypeByItemid(string strItemid)
        {

            // Starting value for the returned string. The service's out argument replaces it on
            // success.
            string strObjStr = string.Empty;

            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // The service's long code is not kept. The caller learns the result only from the
                // returned string.
                m_clsNetYBCsQuery.m_lngGetInsuranceTypeByItemid(strItemid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out strObjStr);

            }
            catch (Exception ex)
            {
                // Resets the string in case the service assigned a value before the exception
                // reached here.
                strObjStr = "";
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            // Returns a string instead of a code, so a caught failure and a service reply with no
            // text both come back as the same empty string.
            return strObjStr;
        }
        /// <summary>
        /// 查询病人信息
        /// </summary>
        /// <param name="strRegiterId"></param>
        /// <param name="dtPatinetInfo"></param>
        /// <param name="dicRefundRecord"></param>
        /// <returns></returns>
        public long m_lngGetInpatientInfo(string strRegiterId, out DataTable dtPatinetInfo, out Dictionary<string, clsDGZyxmcs_VO> dicRefundRecord)
        {
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            // Set to null, not to empty objects, so after a caught exception both out values are
            // null and callers must test for that.
            dtPatinetInfo = null;
            dicRefundRecord = null;
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // The global ID sits second, ahead of both out arguments, unlike most queries here
                // where the out value comes first.
                lngRes = m_clsNetYBCsQuery.m_lngGetInpatientInfo(strRegiterId,  jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,  out dtPatinetInfo, out dicRefundRecord);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 处理首页注释
        /// </summary>
        /// <param name="strRegisterId"></param>
        /// <param name="strJzjlh"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        public long m_lngModifyFirstPageUpdate(string strRegisterId, string strJzjlh, bool isUpdate)
        {
            // Starts at -1, so a caught exception returns -1 here, unlike the save and cancel
            // mapping methods above, which return 0.
            long lngRes = -1;
            Inf_clsYBCSRequiredSVC m_clsNetYBCsRequired = null;
            try
            {
                m_clsNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
                // The global ID is passed third and isUpdate last, which differs from this
                // method's own parameter order.
                lngRes = m_clsNetYBCsRequired.m_lngModifyFirstPageUpdate(strRegisterId, strJzjlh, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, isUpdate);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsRequired != null)
                {
                    m_clsNetYBCsRequired = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 处理计费Y的X标志
        /// </summary>
        /// <param name="strRegisterId">就诊号</param>
        /// <param name="strPChargeID">计费序号</param>
        /// <returns></returns>
        public long m_lngUpdateXMXH(string strRegisterId, string strPChargeID)
        {
            // -1 is what the caller receives if Create or the update throws.
            long lngRes = -1;
            Inf_clsYBCSRequiredSVC m_clsNetYBCsRequired = null;
            try
            {
                m_clsNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
                // strRegisterId and strPChargeID are both strings, so their order must match the
                // service signature exactly.
                lngRes = m_clsNetYBCsRequired.m_lngUpdateXMXH(strRegisterId, strPChargeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsRequired != null)
                {
                    m_clsNetYBCsRequired = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 市医保接口信息调整（新增案例类型，案例信息长路径 ）
        #region 保存中心编码(infoPub)
        /// <summary>
        /// Like m_lngSaveCorrespondingItem, but p_strCaseType is added as the first argument to the
        /// service's Pub variant. A caught exception is logged and returns 0.
        /// </summary>
        public long m_lngSaveCorrespondingItemPub(string p_strCaseType,string strDicType, string strElementId)
        {
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSRequiredSVC m_clsNetYBCsRequired = null;
            try
            {
                m_clsNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
                // The case type comes first, then the dictionary type and element ID, then the
                // global ID.
                lngRes = m_clsNetYBCsRequired.m_lngSaveCorrespondingItemPub(p_strCaseType, strDicType, strElementId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsRequired != null)
                {
                    m_clsNetYBCsRequired = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 取消中心编码(infoPub)
        /// <summary>
        /// Like m_lngCancelCorrespondingItem, but scoped by p_strCaseType through the Pub service
        /// method. A caught exception returns 0.
        /// </summary>
        public long m_lngCancelCorrespondingItemPub(string p_strCaseType,string strDicType)
        {
            long lngRes = 0;

            string strSearchStrings = string.Empty;
            Inf_clsYBCSRequiredSVC m_clsNetYBCsRequired = null;
            try
            {
                m_clsNetYBCsRequired = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSRequiredSVC>();
                // Case type and dictionary type are both strings, placed ahead of the global ID.
                // Reordering them would still compile.
                lngRes = m_clsNetYBCsRequired.m_lngCancelCorrespondingItemPub(p_strCaseType, strDicType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsRequired != null)
                {
                    m_clsNetYBCsRequired = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 查询病案首页（依据加了字典注释的电子病历字段）
        /// <summary>
        /// 查询病案首页（依据加了字典注释的电子病历字段）
        /// </summary>
        public DataTable m_lngMedicalRecordInfoPub(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End, string str_InpatientId, string strDataRange)
        {
            // Mirrors m_lngMedicalRecordInfo but calls the Pub query.
            string strSearchStrings = string.Empty;
            Inf_clsYBCSQuerySVC m_clsNetYBCsQuery = null;
            // The empty table is what the caller gets when the service assigns nothing.
            DataTable dtMedicalRecord = new DataTable();
            try
            {
                m_clsNetYBCsQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBCSQuerySVC>();
                // The service's long code is not kept, so only the returned table tells the caller
                // anything.
                m_clsNetYBCsQuery.m_lngGetMedicalRecordInfoPub(p_strCaseId, p_strCaseType, dat_Start, dat_End, str_InpatientId, strDataRange, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtMedicalRecord);


            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogErr = new Pub.Utility.clsLogText();
                objLogErr.LogError("连接中间件调用(Inf_clsInsYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_clsNetYBCsQuery != null)
                {
                    m_clsNetYBCsQuery = null;
                }
            }
            // A caught exception leaves only a log entry, and the returned table is whatever
            // dtMedicalRecord held at that point.
            return dtMedicalRecord;
        }
        #endregion
        #endregion
        #endregion
    }
}
