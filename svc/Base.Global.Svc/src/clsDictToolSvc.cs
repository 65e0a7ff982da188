using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Global.Svc
{
    /// <summary>
    /// 业务层：公用字典 t_aid_dict (dictid_chr = '0' 的行是字典种类本身, 其余为该种类的条目)
    /// 与社区共享字典 t_cs_dict
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsDictToolSvc : clsMiddleTierBase
    {
        /// <summary>
        /// t_aid_dict 的字段
        /// </summary>
        private const string c_strDictColumns = @"select jxcode_chr,
                                                         wbcode_chr,
                                                         pycode_chr,
                                                         dictname_vchr,
                                                         dictid_chr,
                                                         dictkind_chr,
                                                         dictseqid_chr,
                                                         dictdefinecode_vchr
                                                    from t_aid_dict ";

        public clsDictToolSvc()
            : base()
        {
            this.strObjectName = "clsDictToolSvc";
        }

        /// <summary>
        /// 按字典种类(enmAID_DICT_Category的值)取字典条目数组
        /// </summary>
        [AutoComplete]
        public long m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, int p_intCat, string p_strHjalririaID, out clsAIDDICT_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            DataTable dtbResult = null;
            long lngRes = m_lngGetAID_DICTList(p_objPrincipal, p_intCat, p_strHjalririaID, out dtbResult);
            if (lngRes > 0 && dtbResult != null)
            {
                p_objResultArr = new clsAIDDICT_VO[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    DataRow objRow = dtbResult.Rows[i];
                    p_objResultArr[i] = new clsAIDDICT_VO();
                    p_objResultArr[i].m_strJXCODE_CHR = objRow["jxcode_chr"].ToString().Trim();
                    p_objResultArr[i].m_strWBCODE_CHR = objRow["wbcode_chr"].ToString().Trim();
                    p_objResultArr[i].m_strPYCODE_CHR = objRow["pycode_chr"].ToString().Trim();
                    p_objResultArr[i].m_strDICTNAME_VCHR = objRow["dictname_vchr"].ToString().Trim();
                    p_objResultArr[i].m_strDICTID_CHR = objRow["dictid_chr"].ToString().Trim();
                    p_objResultArr[i].m_strDICTKIND_CHR = objRow["dictkind_chr"].ToString().Trim();
                    p_objResultArr[i].m_strDICTSEQID_CHR = objRow["dictseqid_chr"].ToString().Trim();
                    p_objResultArr[i].m_strDICTDEFINECODE_VCHR = objRow["dictdefinecode_vchr"].ToString().Trim();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按字典种类(enmAID_DICT_Category的值)取字典条目
        /// </summary>
        [AutoComplete]
        public long m_lngGetAID_DICTList(IPrincipal p_objPrincipal, int p_intCat, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngGetAID_DICTList(p_objPrincipal, p_intCat.ToString(), p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 按字典种类编号取字典条目
        /// </summary>
        [AutoComplete]
        public long m_lngGetAID_DICTList(IPrincipal p_objPrincipal, string p_strDictKind, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            string strSQL = c_strDictColumns + @"
                             where dictkind_chr = ?
                               and dictid_chr <> '0'
                               and hjalririaid_chr = ?
                             order by dictid_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strDictKind, p_strHjalririaID);
        }

        /// <summary>
        /// 按字典名称取字典种类编号(种类的标题行 dictid_chr 为 '0'); 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetAID_DICTKindID(IPrincipal p_objPrincipal, string p_strName, string p_strHjalririaID, out string p_strKindID)
        {
            DataTable dtbKind;
            long lngRes = clsParameterSqlTool.s_lngQuery("select dictkind_chr from t_aid_dict where dictid_chr = '0' and dictname_vchr = ? and hjalririaid_chr = ?",
                out dtbKind, p_strName, p_strHjalririaID);
            p_strKindID = dtbKind.Rows.Count > 0 ? dtbKind.Rows[0][0].ToString().Trim() : null;
            return lngRes;
        }

        /// <summary>
        /// 取医院的全部字典条目
        /// </summary>
        [AutoComplete]
        public long m_lngGetALLAID_DICTList(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            string strSQL = c_strDictColumns + @"
                             where dictid_chr <> '0'
                               and hjalririaid_chr = ?
                             order by dictkind_chr, dictid_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 取医院的全部有效共享字典(t_cs_dict)条目
        /// </summary>
        [AutoComplete]
        public long m_lngGetALLAID_csDICTList(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            string strSQL = @"select dictseqid_chr,
                                     jxcode_chr,
                                     wbcode_chr,
                                     pycode_chr,
                                     dictcode_vchr,
                                     dictname_vchr,
                                     dictkind_chr,
                                     dictdefinecode_vchr,
                                     standardcode_vchr
                                from t_cs_dict
                               where status_int = 1
                                 and hjalririaid_chr = ?
                               order by dictkind_chr, dictseqid_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strHjalririaID);
        }
    }
}
