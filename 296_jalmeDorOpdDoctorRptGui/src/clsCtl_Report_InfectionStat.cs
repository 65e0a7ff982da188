/*
 * Runs an infection-related report form: it picks the report title and data window layout from the
 * form's type ID, fetches rows for the chosen date range from a service, computes each row's age
 * and loads the rows into the form's data window. Set_GUI_Apperance must run first, because it
 * stores the form that every other method reads. m_mthFindEmployeeTreatFeeData calls
 * m_mthSetCommonInfo, which writes the header texts and calls the service, then fills the age
 * column and redraws the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    public class clsCtl_Report_InfectionStat : clsController_Base
    {
        private frmInfectionStat m_objViewer;
        private string m_strTypeID = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Report_InfectionStat()
        { }

        /// <summary>
        /// 设置控制外观样式
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the form is not a frmInfectionStat; the stored viewer is what all
            // later calls work on.
            this.m_objViewer = (frmInfectionStat)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        internal void m_mthFindEmployeeTreatFeeData()
        {
            try
            {
                this.m_objViewer.Cursor = Cursors.WaitCursor;

                //进度条显示
                ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");

                /*工具栏-查询-1.获取查询条件*/
                DataTable objDataTable = m_mthSetCommonInfo();
                // A null table (the service call threw) or an empty one leaves the grid's old rows
                // in place, although the header texts have already been rewritten.
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    int m_intCount = objDataTable.Rows.Count;
                    DataRow objRow = null;

                    // One flag variable is passed by reference to every age calculation without
                    // being reset between rows.
                    int intFlag = 0;
                    for (int i = 0; i < m_intCount; i++)
                    {
                        objRow = objDataTable.Rows[i];

                        // Age is measured up to the row's modifydate_dat, not up to today; an
                        // unparsable date throws, ends the loop and lands in the catch, so no rows
                        // are loaded.
                        objRow["age"] = clsCalculateAge.s_strCalAge(objRow["birth_dat"].ToString(), DateTime.Parse(objRow["modifydate_dat"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref intFlag);
                    }

                    // Redraw stays off while resetting, retrieving, sorting and grouping, so the
                    // grid repaints once; groups are calculated after the sort so they follow the
                    // sorted order.
                    this.m_objViewer.DataWindowControl.SetRedrawOff();
                    this.m_objViewer.DataWindowControl.Reset();
                    this.m_objViewer.DataWindowControl.Retrieve(objDataTable);
                    this.m_objViewer.DataWindowControl.Sort();
                    this.m_objViewer.DataWindowControl.CalculateGroups();
                    this.m_objViewer.DataWindowControl.SetRedrawOn();

                    this.m_objViewer.DataWindowControl.Refresh();
                }
            }
            catch (Exception objEx)
            {
                // Errors here are only logged, with no message shown to the user.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
            }
            finally
            {
                this.m_objViewer.Cursor = Cursors.Default;
                ProgressBar.Hide();
            }
        }

        /// <summary>
        /// 设置共用的部分
        /// </summary>
        internal DataTable m_mthSetCommonInfo()
        {
            DataTable objDataTable = null;
            /*工具栏-查询-1.获取查询条件*/
            string strHjalririaName = clsOpdPublic.m_strGetHjalririaName(((frmMDI_Child_Base)this.m_objViewer).LoginInfo.m_strHjalririaId);
            // t_4 takes the hjalriria name plus the form's Text, so m_mthInitForm must run first
            // for the title to name the report.
            this.m_objViewer.DataWindowControl.Modify("t_4.text='" + strHjalririaName + this.m_objViewer.Text.Trim() + "'");
            // The header shows the full picker values, time included, while the query below always
            // spans whole days.
            this.m_objViewer.DataWindowControl.Modify("t_6.text='" + this.m_objViewer.dtpStart.Value.ToString() + "至" + this.m_objViewer.dtpEnd.Value.ToString() + "'");
            this.m_objViewer.DataWindowControl.Refresh();

            // Padding to midnight and 23:59:59 includes both end days entirely; for example, 3 May
            // to 5 May queries 3 May 00:00:00 through 5 May 23:59:59, and the round trip through
            // ToShortDateString and DateTime.Parse relies on the current culture.
            string strStartDate = this.m_objViewer.dtpStart.Value.ToShortDateString() + " 00:00:00";
            string strEndDate = this.m_objViewer.dtpEnd.Value.ToShortDateString() + " 23:59:59";

            Inf_clsInfectionStat_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsInfectionStat_Svc>();
            long lngRes = 0;
            Inf_clsInfectionStat_Svc objProxy = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<Inf_clsInfectionStat_Svc>();
                // The type ID read from the form selects which report's rows the service returns,
                // together with the global hjalriria ID.
                lngRes = objSvc.m_lngGetProperData(DateTime.Parse(strStartDate), DateTime.Parse(strEndDate), this.m_objViewer.m_strTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objDataTable);
                // A negative result only triggers the message; the table the service set is still
                // returned to the caller.
                if (lngRes < 0)
                {
                    MessageBox.Show("获取传染病相关报表数据失败！", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsInfectionStat_Svc)操作异常，" + objEx.Message);
                MessageBox.Show("获取传染病相关报表数据失败！", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                if (objProxy != null)
                {
                    objProxy = null;
                }
            }
            return objDataTable;
        }
        /// <summary>
        /// 设置报表标题
        /// </summary>
        internal void m_mthInitForm()
        {
            // Trimming lets an ID with stray spaces still match; each case uses the same library
            // and differs only in the title and the data window object.
            switch (this.m_objViewer.m_strTypeID.Trim())
            {
                case "1":
                    this.m_objViewer.Text = "传染病登记报表";
                    this.m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
                    this.m_objViewer.DataWindowObject = "t_opr_infection";
                    break;
                case "2":
                    this.m_objViewer.Text = "腹泻登记报表";
                    this.m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
                    this.m_objViewer.DataWindowObject = "t_opr_diarrhea";
                    break;
                case "3":
                    this.m_objViewer.Text = "发热门诊日志报表";
                    this.m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
                    this.m_objViewer.DataWindowObject = "t_opr_fever";
                    break;
                default:
                    //默认加载传染病登记报表
                    this.m_objViewer.Text = "传染病登记报表";
                    this.m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
                    this.m_objViewer.DataWindowObject = "t_opr_infection";
                    break;
            }
        }
    }
}
