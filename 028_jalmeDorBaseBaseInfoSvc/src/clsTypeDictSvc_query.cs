using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{

    /// <summary>
    /// Read-only queries. They join the caller's transaction when there is one and run without one
    /// otherwise.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsTypeDictSvc_query : clsMiddleTierBase
    {
        #region 取得基础字典信息
        /// <summary>
        /// With a blank strMainID, lists the hjalriria's categories (dictid_chr = 0) sorted by name.
        /// Otherwise lists the entries of kind strMainID (dictid_chr &gt; 0) sorted by dictid_chr.
        /// strMainID must not be null, because it is trimmed before the try block. p_objResultArr
        /// stays null when no rows come back or the query fails.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 获取字典信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetDictInfo(IPrincipal p_objPrincipal, out clsTypeDict_VO[] p_objResultArr, string strMainID, string p_strHjalririaID)
        {
            p_objResultArr = null;
            long l_lngRes = 0;

            string p_strSQL = @"select  jxcode_chr,
                                       wbcode_chr,
                                       pycode_chr,
                                       dictname_vchr,
                                       dictid_chr,
                                       dictkind_chr,
                                       dictseqid_chr,
                                       dictdefinecode_vchr,
                                       hjalririaid_chr
                                  from t_aid_dict
                                 where dictid_chr = 0
                                   and hjalririaid_chr=?
                                 order by dictname_vchr ";

            if (strMainID.Trim() != "")
            {
                p_strSQL = @"select jxcode_chr,
                               wbcode_chr,
                               pycode_chr,
                               dictname_vchr,
                               dictid_chr,
                               dictkind_chr,
                               dictseqid_chr,
                               dictdefinecode_vchr
                          from t_aid_dict
                         where dictkind_chr = ?
                           and dictid_chr > 0
                           and hjalririaid_chr = ?
                         order by dictid_chr ";

            }

            clsHRPTableService l_objHRPService = new clsHRPTableService();
            try
            {
                DataTable l_dtbResult = new DataTable();

                IDataParameter[] l_objIDbParameters = null;
                // The parameter count and order follow the statement chosen above: kind then
                // hjalriria, or hjalriria alone.
                if (strMainID.Trim() != "")
                {
                    l_objHRPService.CreateDatabaseParameter(2, out l_objIDbParameters);					  
					l_objIDbParameters[0].Value = strMainID;
                    l_objIDbParameters[1].Value = p_strHjalririaID; 
                }
                else
                {
                    l_objHRPService.CreateDatabaseParameter(1, out l_objIDbParameters);					  
					l_objIDbParameters[0].Value = p_strHjalririaID; 
                }
                l_lngRes = l_objHRPService.lngGetDataTableWithParameters(p_strSQL, out l_dtbResult, l_objIDbParameters);
 

                if (l_lngRes > 0)
                {
                    if (l_dtbResult.Rows.Count > 0)
                    {
                        p_objResultArr = new clsTypeDict_VO[l_dtbResult.Rows.Count];

                        for (int i = 0; i < p_objResultArr.Length; i++)
                        {
                            p_objResultArr[i] = new clsTypeDict_VO();
                            // m_strHjalririaId_CHR is not copied into the results, and the entry
                            // query does not select that column.
                            p_objResultArr[i].strDICTID_CHR = l_dtbResult.Rows[i]["DICTID_CHR"].ToString().Trim();
                            p_objResultArr[i].strDICTKIND_CHR = l_dtbResult.Rows[i]["DICTKIND_CHR"].ToString().Trim();
                            p_objResultArr[i].strDICTNAME_VCHR = l_dtbResult.Rows[i]["DICTNAME_VCHR"].ToString().Trim();
                            p_objResultArr[i].strDICTSEQID_CHR = l_dtbResult.Rows[i]["DICTSEQID_CHR"].ToString().Trim();
                            p_objResultArr[i].strJXCODE_CHR = l_dtbResult.Rows[i]["JXCODE_CHR"].ToString().Trim();
                            p_objResultArr[i].strPYCODE_CHR = l_dtbResult.Rows[i]["PYCODE_CHR"].ToString().Trim();
                            p_objResultArr[i].strWBCODE_CHR = l_dtbResult.Rows[i]["WBCODE_CHR"].ToString().Trim();
                            p_objResultArr[i].strDICTDEFICODE_VCHR = l_dtbResult.Rows[i]["DICTDEFINECODE_VCHR"].ToString().Trim();
                        }
                    }

                }
            }
            catch (Exception l_err)
            {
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

        #region  根据疾病名称寻找该疾病下的概述症状信息
        /// <summary>
        /// Returns the entries of every category whose name and pinyin code both match the given
        /// values. The inner select has no hjalriria condition; only the outer rows are limited to
        /// p_strHjalririaID. p_dtbResult stays null when the query throws.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDictInfoByMain(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string strMainName,string p_strMainPYCode, string p_strHjalririaID)
        {
            p_dtbResult = null;
            long l_lngRes = 0;

            string p_strSQL = @"select jxcode_chr,
       wbcode_chr,
       pycode_chr,
       dictname_vchr,
       dictid_chr,
       dictkind_chr,
       dictseqid_chr,
       dictdefinecode_vchr
  from t_aid_dict
 where dictkind_chr in
       (select dictkind_chr
          from t_aid_dict t
         where t.dictid_chr = 0
           and t.dictname_vchr = ?
           and t.pycode_chr = ?)
   and dictid_chr > 0
   and hjalririaid_chr = ?
 order by dictid_chr ";



            clsHRPTableService l_objHRPService = new clsHRPTableService();
            try
            {
                IDataParameter[] l_objIDbParameters = null;

                // Order is name, then pinyin code, then hjalriria, matching the three ? markers.
                l_objHRPService.CreateDatabaseParameter(3, out l_objIDbParameters);					  
				l_objIDbParameters[0].Value = strMainName;
				l_objIDbParameters[1].Value = p_strMainPYCode;
				l_objIDbParameters[2].Value = p_strHjalririaID;

                l_lngRes = l_objHRPService.lngGetDataTableWithParameters(p_strSQL, out p_dtbResult, l_objIDbParameters);
 


            }
            catch (Exception l_err)
            {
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
    }
}
