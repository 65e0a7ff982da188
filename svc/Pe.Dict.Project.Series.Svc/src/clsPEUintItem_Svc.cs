using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Project.Series.Svc
{
    /// <summary>
    /// 体检单元(325 frmUnitItem): 单元 t_pe_itemunit 与单元所含项目组合 t_pe_itemunit_entry(组合取自 t_pe_itemgroup)。
    /// 界面按组合名称传入单元的组合, 单元编号存为补足 3 位的形式(界面保存单元时如此补足, 组合入口亦按此存)。
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsPEUintItem_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetItemUnit(out clsUnitItem_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsUnitItem_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select unitcode_chr, unitname_vchr, price_mny, feeclass_vchr, class_int, disporder_int, note_vchr, instflag_int
  from t_pe_itemunit
 where hjalririaid_chr = ?
 order by disporder_int, unitcode_chr", out dtbResult, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsUnitItem_VO> lstUnit = new List<clsUnitItem_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsUnitItem_VO objVO = new clsUnitItem_VO();
                objVO.m_strUnitcode = dr["unitcode_chr"].ToString().Trim();
                objVO.m_strUnitname = dr["unitname_vchr"].ToString().Trim();
                objVO.m_decPrice = dr["price_mny"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["price_mny"]);
                objVO.m_strFeeclass = dr["feeclass_vchr"].ToString().Trim();
                objVO.m_intClass = s_intValue(dr["class_int"]);
                objVO.m_intDisporder = s_intValue(dr["disporder_int"]);
                objVO.m_strNote = dr["note_vchr"].ToString();
                objVO.m_intInstflag = s_intValue(dr["instflag_int"]);
                lstUnit.Add(objVO);
            }
            p_objVOArr = lstUnit.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 单元已选的项目组合(编号与名称)
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemGroup(out clsUnitEntry_VO[] objVOArr_Entry, string p_strSelectedUnit, string p_strHjalririaID)
        {
            objVOArr_Entry = new clsUnitEntry_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.unitcode_chr, a.groupcode_chr, a.flag_int, b.groupname_vchr
  from t_pe_itemunit_entry a
  join t_pe_itemgroup b on b.groupcode_chr = a.groupcode_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.unitcode_chr = ? and a.hjalririaid_chr = ?
 order by a.groupcode_chr", out dtbResult, s_strUnitCode(p_strSelectedUnit), p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsUnitEntry_VO> lstEntry = new List<clsUnitEntry_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsUnitEntry_VO objVO = new clsUnitEntry_VO();
                objVO.m_strUnitcode = dr["unitcode_chr"].ToString().Trim();
                objVO.m_strGroupcode = dr["groupcode_chr"].ToString().Trim();
                objVO.m_intFlag = s_intValue(dr["flag_int"]);
                objVO.m_strGroupname = dr["groupname_vchr"].ToString().Trim();
                lstEntry.Add(objVO);
            }
            objVOArr_Entry = lstEntry.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddItemUnit(clsUnitItem_VO objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemunit (unitcode_chr, hjalririaid_chr, unitname_vchr, price_mny, feeclass_vchr, class_int, disporder_int, note_vchr, instflag_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?)", s_strUnitCode(objVO.m_strUnitcode), p_strHjalririaID, objVO.m_strUnitname, objVO.m_decPrice, objVO.m_strFeeclass,
                objVO.m_intClass, objVO.m_intDisporder, objVO.m_strNote, objVO.m_intInstflag);
        }

        /// <summary>
        /// 按原编号修改单元(编号可改, 其组合入口随之改编号); 无此单元返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdataItemUnit(clsUnitItem_VO p_objVO, string p_struint, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_itemunit set unitcode_chr = ?, unitname_vchr = ?, price_mny = ?, feeclass_vchr = ?, class_int = ?,
       disporder_int = ?, note_vchr = ?, instflag_int = ?
 where unitcode_chr = ? and hjalririaid_chr = ?", out lngAffected, s_strUnitCode(p_objVO.m_strUnitcode), p_objVO.m_strUnitname, p_objVO.m_decPrice,
                p_objVO.m_strFeeclass, p_objVO.m_intClass, p_objVO.m_intDisporder, p_objVO.m_strNote, p_objVO.m_intInstflag, s_strUnitCode(p_struint), p_strHjalririaID);
            if (lngRes <= 0 || lngAffected <= 0)
                return -1;
            clsParameterSqlTool.s_lngExecute("update t_pe_itemunit_entry set unitcode_chr = ? where unitcode_chr = ? and hjalririaid_chr = ?",
                s_strUnitCode(p_objVO.m_strUnitcode), s_strUnitCode(p_struint), p_strHjalririaID);
            return lngAffected;
        }

        /// <summary>
        /// 单元加一个项目组合: 有组合编号用编号, 否则按组合名称找编号; 找不到返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngAddItemEntry(clsUnitEntry_VO objVO_Entry, string p_strHjalririaID)
        {
            string strGroupCode = objVO_Entry.m_strGroupcode;
            if (string.IsNullOrEmpty(strGroupCode))
            {
                DataTable dtbGroup;
                clsParameterSqlTool.s_lngQuery("select groupcode_chr from t_pe_itemgroup where groupname_vchr = ? and hjalririaid_chr = ? order by groupcode_chr",
                    out dtbGroup, objVO_Entry.m_strGroupname, p_strHjalririaID);
                if (dtbGroup == null || dtbGroup.Rows.Count == 0)
                    return -1;
                strGroupCode = dtbGroup.Rows[0][0].ToString().Trim();
            }
            return clsParameterSqlTool.s_lngExecute("insert into t_pe_itemunit_entry (unitcode_chr, groupcode_chr, hjalririaid_chr, flag_int) values (?, ?, ?, ?)",
                s_strUnitCode(objVO_Entry.m_strUnitcode), strGroupCode, p_strHjalririaID, objVO_Entry.m_intFlag);
        }

        [AutoComplete]
        public long m_lngDelAllEntry(string p_strEntrycode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_itemunit_entry where unitcode_chr = ? and hjalririaid_chr = ?", s_strUnitCode(p_strEntrycode), p_strHjalririaID);
        }

        /// <summary>
        /// 删除单元及其组合入口
        /// </summary>
        [AutoComplete]
        public long m_lngDelItemUnit(string p_stritemcode, string p_strHjalririaID)
        {
            m_lngDelAllEntry(p_stritemcode, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_itemunit where unitcode_chr = ? and hjalririaid_chr = ?", s_strUnitCode(p_stritemcode), p_strHjalririaID);
        }

        internal static string s_strUnitCode(string p_strCode)
        {
            return (p_strCode ?? "").Trim().PadLeft(3, '0');
        }

        private static int s_intValue(object p_objValue)
        {
            return p_objValue == DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }

        /// <summary>
        /// 单元去掉一个项目组合
        /// </summary>
        [AutoComplete]
        public long m_lngDelItemEntry(clsUnitEntry_VO p_objVO_Entry, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_itemunit_entry where unitcode_chr = ? and groupcode_chr = ? and hjalririaid_chr = ?",
                s_strUnitCode(p_objVO_Entry.m_strUnitcode), p_objVO_Entry.m_strGroupcode, p_strHjalririaID);
        }
    }
}
