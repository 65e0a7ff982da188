using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 适应症库的保存(227 Inf_clsDictRequiredSvc, clsDcl_DictDomain) over t_bse_shiying: 一个医保项目代码一行
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDictRequiredSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 保存一项: 已有该医保项目代码时改写, 否则新增
        /// </summary>
        [AutoComplete]
        public long m_lngSaveShiying(IPrincipal p_objPrincipal, clsShiyingVO objVO, string p_strHjalririaID)
        {
            if (objVO == null || string.IsNullOrEmpty(objVO.ybitemcode)) return -1;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bse_shiying
   set hoscode = ?, itemtype = ?, itemname = ?, englishname = ?, itemjixingtype = ?, xzsyzbz = ?, xzsysm = ?, yxbz = ?
 where ybitemcode = ? and hjalririaid_chr = ?", out lngAffected, objVO.HosCode, objVO.itemtype, objVO.itemname, objVO.englishname,
                objVO.itemjixingtype, objVO.xzsyzbz, objVO.xzsysm, objVO.yxbz, objVO.ybitemcode, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bse_shiying
  (ybitemcode, hjalririaid_chr, hoscode, itemtype, itemname, englishname, itemjixingtype, xzsyzbz, xzsysm, yxbz)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", objVO.ybitemcode, p_strHjalririaID, objVO.HosCode, objVO.itemtype, objVO.itemname, objVO.englishname,
                    objVO.itemjixingtype, objVO.xzsyzbz, objVO.xzsysm, objVO.yxbz);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除一项(按医保项目代码)
        /// </summary>
        [AutoComplete]
        public long m_lngDelShiying(IPrincipal p_objPrincipal, clsShiyingVO objVO, string p_strHjalririaID)
        {
            if (objVO == null) return -1;
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_shiying where ybitemcode = ? and hjalririaid_chr = ?", objVO.ybitemcode, p_strHjalririaID);
        }

        /// <summary>
        /// 导入一张表(列同 clsShiyingVO 的字段名): intFlag 1 先清空再导入, 否则逐行保存(有则改写)
        /// </summary>
        [AutoComplete]
        public long m_lngShiyingToDataBase(IPrincipal p_objPrincipal, DataTable dt, int intFlag, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (intFlag == 1)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_bse_shiying where hjalririaid_chr = ?", p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
            }
            if (dt == null) return lngRes;
            foreach (DataRow dr in dt.Rows)
            {
                clsShiyingVO objVO = new clsShiyingVO();
                objVO.HosCode = s_strCol(dr, "HosCode");
                objVO.ybitemcode = s_strCol(dr, "ybitemcode");
                objVO.itemtype = s_strCol(dr, "itemtype");
                objVO.itemname = s_strCol(dr, "itemname");
                objVO.englishname = s_strCol(dr, "englishname");
                objVO.itemjixingtype = s_strCol(dr, "itemjixingtype");
                objVO.xzsyzbz = s_strCol(dr, "xzsyzbz");
                objVO.xzsysm = s_strCol(dr, "xzsysm");
                objVO.yxbz = s_strCol(dr, "yxbz");
                if (objVO.ybitemcode.Length == 0) continue;
                lngRes = m_lngSaveShiying(p_objPrincipal, objVO, p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新数据库: 有效(yxbz 1)且限制使用(xzsyzbz 1)的项目, 其说明写到医保编码相同的收费项目的医保限制说明(yblimitdesc_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateShiying(IPrincipal p_objPrincipal, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bse_chargeitem ci
   set yblimitdesc_vchr = (select s.xzsysm from t_bse_shiying s
                            where s.ybitemcode = ci.insuranceid_chr and s.hjalririaid_chr = ci.hjalririaid_chr)
 where ci.hjalririaid_chr = ?
   and exists (select 1 from t_bse_shiying s
                where s.ybitemcode = ci.insuranceid_chr and s.hjalririaid_chr = ci.hjalririaid_chr
                  and s.yxbz = '1' and s.xzsyzbz = '1')", p_strHjalririaID);
        }

        private static string s_strCol(DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn].ToString().Trim() : "";
        }
    }

    /// <summary>
    /// 适应症库的读取(227 Inf_clsDictSupportedSvc, clsDcl_DictDomain)
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class Ins_clsDictSupportedSvc : clsMiddleTierBase
    {
        private const string c_strSelect = @"select hoscode, ybitemcode, itemtype, itemname, englishname, itemjixingtype, xzsyzbz, xzsysm, yxbz
  from t_bse_shiying
 where hjalririaid_chr = ?";

        /// <summary>
        /// 医保项目代码或名称包含 strQuery 的项目(空时全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGetShiying(IPrincipal p_objPrincipal, string strQuery, out DataTable dtResult, string p_strHjalririaID)
        {
            string strLike = "%" + (strQuery ?? "").Trim() + "%";
            return clsParameterSqlTool.s_lngQuery(c_strSelect + " and (ybitemcode like ? or itemname like ?) order by ybitemcode", out dtResult,
                p_strHjalririaID, strLike, strLike);
        }

        /// <summary>
        /// 全部项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetShiyingInfo(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSelect + " order by ybitemcode", out dtResult, p_strHjalririaID);
        }
    }
}
