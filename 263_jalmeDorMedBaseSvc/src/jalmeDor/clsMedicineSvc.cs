/*
 * Serves the medicine-maintenance middle tier. It loads the reference lists used to edit
 * medicines, reads and updates rows in t_bse_medicine, stores drug aliases in t_bse_itemalias_drug
 * and looks up gross profit rates. Every query is scoped by p_strHjalririaID, which is passed as a
 * bound parameter except in m_mthGenerateSQL, where it is embedded as a quoted literal. Most
 * public methods first call m_lngCheckCallPrivilege and return -1 when it is negative, then create
 * one clsHRPTableService, run parameterised SQL through it and dispose it in a finally block.
 * Errors are logged through clsLogText and swallowed, so callers see only the long result and
 * whatever out tables were filled.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.CompilerServices;

using jalmeDor;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
#endregion

namespace jalmeDor
{
    namespace Med
    {
        namespace Base.Svc
        {
            public partial class clsMedicineSvc : clsMiddleTierBase
            {
                /// <summary>
                /// Loads the lookup lists needed by the medicine editing screen in a single call
                /// and reports, through Isuse, whether system setting 0031 is switched on. Each
                /// list is queried separately, so one failing query leaves only its own table empty
                /// while the others are still filled.
                /// </summary>
                [AutoComplete]
                public long m_lngFindAllBase(IPrincipal p_objPrincipal, out DataTable dtUnit, out DataTable dtMeicinePrep,
                    out DataTable dtuse, out DataTable dtFreq, out DataTable dtvendor,
                    out DataTable dtmedtype, out DataTable dtItemextype, out DataTable dtItemextype1, 
                    out DataTable dtItemextype3, out DataTable dtItemextype4, out DataTable dtZALRANEXTYPE,
                    out DataTable dtItemextype5, out DataTable dtPharMatype, out bool Isuse, 
                    out DataTable dtCATEID1, out DataTable dtMedicineGrade, out DataTable dtMSort ,string p_strHjalririaID)
                {
                    // Every out table starts as an empty DataTable, so a caller never receives
                    // null even when its query fails. Isuse stays false unless the setting row
                    // read further down says otherwise.
                    Isuse = false;
                    dtmedtype = new DataTable();
                    dtUnit = new DataTable();
                    dtMeicinePrep = new DataTable();
                    dtuse = new DataTable();
                    dtvendor = new DataTable();
                    dtItemextype = new DataTable();
                    dtItemextype1 = new DataTable();
                    dtItemextype3 = new DataTable();
                    dtItemextype4 = new DataTable();
                    dtZALRANEXTYPE = new DataTable();
                    dtItemextype5 = new DataTable();
                    dtPharMatype = new DataTable();
                    dtFreq = new DataTable();
                    dtCATEID1 = new DataTable();
                    dtMedicineGrade = new DataTable();
                    dtMSort = new DataTable();
                    long lngRes = 0;

                    #region 验证权限
                    // A negative privilege result ends the call at once with -1, leaving all out
                    // tables empty.
                    lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllBase");
                    if (lngRes < 0)
                        return -1;
                    #endregion

                    #region  单位
                    // One service instance is shared by every query below. It is disposed only in
                    // the finally of the last query, so any query added after that point would
                    // need its own instance.
                    clsHRPTableService objService = new clsHRPTableService();
                    // The single placeholder is bound by m_lngGetHjalririaTable to
                    // p_strHjalririaID.
                    string strSql = "select unitid_chr,unitname_chr,usercode_chr from t_aid_unit where hjalririaid_chr = ?";
                    try
                    {
                        // lngRes is overwritten by each query, so the value finally returned
                        // reflects only the last query (the medicine sort list), not the earlier
                        // ones.
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtUnit, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        // The exception is logged and swallowed so the remaining queries still
                        // run. The table keeps the empty instance created at the top.
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 医嘱类别（麻，毒）
                    // Order categories are sorted by their id so the caller's list has a stable
                    // order.
                    strSql = "select ordercateid_chr,name_chr from t_aid_bih_ordercate where hjalririaid_chr = ?" +
                        " order by ordercateid_chr";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtCATEID1, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 药品制剂信息
                    // Preparation types carry flaga_int and pieceflag_int alongside the code and
                    // name.
                    strSql = "select medicinepreptype_chr,medicinepreptypename_vchr,flaga_int,pieceflag_int from t_aid_medicinepreptype where hjalririaid_chr = ?";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtMeicinePrep, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 药品药剂信息
                    // parentid_chr is returned with each pharmaceutical type, so the caller can
                    // rebuild a parent/child hierarchy from the flat table.
                    strSql = "select assistcode_vchr,pharmaname_vchr,pycode_vchr,wbcode_vchr,pharmaid_chr, parentid_chr from t_bse_pharmatype where hjalririaid_chr = ?";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtPharMatype, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 用法
                    // Usages are sorted by their pinyin code column.
                    strSql = "select usercode_chr,usagename_vchr,pycode_vchr,usageid_chr from t_bse_usagetype where hjalririaid_chr = ? order by pycode_vchr";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtuse, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 频率
                    // Frequencies are sorted by their user code.
                    strSql = "select usercode_chr,freqname_chr,freqid_chr from t_aid_recipefreq  where hjalririaid_chr = ? order by usercode_chr";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtFreq, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 供应厂家
                    // Only vendors with producttype_int = 1 and a vendortype_int of 2 or 3 are
                    // listed. The parentheses keep the OR from escaping the hjalririaid_chr
                    // filter.
                    strSql = "select usercode_chr,vendorname_vchr,vendorid_chr,pycode_chr,wbcode_chr from t_bse_vendor where producttype_int=1 and (vendortype_int=2 or vendortype_int=3) and hjalririaid_chr = ?";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtvendor, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 药品类型信息
                    // Reads the same table and columns as the preparation query above, but fills
                    // dtmedtype, so the two out tables are separate instances with the same
                    // content.
                    strSql = @"select medicinepreptype_chr,
       medicinepreptypename_vchr,
       flaga_int,
       pieceflag_int
  from t_aid_medicinepreptype where hjalririaid_chr = ?";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtmedtype, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 药品扩展类型

                    // t_bse_chargeitemextype holds several groups told apart by flag_int. Group
                    // '1' fills dtItemextype, and each group is ordered by sortcode_int.
                    strSql = "select usercode_chr,typename_vchr,typeid_chr from t_bse_chargeitemextype  where flag_int='1' and hjalririaid_chr = ? order by sortcode_int";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtItemextype, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 药品管理类型
                    // Same table and columns as the previous query, restricted to flag_int '2',
                    // filling dtItemextype1.
                    strSql = "select usercode_chr,typename_vchr,typeid_chr from t_bse_chargeitemextype  where flag_int='2' and hjalririaid_chr = ? order by sortcode_int";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtItemextype1, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 药品售价确定方式、药品加价类型
                    // Group flag_int '3' fills dtItemextype3.
                    strSql = "select usercode_chr,typename_vchr,typeid_chr from t_bse_chargeitemextype  where flag_int='3' and hjalririaid_chr = ? order by sortcode_int";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtItemextype3, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 招标属性
                    // Group flag_int '4' fills dtItemextype4.
                    strSql = "select usercode_chr,typename_vchr,typeid_chr from t_bse_chargeitemextype  where flag_int='4' and hjalririaid_chr = ? order by sortcode_int";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtItemextype4, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 收费属性
                    // Unlike the chargeitemextype groups, this list has no flag filter and no
                    // ordering clause.
                    strSql = "select usercode_chr,typename_vchr,typeid_chr from t_aid_zalranextype where hjalririaid_chr = ?";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtZALRANEXTYPE, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 医院药品属性
                    // Group flag_int '5' fills dtItemextype5. There is no out table for any other
                    // flag value.
                    strSql = "select usercode_chr,typename_vchr,typeid_chr " +
                             " from t_bse_chargeitemextype  where flag_int='5' and hjalririaid_chr = ? order by sortcode_int";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtItemextype5, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }


                    // Reads system setting '0031' for this hjalririaid_chr. Only its first row
                    // decides Isuse.
                    strSql = "select setstatus_int from t_sys_setting  where setid_chr='0031' and hjalririaid_chr = ?";
                    // This table is local and is not returned. It is created non-null so the
                    // Rows.Count check below is valid even if the query throws.
                    DataTable dataTable = new DataTable();
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dataTable, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    // When no setting row exists, Isuse keeps the false set at the top.
                    if (dataTable.Rows.Count > 0)
                    {
                        // The value is compared as text. For example, "0" gives false, while "1"
                        // or "2" gives true. A DBNull value converts to an empty string, which is
                        // not "0", so it also gives true.
                        if (dataTable.Rows[0]["SETSTATUS_INT"].ToString() == "0")
                        {
                            Isuse = false;
                        }
                        else
                        {
                            Isuse = true;
                        }
                    }
                    #endregion

                    #region 药品标记信息
                    // Only grades with mgrdstatus_int = 1 are returned.
                    strSql = @"select a.mgrdcode_vchr, a.mgrdname_vchr,a.mgrdnote_vchr
  from t_bse_medicinegrade a
 where a.mgrdstatus_int = 1 and a.hjalririaid_chr = ?";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtMedicineGrade, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    #endregion

                    #region 医院药品分类信息
                    // This is the last query, and its try also carries the finally that releases
                    // the shared service.
                    strSql = @"select t.msortcode_vchr, t.msortname_vchr from t_bse_medicinesort t where t.hjalririaid_chr = ?";
                    try
                    {
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref dtMSort, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    finally
                    {
                        // Disposal happens here whether or not this last query failed. The earlier
                        // catches swallow their exceptions, so control normally reaches this
                        // point.
                        if (objService != null)
                        {
                            objService.Dispose();
                            objService = null;
                        }
                    }
                #endregion

                    // Returns the status of the final query. Failures in earlier lists show up
                    // only as empty out tables.
                    return lngRes;
                }

                #region process

                /// <summary> 
                ///获取药品医嘱类别
                /// </summary>
                /// <param name="p_objPrincipal"></param>
                /// <param name="tb"></param>
                /// <returns></returns>
                [AutoComplete]
                public long m_lngGetAllBihCate(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID)
                {
                    // tb is assigned before the privilege check, so the out parameter is an empty
                    // table even when -1 is returned.
                    long lngRes = 0;
                    tb = new DataTable();

                    #region 验证权限
                    // The privilege key names this method itself.
                    lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngGetAllBihCate");
                    if (lngRes < 0)
                        return -1;
                    #endregion

                    //医嘱类别（麻，毒）
                    clsHRPTableService objService = new clsHRPTableService();
                    // select * returns every column of t_aid_bih_orderperformcate, so the shape of
                    // tb follows the table definition. Rows are sorted by SORT_INT.
                    string strSql = "select * from t_aid_bih_orderperformcate where hjalririaid_chr = ? order by SORT_INT";
                    try
                    {
                        // Goes through the shared single-parameter helper, which keeps tb empty
                        // when the service returns no table.
                        lngRes = m_lngGetHjalririaTable(objService, strSql, ref tb, p_strHjalririaID);
                    }
                    catch (Exception objEx)
                    {
                        // The exception is only logged. lngRes keeps the value from the privilege
                        // check, since the helper never returned.
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    finally
                    {
                        // The service is disposed on both the success path and the failure path.
                        if (objService != null)
                        {
                            objService.Dispose();
                            objService = null;
                        }
                    }

                    // Returns the service status, or the privilege result if the query threw.
                    return lngRes;
                }

                /// <summary>
                /// 获取所有药品信息
                /// </summary>
                /// <param name="p_objPrincipal"></param>
                /// <param name="tb"></param>
                /// <returns></returns>
                [AutoComplete]
                public long m_lngGetAllMed(IPrincipal p_objPrincipal, out DataTable tb, string p_strHjalririaID)
                {
                    // tb starts empty so callers always get a table instance.
                    long lngRes = 0;
                    tb = new DataTable();
                    #region 验证权限
                    // Access is checked under the method name m_lngFindAllBase, so a caller needs
                    // the rights granted for that name.
                    lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllBase");
                    if (lngRes < 0)
                        return -1;
                    #endregion
                    clsHRPTableService objService = new clsHRPTableService();
                    // Joins medicines to their type names, keeps only rows with deleted_int = 0,
                    // and scopes both tables to the same hjalririaid_chr. That takes two
                    // placeholders.
                    string strSql = "select a.MEDICINEID_CHR,a.ASSISTCODE_CHR,a.MEDICINENAME_VCHR,b.MEDICINETYPENAME_VCHR from T_BSE_MEDICINE a,T_AID_MEDICINETYPE b where  a.deleted_int=0 and " +
                        " a.MEDICINETYPEID_CHR=b.MEDICINETYPEID_CHR and a.hjalririaid_chr = ?\r\n" +
                        "and b.hjalririaid_chr = ?";
                    try
                    {
                        IDataParameter[] prams = null;
                        // Placeholders are positional, so both parameters receive the same ID in
                        // the order the ? marks appear.
                        objService.CreateDatabaseParameter(2, out prams);
                        prams[0].Value = p_strHjalririaID;
                        prams[1].Value = p_strHjalririaID;
                        DataTable dtResult = null;
                        lngRes = objService.lngGetDataTableWithParameters(strSql, out dtResult, prams);
                        // When the service returns no table, the empty table created above is
                        // kept.
                        if (dtResult != null)
                        {
                            tb = dtResult;
                        }
                    }
                    catch (Exception objEx)
                    {
                        // Logged and swallowed. tb may still be the empty table and lngRes the
                        // privilege result.
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    finally
                    {
                        // The service is released on every path after it was created.
                        if (objService != null)
                        {
                            objService.Dispose();
                            objService = null;
                        }
                    }
                    // Returns the raw service status. An empty tb with a non-negative status means
                    // no matching rows.
                    return lngRes;
                }
                /// <summary>
                /// 修改药品
                /// </summary>
                /// <param name="p_objPrincipal"></param>
                /// <param name="medID"></param>
                /// <param name="id"></param>
                /// <param name="IDname"></param>
                /// <returns></returns>
                [AutoComplete]
                public long m_lngModifyMEDICINESTDID(IPrincipal p_objPrincipal, string medID, string id, string IDname, string p_strHjalririaID)
                {
                    // Sets the standard id and standard description of one active medicine.
                    long lngRes = 0;
                    #region 验证用户权限
                    // This method is also checked under the m_lngFindAllBase key rather than its
                    // own name.
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllBase");
                    if (lngRes < 0)
                        return -1;
                    #endregion
                    clsHRPTableService objService = new clsHRPTableService();
                    // The ? marks bind in order: standard id, standard description, medicine id,
                    // hjalririaid. Rows with deleted_int other than 0 are never changed.
                    string strSql = "update t_bse_medicine set MEDICINESTDID_CHR=?,MEDICINESTDESC_VCHR=? where  deleted_int=0 and MEDICINEID_CHR=? and hjalririaid_chr = ?";
                    try
                    {
                        IDataParameter[] prams = null;
                        objService.CreateDatabaseParameter(4, out prams);
                        // id fills MEDICINESTDID_CHR and IDname fills MEDICINESTDESC_VCHR, so the
                        // argument order at the call site must match these two columns.
                        prams[0].Value = id;
                        prams[1].Value = IDname;
                        prams[2].Value = medID;
                        prams[3].Value = p_strHjalririaID;
                        long lngEffectRow = -1;
                        // The affected row count is read but not checked, so an update that
                        // matches no medicine still returns the service's normal status.
                        lngRes = objService.lngExecuteParameterSQL(strSql, out lngEffectRow, prams);
                    }
                    catch (Exception objEx)
                    {
                        // Logged only. The method then returns the privilege result rather than a
                        // failure code.
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    finally
                    {
                        // The service is disposed whether or not the update succeeded.
                        if (objService != null)
                        {
                            objService.Dispose();
                            objService = null;
                        }
                    }
                    // Returns the execution status of the update, or the privilege result if it
                    // threw.
                    return lngRes;
                }
                #endregion
                /// <summary>
                /// 设置药品无效
                /// </summary>
                /// <param name="p_objPrincipal"></param>
                /// <param name="p_strMedicineID"></param>
                /// <returns></returns>
                [AutoComplete]
                public long m_lngSetMedicineInvalid(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strHjalririaID)
                {
                    // A null or empty medicine id is rejected with -1 before any privilege check
                    // or database work.
                    if (string.IsNullOrEmpty(p_strMedicineID))
                    {
                        return -1;
                    }
                    // A negative privilege result is mapped to -1.
                    if (this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngSetMedicineInvalid") < 0)
                        return -1;
                    // Starts at -1, so an exception before the update completes makes the method
                    // return -1.
                    long longRes = -1;
                    clsHRPTableService objHRPService = new clsHRPTableService();
                    try
                    {
                        // Marking a medicine invalid sets status_int to 0. Rows already flagged as
                        // deleted are left as they are.
                        string sql = "update t_bse_medicine set status_int = 0 where deleted_int=0 and  medicineid_chr = ? and hjalririaid_chr = ?";
                        IDataParameter[] prams = null;
                        objHRPService.CreateDatabaseParameter(2, out prams);
                        prams[0].Value = p_strMedicineID;
                        prams[1].Value = p_strHjalririaID;
                        long lngRes = -1;
                        // The inner lngRes only receives the affected row count, which is ignored.
                        // longRes holds the execution status that is returned.
                        longRes = objHRPService.lngExecuteParameterSQL(sql, out lngRes, prams);
                    }
                    catch (Exception e)
                    {
                        // Logged and swallowed. longRes is still -1 here, so the caller sees a
                        // failure.
                        clsLogText logText = new clsLogText();
                        bool b = logText.LogError(e);
                    }
                    finally
                    {
                        // The service is disposed on all paths.
                        if (objHRPService != null)
                        {
                            objHRPService.Dispose();
                            objHRPService = null;
                        }
                    }
                    // Returns -1 after an exception, otherwise the service's execution status.
                    return longRes;
                }
                /// <summary>
                /// 保存药品转标准
                /// </summary>
                /// <param name="p_objPrincipal"></param>
                /// <param name="p_strMedicineID"></param>
                /// <param name="p_strYear"></param>
                /// <returns></returns>
                [AutoComplete]
                public long m_lngSaveStandardYear(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strYear, string p_strHjalririaID)
                {
                    // Stores p_strYear in standarddate for one medicine.
                    long lngRes = 0;
                    #region 验证权限
                    // The privilege key names this method itself.
                    lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngSaveStandardYear");
                    if (lngRes < 0)
                        return -1;
                    #endregion
                    string strSql = "";
                    // This update has no deleted_int condition, so it also applies to a medicine
                    // whose row is marked deleted.
                    strSql = "update t_bse_medicine set standarddate =? where  medicineid_chr = ? and hjalririaid_chr = ?";
                    clsHRPTableService objTableService = new clsHRPTableService();
                    try
                    {
                        IDataParameter[] prams = null;
                        objTableService.CreateDatabaseParameter(3, out prams);
                        // p_strYear is bound as given. Any conversion to the column's type is left
                        // to the database.
                        prams[0].Value = p_strYear;
                        prams[1].Value = p_strMedicineID;
                        prams[2].Value = p_strHjalririaID;
                        long lngEffectRow = -1;
                        // The affected row count is not checked, so an unknown medicine id does
                        // not produce an error code.
                        lngRes = objTableService.lngExecuteParameterSQL(strSql, out lngEffectRow, prams);
                    }
                    catch (Exception objEx)
                    {
                        // Logged only. The return value stays the privilege result.
                        string strError = objEx.Message;
                        clsLogText objLogT = new clsLogText();
                        bool bln = objLogT.LogError(objEx);
                    }
                    finally
                    {
                        // The service is disposed on all paths.
                        if (objTableService != null)
                        {
                            objTableService.Dispose();
                            objTableService = null;
                        }
                    }
                    return lngRes;
                }

                /// <summary>
                /// Saves drug aliases. There is no privilege check here. When isAddNew is 1, every
                /// alias in the list is inserted and related aliases are then copied to the first
                /// item. For any other value, each alias is updated when a row with the same item
                /// id and alias flag exists, and inserted otherwise. Any exception yields -1 and
                /// votes to abort the surrounding COM+ transaction.
                /// </summary>
                [AutoComplete]
                public long m_lngSaveItemAlias(Byte isAddNew, List<Med.ValueObject.clsAlias_VO> objAlias_VoList, string p_strHjalririaID)
                {
                    // Starts at -1 so an empty list in update mode returns -1, because no
                    // statement runs.
                    long lngRes = -1;
                    string strSql = "";
                    long lngEffectRow = -1;
                    clsHRPTableService objHRPService = new clsHRPTableService();
                    try
                    {
                        // dt is reused by every lookup. Each lookup replaces it through its out
                        // argument.
                        DataTable dt = new DataTable();
                        IDataParameter[] prams = null;

                        // Only the value 1 selects insert mode. Every other byte value, including
                        // 0, takes the update-or-insert branch.
                        if (isAddNew == 1)
                        {
                            // Inserts all 14 columns, including the print name and print flag. The
                            // values list has 14 placeholders to match.
                            strSql = "insert into t_bse_itemalias_drug a\r\n" +
                                     "  (a.itemid_chr,\r\n" +
                                     "   a.itemcode_vchr,\r\n" +
                                     "   a.itemname_vchr,\r\n" +
                                     "   a.pycode_vchr,\r\n" +
                                     "   a.wbcode_vchr,\r\n" +
                                     "   a.usercode_vchr,\r\n" +
                                     "   a.opcode_vchr,\r\n" +
                                     "   a.flag_int,\r\n" +
                                     "   a.status_int,\r\n" +
                                     "   a.aliasflag_int,\r\n" +
                                     "   a.productorid_chr,a.printname_vchr,a.printflag_int, hjalririaid_chr)\r\n" +
                                     "values\r\n" +
                                     "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?, ?)";
                            //明细添加
                            for (int intIndex = 0; intIndex < objAlias_VoList.Count; intIndex++)
                            {
                                // A fresh parameter array is created for every row, so no value
                                // carries over from the previous alias.
                                prams = null;
                                objHRPService.CreateDatabaseParameter(14, out prams);
                                prams[0].Value = objAlias_VoList[intIndex].m_strItemid;
                                prams[1].Value = objAlias_VoList[intIndex].m_strAliasCode;
                                prams[2].Value = objAlias_VoList[intIndex].m_strAliasName;
                                prams[3].Value = objAlias_VoList[intIndex].m_strPyCode;
                                prams[4].Value = objAlias_VoList[intIndex].m_strWbCode;
                                prams[5].Value = objAlias_VoList[intIndex].m_strUserCode;
                                prams[6].Value = objAlias_VoList[intIndex].m_strOpCode;
                                prams[7].Value = objAlias_VoList[intIndex].m_intFlag;
                                prams[8].Value = objAlias_VoList[intIndex].m_intStatus;
                                prams[9].Value = objAlias_VoList[intIndex].m_intAliasFlag;
                                prams[10].Value = objAlias_VoList[intIndex].m_strProductor;
                                prams[11].Value = objAlias_VoList[intIndex].m_strPrintName;
                                prams[12].Value = objAlias_VoList[intIndex].m_intPrintFlag;
                                prams[13].Value = p_strHjalririaID;

                                // Each insert overwrites lngRes and none is checked in the loop.
                                // Only the later lookup status decides what follows.
                                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngEffectRow, prams);
                            }
                            //查询别名
                            strSql = @"select distinct 
    a.itemcode_vchr,
    a.itemname_vchr,
    a.pycode_vchr,
    a.wbcode_vchr,
    a.usercode_vchr,
    a.opcode_vchr,
    a.flag_int,
    a.status_int
from t_bse_itemalias_drug a
where  a.deleted_int=0 and a.itemcode_vchr = ? and a.aliasflag_int = 0 and a.hjalririaid_chr = ?";
                            prams = null;
                            objHRPService.CreateDatabaseParameter(2, out prams);
                            // Only the first element is used from here on. An empty list throws
                            // here, and the catch then returns -1.
                            prams[0].Value = objAlias_VoList[0].m_strAliasCode;
                            prams[1].Value = p_strHjalririaID;
                            lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dt, prams);
                            // The copy step needs a positive status, a table and at least one row.
                            // Otherwise the temporary table is tried instead.
                            if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                            {
                                // This insert has 12 columns. It leaves out print name and print
                                // flag, which the first insert sets.
                                strSql = "insert into t_bse_itemalias_drug a\r\n" +
                                         "  (a.itemid_chr,\r\n" +
                                         "   a.itemcode_vchr,\r\n" +
                                         "   a.itemname_vchr,\r\n" +
                                         "   a.pycode_vchr,\r\n" +
                                         "   a.wbcode_vchr,\r\n" +
                                         "   a.usercode_vchr,\r\n" +
                                         "   a.opcode_vchr,\r\n" +
                                         "   a.flag_int,\r\n" +
                                         "   a.status_int,\r\n" +
                                         "   a.aliasflag_int, a.productorid_chr, hjalririaid_chr)\r\n" +
                                         "values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,? , ?)";
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    prams = null;
                                    objHRPService.CreateDatabaseParameter(12, out prams);
                                    // Every copied row is attached to the first alias's item id,
                                    // whatever item the source row belonged to.
                                    prams[0].Value = objAlias_VoList[0].m_strItemid;
                                    // Text values are trimmed, so padding from fixed-width columns
                                    // is not copied into the new rows.
                                    prams[1].Value = dt.Rows[i]["itemcode_vchr"].ToString().Trim();
                                    prams[2].Value = dt.Rows[i]["itemname_vchr"].ToString().Trim();
                                    prams[3].Value = dt.Rows[i]["pycode_vchr"].ToString().Trim();
                                    prams[4].Value = dt.Rows[i]["wbcode_vchr"].ToString().Trim();
                                    prams[5].Value = dt.Rows[i]["usercode_vchr"].ToString().Trim();
                                    prams[6].Value = dt.Rows[i]["opcode_vchr"].ToString().Trim();
                                    // Convert.ToInt32 throws on a DBNull flag or status. That
                                    // sends control to the catch, which returns -1 and aborts the
                                    // transaction.
                                    prams[7].Value = Convert.ToInt32(dt.Rows[i]["flag_int"]);
                                    prams[8].Value = Convert.ToInt32(dt.Rows[i]["status_int"]);
                                    // Copied rows always get aliasflag_int 0, the same flag the
                                    // lookup searched for.
                                    prams[9].Value = 0;
                                    // The producer id comes from the first alias, not from the
                                    // source row.
                                    prams[10].Value = objAlias_VoList[0].m_strProductor;
                                    prams[11].Value = p_strHjalririaID;

                                    lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngEffectRow, prams);
                                }
                            }
                            else//查询通用码
                            {
                                // Fallback source: the temporary alias table for the same code. It
                                // has no deleted_int or aliasflag_int columns in this query.
                                strSql = @"select distinct a.itemcode_vchr,
    a.itemname_vchr,
    a.pycode_vchr,
    a.wbcode_vchr
from t_bse_itemalias_drug_tmp a
where a.itemcode_vchr = ? and a.hjalririaid_chr = ?";
                                prams = null;
                                objHRPService.CreateDatabaseParameter(2, out prams);
                                prams[0].Value = objAlias_VoList[0].m_strAliasCode;
                                prams[1].Value = p_strHjalririaID;
                                // The result replaces dt, so the copy loop below reads only the
                                // temporary table's rows.
                                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dt, prams);
                                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                                {
                                    strSql = "insert into t_bse_itemalias_drug a\r\n" +
                                             "  (a.itemid_chr,\r\n" +
                                             "   a.itemcode_vchr,\r\n" +
                                             "   a.itemname_vchr,\r\n" +
                                             "   a.pycode_vchr,\r\n" +
                                             "   a.wbcode_vchr,\r\n" +
                                             "   a.usercode_vchr,\r\n" +
                                             "   a.opcode_vchr,\r\n" +
                                             "   a.flag_int,\r\n" +
                                             "   a.status_int,\r\n" +
                                             "   a.aliasflag_int, a.productorid_chr, hjalririaid_chr)\r\n" +
                                             "values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,? , ?)";
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        prams = null;
                                        objHRPService.CreateDatabaseParameter(12, out prams);
                                        // Convert.ToString turns DBNull into an empty string, so
                                        // null source columns are stored as empty text instead of
                                        // throwing.
                                        prams[0].Value = Convert.ToString(objAlias_VoList[0].m_strItemid);
                                        prams[1].Value = Convert.ToString(dt.Rows[i]["itemcode_vchr"]);
                                        prams[2].Value = Convert.ToString(dt.Rows[i]["itemname_vchr"]);
                                        prams[3].Value = Convert.ToString(dt.Rows[i]["pycode_vchr"]);
                                        prams[4].Value = Convert.ToString(dt.Rows[i]["wbcode_vchr"]);
                                        // The temporary table supplies no user code, flag or
                                        // status. Empty text, 1, 1 and aliasflag 0 are written
                                        // instead.
                                        prams[5].Value = "";
                                        // The operator code comes from the first alias in the
                                        // list.
                                        prams[6].Value = objAlias_VoList[0].m_strOpCode;
                                        prams[7].Value = 1;
                                        prams[8].Value = 1;
                                        prams[9].Value = 0;
                                        prams[10].Value = objAlias_VoList[0].m_strProductor;
                                        prams[11].Value = p_strHjalririaID;
                                        lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngEffectRow, prams);
                                    }
                                }
                            }
                        }
                        else
                        {

                            //审核关联别名 flag : 5 -> 0
                            for (int intIndex = 0; intIndex < objAlias_VoList.Count; intIndex++)
                            {
                                // Checks for an active row with the same item id and alias flag in
                                // this hjalririaid_chr. That pair is what decides between update
                                // and insert.
                                strSql = "select a.itemid_chr from t_bse_itemalias_drug a where  a.deleted_int=0 and a.itemid_chr=? and a.aliasflag_int=? and a.hjalririaid_chr = ?";

                                prams = null;
                                // A new parameter array is created on each pass, so values from
                                // the previous alias are not reused.
                                objHRPService.CreateDatabaseParameter(3, out prams);
                                prams[0].Value = objAlias_VoList[intIndex].m_strItemid;
                                prams[1].Value = objAlias_VoList[intIndex].m_intAliasFlag;
                                prams[2].Value = p_strHjalririaID;

                                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dt, prams);

                                // A status of 0 or less throws a plain exception. The catch turns
                                // it into -1 and aborts the transaction, so aliases saved earlier
                                // in this call are rolled back with it. For example, a lookup
                                // failure on the third alias stops the loop there.
                                if (lngRes > 0)
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        //修改
                                        strSql = @"update t_bse_itemalias_drug a
   set a.itemcode_vchr = ?,
       a.itemname_vchr = ?,
       a.pycode_vchr   = ?,
       a.wbcode_vchr   = ?,
       a.usercode_vchr = ?,
       a.opcode_vchr   = ?,
       a.flag_int      = ?,
       a.status_int    = ?,a.productorid_chr=?
 where  a.deleted_int=0 and a.itemid_chr = ?
and hjalririaid_chr = ?
   and a.aliasflag_int = ?";
                                        // Updates the matched row in place. The item id,
                                        // hjalririaid_chr and alias flag only identify the row and
                                        // are never changed.
                                        prams = null;
                                        objHRPService.CreateDatabaseParameter(12, out prams);
                                        // The order follows the placeholders: nine SET values,
                                        // then item id, hjalririaid and alias flag in the order of
                                        // the WHERE clause.
                                        prams[0].Value = objAlias_VoList[intIndex].m_strAliasCode;
                                        prams[1].Value = objAlias_VoList[intIndex].m_strAliasName;
                                        prams[2].Value = objAlias_VoList[intIndex].m_strPyCode;
                                        prams[3].Value = objAlias_VoList[intIndex].m_strWbCode;
                                        prams[4].Value = objAlias_VoList[intIndex].m_strUserCode;
                                        prams[5].Value = objAlias_VoList[intIndex].m_strOpCode;
                                        prams[6].Value = objAlias_VoList[intIndex].m_intFlag;
                                        prams[7].Value = objAlias_VoList[intIndex].m_intStatus;
                                        prams[8].Value = objAlias_VoList[intIndex].m_strProductor;
                                        prams[9].Value = objAlias_VoList[intIndex].m_strItemid;
                                        prams[10].Value = p_strHjalririaID;
                                        prams[11].Value = objAlias_VoList[intIndex].m_intAliasFlag;

                                        lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngEffectRow, prams);
                                    }
                                    else
                                    {
                                        //添加
                                        strSql = "insert into t_bse_itemalias_drug a\r\n" +
                                             "  (a.itemid_chr,\r\n" +
                                             "   a.itemcode_vchr,\r\n" +
                                             "   a.itemname_vchr,\r\n" +
                                             "   a.pycode_vchr,\r\n" +
                                             "   a.wbcode_vchr,\r\n" +
                                             "   a.usercode_vchr,\r\n" +
                                             "   a.opcode_vchr,\r\n" +
                                             "   a.flag_int,\r\n" +
                                             "   a.status_int,\r\n" +
                                             "   a.aliasflag_int, a.productorid_chr, a.printname_vchr, a.printflag_int, a.hjalririaid_chr)\r\n" +
                                             "values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";

                                        // No row matched, so a full 14-column insert is made,
                                        // including the print fields that the update above does
                                        // not touch.
                                        prams = null;
                                        objHRPService.CreateDatabaseParameter(14, out prams);
                                        prams[0].Value = objAlias_VoList[intIndex].m_strItemid;
                                        prams[1].Value = objAlias_VoList[intIndex].m_strAliasCode;
                                        prams[2].Value = objAlias_VoList[intIndex].m_strAliasName;
                                        prams[3].Value = objAlias_VoList[intIndex].m_strPyCode; ;
                                        prams[4].Value = objAlias_VoList[intIndex].m_strWbCode;
                                        prams[5].Value = objAlias_VoList[intIndex].m_strUserCode;
                                        prams[6].Value = objAlias_VoList[intIndex].m_strOpCode;
                                        prams[7].Value = objAlias_VoList[intIndex].m_intFlag;
                                        prams[8].Value = objAlias_VoList[intIndex].m_intStatus;
                                        prams[9].Value = objAlias_VoList[intIndex].m_intAliasFlag;
                                        prams[10].Value = objAlias_VoList[intIndex].m_strProductor;
                                        prams[11].Value = objAlias_VoList[intIndex].m_strPrintName;
                                        prams[12].Value = objAlias_VoList[intIndex].m_intPrintFlag;
                                        prams[13].Value = p_strHjalririaID;

                                        // Each update or insert overwrites lngRes. The method
                                        // returns the status of the last statement run.
                                        lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngEffectRow, prams);
                                    }
                                }
                                else
                                    throw new Exception();
                            }
                        }

                    }
                    catch (Exception objEx)
                    {
                        // The full exception text is logged, not just the message.
                        clsLogText objLogger = new clsLogText();
                        objLogger.LogError(objEx.ToString());
                        // Unlike the other methods, a failure here always returns -1.
                        lngRes = -1;
                        // With [AutoComplete], COM+ completes the transaction when the method
                        // returns normally. Since the exception is swallowed, SetAbort is what
                        // votes the transaction to roll back.
                        if (ContextUtil.IsInTransaction)
                            ContextUtil.SetAbort();
                    }
                    finally
                    {
                        // The service is disposed after both success and failure.
                        if (objHRPService != null)
                        {
                            objHRPService.Dispose();
                            objHRPService = null;
                        }
                    }
                    return lngRes;
                }

                /// <summary>
                /// Builds an insert or update statement for t_bse_itemalias_drug into strSQL. A
                /// value other than 0 or 1 leaves strSQL unchanged.
                /// </summary>
                [AutoComplete]
                private void m_mthGenerateSQL(Byte isAddNew, ref string strSQL
                    , string p_strHjalririaID)
                {
                    if (isAddNew == 1)
                    {
                        // hjalririaid_chr is placed in the text as a literal rather than a
                        // parameter. Null becomes empty, and each single quote is doubled, so A'B
                        // becomes 'A''B'. Seven placeholders remain, ending with item id.
                        strSQL = @"insert into t_bse_itemalias_drug
(itemcode_vchr, itemname_vchr, pycode_vchr, wbcode_vchr, usercode_vchr, opcode_vchr, itemid_chr, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, '" + (p_strHjalririaID ?? string.Empty).Replace("'", "''") + "')";
                    }
                    else if (isAddNew == 0)
                    {
                        // Eight placeholders: six SET values, then item id and item name. Only
                        // rows with flag_int = 1 are matched, and the ID literal is escaped the
                        // same way as in the insert.
                        strSQL = @"update t_bse_itemalias_drug
set itemcode_vchr = ?,
    itemname_vchr = ?,
    pycode_vchr = ?,
    wbcode_vchr = ?,
    usercode_vchr = ?,
    opcode_vchr = ?
where itemid_chr = ?
and hjalririaid_chr = '" + (p_strHjalririaID ?? string.Empty).Replace("'", "''") + @"'
    and itemname_vchr = ?
    and flag_int = 1";
                    }
                }

                /// <summary>
                /// Runs a query with exactly one placeholder bound to p_strHjalririaID. It has no
                /// try/catch of its own, so any exception reaches the caller's handler.
                /// </summary>
                private long m_lngGetHjalririaTable(clsHRPTableService objService, string strSql, ref DataTable dt, string p_strHjalririaID)
                {
                    IDataParameter[] prams = null;
                    // The array is sized for one parameter. A statement with more than one ? mark
                    // must not be passed here.
                    objService.CreateDatabaseParameter(1, out prams);
                    prams[0].Value = p_strHjalririaID;
                    DataTable dtResult = null;
                    long lngRes = objService.lngGetDataTableWithParameters(strSql, out dtResult, prams);
                    // dt is replaced only when the service returns a table, so on a null result
                    // the caller keeps its empty table.
                    if (dtResult != null)
                    {
                        dt = dtResult;
                    }
                    // Returns the service status unchanged. Callers decide what a non-positive
                    // value means.
                    return lngRes;
                }
                /// <summary>
                /// 根据药品类别取得毛利率
                /// </summary>
                /// <param name="p_objPrincipal"></param>
                /// <param name="p_strMedicineTypeID"></param>
                /// <param name="p_douGrossprofitrate"></param>
                /// <returns></returns>
                [AutoComplete]
                public long m_lngGetGrossprofitrate(IPrincipal p_objPrincipal, string p_strMedicineTypeID, out double p_douGrossprofitrate
                    , string p_strHjalririaID)
                {
                    // The rate is set to 0 before any check, so every early return and every
                    // failure leaves it at 0. No privilege check is made in this method.
                    p_douGrossprofitrate = 0;
                    DataTable dt = null;
                    // An empty medicine type id returns -1 without touching the database.
                    if (string.IsNullOrEmpty(p_strMedicineTypeID))
                    {
                        return -1;
                    }
                    long lngRes = 0;
                    clsHRPTableService objHRPService = new clsHRPTableService();
                    try
                    {
                        // Rates are keyed by medicine type and hjalririaid_chr.
                        string strSql = @" select grossprofitrate
   from t_ms_grossprofitrateset
  where medicinetypeid_chr = ? and hjalririaid_chr = ?";
                        IDataParameter[] prams = null;
                        objHRPService.CreateDatabaseParameter(2, out prams);
                        prams[0].Value = p_strMedicineTypeID;
                        prams[1].Value = p_strHjalririaID;
                        // dt is the only table used. It is read only through the null and
                        // row-count guard below.
                        lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dt, prams);
                        // Only the first row is used if several match. With no rows, the rate
                        // falls back to 0.
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            p_douGrossprofitrate = Convert.ToDouble(dt.Rows[0]["grossprofitrate"]);
                        }
                        else
                        {
                            p_douGrossprofitrate = 0;
                        }
                    }
                    catch (Exception e)
                    {
                        // Logged only. lngRes keeps its last value, which is 0 if the query itself
                        // threw.
                        clsLogText logText = new clsLogText();
                        bool b = logText.LogError(e);
                    }
                    finally
                    {
                        // The service is disposed on all paths.
                        if (objHRPService != null)
                        {
                            objHRPService.Dispose();
                            objHRPService = null;
                        }
                    }
                    // Returns the query status. A caller needs both this value and the rate to
                    // tell "no rate set" apart from a rate of 0.
                    return lngRes;
                }
            }
        }
    }
}
