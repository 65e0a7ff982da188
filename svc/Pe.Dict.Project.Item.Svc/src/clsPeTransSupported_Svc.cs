using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Project.Item.Svc
{
    /// <summary>
    /// 体检项目的查询支持(326 frmFormula 的检验项目列表): 检验项目 t_bse_lis_check_item; 体检项目维护(324 frmItem)的科室树、
    /// 科室的项目(t_pe_item)、收费项目、新项目/结论/公式编号
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeTransSupported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 检验项目(t_bse_lis_check_item): 编号、名称、单位、报告序号、拼音/五笔码、标本类型、临床意义
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableCheckList(ref DataTable p_dtCheckList, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_item_id_chr, check_item_name_vchr, unit_vchr as unit_chr, rptno_chr, pycode_chr, wbcode_chr, sampletype_vchr,
       clinic_meaning_vchr
  from t_bse_lis_check_item
 where hjalririaid_chr = ?
 order by check_item_id_chr", out p_dtCheckList, p_strHjalririaID);
        }

        /// <summary>
        /// 可对照检验参数的体检项目(ID、代码、名称、科室名称; 对照按列序取第 4 列为科室); 系统参数 7017 给出科室(以 , ; 分隔)时只取这些科室的
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableItemlist(string p_strSysparm, ref DataTable p_dtItemList, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select i.itemid_chr, i.itemcode_vchr, i.itemname_vchr, d.deptname_vchr, i.deptid_chr
  from t_pe_item i
  left join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr
 where i.hjalririaid_chr = ?
 order by i.deptid_chr, i.disporder_int, i.itemcode_vchr", out dtbResult, p_strHjalririaID);
            List<string> lstDept = new List<string>((p_strSysparm ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
            for (int i = dtbResult.Rows.Count - 1; lstDept.Count > 0 && i >= 0; i--)
            {
                if (!lstDept.Contains(dtbResult.Rows[i]["deptid_chr"].ToString()))
                {
                    dtbResult.Rows.RemoveAt(i);
                }
            }
            p_dtItemList = dtbResult;
            return lngRes;
        }

        /// <summary>
        /// 体检项目与检验参数的对照(t_pe_deflisitem)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableDefLisItem(ref DataTable p_dtDefLisItem, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr, i.itemcode_vchr, i.itemname_vchr as peitemname_vchr, f.lisitemid_vchr, c.check_item_name_vchr as lisitemname_vchr,
       f.peitemid_chr
  from t_pe_deflisitem f
  join t_pe_item i on i.itemid_chr = f.peitemid_chr and i.hjalririaid_chr = f.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_lis_check_item c on c.check_item_id_chr = f.lisitemid_vchr and c.hjalririaid_chr = f.hjalririaid_chr
 where f.hjalririaid_chr = ?
 order by i.deptid_chr, i.itemcode_vchr, f.lisitemid_vchr", out p_dtDefLisItem, p_strHjalririaID);
        }

        /// <summary>
        /// 体检项目的列, 依 clsItem_VO 的字段
        /// </summary>
        internal const string c_strItemColumns = @"i.itemid_chr, i.itemcode_vchr, i.itemname_vchr, i.deptid_chr, d.deptname_vchr, i.itemunit_vchr, i.reflower_vchr,
       i.refupper_vchr, i.refresult_vchr, i.hintlower_vchr, i.hintupper_vchr, i.sex_chr, i.imagename_vchr, i.disporder_int, i.pycode_vchr, i.wbcode_vchr,
       i.sefdefcode_vchr, i.instflag_chr, i.repclustype_chr, i.recflag_chr, i.prtflag_chr, i.boldflag_chr, i.imageflag_chr, i.chargeflag_chr,
       i.price_dec, i.peflag_chr, i.resulttype_int, i.commname_vchr
  from t_pe_item i
  left join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr";

        /// <summary>
        /// 科室树: deptid_chr, deptname_vchr, parentid (顶层为 "0")
        /// </summary>
        [AutoComplete]
        public long m_lngInitDeptInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, nvl(parentid, '0') as parentid
  from t_bse_deptdesc
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1
 order by code_vchr, deptid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 科室的体检项目(科室为空时为全部项目)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllPeItemsByDeptID(string p_strDeptID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(p_strDeptID))
            {
                return clsParameterSqlTool.s_lngQuery("select " + c_strItemColumns + " where i.hjalririaid_chr = ? order by i.deptid_chr, i.disporder_int, i.itemcode_vchr",
                    out p_dtbResult, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngQuery("select " + c_strItemColumns + " where i.hjalririaid_chr = ? and i.deptid_chr = ? order by i.disporder_int, i.itemcode_vchr",
                out p_dtbResult, p_strHjalririaID, p_strDeptID);
        }

        /// <summary>
        /// 可选作体检项目的收费项目(未停用)
        /// </summary>
        [AutoComplete]
        public long m_GetChargeitem(ref DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select itemid_chr, itemname_vchr, itemcode_vchr, itempycode_chr, itemwbcode_chr, itemspec_vchr, itemprice_mny,
       itemname_vchr as itemcommname_vchr
  from t_bse_chargeitem
 where hjalririaid_chr = ? and nvl(ifstop_int, 0) = 0 and nvl(deleted_int, 0) = 0
 order by itemcode_vchr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 科室的项目, 按顺序号(最后一个为最大)
        /// </summary>
        [AutoComplete]
        public long m_GetItemIDandDisporder(string p_departid, out clsItem_VO[] objValues, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strItemColumns + " where i.hjalririaid_chr = ? and i.deptid_chr = ? order by i.disporder_int",
                out dtbResult, p_strHjalririaID, p_departid);
            objValues = s_objItems(dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 一个项目的全部资料; 无此项目时为 null
        /// </summary>
        [AutoComplete]
        public long m_GetAllInfosbyItmeName(string p_ItemId, out clsItem_VO objValues, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strItemColumns + " where i.hjalririaid_chr = ? and i.itemid_chr = ?",
                out dtbResult, p_strHjalririaID, p_ItemId);
            clsItem_VO[] objItems = s_objItems(dtbResult);
            objValues = objItems.Length > 0 ? objItems[0] : null;
            return lngRes;
        }

        /// <summary>
        /// 项目ID可用(库中没有)为真; 已有时 objExistsItem 为已有的项目
        /// </summary>
        [AutoComplete]
        public bool m_bolValidateItemID(string p_ItemID, out clsItem_VO objExistsItem, string p_strHjalririaID)
        {
            m_GetAllInfosbyItmeName(p_ItemID, out objExistsItem, p_strHjalririaID);
            return objExistsItem == null;
        }

        /// <summary>
        /// 新项目代码: 数字代码中最大的加 1
        /// </summary>
        [AutoComplete]
        public string m_strGetMaxItemcode()
        {
            return s_strNextNumber("select max(to_number(itemcode_vchr)) from t_pe_item where length(itemcode_vchr) > 0 and nvl(length(translate(itemcode_vchr, 'x0123456789', 'x')), 0) = 0", "", 3);
        }

        /// <summary>
        /// 新体检结论(疾病)代码: 取序列的下一个尚未用作结论代码的号, 同一次保存中先后取的(偏高、偏低)各不相同
        /// </summary>
        [AutoComplete]
        public string m_strGetMaxDeaCode()
        {
            DataTable dtbResult;
            string strCode;
            do
            {
                clsParameterSqlTool.s_lngQuery("select seq_pe_deacode.nextval from dual", out dtbResult);
                strCode = dtbResult.Rows[0][0].ToString().PadLeft(6, '0');
                clsParameterSqlTool.s_lngQuery("select deacode_vchr from t_pe_disease where deacode_vchr = ?", out dtbResult, strCode);
            } while (dtbResult.Rows.Count > 0);
            return strCode;
        }

        /// <summary>
        /// 新诊断公式编号 "f_序号"
        /// </summary>
        [AutoComplete]
        public long m_lngGetNewFormulaNO(out string strNewFormulaID, string p_strHjalririaID)
        {
            strNewFormulaID = s_strNextNumber("select max(to_number(substr(forcode_vchr, 3))) from t_pe_formula where forcode_vchr like 'f\\_%' escape '\\' and length(forcode_vchr) > 2 and nvl(length(translate(substr(forcode_vchr, 3), 'x0123456789', 'x')), 0) = 0 and hjalririaid_chr = ?", "f_", 0, p_strHjalririaID);
            return 1;
        }

        private static string s_strNextNumber(string p_strSql, string p_strPrefix, int p_intWidth, params object[] p_objValues)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(p_strSql, out dtbResult, p_objValues);
            long lngMax = dtbResult.Rows.Count == 0 || dtbResult.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt64(dtbResult.Rows[0][0]);
            return p_strPrefix + (lngMax + 1).ToString().PadLeft(p_intWidth, '0');
        }

        private static clsItem_VO[] s_objItems(DataTable p_dtbItems)
        {
            List<clsItem_VO> lstItem = new List<clsItem_VO>();
            foreach (DataRow dr in p_dtbItems.Rows)
            {
                clsItem_VO objItem = new clsItem_VO();
                objItem.m_strItemid_chr = dr["itemid_chr"].ToString().Trim();
                objItem.m_strItemcode_vchr = dr["itemcode_vchr"].ToString().Trim();
                objItem.m_strItemname_vchr = dr["itemname_vchr"].ToString().Trim();
                objItem.m_strDeptid_chr = dr["deptid_chr"].ToString().Trim();
                objItem.m_strDeptName_vchr = dr["deptname_vchr"].ToString().Trim();
                objItem.m_strItemunit_vchr = dr["itemunit_vchr"].ToString().Trim();
                objItem.m_strReflower_vchr = dr["reflower_vchr"].ToString();
                objItem.m_strRefupper_vchr = dr["refupper_vchr"].ToString();
                objItem.m_strRefresult_vchr = dr["refresult_vchr"].ToString();
                objItem.m_strHintlower_vchr = dr["hintlower_vchr"].ToString();
                objItem.m_strHintupper_vchr = dr["hintupper_vchr"].ToString();
                objItem.m_strSex_chr = dr["sex_chr"] == DBNull.Value ? "0" : dr["sex_chr"].ToString().Trim();
                objItem.m_strImagename_vchr = dr["imagename_vchr"].ToString();
                objItem.m_strDisporder_chr = dr["disporder_int"].ToString();
                objItem.m_strPycode_vchr = dr["pycode_vchr"].ToString();
                objItem.m_strWbcode_vchr = dr["wbcode_vchr"].ToString();
                objItem.m_strSefdefcode_vchr = dr["sefdefcode_vchr"].ToString();
                objItem.m_strInstflag_chr = dr["instflag_chr"].ToString();
                objItem.m_strRepclustype_chr = dr["repclustype_chr"].ToString();
                objItem.m_strRecflag_chr = dr["recflag_chr"].ToString();
                objItem.m_strPrtflag_chr = dr["prtflag_chr"].ToString();
                objItem.m_strBoldflag_chr = dr["boldflag_chr"].ToString();
                objItem.m_strImageflag_chr = dr["imageflag_chr"].ToString();
                objItem.m_strChargeflag = dr["chargeflag_chr"].ToString();
                objItem.m_strPrice_dec = dr["price_dec"] == DBNull.Value ? 0 : Convert.ToSingle(dr["price_dec"]);
                objItem.m_strPeflag = dr["peflag_chr"].ToString();
                objItem.m_intResultType = dr["resulttype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["resulttype_int"]);
                objItem.m_strCommName = dr["commname_vchr"].ToString();
                lstItem.Add(objItem);
            }
            return lstItem.ToArray();
        }

        #region 项目组合维护(326 clsDcl_ItemGroup)所取的字典
        /// <summary>
        /// 体检项目: itemid_chr, itemcode_vchr, itemname_vchr, deptid_chr, deptname_vchr, itemunit_vchr, pycode_vchr, wbcode_vchr
        /// </summary>
        [AutoComplete]
        public long dtbFillItem(string p_strHjalririaID, out DataTable dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select i.itemid_chr, i.itemcode_vchr, i.itemname_vchr, i.deptid_chr, t.deptname_vchr, i.itemunit_vchr, i.pycode_vchr, i.wbcode_vchr
  from t_pe_item i left join t_bse_deptdesc t on t.deptid_chr = i.deptid_chr and t.hjalririaid_chr = i.hjalririaid_chr
 where i.hjalririaid_chr = ?
 order by i.deptid_chr, i.disporder_int, i.itemcode_vchr", out dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 科室(同科室树)
        /// </summary>
        [AutoComplete]
        public long dtbFindAll(string p_strHjalririaID, out DataTable dtbDept)
        {
            return m_lngInitDeptInfo(p_strHjalririaID, out dtbDept);
        }

        /// <summary>
        /// 科室(同科室树)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDept(out DataTable dtbResult, string p_strHjalririaID)
        {
            return m_lngInitDeptInfo(p_strHjalririaID, out dtbResult);
        }

        /// <summary>
        /// 已有的组合(查重): groupcode_chr, groupname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngCheckId(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select groupcode_chr, groupname_vchr from t_pe_itemgroup where hjalririaid_chr = ? order by groupcode_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 检查申请类别(dtApp: typeid, typetext)与检查部位(dtPark: partid, partname, assistcode_chr, pycode_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplist(out DataTable dtApp, out DataTable dtPark, string p_strHjalririaID)
        {
            dtPark = null;
            long lngRes = clsParameterSqlTool.s_lngQuery("select typeid, typetext from ar_apply_typelist where hjalririaid_chr = ? order by typeid", out dtApp, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngQuery("select partid, partname, assistcode_chr, pycode_vchr from ar_apply_partlist where hjalririaid_chr = ? and deleted = 0 order by assistcode_chr, partid",
                out dtPark, p_strHjalririaID);
        }

        /// <summary>
        /// 检验申请组合(检验申请单元): apply_unit_id_chr, apply_unit_name_vchr, py_code_chr, wb_code_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisAppGroup(out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select apply_unit_id_chr, apply_unit_name_vchr, py_code_chr, wb_code_chr from t_aid_lis_apply_unit where hjalririaid_chr = ? order by apply_unit_id_chr",
                out dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 检验标本类型: sample_type_id_chr, sample_type_desc_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisSample(out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select sample_type_id_chr, sample_type_desc_vchr, pycode_chr from t_aid_lis_sampletype where hjalririaid_chr = ? order by sample_type_id_chr",
                out dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 某类(ordercateid_chr, 空为全部)的在用医嘱项目: orderdicid_chr, name_chr, usercode_chr, pycode_chr, wbcode_chr, ordercateid_chr, execdept_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDic(string p_strOrderType, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select orderdicid_chr, name_chr, usercode_chr, pycode_chr, wbcode_chr, ordercateid_chr, execdept_chr
  from t_bse_bih_orderdic
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1 and (? = '*' or ordercateid_chr = ?)
 order by usercode_chr, orderdicid_chr", out dtbResult, p_strHjalririaID, string.IsNullOrEmpty(p_strOrderType) ? "*" : p_strOrderType, p_strOrderType);
        }

        /// <summary>
        /// 医嘱项目的名称: orderdicid_chr, name_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderName(string strOrderid, out DataTable dtbOrderName, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select orderdicid_chr, name_chr from t_bse_bih_orderdic where orderdicid_chr = ? and hjalririaid_chr = ?", out dtbOrderName, strOrderid, p_strHjalririaID);
        }

        /// <summary>
        /// 全部体检项目及其科室: deptid_chr, deptname_vchr, itemid_chr, itemname_vchr
        /// </summary>
        [AutoComplete]
        public void m_mthListItem(out DataTable p_dtbAllItem, string p_strHjalririaID)
        {
            dtbFillItem(p_strHjalririaID, out p_dtbAllItem);
        }
        #endregion
    }
}
