/*
 * Medicine lookup and update service running as a pooled COM+ component that requires a
 * transaction. Each public method first calls m_lngCheckCallPrivilege and returns -1 if the result
 * is negative. It then passes its string inputs through m_strEscapeSqlLiteral, builds one SQL
 * string with those values concatenated in as quoted literals, and runs it through a new
 * clsHRPTableService. Exceptions raised while the SQL runs are logged with clsLogText rather than
 * rethrown, so callers learn of failure only from the long return code. Every SQL text built here
 * limits rows to the hjalriria ID it is given, and the private m_getResult maps a medicine result
 * set into clsMedicine_VO objects.
 */
using System;
using System.EnterpriseServices;
using System.Data;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Pub.Utility;
using jalmeDor.Med.ValueObject;


namespace jalmeDor.Med.Base.Svc
{
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public partial class clsMedicineSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Does no setup. The methods in this part keep all per-call state in locals, which matters
        /// because pooled instances are reused across callers.
        /// </summary>
        public clsMedicineSvc() { }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal. For example
        /// O'Neil becomes O''Neil, which the database reads back as O'Neil.
        /// </summary>
        private static string m_strEscapeSqlLiteral(string p_strValue)
        {
            // Without this check, null would throw on Replace. Null is returned unchanged, and
            // string concatenation then adds no characters for it.
            if (p_strValue == null)
                return null;
            return p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// With AutoComplete, COM+ votes to commit when the method returns normally and to abort
        /// when it throws. Because the query exception is caught below, a failed query still
        /// returns normally.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetMed(System.Security.Principal.IPrincipal p_objPrincipal, string storageID, out DataTable dtbResult,string p_strHjalririaID)
        {
            // The out table stays null when the privilege check fails, so callers must test for
            // null before reading it.
            dtbResult = null;
            long lngRes = 0;

            // A negative privilege result stops the method before any SQL is built or run.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetMed");
            if (lngRes < 0)
                return -1;
            string strSql;
            // Both values are escaped before concatenation because each is placed inside single
            // quotes in the SQL below.
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            storageID = m_strEscapeSqlLiteral(storageID);
            // The hjalriria filter sits inside each inline view rather than in the outer WHERE.
            // This keeps the (+) outer join to d intact, so a medicine with no stock row is still
            // listed, with AMOUNT_DEC null. The join to b is inner, so deleted medicines are
            // dropped.
            strSql = "select a.MEDICINEID_CHR,b.ASSISTCODE_CHR,b.MEDICINENAME_VCHR,b.MEDSPEC_VCHR,b.OPUNIT_CHR,b.UNITPRICE_MNY,b.PRODUCTORID_CHR,b.TRADEPRICE_MNY,b.PYCODE_CHR,b.WBCODE_CHR,d.AMOUNT_DEC " +
                            "from  (select * from T_BSE_StorageAndMedicine temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "') a," +
                            "(select * from T_BSE_MEDICINE temp where  temp.deleted_int=0 and  temp.hjalririaid_chr = '" + p_strHjalririaID + "') b," +
                            "(select * from t_bse_storagemedicine temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "') d " +
                     "where a.STORAGEID_CHR='" + storageID + "' and a.MEDICINEID_CHR=b.MEDICINEID_CHR  and a.STORAGEID_CHR=d.STORAGEID_CHR(+) \r\n" +
                     "and a.MEDICINEID_CHR=d.MEDICINEID_CHR(+)\r\n" +
                     "order by ASSISTCODE_CHR";
            // The service is created outside the try block so that the finally block can always
            // reach it and dispose it.
            clsHRPTableService svc = new clsHRPTableService();
            try
            {
                // The service's return code becomes the method's result. m_getResult in this file
                // treats a value greater than zero as success.
                lngRes = svc.lngGetDataTableWithoutParameters(strSql, out dtbResult);
               
            }
            catch (Exception ex)
            {
                // After an exception, lngRes still holds the non-negative value from the privilege
                // check, and dtbResult holds whatever the service had set.
                string strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnBack = objLog.LogError(ex);
            }
            finally
            {
                // Disposal runs whether the query succeeded or threw, so the service is released
                // on both paths.
                if (svc != null)
                {
                    svc.Dispose();
                    svc = null;
                }
            }
            return lngRes;

        }
        /// <summary>
        /// Returns the id and name of every medicine type row for the given hjalriria, in a
        /// two-column table.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetMedType(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            // An empty table is assigned first so that a caller rejected by the privilege check
            // still gets a non-null table. A successful service call replaces it.
            dtbResult = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetMedType");
            if (lngRes < 0)
                return -1;
            string strSql;
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // The query has no ORDER BY, so the row order is whatever the database returns.
            strSql = @"select medicinetypeid_chr,
                                   medicinetypename_vchr
                              from t_aid_medicinetype
where hjalririaid_chr = '" + p_strHjalririaID + "'";
            // Follows the same create, query and dispose-in-finally sequence as m_lngGetMed.
            clsHRPTableService svc = new clsHRPTableService();
            try
            {
                lngRes = svc.lngGetDataTableWithoutParameters(strSql, out dtbResult);
               
            }
            catch (Exception ex)
            {
                // As in m_lngGetMed, lngRes keeps the privilege-check value after an exception, so
                // the return code alone cannot show that the query failed.
                string strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnBack = objLog.LogError(ex);
            }
            finally
            {
                if (svc != null)
                {
                    svc.Dispose();
                    svc = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// Runs the caller's SQL and turns each row into a clsMedicine_VO. The result set must
        /// contain every column named below, because a missing column makes the row indexer throw.
        /// That exception lands in the outer catch, which leaves the array as it is at that moment.
        /// </summary>
        [AutoComplete()]
        private long m_getResult(string strSQL, out jalmeDor.Med.ValueObject.clsMedicine_VO[] p_objResultArr)
        {

            long lngRes = 0;
            // The output starts as an empty array, so callers get a non-null array when the query
            // fails or finds no rows.
            p_objResultArr = new clsMedicine_VO[0];
            try
            {

                DataTable dtbResult = new DataTable();

                clsHRPTableService objTabService = new clsHRPTableService();
                lngRes = objTabService.lngGetDataTableWithoutParameters(strSQL, out dtbResult);
                // Rows are mapped only when the service reports a positive code and there is at
                // least one row. Otherwise the empty array is returned together with the service's
                // code.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {

                    // The array is sized to the row count before mapping. If row 3 of 5 throws,
                    // entries 0 to 2 are filled and entries 3 and 4 stay null.
                    p_objResultArr = new clsMedicine_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsMedicine_VO();
                        // The identity, name, type, spec, code and prep-type fields are trimmed,
                        // which removes the padding that fixed-width CHAR columns carry.
                        p_objResultArr[i].m_strMedicineID = dtbResult.Rows[i]["MEDICINEID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strMedicineName = dtbResult.Rows[i]["MEDICINENAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_objMedicineType = new clsMedicineType_VO();
                        p_objResultArr[i].m_objMedicineType.m_strMedicineTypeID = dtbResult.Rows[i]["MEDICINETYPEID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_objMedicineType.m_strMedicineTypeName = dtbResult.Rows[i]["MEDICINETYPENAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strMedSpec = dtbResult.Rows[i]["MEDSPEC_VCHR"].ToString().Trim();
                        // The standard id is stored as plain text in m_objMedicineStd, not as a
                        // nested value object like the type and prep type.
                        p_objResultArr[i].m_objMedicineStd = dtbResult.Rows[i]["MEDICINESTDID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strPYCode = dtbResult.Rows[i]["PYCODE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strWBCode = dtbResult.Rows[i]["WBCODE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_objMedicinePrepType = new clsMedicinePrepType_VO();
                        p_objResultArr[i].m_objMedicinePrepType.m_strMedicinePrepTypeID = dtbResult.Rows[i]["MEDICINEPREPTYPE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_objMedicinePrepType.m_strMedicinePrepTypeName = dtbResult.Rows[i]["MEDICINEPREPTYPENAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strMedicineEngName = dtbResult.Rows[i]["MEDICINEENGNAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_objProduct = new clsVendor_VO();
                        // From here on the values are copied without Trim, so any trailing padding
                        // from CHAR columns is kept.
                        p_objResultArr[i].m_objProduct.m_strVendorID = dtbResult.Rows[i]["PRODUCTORID_CHR"].ToString();
                        p_objResultArr[i].m_objProduct.m_strVendorName = dtbResult.Rows[i]["VENDORNAME_VCHR"].ToString();
                        p_objResultArr[i].m_strMedicineEngName = dtbResult.Rows[i]["MEDICINEENGNAME_VCHR"].ToString();
                        p_objResultArr[i].m_strIsAnaesthesia = dtbResult.Rows[i]["ISANAESTHESIA_CHR"].ToString();
                        p_objResultArr[i].m_strIsChlorpromzine = dtbResult.Rows[i]["ISCHLORPROMAZINE_CHR"].ToString();
                        p_objResultArr[i].m_strIsCostly = dtbResult.Rows[i]["ISCOSTLY_CHR"].ToString();
                        p_objResultArr[i].m_strIsSelf = dtbResult.Rows[i]["ISSELF_CHR"].ToString();
                        p_objResultArr[i].m_strIsImport = dtbResult.Rows[i]["ISIMPORT_CHR"].ToString();
                        p_objResultArr[i].m_strIsSelfPay = dtbResult.Rows[i]["ISSELFPAY_CHR"].ToString();
                        p_objResultArr[i].m_strASSISTCODE_CHR = dtbResult.Rows[i]["ASSISTCODE_CHR"].ToString();
                        p_objResultArr[i].m_strDOSAGEUNIT_CHR = dtbResult.Rows[i]["DOSAGEUNIT_CHR"].ToString();
                        p_objResultArr[i].m_strIPUNIT_CHR = dtbResult.Rows[i]["IPUNIT_CHR"].ToString();
                        p_objResultArr[i].m_strOPUNIT_CHR = dtbResult.Rows[i]["OPUNIT_CHR"].ToString();
                        // Convert.ToInt16 throws on a DBNull value. A null in any of these four
                        // flag columns therefore ends the mapping of all remaining rows through
                        // the outer catch.
                        p_objResultArr[i].m_intPAEDIATRIC_INT = Convert.ToInt16(dtbResult.Rows[i]["PAEDIATRIC_INT"]);
                        p_objResultArr[i].m_intEXCITEDRUG_INT = Convert.ToInt16(dtbResult.Rows[i]["EXCITEDRUG_INT"]);
                        p_objResultArr[i].m_intAVOIDLIGHT_INT = Convert.ToInt16(dtbResult.Rows[i]["AVOIDLIGHT_INT"]);
                        p_objResultArr[i].m_intCOLDSTORAGE_INT = Convert.ToInt16(dtbResult.Rows[i]["COLDSTORAGE_INT"]);
                        // This inner try isolates the three numeric fields. If one fails to
                        // convert, that row keeps the default for the failing field and for those
                        // after it, and the loop continues with the next row.
                        try
                        {
                            p_objResultArr[i].m_dblPACKQTY_DEC = Convert.ToDouble(dtbResult.Rows[i]["PACKQTY_DEC"].ToString());
                            p_objResultArr[i].m_intNOQTYFLAG_INT = Convert.ToInt32(dtbResult.Rows[i]["NOQTYFLAG_INT"].ToString());
                            p_objResultArr[i].m_dblDOSAGE_DEC = Convert.ToDouble(dtbResult.Rows[i]["DOSAGE_DEC"].ToString());
                        }
                        catch { }
                    }
                }
            }
                catch(Exception ex)
                {
                    // The error is logged and lngRes keeps the service's code, so a positive
                    // result can come back together with a partly filled array.
                    string strMsg = ex.Message;
                    clsLogText objLog = new clsLogText();
                    bool blnBack = objLog.LogError(ex);
                }
	
            return lngRes;
        }
        /// <summary>
        /// 把药物{停用药品，耗材不适合摆药，是/否}
        /// </summary>
        /// <param name="p_objPrincipal">安全体</param>
        /// <param name="MedID">药品编码</param>
        /// <param name="p_strHjalririaID">医院id</param>
        [AutoComplete()]
        public long m_lngSetStorage(System.Security.Principal.IPrincipal p_objPrincipal, string MedID, int p_ing,string p_strHjalririaID)//set Usestorage
        {
            // The result is the return value of DoExcute on success, and -1 if the privilege check
            // fails or the update throws.
            long lngRes = 0;
            // This method and m_lngCheckIsUse register their privilege check under a different
            // service name from the read methods above.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngSetStorage");
            if (lngRes < 0) return -1;
            MedID = m_strEscapeSqlLiteral(MedID);
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // p_ing is an int and is concatenated unquoted. Only the non-deleted row of this
            // medicine in this hjalriria is updated, so zero rows change for a deleted or unknown
            // ID.
            string strSql= "Update T_BSE_MEDICINE SET NOQTYFLAG_INT="+p_ing+" WHERE  deleted_int=0 and  MEDICINEID_CHR='"+MedID+"' and hjalririaid_chr = '" + p_strHjalririaID + "'";
            try
            {
                // The UPDATE runs as part of the COM+ transaction that this component requires.
                clsHRPTableService svc = new clsHRPTableService();
                lngRes = svc.DoExcute(strSql);
            }
            catch (Exception ex)
            {
                // Unlike the read methods, a failed update sets the result to -1, so callers can
                // tell an exception apart from success.
                lngRes = -1;
                string strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnBack = objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 查询助记符是否已被占用
        /// </summary>
        /// <param name="p_objPrincipal">安全体</param>
        /// <param name="helpCode">助记符</param>
        /// <param name="dt">返回被占用药品</param>
        /// <param name="p_strHjalririaID">医院id</param>
        [AutoComplete()]
        public long m_lngCheckIsUse(System.Security.Principal.IPrincipal p_objPrincipal, string helpCode, out DataTable dt,string p_strHjalririaID)
        {
            // An empty table is assigned first, so a caller rejected by the privilege check still
            // receives a non-null table.
            dt = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngCheckIsUse");
            if (lngRes < 0) return -1;
            helpCode = m_strEscapeSqlLiteral(helpCode);
            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // Matches only non-deleted medicines of this hjalriria. An empty result means the
            // mnemonic is free, and more than one row means it is already shared.
            string strSQL = "select MEDICINEID_CHR,MEDICINENAME_VCHR from  T_BSE_MEDICINE where  deleted_int=0 and  ASSISTCODE_CHR='" + helpCode + "' and hjalririaid_chr = '" + p_strHjalririaID + "'";
            try
            {
                clsHRPTableService svc = new clsHRPTableService();
                // dt receives the matching id and name rows. Callers judge whether the mnemonic is
                // free from the row count, not from lngRes.
                lngRes = svc.DoGetDataTable(strSQL,out dt);
                if (lngRes > 0)
                    svc.Dispose();
            }
            catch (Exception ex)
            {
                // As in the other read methods, an exception leaves lngRes at the privilege-check
                // value.
                string strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnBack = objLog.LogError(ex);
            }
            return lngRes;
        }
      
        /// <summary>
        /// 取得药品定义列表
        /// </summary>
        /// <param name="p_objPrincipal">安全体</param>
        /// <param name="medType">药品类型</param>
        /// <param name="dtbResult">返回值</param>
        /// <param name="p_blSTOP">是否显示停用</param>
        /// <param name="intHjalriria">医院</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        [AutoComplete()]
        public long m_lngGetMetDgList(System.Security.Principal.IPrincipal p_objPrincipal, 
            string[] medType, out DataTable dtbResult, bool p_blSTOP, int intHjalriria,string p_strHjalririaID) 
        {

            // Builds one large query over the hjalriria's non-deleted medicines, optionally
            // limited by type and by stop status, and returns display-ready columns.
            long lngRes = 0;
            dtbResult = new DataTable();

            // The method returns -1 with an empty table before any SQL is built when the privilege
            // check is negative.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetMetDgList");
            if (lngRes < 0)
                return -1;

            p_strHjalririaID = m_strEscapeSqlLiteral(p_strHjalririaID);
            // For medType {"01", " 02 "} this loop produces " and (a.MEDICINETYPEID_CHR='01' or
            // a.MEDICINETYPEID_CHR='02')". A null medType throws at .Length, outside any try
            // block, which propagates to the caller and aborts the transaction.
            string strWhere = " and (";

            if (medType.Length > 0)
            {
                for (int i = 0; i < medType.Length; i++)
                {
                    // The first id has no leading "or", so the clause reads (x or y) rather than
                    // (or x or y).
                    if (i == 0)
                        strWhere = strWhere + "a.MEDICINETYPEID_CHR='" + m_strEscapeSqlLiteral(medType[i].Trim()) + "'";
                    else
                        strWhere = strWhere + " or a.MEDICINETYPEID_CHR='" + m_strEscapeSqlLiteral(medType[i].Trim()) + "'";
                }
            }
            // The closing parenthesis is added only when at least one type was given. An empty
            // array drops the whole fragment, so no type filter applies.
            strWhere = medType.Length > 0 ? strWhere + ")" : "";
            string strSql, strStop = "";
            // When stopped medicines are hidden, this fragment is placed directly after WHERE. Its
            // trailing "and" joins it to the first join predicate that follows.
            if (p_blSTOP == false)
                strStop = " a.IFSTOP_INT=0 and ";
            // The CASE expressions turn code columns into display marks or words. A CASE without
            // ELSE yields null for any code it does not list, such as a flag value of 2. The
            // select list ends without a FROM clause so that an optional column can still be
            // appended to it.
            strSql = @"SELECT a.*, a.medicinecode_vchr, c.vendorname_vchr provideName, h.itemopcode_chr,
case
 when DEPTPREP_INT = 1 then
	'是'
 else
	'否'
end as DEPTPREP,
case
 when a.gbstandard_int = '1' then
          '√'
 when a.gbstandard_int = '0' then
          '×'
end as GBSTANDARD,
zz.msortname_vchr as BASICMEDICINE,
case
 when a.buyoutside_int = '1' then
          '√'
 when a.buyoutside_int = '0' then
          '×'
end as BUYOUTSIDE,
case
 when a.ISPOISON_CHR = 'T' then
	'√'
 when a.ISPOISON_CHR = 'F' then
	'×'
end as ISPOISON,
case
 when a.ISCHLORPROMAZINE2_CHR = 'T' then
	'√'
 when a.ISCHLORPROMAZINE2_CHR = 'F' then
	'×'
end as ISCHLORPROMAZINE2,
case
 when a.ISANAESTHESIA_CHR = 'T' then
	'√'
 when a.ISANAESTHESIA_CHR = 'F' then
	'×'
end as ISANAESTHESIA,
case
 when a.ISCHLORPROMAZINE_CHR = 'T' then
	'√'
 when a.ISCHLORPROMAZINE_CHR = 'F' then
	'×'
end as ISCHLORPROMAZIN,
case
 when a.ISCOSTLY_CHR = 'T' then
	'√'
 when a.ISCOSTLY_CHR = 'F' then
	'×'
end as ISCOSTLY,
case
 when a.ISSELF_CHR = 'T' then
	'√'
 when a.ISSELF_CHR = 'F' then
	'×'
end as ISSELF,
case
 when a.ISIMPORT_CHR = 'T' then
	'进口'
 when a.ISIMPORT_CHR = 'F' then
	'国产'
 when a.isimport_chr = 'H' then
	'合资'
end as ISIMPORT,
case
 when a.ISSELFPAY_CHR = 'T' then
	'√'
 when a.ISSELFPAY_CHR = 'F' then
	'×'
end as ISSELFPAY,
case
 when a.STANDARD_INT = 1 then
	'√'
 when a.STANDARD_INT = 0 then
	'×'
end as isSTANDARD,
case
 when a.POFLAG_INT = 1 then
	'是'
 when a.POFLAG_INT = 0 then
	'否'
end as POFLAG,
b.USAGENAME_VCHR,
case
 when a.OPCHARGEFLG_INT = 0 then
	'基本单位'
 when a.OPCHARGEFLG_INT = 1 then
	'最小单位'
end as OPCHARGEFLG,
case
 when a.IPCHARGEFLG_INT = 0 then
	'基本单位'
 when a.IPCHARGEFLG_INT = 1 then
	'最小单位'
end as IPCHARGEFLG,
case
 when a.IFSTOP_INT = 1 then
	'是(停用)'
 when a.IFSTOP_INT = 0 then
	'否(正常)'
end as IFSTOP,
case
 when a.MULTIUNITFLAG_INT = 1 then
	'有'
 when a.MULTIUNITFLAG_INT = 0 then
	'无'
end as MULTIUNITFLAG,
f.MEDICINETYPENAME_VCHR,
g.MEDICINEPREPTYPENAME_VCHR,
h.ITEMOPCALCTYPE_CHR,
h.ITEMIPCALCTYPE_CHR,
h.ITEMOPINVTYPE_CHR,
h.ITEMIPINVTYPE_CHR,
j.TYPENAME_VCHR,
v.TYPENAME_VCHR as TYPENAME_VCHR1,
h.ITEMBIHCTYPE_CHR,
k.PHARMANAME_VCHR,
a.PHARMAID_CHR,
U.ORDERCATENAME_VCHR,
p.FREQNAME_CHR,
q.NAME_CHR,
case
 when a.PUTMEDTYPE_INT = 0 then
	'非摆药类'
 when a.PUTMEDTYPE_INT = 1 then
	'摆药类'
 else
	''
end as PUTMEDTYPEName,
case
 when a.ISPUBLICEXPENSE = 1 then
	'是'
 when a.ISPUBLICEXPENSE = 0 then
	'否'
 else
	''
end as ISPUBLICEXPENSE1,case
 when a.PAEDIATRIC_INT = 1 then
	'√'
 when a.PAEDIATRIC_INT = 0 then
	'×'
end as PAEDIATRIC,case
 when a.EXCITEDRUG_INT = 1 then
	'√'
 when a.EXCITEDRUG_INT = 0 then
	'×'
end as EXCITEDRUG,case
 when a.TRANSFUSION_INT = 1 then
	'√'
 when a.TRANSFUSION_INT = 0 then
	'×'
end as TRANSFUSION,case
 when a.AVOIDLIGHT_INT = 1 then
	'√'
 when a.AVOIDLIGHT_INT = 0 then
	'×'
end as AVOIDLIGHT,case
 when a.WASHPIPE_INT = 1 then
	'√'
 when a.WASHPIPE_INT = 0 then
	'×'
end as WASHPIPE,case
 when a.COLDSTORAGE_INT = 1 then
	'√'
 when a.COLDSTORAGE_INT = 0 then
	'×'
end as COLDSTORAGE,
case
 when a.CHEMODRUG_INT = 1 then
	'√'
 when a.CHEMODRUG_INT = 0 then
	'×'
end as CHEMODRUG,
case
 when a.ANTIBIOTICS_INT = 1 then
	'√'
 when a.ANTIBIOTICS_INT = 0 then
	'×'
end as ANTIBIOTICS,
decode(a.medicnetype_int,
  1,
  '西药',
  2,
  '中药',
  3,
  '材料',
  4,
  '中西药') medicnetype,
r.typename_vchr itemopcalctype,
s.typename_vchr itemipcalctype,
t.typename_vchr itemopinvtype,
y.typename_vchr itemipinvtype,
x.typename_vchr itembihctype,
z.mgrdname_vchr mgrdcode,
decode(a.hype_int, 0, '否', 1, '是') hype,
h.ybself_scale,
a.medicinemessage_vchr,
case
 when a.adjuvantdrug_int = 1 then
	'√'
 when a.adjuvantdrug_int = 0 then
	'×'
end as adjuvantdrug,
case
 when a.cminjection_int = 1 then
	'√'
 when a.cminjection_int = 0 then
	'×'
end as cminjection,
case
 when a.group_public_int = 1 then
	'√'
 when a.group_public_int = 0 then
	'×'
end as group_public";

        // Each lookup table is filtered by hjalriria inside its own inline view. This keeps every
        // (+) outer join from removing medicines that have no match. t_bse_chargeitemextype
        // appears under five aliases because each h type column needs its own name lookup.
        string fromstr=" FROM (select * from T_BSE_MEDICINE temp where  temp.deleted_int=0 and  temp.hjalririaid_chr = '" + p_strHjalririaID + "') a,"
                            + "(select * from t_bse_usagetype temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')            b,"
                            + "(select * from T_AID_MEDICINETYPE temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')         f,"
                            + "(select * from T_AID_MEDICINEPREPTYPE temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')     g,"
                            + "(select * from t_bse_chargeitem temp where  temp.deleted_int=0 and  temp.hjalririaid_chr = '" + p_strHjalririaID + "')           h,"
                            + "(select * from T_AID_ZALRANEXTYPE temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')         j,"
                            + "(select * from t_bse_pharmatype temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')           k,"
                            + "(select * from t_aid_bih_orderperformcate temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "') U,"
                            + "(select * from t_aid_recipefreq temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')           p,"
                            + "(select * from T_AID_ZALRANEXTYPE temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')         v,"
                            + "(select * from T_AID_BIH_ORDERCATE temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')        q,"
                            + "(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')     r,"
                            + "(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')     s,"
                            + "(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')     t,"
                            + "(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')     y,"
                            + "(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')     x,"
                            + "(select * from t_bse_medicinegrade temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')        z,"
                            + "(select * from t_bse_medicinesort temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')         zz,"
                            + "(select * from t_bse_vendor temp where temp.hjalririaid_chr = '" + p_strHjalririaID + "')               c"
                     + @"
WHERE " + strStop + @" a.MEDICINETYPEID_CHR = f.MEDICINETYPEID_CHR(+)
AND a.MEDICINEPREPTYPE_CHR = g.MEDICINEPREPTYPE_CHR(+)
and a.USAGEID_CHR = b.USAGEID_CHR(+) " + strWhere + @"
and a.MEDICINEID_CHR = h.ITEMSRCID_VCHR(+)
and a.INSURANCETYPE_VCHR = j.TYPEID_CHR(+)
and a.INPINSURANCETYPE_VCHR = v.TYPEID_CHR(+)
and a.PHARMAID_CHR = k.PHARMAID_CHR(+)
and a.ORDERCATEID_CHR = U.ORDERCATEID_CHR(+)
and a.FREQID_CHR = p.FREQID_CHR(+)
and a.ORDERCATEID1_CHR = q.ORDERCATEID_CHR(+) and a.deleted_int=0
and h.itemopcalctype_chr = r.typeid_chr(+)
and h.itemipcalctype_chr = s.typeid_chr(+)
and h.itemopinvtype_chr = t.typeid_chr(+)
and h.itemipinvtype_chr = y.typeid_chr(+)
and h.itembihctype_chr = x.typeid_chr(+)
and a.mgrdcode_vchr = z.mgrdcode_vchr(+)
and a.basicmedicine_int = zz.msortcode_vchr(+)
and a.provideid_vchr = c.vendorid_chr(+)
ORDER BY a.MEDICINETYPEID_CHR, a.ASSISTCODE_CHR";
            // GOVPRICEFLAG is a select-list column, so it must be appended before fromstr. The
            // result has this column only when intHjalriria is 2, and callers reading it must check
            // for it.
            if (intHjalriria == 2)
            {
                // The leading comma continues the select list. GOVPRICEFLAG maps 1 to 是 and any
                // other value, including null, to 否, and fromstr is appended after it.
                strSql += @", case 
                         when a.govpriceflag_int = 1 then
                          '是'
                         else
                          '否'
                       end as GOVPRICEFLAG  " + fromstr;
            }
            else
            {
                // Any other intHjalriria value appends fromstr directly, so the result has no
                // GOVPRICEFLAG column.
                strSql += fromstr;
            }

            try
            {
                // All of the joins, filters and ordering run in this single query, and its return
                // code becomes the method's result.
                clsHRPTableService objTabService = new clsHRPTableService();
                lngRes = objTabService.lngGetDataTableWithoutParameters(strSql, out dtbResult);
            }
            catch (Exception ex)
            {
                // The error is logged, and lngRes keeps the privilege-check value, so callers must
                // also check the returned table.
                string strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnBack = objLog.LogError(ex);
            }
            // The value returned is -1 after a privilege failure. Otherwise it is the service's
            // code, or the privilege value if the query threw.
            return lngRes;
        }

    }
}
