/*
 * Fills two DataWindow reports with resident record-building counts for a date range: a one-row
 * record sheet and a monthly progress sheet. Each method sets header texts from the global
 * hjalriria name. The progress sheet also uses the logged-in employee and today's date. Each then
 * asks the domain object for a counts table, reads only its first row, derives subtotal and total
 * figures and writes a single report row. Set_GUI_Apperance links the hosting form, while the
 * report methods work only on the DataWindowControl they are given. Both methods show a busy
 * animation during the query and close it in a finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Base.Gui;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民建档情况统计分析表
    /// </summary>
    public class clsCtl_InhabitantBookbuildingStatistics : clsController_Base
    {
        /// <summary>
        /// The hosting form must be a frmInhabitantBookbuildingStatistics, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmInhabitantBookbuildingStatistics)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Hosting form, assigned in Set_GUI_Apperance; it is null until then.
        /// </summary>
        private frmInhabitantBookbuildingStatistics m_objView;
        /// <summary>
        /// Domain object that runs both statistics queries; it is created once in the constructor
        /// and reused for every call.
        /// </summary>
        private clsDcl_InhabitantBookbuildingStatistics m_objDomain;
        public clsCtl_InhabitantBookbuildingStatistics()
        {
            m_objDomain = new clsDcl_InhabitantBookbuildingStatistics();
        }

        #region 里面的函数，自己写的东东就在下面

        

        /// <summary>
        /// 显示居民建档情况卡片,统计数据查询
        /// </summary>
        /// <param name="p_dwRpt"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        internal void m_mthSelectDayRecord(DataWindowControl p_dwRpt, string p_strStartDate, string p_strEndDate)
        {
            // One hjalriria name feeds the title, the unit label and the place column of the
            // report.
            string l_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;//中心名称
            // Modify takes a DataWindow property expression. The hjalriria name is spliced inside
            // single quotes as a string literal.
            p_dwRpt.Modify("t_jdunit.text = '" + l_strHjalririaName + "居民健康档案建档情况记录表'");            //标题
            p_dwRpt.Modify("bookbuildingunit.text = '" + l_strHjalririaName + "'");                                     //建档单位
            // Starts the busy animation. CloseAvi in the finally block ends it on every path,
            // including errors and the no-data message.
            clsCommon.PlayAvi("正在查询，请稍候...");
            try
            {
                System.Data.DataTable m_dtbDayRecord = null;
                // The domain call returns a status code and hands the counts table back through
                // the out parameter. Only a status above zero with a non-null table of at least
                // one row is treated as success.
                long l_lngRes = m_objDomain.m_lngInhabitantBookbuildingStatistics(p_strStartDate, p_strEndDate, out m_dtbDayRecord);
                // Reset clears rows from any earlier query, so an empty or failed query leaves a
                // blank report instead of stale figures. Redraw is then frozen while the row is
                // written.
                p_dwRpt.Reset();
                p_dwRpt.SetRedrawOff();
                if (l_lngRes > 0 && m_dtbDayRecord != null && m_dtbDayRecord.Rows.Count > 0)
                {
                    // Staging table that only gives dtrow its schema. The row is never added to
                    // it; its values are read back from dtrow straight into the DataWindow.
                    DataTable dtb_dayRecord = new DataTable();
                    dtb_dayRecord.Columns.Add("bookbuildingdate");//日期
                    dtb_dayRecord.Columns.Add("bookbuildingplace");//地点
                    dtb_dayRecord.Columns.Add("oldpeople1");//老年
                    dtb_dayRecord.Columns.Add("moonagechildren1");//月龄儿童
                    dtb_dayRecord.Columns.Add("agechildren1");//岁以下儿童
                    dtb_dayRecord.Columns.Add("maternal1");//孕产妇
                    dtb_dayRecord.Columns.Add("gxy1");//高血压
                    dtb_dayRecord.Columns.Add("tnb1");//糖尿病
                    dtb_dayRecord.Columns.Add("jsb1");//精神疾病
                    dtb_dayRecord.Columns.Add("xj1");//小计1
                    dtb_dayRecord.Columns.Add("hj1");//合计1
                    dtb_dayRecord.Columns.Add("oldpeople2");//老年
                    dtb_dayRecord.Columns.Add("moonagechildren2");//月龄儿童
                    dtb_dayRecord.Columns.Add("agechildren2");//岁以下儿童
                    dtb_dayRecord.Columns.Add("maternal2");//孕产妇
                    dtb_dayRecord.Columns.Add("gxy2");//高血压
                    dtb_dayRecord.Columns.Add("tnb2");//糖尿病
                    dtb_dayRecord.Columns.Add("jsb2");//精神疾病
                    dtb_dayRecord.Columns.Add("xj2"); //小计2
                    dtb_dayRecord.Columns.Add("jdrshj"); //建档人数合计
                    dtb_dayRecord.Columns.Add("jdzrs"); //建档总人数
                    // Builds the period label as month.day~month.day with no leading zeros. For
                    // example, month 3 day 5 to month 3 day 31 gives "3.5~3.31". The year is
                    // dropped, so a range across years shows only months and days. An unparsable
                    // date throws FormatException, which the catch block reports.
                    string l_strDate = System.Convert.ToString(System.Convert.ToDateTime(p_strStartDate).Month.ToString() + "." + System.Convert.ToDateTime(p_strStartDate).Day.ToString()
                        + "~" + System.Convert.ToDateTime(p_strEndDate).Month.ToString() + "." + System.Convert.ToDateTime(p_strEndDate).Day.ToString());
                    // Only the first row of the query result is read. A DBNull or non-numeric
                    // count makes Convert.ToInt32 throw, which lands in the catch block. xj adds
                    // the three disease counts: gxy 4, tnb 3 and mentalill 1 give 8.
                    int xj = System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["gxy"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["tnb"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["mentalill"]);
                    // hj adds xj to the four group counts. With xj 8, oldpeople 10, children1 2,
                    // children2 5 and maternal 1, hj is 26.
                    int hj = xj
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["oldpeople"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["children1"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["children2"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["maternal"]);
                    DataRow dtrow = dtb_dayRecord.NewRow();
                    dtrow["bookbuildingdate"] = l_strDate;
                    dtrow["bookbuildingplace"] = l_strHjalririaName;
                    // The columns ending in 1 are only blanked here and are never written to the
                    // report, so those cells keep whatever InsertRow gives them.
                    dtrow["oldpeople1"] = "";
                    dtrow["moonagechildren1"] = "";
                    dtrow["agechildren1"] = "";
                    dtrow["maternal1"] = "";
                    dtrow["gxy1"] = "";
                    dtrow["tnb1"] = "";
                    dtrow["jsb1"] = "";
                    dtrow["xj1"] = "";
                    dtrow["hj1"] = "";
                    // Query columns map to report columns by meaning, not by matching names:
                    // children1 goes to moonagechildren2, children2 to agechildren2 and mentalill
                    // to jsb2.
                    dtrow["oldpeople2"] = m_dtbDayRecord.Rows[0]["oldpeople"];
                    dtrow["moonagechildren2"] = m_dtbDayRecord.Rows[0]["children1"];
                    dtrow["agechildren2"] = m_dtbDayRecord.Rows[0]["children2"];
                    dtrow["maternal2"] = m_dtbDayRecord.Rows[0]["maternal"];
                    dtrow["gxy2"] = m_dtbDayRecord.Rows[0]["gxy"];
                    dtrow["tnb2"] = m_dtbDayRecord.Rows[0]["tnb"];
                    dtrow["jsb2"] = m_dtbDayRecord.Rows[0]["mentalill"];
                    dtrow["xj2"] = xj;
                    // The same total feeds both jdrshj and jdzrs.
                    dtrow["jdrshj"] = hj;
                    dtrow["jdzrs"] = hj;
                    //插入数据
                    int i = p_dwRpt.InsertRow();
                    p_dwRpt.SetItemString(i, "bookbuildingdate", l_strDate);
                    p_dwRpt.SetItemString(i, "bookbuildingplace", dtrow["bookbuildingplace"].ToString());
                    // Each count is converted to int before SetItemDouble, where the int widens to
                    // double without loss.
                    p_dwRpt.SetItemDouble(i, "oldpeople2", System.Convert.ToInt32(dtrow["oldpeople2"]));
                    p_dwRpt.SetItemDouble(i, "moonagechildren2", System.Convert.ToInt32(dtrow["moonagechildren2"]));
                    p_dwRpt.SetItemDouble(i, "agechildren2", System.Convert.ToInt32(dtrow["agechildren2"]));
                    p_dwRpt.SetItemDouble(i, "maternal2", System.Convert.ToInt32(dtrow["maternal2"]));
                    p_dwRpt.SetItemDouble(i, "gxy2", System.Convert.ToInt32(dtrow["gxy2"]));
                    p_dwRpt.SetItemDouble(i, "tnb2", System.Convert.ToInt32(dtrow["tnb2"]));
                    p_dwRpt.SetItemDouble(i, "jsb2", System.Convert.ToInt32(dtrow["jsb2"]));
                    p_dwRpt.SetItemDouble(i, "xj2", xj);
                    p_dwRpt.SetItemDouble(i, "jdrshj", hj);
                    p_dwRpt.SetItemDouble(i, "jdzrs", hj);                    
                }
                else
                {
                    // Reached when the status is zero or below, the table is null or it has no
                    // rows. The report stays empty from Reset.
                    System.Windows.Forms.MessageBox.Show("没有检索到数据！", "系统提示"
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Group calculation, sort, redraw and refresh run on both branches, so the empty
                // report is repainted too.
                p_dwRpt.CalculateGroups();
                p_dwRpt.Sort();
                p_dwRpt.SetRedrawOn();
                p_dwRpt.Refresh();
            }
            catch (Exception objEx)
            {
                string l_strMsg = objEx.Message;
                // Redraw is turned back on here because the failure may come after SetRedrawOff,
                // which would leave the control frozen.
                p_dwRpt.SetRedrawOn();
                System.Windows.Forms.MessageBox.Show(l_strMsg, "系统提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                clsCommon.CloseAvi();
            }
        }

        /// <summary>
        /// 居民建档情况月进度统计表
        /// </summary>
        /// <param name="p_dwRpt"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        internal void m_mthSelectProgressForm(DataWindowControl p_dwRpt, string p_strStartDate, string p_strEndDate)
        {
            // Same flow as the record sheet. The header also carries the statistics month, the
            // operator from the login info, and today's date as the fill date.
            string l_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;//中心名称
            string l_strEmpName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;                //操作员
            // Only the start date sets the month in the title, as a four-digit year and two-digit
            // month with the 年 and 月 characters. The end date only bounds the query.
            string l_strMonth = System.Convert.ToDateTime(p_strStartDate).ToString("yyyy年MM月");   //统计月份
            p_dwRpt.Modify("t_jdunit.text = '" + l_strMonth + l_strHjalririaName + "居民健康档案建档情况进度表'");            //标题
            p_dwRpt.Modify("t_town.text = '" + l_strHjalririaName + "'");                                                             //乡镇名称
            p_dwRpt.Modify("t_fillunit.text = '" + l_strHjalririaName + "'");                                                       //填报单位
            p_dwRpt.Modify("t_fillperson.text = '" + l_strEmpName + "'");                                                             //操作员
            p_dwRpt.Modify("t_filldate.text = '" + System.DateTime.Now.ToString("yyyy年MM月dd日") + "'");              //填表日期
            clsCommon.PlayAvi("正在查询，请稍候...");
            try
            {
                System.Data.DataTable m_dtbDayRecord = null;
                // Status code and counts table come back as in the record sheet. The table is read
                // through its by* and lj* columns.
                long l_lngRes = m_objDomain.m_lngInhabitantBookbuildingProgress(p_strStartDate, p_strEndDate, out m_dtbDayRecord);
                p_dwRpt.Reset();
                p_dwRpt.SetRedrawOff();
                if (l_lngRes > 0 && m_dtbDayRecord != null && m_dtbDayRecord.Rows.Count > 0)
                {
                    // Staging table again. The yj* and *ratio columns are only blanked in dtrow
                    // and never written to the DataWindow, so only the village name, by* and lj*
                    // cells get values.
                    DataTable dtb_dayRecord = new DataTable();
                    dtb_dayRecord.Columns.Add("villagecommittee");    //村委会名称
                    dtb_dayRecord.Columns.Add("totalpopulation");     //目标人口建档总数
                    dtb_dayRecord.Columns.Add("yjoldpeople");         //预计60岁以上老年人
                    dtb_dayRecord.Columns.Add("yjmoonagechildren");   //预计0-6岁以下儿童
                    dtb_dayRecord.Columns.Add("yjagechildren");       //预计6-36个月以下儿童
                    dtb_dayRecord.Columns.Add("yjmaternal");          //预计孕产妇
                    dtb_dayRecord.Columns.Add("yjgxy");               //预计高血压
                    dtb_dayRecord.Columns.Add("yjtnb");               //预计糖尿病
                    dtb_dayRecord.Columns.Add("yjjsb");               //预计精神疾病
                    dtb_dayRecord.Columns.Add("yjxj");                //预计小计
                    dtb_dayRecord.Columns.Add("yjhj");                //预计合计
                    dtb_dayRecord.Columns.Add("byoldpeople");         //累计60岁以上老年人
                    dtb_dayRecord.Columns.Add("bymoonagechildren");   //累计0-6岁以下儿童
                    dtb_dayRecord.Columns.Add("byagechildren");       //累计6-36个月以下儿童
                    dtb_dayRecord.Columns.Add("bymaternal");          //累计孕产妇
                    dtb_dayRecord.Columns.Add("bygxy");               //累计高血压
                    dtb_dayRecord.Columns.Add("bytnb");               //累计糖尿病
                    dtb_dayRecord.Columns.Add("byjsb");               //累计精神疾病
                    dtb_dayRecord.Columns.Add("byxj");                //累计小计
                    dtb_dayRecord.Columns.Add("byhj");                //累计合计
                    dtb_dayRecord.Columns.Add("ljoldpeople");         //当月新增累计60岁以上老年人
                    dtb_dayRecord.Columns.Add("ljmoonagechildren");   //当月新增累计0-6岁以下儿童
                    dtb_dayRecord.Columns.Add("ljagechildren");       //当月新增累计6-36个月以下儿童
                    dtb_dayRecord.Columns.Add("ljmaternal");          //当月新增累计孕产妇
                    dtb_dayRecord.Columns.Add("ljgxy");               //当月新增累计高血压
                    dtb_dayRecord.Columns.Add("ljtnb");               //当月新增累计糖尿病
                    dtb_dayRecord.Columns.Add("ljjsb");               //当月新增累计精神疾病
                    dtb_dayRecord.Columns.Add("ljxj");                //当月新增累计小计
                    dtb_dayRecord.Columns.Add("ljhj");                //当月新增累计合计
                    dtb_dayRecord.Columns.Add("oldpeopleratio");      //累计完成60岁以上老年人
                    dtb_dayRecord.Columns.Add("moonagechildrenratio");//累计完成0-6岁以下儿童
                    dtb_dayRecord.Columns.Add("agechildrenratio");    //累计完成6-36个月以下儿童
                    dtb_dayRecord.Columns.Add("maternalratio");       //累计完成孕产妇
                    dtb_dayRecord.Columns.Add("gxyratio");            //累计完成高血压
                    dtb_dayRecord.Columns.Add("tnbratio");            //累计完成糖尿病
                    dtb_dayRecord.Columns.Add("jsbratio");            //累计完成精神疾病
                    dtb_dayRecord.Columns.Add("xjratio");             //累计完成小计
                    dtb_dayRecord.Columns.Add("hjratio");             //累计完成合计
                    dtb_dayRecord.Columns.Add("xqrkjdratio");         //向上级卫生主题机构报告辖区人口建档率
                    // dqbyxj and dqbyhj apply the record sheet's subtotal and total rule to the
                    // by* counts of the first row: bygxy, bytnb and bymentalill are summed, then
                    // the four by* group counts are added.
                    int dqbyxj = System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["bygxy"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["bytnb"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["bymentalill"]);
                    int dqbyhj = dqbyxj
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["byoldpeople"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["bychildren1"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["bychildren2"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["bymaternal"]);
                    // ljxj and ljhj apply the same rule to the lj* counts. For example, ljgxy 2,
                    // ljtnb 1 and ljmentalill 0 give 3; adding ljoldpeople 3, ljchildren1 0,
                    // ljchildren2 1 and ljmaternal 0 gives 7.
                    int ljxj = System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["ljgxy"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["ljtnb"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["ljmentalill"]);
                    int ljhj = ljxj
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["ljoldpeople"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["ljchildren1"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["ljchildren2"])
                        + System.Convert.ToInt32(m_dtbDayRecord.Rows[0]["ljmaternal"]);
                    DataRow dtrow = dtb_dayRecord.NewRow();
                    dtrow["villagecommittee"] = l_strHjalririaName;
                    dtrow["totalpopulation"] = "";
                    dtrow["yjoldpeople"] = "";
                    dtrow["yjmoonagechildren"] = "";
                    dtrow["yjagechildren"] = "";
                    dtrow["yjmaternal"] = "";
                    dtrow["yjgxy"] = "";
                    dtrow["yjtnb"] = "";
                    dtrow["yjjsb"] = "";
                    dtrow["yjxj"] = "";
                    dtrow["yjhj"] = "";
                    dtrow["byoldpeople"] = m_dtbDayRecord.Rows[0]["byoldpeople"];
                    // As in the record sheet, children1 maps to the moonagechildren column,
                    // children2 to agechildren and mentalill to jsb.
                    dtrow["bymoonagechildren"] = m_dtbDayRecord.Rows[0]["bychildren1"];
                    dtrow["byagechildren"] = m_dtbDayRecord.Rows[0]["bychildren2"];
                    dtrow["bymaternal"] = m_dtbDayRecord.Rows[0]["bymaternal"];
                    dtrow["bygxy"] = m_dtbDayRecord.Rows[0]["bygxy"];
                    dtrow["bytnb"] = m_dtbDayRecord.Rows[0]["bytnb"];
                    dtrow["byjsb"] = m_dtbDayRecord.Rows[0]["bymentalill"];
                    dtrow["byxj"] = dqbyxj;
                    dtrow["byhj"] = dqbyhj;
                    dtrow["ljoldpeople"] = m_dtbDayRecord.Rows[0]["ljoldpeople"];
                    dtrow["ljmoonagechildren"] = m_dtbDayRecord.Rows[0]["ljchildren1"];
                    dtrow["ljagechildren"] = m_dtbDayRecord.Rows[0]["ljchildren2"];
                    dtrow["ljmaternal"] = m_dtbDayRecord.Rows[0]["ljmaternal"];
                    dtrow["ljgxy"] = m_dtbDayRecord.Rows[0]["ljgxy"];
                    dtrow["ljtnb"] = m_dtbDayRecord.Rows[0]["ljtnb"];
                    dtrow["ljjsb"] = m_dtbDayRecord.Rows[0]["ljmentalill"];
                    dtrow["ljxj"] = ljxj;
                    dtrow["ljhj"] = ljhj;
                    dtrow["oldpeopleratio"] = "";
                    dtrow["moonagechildrenratio"] = "";
                    dtrow["agechildrenratio"] = "";
                    dtrow["maternalratio"] = "";
                    dtrow["gxyratio"] = "";
                    dtrow["tnbratio"] = "";
                    dtrow["jsbratio"] = "";
                    dtrow["xjratio"] = "";
                    dtrow["hjratio"] = "";
                    dtrow["xqrkjdratio"] = "";
                    //插入数据
                    int i = p_dwRpt.InsertRow();
                    // The village committee cell holds the hjalriria name, the same text as the
                    // town and fill-unit labels.
                    p_dwRpt.SetItemString(i, "villagecommittee", l_strHjalririaName);
                    p_dwRpt.SetItemDouble(i, "byoldpeople", System.Convert.ToInt32(dtrow["byoldpeople"]));
                    p_dwRpt.SetItemDouble(i, "bymoonagechildren", System.Convert.ToInt32(dtrow["bymoonagechildren"]));
                    p_dwRpt.SetItemDouble(i, "byagechildren", System.Convert.ToInt32(dtrow["byagechildren"]));
                    p_dwRpt.SetItemDouble(i, "bymaternal", System.Convert.ToInt32(dtrow["bymaternal"]));
                    p_dwRpt.SetItemDouble(i, "bygxy", System.Convert.ToInt32(dtrow["bygxy"]));
                    p_dwRpt.SetItemDouble(i, "bytnb", System.Convert.ToInt32(dtrow["bytnb"]));
                    p_dwRpt.SetItemDouble(i, "byjsb", System.Convert.ToInt32(dtrow["byjsb"]));
                    p_dwRpt.SetItemDouble(i, "byxj", dqbyxj);
                    p_dwRpt.SetItemDouble(i, "byhj", dqbyhj);
                    p_dwRpt.SetItemDouble(i, "ljoldpeople", System.Convert.ToInt32(dtrow["ljoldpeople"]));
                    p_dwRpt.SetItemDouble(i, "ljmoonagechildren", System.Convert.ToInt32(dtrow["ljmoonagechildren"]));
                    p_dwRpt.SetItemDouble(i, "ljagechildren", System.Convert.ToInt32(dtrow["ljagechildren"]));
                    p_dwRpt.SetItemDouble(i, "ljmaternal", System.Convert.ToInt32(dtrow["ljmaternal"]));
                    p_dwRpt.SetItemDouble(i, "ljgxy", System.Convert.ToInt32(dtrow["ljgxy"]));
                    p_dwRpt.SetItemDouble(i, "ljtnb", System.Convert.ToInt32(dtrow["ljtnb"]));
                    p_dwRpt.SetItemDouble(i, "ljjsb", System.Convert.ToInt32(dtrow["ljjsb"]));
                    p_dwRpt.SetItemDouble(i, "ljxj", ljxj);
                    p_dwRpt.SetItemDouble(i, "ljhj", ljhj);
                }
                else
                {
                    // MessageBoxIcon.Asterisk has the same value as Information, so this prompt
                    // looks the same as the one in the record sheet.
                    System.Windows.Forms.MessageBox.Show("没有检索到数据！", "系统提示"
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                p_dwRpt.CalculateGroups();
                p_dwRpt.Sort();
                p_dwRpt.SetRedrawOn();
                p_dwRpt.Refresh();
            }
            catch (Exception objEx)
            {
                string l_strMsg = objEx.Message;
                p_dwRpt.SetRedrawOn();
                System.Windows.Forms.MessageBox.Show(l_strMsg, "系统提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                clsCommon.CloseAvi();
            }
        }

        #endregion
    }
}
