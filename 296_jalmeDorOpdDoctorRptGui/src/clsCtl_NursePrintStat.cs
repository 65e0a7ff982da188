/*
 * Builds an Oracle SQL statement that totals injection-room consumption amounts per employee and
 * item over the date range chosen on the form. The statement goes through a service proxy, and the
 * returned table is loaded into the form's data window. A derive-version check picks between two
 * statement variants. Set_GUI_Apperance has to run first, because every method here reads the
 * form's date pickers, department id or data window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Doctor.Dcl.Rpt.Data;
using jalmeDor.Opd.Doctor.Dcl.Rpt;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    public class clsCtl_NursePrintStat : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Stays null until Set_GUI_Apperance casts the MDI child to frmNursePrintStat; the cast
        /// throws if the child is another form type.
        /// </summary>
        private frmNursePrintStat m_objectViewer = null;
        private string m_strTypeID = string.Empty;
        public clsCtl_NursePrintStat()
        { }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objectViewer = (frmNursePrintStat)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 护士发药统计
        /// </summary>
        public void m_GetStat()
        {
            //如果是派生版本，新方法
            string strWhere = "";

            // The derive-version branch filters by the form's strDeptID and joins employees by the
            // recording employee. It also joins charge items with deleted_int = 0. Both branches
            // limit billtype_int to 0, 1 or 2 and cover whole days, from 00:00:00 on the start
            // date to 23:59:59 on the end date.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.WellaLor))
            {
                // Columns returned as empty strings are also listed in the outer GROUP BY, so they
                // do not split groups. The sum is taken per employee name and item name.
                strWhere = "select usercode_chr,groupname_vchr,sum(totalghmny),totaloghmny,totalzcmny,totalozcmny from (\r\n" +
                            "select c.lastname_vchr as usercode_chr,\r\n" +
                            "       d.itemname_vchr as groupname_vchr,\r\n" +
                            "       a.itemamount_dec as totalghmny,\r\n" +
                            "''as totaloghmny,\r\n" +
                            "''as totalzcmny,\r\n" +
                            "''as totalozcmny\r\n" +
                            "       --a.outpatrecipeid_chr recipeid,\r\n" +
                            "       --b.recipecount\r\n" +
                            "  from t_opr_injectroom_consumption a,\r\n" +
                            "       (select t.recordempid_chr, count(t.outpatrecipeid_chr) recipecount\r\n" +
                            "          from (select distinct a.recordempid_chr,\r\n" +
                            "                                a.recorddate_chr,\r\n" +
                            "                                a.outpatrecipeid_chr\r\n" +
                            "                  from t_opr_injectroom_consumption a\r\n" +
                            "                 where (a.billtype_int = 0 or a.billtype_int = 1 or\r\n" +
                            "                       a.billtype_int = 2)\r\n" +
                            "                   and a.execdeptid_chr = " + m_objectViewer.strDeptID + "\r\n" +
                            "                   and a.recorddate_dat between\r\n" +
                            "                       to_date('" + m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd 00:00:00") + "',\r\n" +
                            "                               'yyyy-MM-dd hh24:mi:ss') and\r\n" +
                            "                       to_date('" + m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59") + "',\r\n" +
                            "                               'yyyy-MM-dd hh24:mi:ss')) t\r\n" +
                            "         group by t.recordempid_chr) b,\r\n" +
                            "       t_bse_employee c,\r\n" +
                            "       t_bse_chargeitem d\r\n" +
                            " where a.recordempid_chr = c.empid_chr(+)\r\n" +
                            "   and a.recordempid_chr = b.recordempid_chr(+)\r\n" +
                            "   and a.itemid_chr = d.itemid_chr(+) and d.deleted_int = 0\r\n" +
                            "   and (a.billtype_int = 0 or a.billtype_int = 1 or a.billtype_int = 2)\r\n" +
                            "   and a.execdeptid_chr = " + m_objectViewer.strDeptID + "\r\n" +
                            "   and a.recorddate_dat between\r\n" +
                            "       to_date('" + m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd 00:00:00") + "',\r\n" +
                            "               'yyyy-MM-dd hh24:mi:ss') and\r\n" +
                            "       to_date('" + m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59") + "',\r\n" +
                            "               'yyyy-MM-dd hh24:mi:ss')) zz \r\n" +
                            "group by zz.usercode_chr,zz.groupname_vchr,zz.totaloghmny,zz.totalzcmny,zz.totalozcmny ";
            }
            else
            {
                // This branch joins employees by executing employee and filters by the global
                // m_strHJALRIRIAID_CHR instead of the department. The department condition sits
                // behind "--", so Oracle ignores it. Items are labelled as name followed by spec
                // in parentheses.
                strWhere = "select usercode_chr,groupname_vchr,sum(totalghmny),totaloghmny,totalzcmny,totalozcmny\r\n" +
                        "                        from (select c.lastname_vchr as usercode_chr,\r\n" +
                        "                                       a.itemname_vchr || '(' || a.itemspec_vchr || ')' as groupname_vchr,\r\n" +
                        "                                       a.itemamount_dec as totalghmny,\r\n" +
                        "                                       '' as totaloghmny,\r\n" +
                        "                                       '' as totalozcmny,\r\n" +
                        "                                       '' as totalzcmny\r\n" +
                        "                                  from t_opr_injectroom_consumption a,\r\n" +
                        "                                       t_bse_employee c\r\n" +
                        "                                 where a.execempid_chr = c.empid_chr\r\n" +
                        "                                   and (a.billtype_int = 0 or a.billtype_int = 1 or a.billtype_int = 2)\r\n" +
                        "                                   --and a.execdeptid_chr=" + m_objectViewer.strDeptID + "\r\n" +
                        "                                   and a.hjalririaid_chr=" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "\r\n" +
                        "                                   and a.recorddate_dat between\r\n" +
                        "                                       to_date('" + m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd 00:00:00") + "', 'yyyy-MM-dd hh24:mi:ss') and\r\n" +
                        "                                       to_date('" + m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59") + "', 'yyyy-MM-dd hh24:mi:ss')) zz\r\n" +
                        "                                       group by zz.usercode_chr,zz.groupname_vchr,zz.totaloghmny,zz.totalzcmny,zz.totalozcmny ";
            }

            // The range caption on the data window is updated before the query runs.
            m_mthSetTrans();
          
            Inf_clsMedBadnessCardSvc svc = clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
            bool blnhResult = false;
            DataTable dt = new DataTable();
            try
            {
                // If the service returns false, a message box appears; an exception is only
                // logged. In both cases dt stays an empty table, so the display is still reset and
                // ends up with no rows.
                blnhResult = svc.m_blnNursePrintStat(strWhere,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                if (!blnhResult)
                {
                    MessageBox.Show("中注护士报表数据获取失败！", "康联平台", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsInfectionStat_Svc)操作异常，" + ex.Message);
            }

            // The table is renamed before it is handed to Retrieve.
            dt.TableName = "t_bse_employee";
            this.m_objectViewer.m_dwShow.Reset();

            // Repainting is switched off while rows load, then turned back on, and the control is
            // refreshed once.
            m_objectViewer.m_dwShow.SetRedrawOff();
            m_objectViewer.m_dwShow.Retrieve(dt);
            this.m_objectViewer.m_dwShow.SetRedrawOn();
            this.m_objectViewer.m_dwShow.Refresh();
        }

        internal void m_mthSetTrans()
        {
            // Writes the range into the t_statedate text as yyyy-MM-dd ~ yyyy-MM-dd; the text is
            // wrapped in single quotes inside the Modify expression.
            m_objectViewer.m_dwShow.Modify("t_statedate.text='统计范围:" + m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " ~ " + m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + "'");
        }
        internal void m_mthSetTrans1()
        {
            // Setting the object to null and then to the named object reloads the layout. The
            // caption Modify has to come after this, because it applies to whichever object is
            // loaded at that moment.
            this.m_objectViewer.m_dwShow.DataWindowObject = null;
            this.m_objectViewer.m_dwShow.DataWindowObject = "d_bih_reportgroupearningcollect";
            m_objectViewer.m_dwShow.Modify("t_statedate.text='统计范围:" + m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " ~ " + m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + "'");
        }
        internal void m_mthInitTransation()
        {
        }
    }
}
