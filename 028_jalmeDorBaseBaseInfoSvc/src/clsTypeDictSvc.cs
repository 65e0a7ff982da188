/*
 * Writes entries of the t_aid_dict dictionary, where category rows have dictid_chr "0" and each
 * row carries a dictkind_chr and a hjalriria id. Each method first calls m_lngCheckCallPrivilege
 * and returns -1 when it is negative, then binds value-object fields to ? markers and runs one
 * statement through lngExecuteParameterSQL. m_lngAddNew also generates a sequence id and, for a
 * new category, computes the next kind number before inserting. Exceptions are logged and turned
 * into -1.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// TransactionOption.Required runs each call in a transaction, joining the caller's or starting
    /// a new one.
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Required)]
    public class clsTypeDictSvc : clsMiddleTierBase
    {
        #region 修改字典数据
        /// <summary>
        /// Updates the three codes, the name and the defining code of one entry, matched by
        /// sequence id and hjalriria. dictid_chr and dictkind_chr are left unchanged. Returns -1
        /// when the privilege check fails; otherwise returns the data service's result.
        /// </summary>
        [AutoComplete]
        public long m_lngModify(IPrincipal p_objPrincipal,clsTypeDict_VO objTD_VO)
        {
            long l_lngRes = 0;

            // A negative result ends the call before any database work, so no statement runs
            // without passing this check.
            l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModify");

            if (l_lngRes < 0)
            {
                return -1;
            }

            string p_strSQL = @" update  t_aid_dict
                                   set jxcode_chr          = ?,
                                       wbcode_chr          = ?,
                                       pycode_chr          = ?,
                                       dictname_vchr       = ?,
                                       dictdefinecode_vchr = ?
                                 where dictseqid_chr = ?
                                   and hjalririaid_chr = ?";
 
            clsHRPTableService l_objHRPService = new clsHRPTableService();
            try
            {

                IDataParameter[] l_objIDbParameters = null;
                // Seven parameters in marker order: the five new values first, then the two where
                // keys, sequence id and hjalriria.
                l_objHRPService.CreateDatabaseParameter(7, out l_objIDbParameters);

                l_objIDbParameters[0].Value = objTD_VO.strJXCODE_CHR;
                l_objIDbParameters[1].Value = objTD_VO.strWBCODE_CHR;
                l_objIDbParameters[2].Value = objTD_VO.strPYCODE_CHR;
                l_objIDbParameters[3].Value = objTD_VO.strDICTNAME_VCHR;
                l_objIDbParameters[4].Value = objTD_VO.strDICTDEFICODE_VCHR;
                l_objIDbParameters[5].Value = objTD_VO.strDICTSEQID_CHR;
                l_objIDbParameters[6].Value = objTD_VO.m_strHjalririaId_CHR;

                long l_lngAffectRows = 0;

                // The affected-row count is not examined; the return is the service's code for the
                // statement.
                l_lngRes = l_objHRPService.lngExecuteParameterSQL(p_strSQL, out l_lngAffectRows, l_objIDbParameters);
 

            }
            catch (Exception l_err)
            {
                // Any exception, including one from CreateDatabaseParameter, makes the call return
                // -1.
                l_lngRes = -1;
                string l_strErr = l_err.Message;

                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogError(l_err);              
            }
            finally
            {
                l_objHRPService.Dispose();
                l_objHRPService = null;
            }

            return l_lngRes;
        }
        #endregion

        #region 删除字典数据
        /// <summary>
        /// Deletes rows of one hjalriria. When strDICTID_CHR is "0", the statement matches on
        /// dictkind_chr, so every row with that kind value is removed. Otherwise it removes the
        /// single row with the given sequence id. strDICTID_CHR must not be null, because it is
        /// trimmed before the try block.
        /// </summary>
        [AutoComplete]
        public long m_lngDelete(IPrincipal p_objPrincipal,clsTypeDict_VO objTD_VO)
        {
            long l_lngRes = 0;

            // As in m_lngModify, a negative result returns -1 before the statement is chosen or
            // run.
            l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModify");

            if (l_lngRes < 0)
            {
                return -1;
            }

            // Default statement: removes one entry by its sequence id within the hjalriria.
            string p_strSQL = "  delete from  t_aid_dict  where dictseqid_chr =? and hjalririaid_chr = ? ";

            if (objTD_VO.strDICTID_CHR.Trim() == "0")//dictid=0表示是删除字典类别操作方式,大于零是删除数据,如果是字典类型,删除数据时应根据类型
            {
                // Used for a category: with strDICTKIND_CHR "0000000003", every row of kind
                // "0000000003" in this hjalriria is removed, the category row and the entries with
                // that kind alike.
                p_strSQL = "  delete from  t_aid_dict  where dictkind_chr =? and hjalririaid_chr = ? ";
            }

            clsHRPTableService l_objHRPService = new clsHRPTableService();
            try
            {

                IDataParameter[] l_objIDbParameters = null;
                // The first parameter feeds whichever of the two statements was chosen above; the
                // second is always the hjalriria.
                l_objHRPService.CreateDatabaseParameter(2, out l_objIDbParameters);
               
                l_objIDbParameters[0].Value = objTD_VO.strDICTID_CHR.Trim() == "0" ? objTD_VO.strDICTKIND_CHR : objTD_VO.strDICTSEQID_CHR;
                l_objIDbParameters[1].Value = objTD_VO.m_strHjalririaId_CHR;

                long l_lngAffectRows = 0;

                // The affected-row count is not checked, so deleting a missing row still returns
                // the service's code.
                l_lngRes = l_objHRPService.lngExecuteParameterSQL(p_strSQL, out l_lngAffectRows, l_objIDbParameters);
                
              
            }
            catch (Exception l_err)
            {
                l_lngRes = -1;
                string l_strErr = l_err.Message;
               
                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogError(l_err);                
            }
            finally
            {
                l_objHRPService.Dispose();              
                l_objHRPService = null;
            }

            return l_lngRes;
        }
        #endregion

        #region 增加字典数据
        [AutoComplete]
        public long m_lngAddNew(IPrincipal p_objPrincipal,clsTypeDict_VO objTD_VO,out clsTypeDict_VO objTD_VOReturn)
        {
            long l_lngRes = 0;
            
            // The return object is copied from the input before the privilege check, so the caller
            // gets this copy even when -1 comes back.
            objTD_VOReturn = new clsTypeDict_VO();
            objTD_VOReturn.strJXCODE_CHR = objTD_VO.strJXCODE_CHR;
            objTD_VOReturn.strWBCODE_CHR = objTD_VO.strWBCODE_CHR;
            objTD_VOReturn.strPYCODE_CHR = objTD_VO.strPYCODE_CHR;
            objTD_VOReturn.strDICTNAME_VCHR = objTD_VO.strDICTNAME_VCHR;
            objTD_VOReturn.strDICTID_CHR = objTD_VO.strDICTID_CHR;
            objTD_VOReturn.strDICTKIND_CHR = objTD_VO.strDICTKIND_CHR;
            objTD_VOReturn.strDICTSEQID_CHR = objTD_VO.strDICTSEQID_CHR;
            objTD_VOReturn.strDICTDEFICODE_VCHR = objTD_VO.strDICTDEFICODE_VCHR;
            objTD_VOReturn.m_strHjalririaId_CHR = objTD_VO.m_strHjalririaId_CHR;

            // A negative result returns -1 before any id is generated or row inserted.
            l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Base.BaseInfo.Svc", "m_lngModify");

            if (l_lngRes < 0)
            {
                return -1;
            }
         
            // Nine columns and nine markers; the parameters below follow this column order.
            string p_strSQL = "  insert into t_aid_dict (jxcode_chr,wbcode_chr,pycode_chr,dictname_vchr,dictid_chr,dictkind_chr,dictseqid_chr,dictdefinecode_vchr,hjalririaid_chr) values(?,?,?,?,?,?,?,?,?)";

            clsHRPTableService l_objHRPService = new clsHRPTableService();

            try
            {
                //生成ID
                l_lngRes = l_objHRPService.lngGenerateID(10, "DICTSEQID_CHR", "T_AID_DICT", out objTD_VOReturn.strDICTSEQID_CHR);

                // Only a category gets a new kind number; an entry keeps the dictkind_chr the
                // caller gave.
                if (objTD_VOReturn.strDICTID_CHR.Trim() == "0")
                {//如果是字典类型，增加类型
                    DataTable l_dtb = new DataTable();
                    // to_number compares kinds as numbers rather than padded text. This query has
                    // no hjalriria condition, so the next kind is one above the highest kind in the
                    // whole table.
                    l_lngRes = l_objHRPService.DoGetDataTable("select max(to_number(dictkind_chr))+1 as max_id from t_aid_dict", out l_dtb);
                    // A non-positive code returns -1 from inside the try; the finally still
                    // disposes the service, and no row is inserted.
                    if (l_lngRes > 0)
                    {
                        string l_strMax = l_dtb.Rows[0][0].ToString();
                        // Pads the number to ten digits: a highest kind of "0000000012" gives 13,
                        // stored as "0000000013".
                        l_strMax  = l_strMax.PadLeft(10,'0');
                        objTD_VOReturn.strDICTKIND_CHR = l_strMax;
                    }
                    else
                        return -1;                    
                }
                                                              
                //增加新字段

                IDataParameter[] l_objIDbParameters = null;
                // Values come from objTD_VOReturn, so the generated sequence id and any new kind
                // are what get inserted and returned.
                l_objHRPService.CreateDatabaseParameter(9, out l_objIDbParameters);

                l_objIDbParameters[0].Value = objTD_VOReturn.strJXCODE_CHR;
                l_objIDbParameters[1].Value = objTD_VOReturn.strWBCODE_CHR;
                l_objIDbParameters[2].Value = objTD_VOReturn.strPYCODE_CHR;
                l_objIDbParameters[3].Value = objTD_VOReturn.strDICTNAME_VCHR;
                l_objIDbParameters[4].Value = objTD_VOReturn.strDICTID_CHR;
                l_objIDbParameters[5].Value = objTD_VOReturn.strDICTKIND_CHR;
                l_objIDbParameters[6].Value = objTD_VOReturn.strDICTSEQID_CHR;
                l_objIDbParameters[7].Value = objTD_VOReturn.strDICTDEFICODE_VCHR;
                l_objIDbParameters[8].Value = objTD_VOReturn.m_strHjalririaId_CHR;

                long l_lngAffectRows = 0;

                // The affected-row count is not checked; the service's code is returned as the
                // result.
                l_lngRes = l_objHRPService.lngExecuteParameterSQL(p_strSQL, out l_lngAffectRows, l_objIDbParameters);
 
            }
            catch (Exception l_err)
            {
                l_lngRes = -1;
                string l_strErr = l_err.Message;

                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogError(l_err);
                
            }
            finally
            {
                // Disposes the service after success, a logged exception, or the early return
                // above.
                l_objHRPService.Dispose();               
            }

            return l_lngRes;
        }
        #endregion
    }
}
