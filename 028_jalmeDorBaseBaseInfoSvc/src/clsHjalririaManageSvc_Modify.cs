/*
 * Maintains hjalriria records as a COM+ transactional service. Each hjalriria row created here in
 * t_bse_hjalririainfo is paired with a top-level department row in t_bse_deptdesc that carries the
 * same id. Adding first creates the department through the department service, takes the returned
 * id as the hjalriria id, tags the department with that id, then inserts the hjalriria row.
 * Updating rewrites the hjalriria row and renames its paired department, and the WithAddress
 * variants write the region, agency and QR-code columns after a successful add or update. Deleting
 * checks for branches and dependent departments before removing both rows, and failure paths vote
 * the transaction down through ContextUtil.SetAbort.
 */
using System;
using System.Linq;
using System.EnterpriseServices;
using System.Data;

using System.Runtime.Remoting;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// Required makes each public call run inside a COM+ transaction, joining the caller's when one
    /// exists, and the failure paths below call ContextUtil.SetAbort to vote it down. Pooled
    /// instances are reused between calls, so the methods shown keep their state in locals.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsHjalririaManageSvc_Modify: clsMiddleTierBase
    {
        /// <summary>
        /// 新增医院信息
        /// </summary>
        /// <param name="p_strHosp_ShowName">医院展示名称</param>
        /// <param name="p_strHosp_Address">医院地址</param>
        /// <param name="p_strHosp_Longitude">经度</param>
        /// <param name="p_strHosp_Latitude">纬度</param>
        /// <param name="p_strHosp_Logo">LOGO</param>
        /// <param name="p_strHosp_Photo">图片</param>
        /// <param name="p_strHosp_PhoneNumber">联系方式1</param>
        /// <param name="p_strHosp_PhoneNumber2">联系方式2</param>
        /// <param name="p_strHosp_Zip">邮编</param>
        /// <param name="p_strHosp_Memo">备注</param>
        /// <param name="p_strHosp_No">编号</param>
        /// <param name="p_strHosp_Id">医院编号</param>
        /// <param name="p_strHosp_RealName">医院名称</param>
        /// <param name="p_intHosp_IsBranchcourts">分院标识</param>
        /// <param name="p_strPyCode">拼音码</param>
        /// <param name="p_strOpEmpId">操作人</param>
        /// <returns>
        /// 大于 0：成功
        /// 
        /// 其它：失败
        /// 
        /// 98：分院不存在，分院新增必须建立在分院基础上
        /// 
        /// 99：分院已经存在，不能再次添加
        /// </returns>
        [AutoComplete]
        public long m_lngAddHjalririaInfo(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude,
            string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2,
            string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No,
            string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode, string p_strOpEmpId, out string p_strHosp_Id, string p_strPARENT_HJALRIRIAID_CHR)
        {
            // The out id is cleared first, so the 98 and 99 refusals and a failed lookup hand back
            // an empty string. m_lngAddHjalririaInfoWithAddress relies on that empty id to skip
            // its address write.
            p_strHosp_Id = "";
            long lngRes = 0;

            clsHRPTableService objHRPSvc = null;
            System.Data.IDataParameter[] objParamsInput = null;
            String strSql = "";
            try
            {
                objHRPSvc = new clsHRPTableService();
                // 98 and 99 are positive and pass the lngRes > 0 test below, so this flag is what
                // actually keeps a refused request from writing. For example, a second main
                // hjalriria sets lngRes to 99 and the flag to false, and the method returns 99
                // with nothing written.
                bool blnIsSaveDept = true;
                // Both branches run the same query for an existing main hjalriria (flag 0). Adding
                // a main hjalriria is refused with 99 when one exists, and adding a branch is
                // refused with 98 when none exists.
                if (p_intHosp_IsBranchcourts == 0)
                {
                    strSql = "select 1 from t_bse_hjalririainfo t where t.isbranchcourts_int = 0";
                    DataTable dtbResult = null;
                    // If the lookup reports zero or below, the writes below are skipped and that
                    // code becomes the return value.
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtbResult);
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        lngRes = 99;
                        blnIsSaveDept = false;
                    }
                }
                else
                {
                    strSql = "select 1 from t_bse_hjalririainfo t where t.isbranchcourts_int = 0";
                    DataTable dtb = null;
                    // A lookup that yields a null or empty table lands in the 98 case, so on this
                    // path a failed query returns 98 rather than the query's own code.
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtb);
                    if (dtb == null || dtb.Rows.Count == 0)
                    {
                        lngRes = 98;
                        blnIsSaveDept = false;
                    }
                }
                // Only a successful lookup with no refusal reaches the writes.
                if (lngRes > 0)
                {
                    if (blnIsSaveDept)
                    {
                        // This department is the hjalriria's top-level department. Its name,
                        // address and pinyin code come from the hjalriria inputs, and
                        // m_lngUpdateHjalririaInfo later keeps those three in step.
                        jalmeDor.Base.ValueObject.clsDepart_VO objHosp = new Base.ValueObject.clsDepart_VO();
                        // The modify time is stored as text in a 24-hour yyyy-MM-dd HH:mm:ss
                        // format, taken from the server's local clock.
                        objHosp.m_strMODIFY_DAT = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        objHosp.m_strDEPTNAME_VCHR = p_strHosp_RealName;
                        objHosp.m_intCATEGORY_INT = 1;
                        objHosp.m_intINPATIENTOROUTPATIENT_INT = 0;
                        objHosp.m_strOPERATORID_CHR = p_strOpEmpId;
                        objHosp.m_strADDRESS_VCHR = p_strHosp_Address;
                        objHosp.m_strCODE_VCHR = "";
                        objHosp.m_strPYCODE_CHR = p_strPyCode;
                        objHosp.m_strATTRIBUTEID = "0000000";
                        objHosp.m_strPARENTID = "0000001";
                        objHosp.m_intBedCount = 0;
                        objHosp.m_blnIsPutMedcine = false;
                        // The hjalriria id is unknown until the department insert returns it, so it
                        // is left empty here and set afterward.
                        objHosp.m_strHjalririaId = "";
                        jalmeDor.Base.BaseInfo.Svc.clsDeptManageSvc_Modify objDeptSvc = new clsDeptManageSvc_Modify();
                        // The id handed back through p_strHosp_Id, which is also this method's out
                        // parameter, is used by the next statement as deptid_chr.
                        lngRes = objDeptSvc.m_lngAddNewDept(null, out p_strHosp_Id, objHosp, p_strOpEmpId);
                        objDeptSvc = null;
                        // The department id returned by m_lngAddNewDept becomes the hjalriria id,
                        // so a hjalriria and its top-level department always share one id; delete
                        // and update depend on this.
                        objHosp.m_strHjalririaId = p_strHosp_Id;
                        // An empty id means the department service produced no key. The hjalriria
                        // row is then never written, because its id would not match any
                        // department.
                        if (lngRes > 0 && p_strHosp_Id != "")
                        {
                            // Both parameters are the new id, so the top-level department's
                            // hjalriria column points at its own department id.
                            strSql = " update t_bse_deptdesc t set t.hjalririaid_chr = ? where t.deptid_chr = ? ";
                            // Each statement builds a fresh parameter array of its own size. Only
                            // the variable is shared, so every value must be set again for each
                            // statement.
                            objHRPSvc.CreateDatabaseParameter(2, out objParamsInput);
                            objParamsInput[0].Value = p_strHosp_Id;
                            objParamsInput[1].Value = p_strHosp_Id;
                            long lngRowsAffected = -1;
                            // Success is judged by lngRes; lngRowsAffected is not examined.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamsInput);

                            if (lngRes > 0)
                            {
                                strSql = "insert into t_bse_hjalririainfo\r\n                              (hjalriria_name_chr,\r\n                               address_vchr,\r\n                               longlatitude,\r\n                               latitude,\r\n                               logoimage,\r\n                               hjalririaimage,\r\n                               phone_number_chr,\r\n                               phone_number2_chr,\r\n                               zip_chr,\r\n                               memo_vchr,\r\n                               hjalriria_no_chr,\r\n                               hjalririaid_chr,\r\n                               hjalriria_realname_chr,\r\n                               isbranchcourts_int,PARENT_HJALRIRIAID_CHR)\r\n                            values\r\n                              (?, ?, ?,?,?,?,?, ?, ?, ?, ?, ?, ?, ?,?)";
                                // The 15 values bind by position to the ? markers, so the array
                                // order must follow the column list exactly; for example, index 13
                                // is isbranchcourts_int and index 14 is PARENT_HJALRIRIAID_CHR.
                                objHRPSvc.CreateDatabaseParameter(15, out objParamsInput);
                                objParamsInput[0].Value = p_strHosp_ShowName;
                                objParamsInput[1].Value = p_strHosp_Address;
                                objParamsInput[2].Value = p_strHosp_Longitude;
                                objParamsInput[3].Value = p_strHosp_Latitude;
                                objParamsInput[4].Value = p_strHosp_Logo;
                                objParamsInput[5].Value = p_strHosp_Photo;
                                objParamsInput[6].Value = p_strHosp_PhoneNumber;
                                objParamsInput[7].Value = p_strHosp_PhoneNumber2;
                                objParamsInput[8].Value = p_strHosp_Zip;
                                objParamsInput[9].Value = p_strHosp_Memo;
                                objParamsInput[10].Value = p_strHosp_No;
                                // Index 11 is the department id returned above, which stores the
                                // shared-id rule in the hjalriria row itself.
                                objParamsInput[11].Value = p_strHosp_Id;
                                objParamsInput[12].Value = p_strHosp_RealName;
                                objParamsInput[13].Value = p_intHosp_IsBranchcourts;
                                // The parent id is written exactly as passed in.
                                objParamsInput[14].Value = p_strPARENT_HJALRIRIAID_CHR;
                                lngRowsAffected = -1;
                                // On this path the insert's result becomes the method's return
                                // value.
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamsInput);
                                if (lngRes <= 0)
                                {
                                    // Votes to abort when the hjalriria row is not written, so
                                    // work enlisted in this transaction, such as the department
                                    // tagging above, is rolled back instead of committed.
                                    ContextUtil.SetAbort();
                                }
                            }
                        }
                    }
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so AutoComplete sees a normal return.
                // The transaction is aborted here and the result code signals the failure.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
                ContextUtil.SetAbort();
                lngRes = 0;
            }
            finally
            {
                objHRPSvc = null;
            }
            // The returned value is either the last executed statement's result, 98 or 99, or 0
            // when an exception was logged.
            return lngRes;
        }

        /// <summary>
        /// 更新医院信息
        /// </summary>
        /// <param name="p_strHosp_ShowName">医院展示名称</param>
        /// <param name="p_strHosp_Address">医院地址</param>
        /// <param name="p_strHosp_Longitude">经度</param>
        /// <param name="p_strHosp_Latitude">纬度</param>
        /// <param name="p_strHosp_Logo">LOGO</param>
        /// <param name="p_strHosp_Photo">图片</param>
        /// <param name="p_strHosp_PhoneNumber">联系方式1</param>
        /// <param name="p_strHosp_PhoneNumber2">联系方式2</param>
        /// <param name="p_strHosp_Zip">邮编</param>
        /// <param name="p_strHosp_Memo">备注</param>
        /// <param name="p_strHosp_No">编号</param>
        /// <param name="p_strHosp_RealName">医院名称</param>
        /// <param name="p_intHosp_IsBranchcourts">分院标识</param>
        /// <param name="p_strPyCode">拼音码</param>
        /// <param name="p_strHosp_Id">医院编号</param>
        [AutoComplete]
        public long m_lngUpdateHjalririaInfo(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude,
            string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2,
            string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No, string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode, string p_strHosp_Id, string p_strParentHosID)
        {
            // Rewrites every descriptive column of the hjalriria row named by p_strHosp_Id, then
            // renames its top-level department, so the two rows keep a matching name, address and
            // pinyin code. Unlike the add method, there is no branch or duplicate check, and the
            // branch flag and parent id are written as given.
            long lngRes = 0;

            clsHRPTableService objHRPSvc = null;
            System.Data.IDataParameter[] objParamsInput = null;
            String strSql = "";
            lngRes = 1;
            try
            {
                objHRPSvc = new clsHRPTableService();
                bool blnIsSaveHosp = true;

                if (lngRes > 0)
                {
                    if (blnIsSaveHosp)
                    {
                        strSql = "update t_bse_hjalririainfo\r\n                               set hjalriria_name_chr     = ?,\r\n                                   address_vchr          = ?,\r\n                                   longlatitude          = ?,\r\n                                   latitude              = ?,\r\n                                   logoimage             = ?,\r\n                                   hjalririaimage         = ?,\r\n                                   phone_number_chr      = ?,\r\n                                   phone_number2_chr     = ?,\r\n                                   zip_chr               = ?,\r\n                                   memo_vchr             = ?,\r\n                                   hjalriria_no_chr       = ?,\r\n                                   hjalriria_realname_chr = ?,\r\n                                   isbranchcourts_int    = ?,\r\n                                   PARENT_HJALRIRIAID_CHR=?\r\n                             where hjalririaid_chr = ?";
                        // Index 14 binds the where clause, so the id goes last here, while the
                        // insert puts it at index 11. Indexes 11 to 13 also hold different values
                        // than in the insert, so compare both lists before reordering either.
                        objHRPSvc.CreateDatabaseParameter(15, out objParamsInput);
                        objParamsInput[0].Value = p_strHosp_ShowName;
                        objParamsInput[1].Value = p_strHosp_Address;
                        objParamsInput[2].Value = p_strHosp_Longitude;
                        objParamsInput[3].Value = p_strHosp_Latitude;
                        objParamsInput[4].Value = p_strHosp_Logo;
                        objParamsInput[5].Value = p_strHosp_Photo;
                        objParamsInput[6].Value = p_strHosp_PhoneNumber;
                        objParamsInput[7].Value = p_strHosp_PhoneNumber2;
                        objParamsInput[8].Value = p_strHosp_Zip;
                        objParamsInput[9].Value = p_strHosp_Memo;
                        objParamsInput[10].Value = p_strHosp_No;
                        objParamsInput[11].Value = p_strHosp_RealName;
                        objParamsInput[12].Value = p_intHosp_IsBranchcourts;
                        objParamsInput[13].Value = p_strParentHosID;
                        // The row is matched on hjalririaid_chr alone, so this must be the id that
                        // the add method returned.
                        objParamsInput[14].Value = p_strHosp_Id;
                        long lngRowsAffected = -1;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamsInput);
                        if (lngRes > 0)
                        {
                            //更新对应科室名称
                            strSql = " update t_bse_deptdesc t set t.deptname_vchr = ?, t.address_vchr = ?, t.pycode_chr = ? where (t.parentId = 0 or t.deptid_chr = t.hjalririaid_chr) AND t.hjalririaid_chr=? ";
                            // The filter parentId = 0, or a department id equal to the hjalriria
                            // id, together with the hjalriria id selects only the top-level
                            // department. Sub-departments carrying the same hjalriria id keep
                            // their names.
                            objHRPSvc.CreateDatabaseParameter(4, out objParamsInput);
                            // Only the name, address and pinyin code carry over to the department.
                            // The other hjalriria columns have no department counterpart in this
                            // statement.
                            objParamsInput[0].Value = p_strHosp_RealName;
                            objParamsInput[1].Value = p_strHosp_Address;
                            objParamsInput[2].Value = p_strPyCode;
                            objParamsInput[3].Value = p_strHosp_Id;
                            lngRowsAffected = -1;
                            // The returned code comes from this department rename. An earlier
                            // hjalriria update failure ends the method with that code instead.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamsInput);
                        }
                    }
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
                // This method has no 98 or 99 codes, so 0 after an exception is the only failure
                // value it sets itself.
                ContextUtil.SetAbort();
                lngRes = 0;
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 新增医院信息(含地址、机构编码、微信二维码), 先按m_lngAddHjalririaInfo新增, 再写地址等信息
        /// </summary>
        /// <returns>同m_lngAddHjalririaInfo(98、99未新增)</returns>
        [AutoComplete]
        public long m_lngAddHjalririaInfoWithAddress(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude,
            string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2,
            string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No,
            string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode, string p_strOpEmpId, out string p_strHosp_Id, string p_strPARENT_HJALRIRIAID_CHR,
            string CountryID, string CountryName, string ProvinceID, string ProvinceName, string CityID, string CityName, string XianID, string XianName,
            string StreetID, string StreetName, string AGENCYID, string p_strHosp_Wechatqrcode)
        {
            // The base add runs on this same object, so its SetAbort calls act on this call's
            // context. Its 98 and 99 refusals pass through unchanged, because the out id stays
            // empty in those cases.
            long lngRes = m_lngAddHjalririaInfo(p_strHosp_ShowName, p_strHosp_Address, p_strHosp_Longitude, p_strHosp_Latitude, p_strHosp_Logo, p_strHosp_Photo,
                p_strHosp_PhoneNumber, p_strHosp_PhoneNumber2, p_strHosp_Zip, p_strHosp_Memo, p_strHosp_No, p_strHosp_RealName, p_intHosp_IsBranchcourts,
                p_strPyCode, p_strOpEmpId, out p_strHosp_Id, p_strPARENT_HJALRIRIAID_CHR);
            // 98、99时医院未新增, p_strHosp_Id为空
            if (lngRes > 0 && p_strHosp_Id != "")
            {
                // On success, the result is replaced by the address write's code. A caller
                // therefore sees 0 if that write throws, even though the hjalriria and department
                // rows were already written during this call.
                lngRes = m_lngUpdateHjalririaAddress(p_strHosp_Id, CountryID, CountryName, ProvinceID, ProvinceName, CityID, CityName, XianID, XianName,
                    StreetID, StreetName, AGENCYID, p_strHosp_Wechatqrcode);
            }
            return lngRes;
        }

        /// <summary>
        /// 更新医院信息(含地址、机构编码、微信二维码), 先按m_lngUpdateHjalririaInfo更新, 再写地址等信息
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateHjalririaInfoWithAddress(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude,
            string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2,
            string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No, string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode,
            string p_strHosp_Id, string p_strParentHosID,
            string CountryID, string CountryName, string ProvinceID, string ProvinceName, string CityID, string CityName, string XianID, string XianName,
            string StreetID, string StreetName, string AGENCYID, string p_strHosp_Wechatqrcode)
        {
            // When the hjalriria row update succeeds, the code returned here is the department
            // rename's result.
            long lngRes = m_lngUpdateHjalririaInfo(p_strHosp_ShowName, p_strHosp_Address, p_strHosp_Longitude, p_strHosp_Latitude, p_strHosp_Logo, p_strHosp_Photo,
                p_strHosp_PhoneNumber, p_strHosp_PhoneNumber2, p_strHosp_Zip, p_strHosp_Memo, p_strHosp_No, p_strHosp_RealName, p_intHosp_IsBranchcourts,
                p_strPyCode, p_strHosp_Id, p_strParentHosID);
            // The address, agency and QR-code columns are written only after both base statements
            // report a positive code. A result of 0 is returned as is and leaves these columns
            // untouched.
            if (lngRes > 0)
            {
                lngRes = m_lngUpdateHjalririaAddress(p_strHosp_Id, CountryID, CountryName, ProvinceID, ProvinceName, CityID, CityName, XianID, XianName,
                    StreetID, StreetName, AGENCYID, p_strHosp_Wechatqrcode);
            }
            return lngRes;
        }

        /// <summary>
        /// 写医院的地址(国家、省、市、县、街道)、机构编码与微信二维码
        /// </summary>
        private long m_lngUpdateHjalririaAddress(string p_strHosp_Id, string CountryID, string CountryName, string ProvinceID, string ProvinceName,
            string CityID, string CityName, string XianID, string XianName, string StreetID, string StreetName, string AGENCYID, string p_strHosp_Wechatqrcode)
        {
            // Writes the region, agency and QR-code columns of one existing hjalriria row by its
            // id. Being private, it is reached only through the two WithAddress methods. lngRes
            // stays 0 unless the update call returns, so an exception yields 0.
            long lngRes = 0;
            // Here the table service is created outside the try and disposed in finally, so it is
            // released on the exception path as well.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // The Xian values go to the county columns and the Street values go to the town
                // columns. agencyid and wechatqrcode_vchr take the last two values before the key.
                string strSql = @"update t_bse_hjalririainfo
                                     set countryid_vchr    = ?,
                                         countryname_vchr  = ?,
                                         provinceid_vchr   = ?,
                                         provincename_vchr = ?,
                                         cityid_vchr       = ?,
                                         cityname_vchr     = ?,
                                         countyid_vchr     = ?,
                                         countyname_vchr   = ?,
                                         townid_vchr       = ?,
                                         townname_vchr     = ?,
                                         agencyid          = ?,
                                         wechatqrcode_vchr = ?
                                   where hjalririaid_chr = ?";
                System.Data.IDataParameter[] objParamsInput = null;
                // There are 13 positional values: indexes 0 to 11 follow the set clause in order,
                // and index 12 is the hjalririaid_chr key.
                objHRPSvc.CreateDatabaseParameter(13, out objParamsInput);
                objParamsInput[0].Value = CountryID;
                objParamsInput[1].Value = CountryName;
                objParamsInput[2].Value = ProvinceID;
                objParamsInput[3].Value = ProvinceName;
                objParamsInput[4].Value = CityID;
                objParamsInput[5].Value = CityName;
                objParamsInput[6].Value = XianID;
                objParamsInput[7].Value = XianName;
                objParamsInput[8].Value = StreetID;
                objParamsInput[9].Value = StreetName;
                objParamsInput[10].Value = AGENCYID;
                objParamsInput[11].Value = p_strHosp_Wechatqrcode;
                objParamsInput[12].Value = p_strHosp_Id;
                long lngRowsAffected = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamsInput);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The error is only logged here, with no SetAbort in this method, and the caller
                // receives 0 because lngRes was never reassigned.
                objLog.LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除医院信息
        /// </summary>
        /// <param name="p_strHosp_Id">医院编号</param>
        /// <param name="p_intHosp_IsBranchcourts">分院表示</param>
        /// <returns>
        /// 大于 0：成功
        /// 
        /// 其它：失败
        /// 
        /// 98:科室已被关联,不能删除
        /// 
        /// 99:分院不能院存在时总院不能删除
        /// </returns>
        [AutoComplete]
        public long m_lngDeleteHjalririaInfo(string p_strHosp_Id, int p_intHosp_IsBranchcourts)
        {
            // Deletes a hjalriria and its top-level department after two guards. A main hjalriria
            // (flag 0) is refused with 99 while any branch row exists, and any hjalriria is
            // refused with 98 while other departments still carry its id. The branch flag comes
            // from the caller and is not read from the row.
            long lngRes = 0;

            clsHRPTableService objHRPSvc = null;
            System.Data.IDataParameter[] objParamsInput = null;
            String strSql = "";
            try
            {
                objHRPSvc = new clsHRPTableService();
                // 98 and 99 are positive, so this flag, not lngRes, stops the deletes once a guard
                // refuses.
                bool blnIsDelHosp = true;
                //总院如果下一分院则不能删除
                if (p_intHosp_IsBranchcourts == 0)
                {
                    // For a main hjalriria, any branch row in the table blocks deletion with 99.
                    // The query does not filter on this hjalriria's id.
                    strSql = "select 1 from t_bse_hjalririainfo t where t.isbranchcourts_int = 1";
                    DataTable dtb = null;
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtb);
                    if (dtb != null && dtb.Rows.Count > 0)
                    {
                        lngRes = 99;
                        blnIsDelHosp = false;
                    }
                }

                // A branch, meaning any nonzero flag, reaches this guard directly. The department
                // lookup's code replaces whatever the branch lookup returned.
                if (blnIsDelHosp)
                {
                    //如果科室已经设置了医院则无法删除
                    strSql = "select 1 from t_bse_deptdesc t where t.deptid_chr <> ? and t.hjalririaid_chr = ?";
                    // The first parameter excludes the hjalriria's own top-level department, whose
                    // id equals the hjalriria id. Only other departments tagged with this hjalriria
                    // are counted.
                    objHRPSvc.CreateDatabaseParameter(2, out objParamsInput);
                    objParamsInput[0].Value = p_strHosp_Id;
                    objParamsInput[1].Value = p_strHosp_Id;
                    DataTable dtb1 = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtb1, objParamsInput);
                    if (dtb1 != null && dtb1.Rows.Count > 0)
                    {
                        lngRes = 98;
                        blnIsDelHosp = false;
                    }
                    // A department lookup that reports zero or below skips the deletes, and that
                    // code is returned.
                    if (lngRes > 0)
                    {
                        if (blnIsDelHosp)
                        {
                            // The hjalriria row is deleted first. Its department, found by the
                            // shared id, is deleted only if that statement reports success.
                            strSql = "delete t_bse_hjalririainfo where hjalririaid_chr = ?";
                            // Both deletes key on the same id and rely on the shared-id rule set
                            // by m_lngAddHjalririaInfo: one id removes both the hjalriria row and
                            // the department row with that deptid_chr.
                            objHRPSvc.CreateDatabaseParameter(1, out objParamsInput);
                            objParamsInput[0].Value = p_strHosp_Id;
                            long lngRowsAffected = -1;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamsInput);
                            if (lngRes > 0)
                            {
                                strSql = "delete t_bse_deptdesc where deptid_chr = ?";
                                objHRPSvc.CreateDatabaseParameter(1, out objParamsInput);
                                objParamsInput[0].Value = p_strHosp_Id;
                                lngRowsAffected = -1;
                                // On this path the department delete's code is the method's
                                // result.
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamsInput);
                                if (lngRes <= 0)
                                {
                                    // Votes to abort, so the hjalriria delete above is not
                                    // committed without its department delete.
                                    ContextUtil.SetAbort();
                                }
                            }
                        }
                    }
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
                ContextUtil.SetAbort();
                // 0 here is distinct from the 98 and 99 guard codes, which are both positive.
                lngRes = 0;
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }
    }
}
