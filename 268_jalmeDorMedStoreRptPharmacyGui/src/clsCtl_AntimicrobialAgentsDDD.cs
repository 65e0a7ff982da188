/*
 * Builds an antimicrobial DDD usage report for a date range. It composes one SQL statement that
 * nets issue and return quantities from two detail tables and groups them by medicine, preparation
 * type, spec, DDD value and department. The statement goes to the form's DataWindow, which runs it
 * over the form's transaction. A progress bar covers the work, any exception is shown in a message
 * box, and the SQL text is logged only after a retrieve that did not throw.
 */
using System;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_AntimicrobialAgentsDDD : clsController_Base
    {
        #region 定义变量
        private frmAntimicrobialAgentsDDD m_objViewer;
        private clsDcl_MedPurchaseSellStock m_objDomain;
        #endregion

        #region 构造函数
        public clsCtl_AntimicrobialAgentsDDD()
        {
            this.m_objDomain = new clsDcl_MedPurchaseSellStock();
        }
        #endregion

        #region 初始化方法
        /// <summary>
        /// 事件委托初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmAntimicrobialAgentsDDD)frmMDI_Child_Base_in;
        }
        #endregion

        #region 药品进销存查询
        /// <summary>
        /// Both dates are expected as yyyy-MM-dd text, since the SQL appends a time to each and
        /// parses it with the format 'yyyy-MM-dd hh24:mi:ss'.
        /// </summary>
        internal void m_mthQuery(string p_strStartDate, string p_strEndDate)
        {
            ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            try
            {
                string hjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                string titleName = hjalririaName + "---抗菌药物使用DDD检测";
                string strSQL = "";
                // Quotes are doubled only in the values spliced into the SQL; the header text
                // below uses the raw dates.
                string strStartDate = m_strEscapeSqlValue(p_strStartDate);
                string strEndDate = m_strEscapeSqlValue(p_strEndDate);

                // Rows with state or type 0 are dropped. In the recipe table type 2 keeps its sign
                // and in the put-medicine table type 1 does; all other types count negative. ddds
                // is the net quantity divided by dddvalue_int and rounded to two places, e.g. 30 /
                // 4 = 7.5, and the condition dddvalue_int <> 0 keeps that division away from zero.
                // The (+) joins keep rows that lack a preparation type or department.
                strSQL = "select t2.medicinename_vchr medicinename,\r\n       t4.medicinepreptypename_vchr preptypename,\r\n       t2.medspec_vchr medspec,\r\n       t2.dddvalue_int dddvalue,\r\n       t3.deptname_vchr deptname,\r\n       sum(ipamount_int) ipamount,\r\n       round(sum(ipamount_int) / t2.dddvalue_int, 2) ddds\r\n  from (select t.medicineid_chr,\r\n               t.deptid_chr,\r\n               decode(t.type_int, 2, t.ipamount_int, -1 * t.ipamount_int) ipamount_int,\r\n               decode(t.type_int, 2, t.opamount_int, -1 * t.opamount_int) opamount_int\r\n          from t_ds_recipeaccount_detail t\r\n         where t.state_int <> 0\r\n           and t.type_int <> 0\r\n           and t.operatedate_dat between\r\n                to_date('" + strStartDate + " 00:00:00', 'yyyy-MM-dd hh24:mi:ss') and\r\n                to_date('" + strEndDate + " 23:59:59', 'yyyy-MM-dd hh24:mi:ss')\r\n        union all\r\n        select t.medicineid_chr,\r\n               t.deptid_chr,\r\n               decode(t.type_int, 1, t.ipamount_int, -1 * t.ipamount_int) ipamount_int,\r\n               decode(t.type_int, 1, t.opamount_int, -1 * t.opamount_int) opamount_int\r\n          from t_ds_putmedaccount_detail t\r\n         where t.state_int <> 0\r\n           and t.type_int <> 0\r\n           and t.operatedate_dat between\r\n                 to_date('" + strStartDate + " 00:00:00', 'yyyy-MM-dd hh24:mi:ss') and\r\n                 to_date('" + strEndDate + " 23:59:59', 'yyyy-MM-dd hh24:mi:ss')) t1,\r\n       t_bse_medicine t2,\r\n       t_bse_deptdesc t3,\r\n       t_aid_medicinepreptype t4\r\n where t1.medicineid_chr = t2.medicineid_chr\r\n   and t2.antibiotics_int = 1 \r\n   and t2.deleted_int = 0\r\n   and t2.dddvalue_int <> 0\r\n   and t2.medicinepreptype_chr = t4.medicinepreptype_chr(+)\r\n   and t1.deptid_chr = t3.deptid_chr(+)\r\n group by t2.medicinename_vchr,\r\n          t4.medicinepreptypename_vchr,\r\n          t2.medspec_vchr,\r\n          t2.dddvalue_int,\r\n          t3.deptname_vchr ";
                // Clearing and reassigning the object on each query gives the Modify and
                // SetSqlSelect calls below a freshly loaded layout.
                m_objViewer.DataWindowControl.DataWindowObject = null;
                m_objViewer.DataWindowControl.DataWindowObject = "antimicrobialagentsddd";
                m_objViewer.DataWindowControl.Modify("t_date.text = '统计时间： 从 " + p_strStartDate + " 到 " + p_strEndDate + "'");
                m_objViewer.DataWindowControl.Modify("t_title.text = '" + titleName + "'");
                m_objViewer.DataWindowControl.PrintProperties.Preview = false;
                // The transaction has to be set before Retrieve, which runs the SQL just passed to
                // SetSqlSelect.
                m_objViewer.DataWindowControl.SetTransaction(m_objViewer.pbTrans);
                m_objViewer.DataWindowControl.SetSqlSelect(strSQL);
                m_objViewer.DataWindowControl.Retrieve();
                m_objViewer.DataWindowControl.CalculateGroups();
                clsPublic.WriteSQLLog("抗菌药物使用DDD检测", strSQL);
            }
            catch (Exception ex)
            {
                clsMessageBox.Show("出错：" + ex.Message.ToString());
            }
            finally
            {
                ProgressBar.Hide();
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string m_strEscapeSqlValue(string p_strValue)
        {
            // Null passes through unchanged; otherwise each single quote is doubled, so a'b
            // becomes a''b.
            if (p_strValue == null)
                return null;
            return p_strValue.Replace("'", "''");
        }
        #endregion
    }
}
