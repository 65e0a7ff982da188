/*
 * Wraps the query and update services for patients bound to one account: it reads bound patients,
 * their cards and details, checks for existing bindings and patients, and adds, binds, renames,
 * deletes or sets the default flag for patients. Each method creates a fresh proxy from
 * clsServiceProxyFactory and passes the instance's account id to the service, except the patient
 * lookups, which take no account, and the phone lookup, which takes the account as an argument. A
 * return code above 0 is treated as success. Methods that build anonymous objects for JSON start
 * their out value as an empty object, so a failed or empty lookup yields an empty object rather
 * than null. On any exception the message is logged through clsLogText and the exception is
 * rethrown, so the caller gets no return code.
 */
using System;
using System.Data;
using System.Linq;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Pub.Utility;

namespace WcfBiz
{
public class clsCtl_PatientManager
{
    private string m_strPhone = string.Empty;
    /// <summary>
    /// Set by both constructors and passed as the account key to the binding queries and updates,
    /// so their results are scoped to the account the instance was built for.
    /// </summary>
    private string m_strAccountId = string.Empty;
	/// <summary>
	/// Single-argument form: only the account id is set, and m_strPhone keeps its empty-string
	/// default.
	/// </summary>
	public clsCtl_PatientManager( string p_strAccountId)
	{
        m_strAccountId = p_strAccountId;
	}

    public clsCtl_PatientManager(string p_strAccountId, string p_strPhone)
    {
        m_strAccountId = p_strAccountId;
        m_strPhone = p_strPhone;
    }
    /// <summary>
    /// 获取患者列表 未解绑
    /// </summary>
    /// <param name="p_objJsonResult"></param>
    /// <returns></returns>
    public long m_lngGetBindPatientList(out Object p_objJsonResult)
    {
        long lngRes = 0;
        DataTable dtPatientList = null;
        // Assigned before the try so the out parameter is set on every path; it stays an empty
        // object unless the service returns a code above 0 and at least one row.
        p_objJsonResult = new object();
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindedPatientListWithVirtualPId(m_strAccountId, out dtPatientList);
            // A code of 0 or less, a null table or zero rows all fall through with p_objJsonResult
            // still empty, and the service's code is returned as is for the caller to check.
            if (lngRes > 0)
            {
                if (dtPatientList != null)
                {
                    if (dtPatientList.Rows.Count > 0)
                    {
                        object[] objResult = null;
                        // Sized to the row count and filled with a running index, so element k
                        // corresponds to row k; for example three rows give indices 0, 1 and 2.
                        objResult = new object[dtPatientList.Rows.Count];
                        int i = 0;
                        foreach (DataRow drPatient in dtPatientList.Rows)
                        {
                            // A DBNull cell turns into an empty string through ToString. The
                            // property names become the JSON keys, so PATIENTCARDID_VCHR is
                            // emitted in upper case as written.
                            objResult[i++] = new { VPatientId = drPatient["virtualpersonalid_vchr"].ToString(), PatientName = drPatient["name_vchr"].ToString(), IsOwner = drPatient["isowner_int"].ToString(), IsDefault = drPatient["isdefault"].ToString(), PATIENTCARDID_VCHR = drPatient["PATIENTCARDID_VCHR"].ToString() };
                        }
                        p_objJsonResult = objResult;
                    }
                }
            }
            
        }
        catch(Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            // Rethrown after logging, so the caller sees the exception and no return code.
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 获取患者列表 包含卡列表  未解绑
    /// </summary>
    /// <param name="p_objJsonResult"></param>
    /// <returns></returns>
    public long m_lngGetBindPatientList_II(out Object p_objJsonResult)
    {
        long lngRes = 0;
        DataTable dtPatientList = null;
        p_objJsonResult = new object();
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindedPatientListWithVirtualPId(m_strAccountId, out dtPatientList);
            if (lngRes > 0)
            {
                if (dtPatientList != null)
                {
                    if (dtPatientList.Rows.Count > 0)
                    {
                        object[] objResult = null;
                        objResult = new object[dtPatientList.Rows.Count];
                        int i = 0;
                        foreach (DataRow drPatient in dtPatientList.Rows)
                        {
                            string VpId = drPatient["virtualpersonalid_vchr"].ToString();
                            Object objCardList = null;
                            // The return code of the card lookup is not checked: if that lookup
                            // returns no rows or a code of 0 or less, cardList is the empty object
                            // it was initialized to, not an empty array. An exception from the
                            // lookup is logged there, rethrown, caught again here and logged a
                            // second time.
                            this.m_lngGetPatientCardList(VpId, out objCardList);
                            objResult[i++] = new { VPatientId = VpId, PatientName = drPatient["name_vchr"].ToString(), IsOwner = drPatient["isowner_int"].ToString(), IsDefault = drPatient["isdefault"].ToString(), PATIENTCARDID_VCHR = drPatient["PATIENTCARDID_VCHR"].ToString(),cardList = objCardList };
                        }
                        p_objJsonResult = objResult;
                    }
                }
            }

        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 获取患者列表 未解绑
    /// </summary>
    /// <param name="p_dtResult"></param>
    /// <returns></returns>
    public long m_lngGetBindPatientList(out DataTable p_dtResult)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindedPatientListWithVirtualPId(m_strAccountId, out p_dtResult);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }

    /// <summary>
    /// 根据身份证或手机号检查是否已经绑定该患者
    /// </summary>
    /// <param name="p_strPatientPhoneOrIDCard"></param>
    /// <param name="p_blnIsBinded"></param>
    /// <returns></returns>
    public long m_lngIsBinded(string p_strPatientPhoneOrIDCard, out bool p_blnIsBinded)
    {
        long lngRes = 0;
        DataTable dtPatientInfo = null;
        p_blnIsBinded = false;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindedPatient(m_strAccountId, p_strPatientPhoneOrIDCard, out dtPatientInfo);
            if (lngRes > 0)
            {
                if (dtPatientInfo != null)
                {
                    if (dtPatientInfo.Rows.Count > 0)
                    {
                        p_blnIsBinded = true;
                    }
                }
            }
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 判断患者信息是否存在
    /// </summary>
    /// <param name="p_strPatientPhone"></param>
    /// <param name="p_strHjalriria"></param>
    /// <param name="p_blnIsExistsPatient"></param>
    /// <returns></returns>
    public long m_lngIsExistsPatient(string p_strPatientPhone, string p_strHjalriria, out bool p_blnIsExistsPatient)
    {
        long lngRes = 0;
        DataTable dtPatientInfo = null;
        p_blnIsExistsPatient = false;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetPatient(p_strPatientPhone,p_strHjalriria, out dtPatientInfo);
            if (lngRes > 0)
            {
                if (dtPatientInfo != null)
                {
                    if (dtPatientInfo.Rows.Count > 0)
                    {
                        p_blnIsExistsPatient = true;
                    }
                }
            }
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 根据患者卡号获取患者信息
    /// </summary>
    /// <param name="p_strPatientCardId"></param>
    /// <param name="p_strHjalriria"></param>
    /// <param name="dtResult"></param>
    /// <returns></returns>
    public long m_lngGetPatientByCardId(string p_strPatientCardId, string p_strHjalriria, out DataTable dtResult)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetPatient(p_strPatientCardId, p_strHjalriria, out dtResult);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <param name="p_strPatientName"></param>
    /// <param name="p_strPatientSex"></param>
    /// <param name="p_strPatientBirthday"></param>
    /// <param name="p_strPatientAddress"></param>
    /// <param name="p_strPatientPhone"></param>
    /// <param name="p_intIsDefualtPatient"></param>
    /// <param name="p_strHjalriria"></param>
    /// <param name="p_strVPId"></param>
    /// <param name="p_strIDCard"></param>
    /// <returns></returns>
    public long m_lngAddPatientWithPhone(string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday,
        string p_strPatientAddress, string p_strPatientPhone, 
        int p_intIsDefualtPatient, string p_strHjalriria, out string p_strVPId,string p_strIDCard)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngAddBindPatientWithPhone(m_strAccountId,p_strPatientName, p_strPatientSex, p_strPatientBirthday,
                p_strPatientAddress, p_strPatientPhone,
                p_intIsDefualtPatient, p_strHjalriria, out p_strVPId,p_strIDCard);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 保存新患者无手机绑
    /// </summary>
    /// <param name="p_strPatientName"></param>
    /// <param name="p_strPatientSex"></param>
    /// <param name="p_strPatientBirthday"></param>
    /// <param name="p_strPatientAddress"></param>
    /// <param name="p_intIsDefualtPatient"></param>
    /// <param name="p_strHjalriria"></param>
    /// <param name="p_strPatientCardId"></param>
    /// <param name="p_strVPId"></param>
    /// <returns></returns>
    public long m_lngAddPatientWithoutPhone(string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday,
        string p_strPatientAddress, 
        int p_intIsDefualtPatient, string p_strHjalriria, out string p_strPatientCardId, out string p_strVPId)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngAddBindPatientWithoutPhone(m_strAccountId, p_strPatientName, p_strPatientSex, p_strPatientBirthday,
                p_strPatientAddress,  
                p_intIsDefualtPatient, p_strHjalriria, out p_strPatientCardId,out p_strVPId);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 根据患者ID获取已绑定患者信息
    /// </summary>
    /// <param name="p_strPatientId"></param>
    /// <param name="p_strHosiptalId"></param>
    /// <param name="p_strJsonPatient"></param>
    /// <returns></returns>
    public long m_lngGetBindVirtuallPatient(string p_strPatientId, string p_strHosiptalId, out Object p_strJsonPatient)
    {
        long lngRes = 0;
        DataTable dtPatientInfo = null;
        p_strJsonPatient = new object();
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindPatientInfo(m_strAccountId,p_strPatientId, p_strHosiptalId, out dtPatientInfo);
            if (lngRes > 0)
            {
                if (dtPatientInfo != null)
                {
                    if (dtPatientInfo.Rows.Count > 0 )
                    {
                        // birth_dat is parsed from its string form with Convert.ToDateTime, which
                        // depends on the current culture, and is then formatted as yyyy-MM-dd. An
                        // empty or unparsable value throws a FormatException, which is logged and
                        // rethrown below.
                        p_strJsonPatient = new
                        {
                            lastname_vchr = dtPatientInfo.Rows[0]["lastname_vchr"].ToString().Trim(),
                            sex_chr = dtPatientInfo.Rows[0]["sex_chr"].ToString().Trim(),
                            birth_dat = Convert.ToDateTime(dtPatientInfo.Rows[0]["birth_dat"].ToString().Trim()).ToString("yyyy-MM-dd"),
                            isdefault = dtPatientInfo.Rows[0]["isdefault"].ToString().Trim(),
                            homeaddress_vchr = dtPatientInfo.Rows[0]["homeaddress_vchr"].ToString().Trim(),
                            patientcardid_chr = dtPatientInfo.Rows[0]["patientcardid_chr"].ToString().Trim(),
                            cellphone_chr = dtPatientInfo.Rows[0]["cellphone_chr"].ToString().Trim(),
                            idcard_chr = dtPatientInfo.Rows[0]["idcard_chr"].ToString().Trim()
                        };
                    }
                }
            }
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 根据患者虚拟ID获取已绑定患者信息
    /// </summary>
    /// <param name="p_strVPId">虚拟ID</param>
    /// <param name="p_dtTable"></param>
    /// <returns></returns>
    public long m_lngGetBindVirtuallPatient(string p_strVPId,  out DataTable p_dtTable)
    {
        long lngRes = 0;
        p_dtTable = null;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindVirtuallPatientInfo(m_strAccountId, p_strVPId, out p_dtTable);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 保存医院患者信息
    /// </summary>
    /// <param name="p_strPatientCardId"></param>
    /// <param name="p_strPatientName"></param>
    /// <param name="p_strPatientSex"></param>
    /// <param name="p_strPatientBirthday"></param>
    /// <param name="p_strPatientAddress"></param>
    /// <param name="p_strHjalririaId"></param>
    /// <returns></returns>
    public long m_lngSavePatient(string p_strPatientCardId, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday, string p_strPatientAddress, string p_strHjalririaId)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngSaveBindedPatient(m_strAccountId, p_strPatientCardId, p_strPatientName, p_strPatientSex, p_strPatientBirthday, p_strPatientAddress,  p_strHjalririaId);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }

    /// <summary>
    /// 绑定患者
    /// </summary>
    /// <param name="p_strPatientCardId"></param>
    /// <param name="p_strPatientName"></param>
    /// <param name="p_strHjalririaId"></param>
    /// <param name="p_strVPId"></param>
    /// <returns></returns>
    public long m_lngBindingPatient(string p_strPatientCardId, string p_strPatientName, string p_strHjalririaId, out string p_strVPId)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngAddBindCard(p_strPatientCardId, this.m_strAccountId, p_strPatientName,  p_strHjalririaId, out  p_strVPId);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 获取患者下的病历号列表
    /// </summary>
    /// <param name="p_strVPId"></param>
    /// <param name="p_objJsonResult"></param>
    /// <returns></returns>
    public long m_lngGetPatientCardList(string p_strVPId, out Object p_objJsonResult)
    {
        long lngRes = 0;
        DataTable dtPatientCardList = null;
        p_objJsonResult = new object();
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindCardListByPhoneWithVirtualPId(m_strAccountId, p_strVPId, out dtPatientCardList);
            if (lngRes > 0)
            {
                if (dtPatientCardList != null)
                {
                    if (dtPatientCardList.Rows.Count > 0)
                    {
                        object[] objResult = null;
                        objResult = new object[dtPatientCardList.Rows.Count];
                        int i = 0;
                        foreach (DataRow drCard in dtPatientCardList.Rows)
                        {
                            // PatientCardId is a composite of hjalriria id, "-" and patient id. For
                            // example, hjalriria "H01" and patient "000123" give "H01-000123".
                            objResult[i++] = new { PatientCardId = drCard["hjalririaid_chr"].ToString() + "-" + drCard["patientid_vchr"].ToString(), HjalririaName = drCard["hjalriria_name_chr"].ToString() };
                        }
                        p_objJsonResult = objResult;
                    }
                }
            }
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }

    /// <summary>
    /// 获取主账户绑定的患者列表
    /// </summary>
    /// <param name="p_strVPId"></param>
    /// <param name="dtResult"></param>
    /// <returns></returns>
    public long m_lngGetBindCardListByPhoneWithVirtualPId(string p_strVPId, out DataTable dtResult)
    {
        long lngRes = 0;
        dtResult = new DataTable();
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindCardListByPhoneWithVirtualPId(m_strAccountId, p_strVPId, out dtResult);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 设置患者默认就诊人状态
    /// </summary>
    /// <param name="p_strVpId"></param>
    /// <param name="p_intIsdefault"></param>
    /// <returns></returns>
    public long m_lngSaveDefaultPatient(string p_strVpId, int p_intIsdefault)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngUpdateBindDefaultPatient(m_strAccountId,p_strVpId, p_intIsdefault);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 获取当前患者所有卡信息
    /// </summary>
    /// <param name="p_strVPId"></param>
    /// <param name="p_strHjalririaId"></param>
    /// <param name="p_strPatientCardId"></param>
    /// <returns></returns>
    public long m_lngGetMyPatientCardId(string p_strVPId, string p_strHjalririaId, out string p_strPatientCardId)
    {
        // Resolves the card id for a virtual patient at a hjalriria, in this order. First, a card
        // already bound at that hjalriria is returned as is. Otherwise, the first bound card with a
        // non-empty patientcardid_vchr is taken and bound at the requested hjalriria. If neither
        // exists, the result is "". The returned code is that of the last service call made, so it
        // can come from the bind step rather than the list lookup.
        long lngRes = 0;
        p_strPatientCardId = "";
        // A single query proxy serves the card list, the patient lookup and the bind-info lookup
        // below; an update proxy is created only if the fallback path reaches the bind step.
        Inf_clsValrilorWebInvoking_Query objIManager = null;
        clsLogText objError = new clsLogText();
        try
        {
            objIManager = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
            DataTable dtResult = null;
            // Every later step depends on this code. If it is 0 or less, the method returns it
            // with p_strPatientCardId still "".
            lngRes = objIManager.m_lngGetBindCardListByPhoneWithVirtualPId(m_strAccountId, p_strVPId, out dtResult);
            if (lngRes > 0)
            {
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Exact, untrimmed string equality on the hjalriria id. If several rows match,
                    // the first in table order wins.
                    var v_dt = dtResult.AsEnumerable().Where(x => x.Field<string>("hjalririaid_chr") == p_strHjalririaId);
                    if (v_dt.Any())
                    {
                        // Returns the card id of the first matching row without contacting the
                        // requested hjalriria.
                        p_strPatientCardId = v_dt.FirstOrDefault()["patientcardid_vchr"].ToString();
                    }
                    else
                    {
                        // Rows whose patientcardid_vchr is empty are skipped; of the rest, the
                        // first in table order is used as the source card.
                        var v_list = dtResult.AsEnumerable().Where(x => x.Field<string>("patientcardid_vchr").Length > 0);
                        if (v_list.Any())
                        {
                            var v=v_list.FirstOrDefault();
                            var v_strPatientCardId = v.Field<string>("patientcardid_vchr");
                            var v_strHjalririaId = v.Field<string>("hjalririaid_chr");
                            // isdefault must hold integer text, for example "1" gives 1. Any other
                            // text throws here, and the outer catch logs and rethrows the
                            // exception.
                            int isdefault = int.Parse(v["isdefault"].ToString());
                            var v_strPatientName = "";
                            DataTable dtPatientResult = null;
                            // The card from the other hjalriria is looked up at the requested
                            // hjalriria, with its card id as the key.
                            lngRes = objIManager.m_lngGetPatient(v_strPatientCardId,p_strHjalririaId, out dtPatientResult);
                            // lngRes is overwritten by this lookup. If it is 0 or less, nothing is
                            // bound, p_strPatientCardId stays "" and that code is returned.
                            if (lngRes > 0)
                            {
                                Inf_clsValrilorWebInvoking_Update objUpdate = null;
                                try
                                {
                                    objUpdate = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                                    // When the requested hjalriria knows this card, it is bound
                                    // under the same virtual patient, using that hjalriria's
                                    // patient name and the original default flag.
                                    if (dtPatientResult.Rows.Count > 0)
                                    {
                                        // The name comes from the requested hjalriria's record,
                                        // not from the source row.
                                        v_strPatientName = dtPatientResult.Rows[0]["lastname_vchr"].ToString();
                                        lngRes = objUpdate.m_lngAddBindCardInPersonal(v_strPatientCardId, p_strVPId, isdefault,this.m_strAccountId, v_strPatientName,
                        p_strHjalririaId);
                                    }
                                    else
                                    {
                                        // Otherwise the patient's details are read from the
                                        // binding at the card's original hjalriria and added at the
                                        // requested hjalriria with the default flag 0. The new
                                        // virtual id in p_strVPIdOut is not returned.
                                        lngRes = objIManager.m_lngGetBindPatientInfo(this.m_strAccountId,v["patientid_vchr"].ToString(), v["hjalririaid_chr"].ToString(), out dtPatientResult);
                                        // Looked up with the source row's patient id and hjalriria
                                        // id. If this code is 0 or less or no row comes back, no
                                        // add is attempted, but p_strPatientCardId is still set
                                        // below.
                                        if (lngRes > 0 && dtPatientResult != null && dtPatientResult.Rows.Count > 0)
                                        {
                                            string p_strVPIdOut = "";
                                            v_strPatientName = dtPatientResult.Rows[0]["lastname_vchr"].ToString();
                                            string v_strPatientSex1 = dtPatientResult.Rows[0]["sex_chr"].ToString();
                                            // Parsed and reformatted in the same way as in the
                                            // object overload of m_lngGetBindVirtuallPatient, so
                                            // an unparsable birth date throws here.
                                            string v_strPatientBirthday1 = Convert.ToDateTime(dtPatientResult.Rows[0]["birth_dat"].ToString()).ToString("yyyy-MM-dd");
                                            string v_strPatientAddress1 = dtPatientResult.Rows[0]["homeaddress_vchr"].ToString();
                                            string v_strPatientPhone1 = v_strPatientCardId;
                                            string v_strIDCard = "";
                                            // Some result tables have no idcard_chr column; in
                                            // that case an empty ID card number is sent.
                                            if (dtPatientResult.Columns.Contains("idcard_chr"))
                                            {
                                                v_strIDCard = dtPatientResult.Rows[0]["idcard_chr"].ToString();
                                            }
                                            // The source card id is passed in the phone argument,
                                            // and the default flag is fixed at 0 whatever
                                            // isdefault was.
                                            lngRes = objUpdate.m_lngAddBindPatientWithPhone(this.m_strAccountId, v_strPatientName, v_strPatientSex1, v_strPatientBirthday1,
                            v_strPatientAddress1, v_strPatientCardId,  0,
                            p_strHjalririaId, out  p_strVPIdOut, v_strIDCard);
                                        }
                                    }
                                    // Set whenever the lookup at 519 returned > 0, even if no bind
                                    // or add took place or it failed. Only lngRes tells the caller
                                    // whether the card is actually bound at the requested
                                    // hjalriria.
                                    p_strPatientCardId = v_strPatientCardId;
                                }
                                catch (Exception e)
                                {
                                    // An update failure is logged here with the Update message and
                                    // rethrown, and the outer catch then logs it a second time
                                    // with the Query message.
                                    objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
                                    throw e;
                                }
                                
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 获取当前患者所有卡信息 不进行添加 用于地址检查
    /// </summary>
    /// <param name="p_strVPId"></param>
    /// <param name="p_strHjalririaId"></param>
    /// <param name="p_strPatientCardId"></param>
    /// <returns></returns>
    public long m_lngGetMyPatientCardIdNotAdd(string p_strVPId, string p_strHjalririaId, out string p_strPatientCardId)
    {
        // Same selection as m_lngGetMyPatientCardId but with no lookup or bind at p_strHjalririaId.
        // The fallback card id may therefore belong to a different hjalriria than the one asked
        // for.
        long lngRes = 0;
        p_strPatientCardId = "";
        clsLogText objError = new clsLogText();
        try
        {
            Inf_clsValrilorWebInvoking_Query objIManager  = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
            DataTable dtResult = null;
            // Only this one service call is made; no patient lookup or bind follows, whichever
            // branch is taken.
            lngRes = objIManager.m_lngGetBindCardListByPhoneWithVirtualPId(m_strAccountId, p_strVPId, out dtResult);
            if (lngRes > 0)
            {
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    var v_dt = dtResult.AsEnumerable().Where(x => x.Field<string>("hjalririaid_chr") == p_strHjalririaId);
                    if (v_dt.Any())
                    {
                        p_strPatientCardId = v_dt.FirstOrDefault()["patientcardid_vchr"].ToString();
                    }
                    else
                    {
                        // Same non-empty filter as the adding version. Its card id is returned as
                        // found, and lngRes is still the list call's code.
                        var v_list = dtResult.AsEnumerable().Where(x => x.Field<string>("patientcardid_vchr").Length > 0);
                        if (v_list.Any())
                        {
                            var v = v_list.FirstOrDefault();
                            var v_strPatientCardId = v.Field<string>("patientcardid_vchr");
                            p_strPatientCardId = v_strPatientCardId;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 检查是否含有就诊人
    /// </summary>
    /// <param name="p_blnHasVP"></param>
    /// <returns></returns>
    public long m_lngHasPatient(out bool p_blnHasVP)
    {
        long lngRes = 0;
        p_blnHasVP = false;
        try
        {
            DataTable dtResult = null;
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindedPatientListWithVirtualPId(m_strAccountId, out dtResult);
            if (lngRes > 0)
            {
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_blnHasVP = true;
                }
                else
                {
                    p_blnHasVP = false;
                }
            }
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }

    /// <summary>
    /// Forwards the account id and virtual patient id to the update service's m_lngDelPatient and
    /// returns its code. The same log-and-rethrow rule applies as in the other methods.
    /// </summary>
    public long m_lngDelPatient(string p_strVpId)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngDelPatient(this.m_strAccountId,p_strVpId);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 获取默认就诊卡列表
    /// </summary>
    /// <param name="p_dtResult"></param>
    /// <returns></returns>
    public long m_lngGetBindCardListInOwner(out DataTable p_dtResult)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindCardListInOwner(m_strAccountId, out p_dtResult);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 保存就诊人姓名
    /// </summary>
    /// <param name="p_strVpId"></param>
    /// <param name="p_strVpName"></param>
    /// <returns></returns>
    public long m_lngSaveVPName(string p_strVpId, string p_strVpName)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngSaveVPName(this.m_strAccountId, p_strVpId, p_strVpName);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
    /// <summary>
    /// 通过身份证号码或卡号查找绑定的手机号
    /// </summary>
    /// <param name="accountid"></param>
    /// <param name="idCardOrPatientcardID"></param>
    /// <param name="dtResult"></param>
    /// <returns></returns>
    public long m_lngGetPhoneByIDCardOrPatientcardID(string accountid,string idCardOrPatientcardID, out DataTable dtResult)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetPhoneByIDCardOrPatientcardID(accountid, idCardOrPatientcardID, out dtResult);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }
}
}
