using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Pub.TempCharTool.Svc
{
    /// <summary>
    /// 三测表设计: 主表(分页)、大格子、刻度、时间格子、时间点、绑定、默认表单
    /// </summary>
    public partial class clsTempCharSvc
    {
        private const string c_strMainFormColumns = @"t.tempcharmainformid_chr, t.tempcharname_chr, t.columncount_int, t.rowcount_int,
       t.defaultheight_int, t.defaultwidth_int, t.drawstartcell_chr, t.onebcellid_chr, t.parentid_chr, t.pagemark_int,
       t.addthingsfuction_int, t.openfastdownfunction_int, t.isthingslandscape, t.savexml";

        #region 主表
        /// <summary>
        /// 取本院全部三测表(首页, 不含分页)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllMainForm(string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.tempcharmainformid_chr, t.tempcharname_chr, t.onebcellid_chr
  from t_tempchar_mainform t
 where t.hjalririaid_chr = ? and t.parentid_chr is null and t.status_int = 0
 order by t.tempcharmainformid_chr", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 取一个三测表(或分页), SAVEXML 为表格 XML 的 UTF-16 字节
        /// </summary>
        [AutoComplete]
        public long m_lngGetMainForm(string p_strTempCharMainFormID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select " + c_strMainFormColumns + @"
  from t_tempchar_mainform t
 where t.tempcharmainformid_chr = ? and t.hjalririaid_chr = ?", out dt, p_strTempCharMainFormID, p_strHjalririaID);
        }

        /// <summary>
        /// 取三测表的分页: 列 0 分页ID, 列 1 页号, 列 2 大格子ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetPageForm(string p_strTempCharMainFormID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.tempcharmainformid_chr, t.pagemark_int, t.onebcellid_chr
  from t_tempchar_mainform t
 where t.parentid_chr = ? and t.hjalririaid_chr = ? and t.status_int = 0
 order by t.pagemark_int", out dt, p_strTempCharMainFormID, p_strHjalririaID);
        }

        /// <summary>
        /// 新增三测表(或分页, ParentID 为首页ID)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertMainForm(out string MainFormID, clsTempCharData.GridInfo p_MainForm, string BCellID, string p_strHjalririaID)
        {
            MainFormID = string.Empty;
            try
            {
                string strID = m_strNewID();
                clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_mainform
  (tempcharmainformid_chr, hjalririaid_chr, tempcharname_chr, columncount_int, rowcount_int, defaultheight_int, defaultwidth_int,
   drawstartcell_chr, onebcellid_chr, parentid_chr, pagemark_int, addthingsfuction_int, openfastdownfunction_int, isthingslandscape,
   savexml, status_int, create_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, sysdate)",
                    strID, p_strHjalririaID, p_MainForm.TEMPCHARNAME, p_MainForm.ColumnsCount, p_MainForm.RowsCount,
                    p_MainForm.DefautRowsHeight, p_MainForm.DefautColumnsWidth, p_MainForm.DrawStartCell, BCellID,
                    string.IsNullOrEmpty(p_MainForm.ParentID) ? null : p_MainForm.ParentID, p_MainForm.PageIndex,
                    p_MainForm.ADDTHINGSFUCTION, p_MainForm.OpenFastDownFunction, p_MainForm.IsThingsLandscape ? 1 : 0,
                    Encoding.Unicode.GetBytes(p_MainForm.SaveXml ?? string.Empty));
                MainFormID = strID;
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        /// <summary>
        /// 修改三测表(或分页)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateMainForm(clsTempCharData.GridInfo p_MainForm, string BCellID, string p_strHjalririaID, string Operatorid)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute(@"update t_tempchar_mainform
   set tempcharname_chr = ?, columncount_int = ?, rowcount_int = ?, defaultheight_int = ?, defaultwidth_int = ?,
       drawstartcell_chr = ?, onebcellid_chr = ?, parentid_chr = ?, pagemark_int = ?, addthingsfuction_int = ?,
       openfastdownfunction_int = ?, isthingslandscape = ?, savexml = ?, operatorid_chr = ?, modify_dat = sysdate
 where tempcharmainformid_chr = ? and hjalririaid_chr = ?",
                    p_MainForm.TEMPCHARNAME, p_MainForm.ColumnsCount, p_MainForm.RowsCount, p_MainForm.DefautRowsHeight,
                    p_MainForm.DefautColumnsWidth, p_MainForm.DrawStartCell, BCellID,
                    string.IsNullOrEmpty(p_MainForm.ParentID) ? null : p_MainForm.ParentID, p_MainForm.PageIndex,
                    p_MainForm.ADDTHINGSFUCTION, p_MainForm.OpenFastDownFunction, p_MainForm.IsThingsLandscape ? 1 : 0,
                    Encoding.Unicode.GetBytes(p_MainForm.SaveXml ?? string.Empty), Operatorid, p_MainForm.MainID, p_strHjalririaID);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        /// <summary>
        /// 删除三测表(作废, 连同其分页)
        /// </summary>
        [AutoComplete]
        public long m_lngDelMainForm(string p_strTempCharMainFormID, string p_strHjalririaID, string p_strDelEmpID)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute(@"update t_tempchar_mainform
   set status_int = 1, delemp_chr = ?, del_dat = sysdate
 where (tempcharmainformid_chr = ? or parentid_chr = ?) and hjalririaid_chr = ?",
                    p_strDelEmpID, p_strTempCharMainFormID, p_strTempCharMainFormID, p_strHjalririaID);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }
        #endregion

        #region 大格子
        [AutoComplete]
        public long m_lngInsertBcellInfo(out string BcellInfoID, clsTempCharData.OneBCell p_BCell, string p_strHjalririaID, string p_strDelEmpID)
        {
            BcellInfoID = string.Empty;
            try
            {
                string strID = m_strNewID();
                clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_bcell
  (onebcellid_chr, hjalririaid_chr, rowspan_int, columnsspan_int, containrows_int, containcolumns_int, operatorid_chr, modify_dat)
values (?, ?, ?, ?, ?, ?, ?, sysdate)",
                    strID, p_strHjalririaID, p_BCell.RowsSpan, p_BCell.ColumnsSpan, p_BCell.ContainRows, p_BCell.ContainColumns, p_strDelEmpID);
                BcellInfoID = strID;
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        [AutoComplete]
        public long m_lngUpdateBcellInfo(string BcellInfoID, clsTempCharData.OneBCell p_BCell, string p_strHjalririaID, string p_strDelEmpID)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute(@"update t_tempchar_bcell
   set rowspan_int = ?, columnsspan_int = ?, containrows_int = ?, containcolumns_int = ?, operatorid_chr = ?, modify_dat = sysdate
 where onebcellid_chr = ? and hjalririaid_chr = ?",
                    p_BCell.RowsSpan, p_BCell.ColumnsSpan, p_BCell.ContainRows, p_BCell.ContainColumns, p_strDelEmpID, BcellInfoID, p_strHjalririaID);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        [AutoComplete]
        public long m_lngGetBcellInfo(string BCellInfoID, string p_strHjalririaID, out DataTable Data)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.onebcellid_chr, t.rowspan_int, t.columnsspan_int, t.containrows_int, t.containcolumns_int
  from t_tempchar_bcell t
 where t.onebcellid_chr = ? and t.hjalririaid_chr = ?", out Data, BCellInfoID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetSBcellInfo(string BCellInfoID, string p_strHjalririaID, out DataTable Data)
        {
            return m_lngGetBcellInfo(BCellInfoID, p_strHjalririaID, out Data);
        }
        #endregion

        #region 刻度
        /// <summary>
        /// 保存一个表单的全部刻度(先删后插), 返回带刻度ID的刻度集
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateScaleInfo(out clsTempCharData.ScaleYS ScaleFinfoID, clsTempCharData.ScaleYS p_Scale, string p_strTempChatMainFormID, string p_strHjalririaID, string p_strDelEmpID)
        {
            ScaleFinfoID = p_Scale;
            try
            {
                clsParameterSqlTool.s_lngExecute("delete from t_tempchar_scale where tempcharmainformid_chr = ? and hjalririaid_chr = ?", p_strTempChatMainFormID, p_strHjalririaID);
                if (p_Scale == null) return 1;
                for (int i = 0; i < p_Scale.ScaleYs.Count; i++)
                {
                    clsTempCharData.ScaleY objScale = p_Scale.ScaleYs[i];
                    if (string.IsNullOrEmpty(objScale.ScaleID)) objScale.ScaleID = m_strNewID();
                    clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_scale
  (scaleid_chr, tempcharmainformid_chr, hjalririaid_chr, sort_int, scalename_chr, scaletype_int, scalevalue_flt, scalestart_flt,
   marktype_int, linecolor_chr, lampscale, lampcontent, lampdrawmark, operatorid_chr, modify_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                        objScale.ScaleID, p_strTempChatMainFormID, p_strHjalririaID, i, objScale.ScaleName, objScale.Scaletype,
                        m_objNum(objScale.ScaleValue), m_objNum(objScale.ScaleStart), objScale.MarkType, objScale.LineColor,
                        objScale.LampScale, objScale.LampConent, objScale.LampDrawMark, p_strDelEmpID);
                }
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        [AutoComplete]
        public long m_lngGetScaleInfo(string p_strTempChatMainFormID, string p_strHjalririaID, out DataTable Data)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.scaleid_chr, t.scalename_chr, t.scaletype_int, t.scalevalue_flt, t.scalestart_flt, t.marktype_int,
       t.linecolor_chr, t.lampscale, t.lampcontent, t.lampdrawmark
  from t_tempchar_scale t
 where t.tempcharmainformid_chr = ? and t.hjalririaid_chr = ?
 order by t.sort_int", out Data, p_strTempChatMainFormID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetSScaleInfo(string p_strtScaleID, string p_strHjalririaID, out DataTable Data)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.scaleid_chr, t.scalename_chr, t.scaletype_int, t.scalevalue_flt, t.scalestart_flt, t.marktype_int,
       t.linecolor_chr, t.lampscale, t.lampcontent, t.lampdrawmark
  from t_tempchar_scale t
 where t.scaleid_chr = ? and t.hjalririaid_chr = ?", out Data, p_strtScaleID, p_strHjalririaID);
        }

        /// <summary>
        /// 刻度的灯(警示)设置: type 1 保存, 0 清除
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLampInfo(clsTempCharData.LampInfo p_LampInfo, string p_strTempChatMainFormID, string p_strHjalririaID, int type)
        {
            try
            {
                if (type == 1)
                    clsParameterSqlTool.s_lngExecute(@"update t_tempchar_scale set lampscale = ?, lampcontent = ?, lampdrawmark = ?
 where scaleid_chr = ? and tempcharmainformid_chr = ? and hjalririaid_chr = ?",
                        p_LampInfo.ScaleValue, p_LampInfo.LampContent, p_LampInfo.LampDrawMark, p_LampInfo.ScaleID, p_strTempChatMainFormID, p_strHjalririaID);
                else
                    clsParameterSqlTool.s_lngExecute(@"update t_tempchar_scale set lampscale = null, lampcontent = null, lampdrawmark = 0
 where scaleid_chr = ? and tempcharmainformid_chr = ? and hjalririaid_chr = ?",
                        p_LampInfo.ScaleID, p_strTempChatMainFormID, p_strHjalririaID);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }
        #endregion

        #region 时间格子与时间点
        /// <summary>
        /// 保存一个表单的时间格子(先删后插), 返回带ID的时间设置
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateTimeCell(out clsTempCharData.ScaleX TimeCellID, clsTempCharData.ScaleX p_Scale, string p_strTempChatMainFormID, string p_strHjalririaID, string p_strDelEmpID)
        {
            TimeCellID = p_Scale;
            try
            {
                clsParameterSqlTool.s_lngExecute("delete from t_tempchar_timecell where tempcharmainformid_chr = ? and hjalririaid_chr = ?", p_strTempChatMainFormID, p_strHjalririaID);
                if (p_Scale == null) return 1;
                foreach (clsTempCharData.TimeCell objCell in p_Scale.timeCell)
                {
                    if (string.IsNullOrEmpty(objCell.TimeCellID)) objCell.TimeCellID = m_strNewID();
                    clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_timecell
  (timecellid_chr, tempcharmainformid_chr, hjalririaid_chr, columnsindex_int, rowsindex_int, timecelltype_int, operatorid_chr, modify_dat)
values (?, ?, ?, ?, ?, ?, ?, sysdate)",
                        objCell.TimeCellID, p_strTempChatMainFormID, p_strHjalririaID, objCell.column, objCell.row, objCell.TimeCellType, p_strDelEmpID);
                }
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        [AutoComplete]
        public long m_lngGetTimeCell(string p_strTempChatMainFormID, string p_strHjalririaID, out DataTable Data)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.timecellid_chr, t.columnsindex_int, t.rowsindex_int, t.timecelltype_int
  from t_tempchar_timecell t
 where t.tempcharmainformid_chr = ? and t.hjalririaid_chr = ?
 order by t.rowsindex_int, t.columnsindex_int", out Data, p_strTempChatMainFormID, p_strHjalririaID);
        }

        /// <summary>
        /// 保存表单的时间点(一天中的测量时刻, 先删后插)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateTimeConfig(out string TimeConfigID, string[] p_strhour, string p_strTempChatMainFormID, string p_strHjalririaID, string p_strDelEmpID)
        {
            TimeConfigID = string.Empty;
            try
            {
                clsParameterSqlTool.s_lngExecute(@"delete from t_tempchar_timeconfig
 where tempcharmainformid_chr = ? and hjalririaid_chr = ? and registerid_chr is null", p_strTempChatMainFormID, p_strHjalririaID);
                string strID = m_strNewID();
                m_mthInsertTimeConfig(strID, p_strhour, p_strTempChatMainFormID, null, null, p_strHjalririaID, p_strDelEmpID);
                TimeConfigID = strID;
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        private void m_mthInsertTimeConfig(string p_strID, string[] p_strhour, string p_strFormID, object p_objDate, string p_strRegisterID, string p_strHjalririaID, string p_strEmpID)
        {
            if (p_strhour == null) return;
            for (int i = 0; i < p_strhour.Length; i++)
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_timeconfig
  (timeconfigid_chr, tempcharmainformid_chr, hjalririaid_chr, serialnumber_int, timehour_chr, record_dat, registerid_chr, operatorid_chr, modify_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                    p_strID, p_strFormID, p_strHjalririaID, i, p_strhour[i], p_objDate, p_strRegisterID, p_strEmpID);
            }
        }

        [AutoComplete]
        public long m_lngGetTimeConfig(string p_strTempChatMainFormID, string p_strHjalririaID, out DataTable Data)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.timeconfigid_chr, t.serialnumber_int, t.timehour_chr
  from t_tempchar_timeconfig t
 where t.tempcharmainformid_chr = ? and t.hjalririaid_chr = ? and t.registerid_chr is null
 order by t.serialnumber_int", out Data, p_strTempChatMainFormID, p_strHjalririaID);
        }

        /// <summary>
        /// 某病人某天的时间点(没有时为空表)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTimeConfigByDate(string p_strTempChatMainFormID, DateTime tDate, string RegesterID, string p_strHjalririaID, out DataTable Data)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.timeconfigid_chr, t.serialnumber_int, t.timehour_chr
  from t_tempchar_timeconfig t
 where t.tempcharmainformid_chr = ? and t.hjalririaid_chr = ? and t.registerid_chr = ? and t.record_dat = ?
 order by t.serialnumber_int", out Data, p_strTempChatMainFormID, p_strHjalririaID, RegesterID, tDate.Date);
        }

        [AutoComplete]
        public long m_lngUpdateTimeConfigByDate(out string TimeConfigID, string[] p_strhour, string p_strTempChatMainFormID, DateTime tDate, string RegesterID, string p_strHjalririaID, string p_strDelEmpID)
        {
            TimeConfigID = string.Empty;
            try
            {
                clsParameterSqlTool.s_lngExecute(@"delete from t_tempchar_timeconfig
 where tempcharmainformid_chr = ? and hjalririaid_chr = ? and registerid_chr = ? and record_dat = ?",
                    p_strTempChatMainFormID, p_strHjalririaID, RegesterID, tDate.Date);
                string strID = m_strNewID();
                m_mthInsertTimeConfig(strID, p_strhour, p_strTempChatMainFormID, tDate.Date, RegesterID, p_strHjalririaID, p_strDelEmpID);
                TimeConfigID = strID;
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }
        #endregion

        #region 绑定
        [AutoComplete]
        public long m_lngGetBindingSet(string TempcharMainID, string p_strHjalririaID, out DataTable SetInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.row_int, t.column_int, t.index_int, t.firstdisplay_chr, t.seconddisplaytype_int
  from t_tempchar_bindingset t
 where t.tempcharmainformid_chr = ? and t.hjalririaid_chr = ?
 order by t.row_int, t.column_int, t.index_int", out SetInfo, TempcharMainID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngInsertBindingSet(string TempcharMainID, string p_strHjalririaID, List<string> FirstDisplays, List<int> Types, int rowIndex, int columnIndex)
        {
            try
            {
                int intCount = FirstDisplays == null ? 0 : FirstDisplays.Count;
                for (int i = 0; i < intCount; i++)
                {
                    clsParameterSqlTool.s_lngExecute(@"insert into t_tempchar_bindingset
  (tempcharmainformid_chr, hjalririaid_chr, row_int, column_int, index_int, firstdisplay_chr, seconddisplaytype_int)
values (?, ?, ?, ?, ?, ?, ?)",
                        TempcharMainID, p_strHjalririaID, rowIndex, columnIndex, i, FirstDisplays[i],
                        (Types != null && i < Types.Count) ? Types[i] : 0);
                }
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }

        /// <summary>
        /// 删除绑定: isAllDel 时删除表单的全部绑定, 否则只删该行列
        /// </summary>
        [AutoComplete]
        public long m_lngDelBindingSet(string TempcharMainID, string p_strHjalririaID, string p_strDelEmpID, int rowIndex, int columnIndex, bool isAllDel)
        {
            try
            {
                if (isAllDel)
                    clsParameterSqlTool.s_lngExecute("delete from t_tempchar_bindingset where tempcharmainformid_chr = ? and hjalririaid_chr = ?", TempcharMainID, p_strHjalririaID);
                else
                    clsParameterSqlTool.s_lngExecute("delete from t_tempchar_bindingset where tempcharmainformid_chr = ? and hjalririaid_chr = ? and row_int = ? and column_int = ?",
                        TempcharMainID, p_strHjalririaID, rowIndex, columnIndex);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }
        #endregion

        #region 默认表单
        /// <summary>
        /// 取本院默认三测表, 没有时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefaultForm(string HjalririaID, out string p_strformid, out string p_strformname)
        {
            p_strformid = string.Empty;
            p_strformname = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.tempcharmainformid_chr, t.tempcharname_chr
  from t_tempchar_defaultform t, t_tempchar_mainform m
 where t.hjalririaid_chr = ? and m.tempcharmainformid_chr = t.tempcharmainformid_chr
   and m.hjalririaid_chr = t.hjalririaid_chr and m.status_int = 0", out dt, HjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strformid = dt.Rows[0]["tempcharmainformid_chr"].ToString().Trim();
                p_strformname = dt.Rows[0]["tempcharname_chr"].ToString().Trim();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngSetDefaultForm(string HjalririaID, string p_strformid, string p_strformname)
        {
            try
            {
                clsParameterSqlTool.s_lngExecute("delete from t_tempchar_defaultform where hjalririaid_chr = ?", HjalririaID);
                clsParameterSqlTool.s_lngExecute("insert into t_tempchar_defaultform (hjalririaid_chr, tempcharmainformid_chr, tempcharname_chr) values (?, ?, ?)",
                    HjalririaID, p_strformid, p_strformname);
                return 1;
            }
            catch (Exception objEx)
            {
                return m_lngError(objEx);
            }
        }
        #endregion
    }
}
