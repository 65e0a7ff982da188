/*
 * Runs a report form for one ward area. A picker fills a list with areas found from a search code,
 * keeping only those allowed by the login. The chosen area's ID goes into the area box's Tag. A
 * query then loads the area ID, date range, bed text and the radio-button order type into the data
 * window dw_1, which the user can preview or print. Set_GUI_Apperance must run before any other
 * method, because every method after it uses the form it stores. m_intData fills in the defaults
 * and runs the first query.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;



using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    internal class clsCtl_Report_d_bih_eat : clsController_Base
    {
        /// <summary>
        /// Handles the data lookups (area search and report rows). It is created in the
        /// constructor, so it is never null.
        /// </summary>
        clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs, and every other method dereferences it.
        /// </summary>
        frmReport_d_bih_eat m_objViewer;

        /// <summary>
        /// With -1, PrintTheDwData asks for a printer through PrintDialog. Any other value is
        /// passed to clsBIHPublic.s_strGetPrinterName to choose the printer.
        /// </summary>
        internal int m_intPrinterType = -1;

        public clsCtl_Report_d_bih_eat()
            : base()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmReport_d_bih_eat.
            this.m_objViewer = (frmReport_d_bih_eat)frmMDI_Child_Base_in;
        }


        /// <summary>
        /// 初始化listview视图
        /// </summary>
        /// <param name="lvwList">返回listview视图列</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Column 0 shows the area code and column 1 the name. m_txtAreaSelectItem reads the
            // name from SubItems[1].
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            // 170 is a little more than the 60 + 90 of the two columns.
            lvwList.Width = 170;
        }

        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            #region


            clsBIHArea[] p_objAreaResult;
            //查找AREA
            long m_lngRes = m_objManage.m_lngFindArea(strFindCode, out p_objAreaResult);
            //显示区域 
            if (m_lngRes > 0 && p_objAreaResult != null && p_objAreaResult.Length > 0)
            {
                // Without LoginInfo, no filter is applied and every area found is listed.
                if (this.m_objViewer.LoginInfo != null)
                {
                    // Only areas whose trimmed ID is in this list survive. If none match, the
                    // array is empty and the loop adds no rows.
                    IList m_ilUsableAreaID = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    //只能打印指定科室和病区的单子
                    p_objAreaResult = GetUsableAreaObject(p_objAreaResult, m_ilUsableAreaID).ToArray(typeof(clsBIHArea)) as clsBIHArea[];
                }
                // The list is not cleared here, so new rows are appended after any rows already in
                // it.
                for (int i = 0; i < p_objAreaResult.Length; i++)
                {
                    ListViewItem m_lviItem = lvwList.Items.Add(p_objAreaResult[i].code);
                    m_lviItem.SubItems.Add(p_objAreaResult[i].m_strAreaName);
                    // Text holds the code but Tag holds the area ID. The selection copies the ID
                    // into m_txtArea.Tag, and the query reads it from there.
                    m_lviItem.Tag = p_objAreaResult[i].m_strAreaID;
                }

            }
            #endregion

        }

        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Focus moves to the begin date, the next field to fill after the area.
                this.m_objViewer.m_dtpBeginDat.Focus();
            }
        }

        /// <summary>
        /// 获取可使用的病区集合
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            // Returns an empty list, never null, when there are no areas.
            ArrayList _arlResult = new ArrayList();

            if (p_objArea == null || p_objArea.Length == 0)
            {
                return _arlResult;
            }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                // The ID is trimmed before lookup, so an area ID "101 " matches a usable entry
                // "101". An element already added is skipped, so an entry repeated in the input
                // appears once.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !_arlResult.Contains(p_objArea[i]))
                {
                    _arlResult.Add(p_objArea[i]);
                }
            }

            return _arlResult;
        }

        /// <summary>
        /// 获取可使用的记录单集合
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList _arlResult = new ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return _arlResult;
            }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // Same filter as GetUsableAreaObject, but applied to register records through
                // their m_strAREAID_CHR.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !_arlResult.Contains(p_objItemArr[i]))
                {
                    _arlResult.Add(p_objItemArr[i]);
                }
            }

            return _arlResult;
        }


        /// <summary>
        /// 获取药帐单据
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string m_strAreaID = string.Empty;
            string m_strPatientID = string.Empty;
            int m_intExecuteType = 0;
            int ISRECRUIT_INT = 0;

            //得到病区ID
            m_strAreaID = (string)this.m_objViewer.m_txtArea.Tag;
            // With no area chosen it returns before dw_1 is reset, so the previous report stays on
            // screen.
            if (string.IsNullOrEmpty(m_strAreaID))
            {
                return;
            }

            DateTime dtmBegin = Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text);
            DateTime dtmEnd = Convert.ToDateTime(this.m_objViewer.m_dtpEndDate.Text);

            // An empty bed box passes an empty string to the query.
            m_strPatientID = this.m_objViewer.m_txtBedId.Text.ToString().Trim();
            //执行类型 长临短备
            getTheExecuteType(out m_intExecuteType, out ISRECRUIT_INT);
                // dw_1 is reset after each query, so a query that returns no rows leaves the
                // report empty.
                DataTable dtTable;
                //获取数据 单据
                this.m_objManage.m_lngGetBiheat(m_strAreaID, m_strPatientID, dtmBegin, dtmEnd, m_intExecuteType, ISRECRUIT_INT, out dtTable);
                // The reset runs even if the query returned null.
                this.m_objViewer.dw_1.Reset();
                //赋值报表
                if (dtTable != null && dtTable.Rows.Count != 0)
                {
                    //赋值报表
                    this.m_objViewer.dw_1.Reset();
                    // Redraw stays off through load, sort and grouping, so the window repaints
                    // once at SetRedrawOn instead of at each step.
                    this.m_objViewer.dw_1.SetRedrawOff();
                    
                    dtTable.RetrieveExt(this.m_objViewer.dw_1);
                    this.m_objViewer.dw_1.Sort();
                    // Groups are calculated after Sort, so the group breaks follow the sorted row
                    // order.
                    this.m_objViewer.dw_1.CalculateGroups();
                    this.m_objViewer.dw_1.SetRedrawOn();
                    this.m_objViewer.dw_1.Refresh();
                }
            
        }

        //获取执行类型
        //m_intExecuteType 执行类型
        public void getTheExecuteType(out int m_intExecuteType,out int ISRECRUIT_INT)
        {
            // These defaults are what the "all" button returns: type 0 and ISRECRUIT_INT -1. The
            // long and short buttons give type 1 or 2, with 0 for the normal choice and 1 for its
            // supplement; for example, m_rdoLongRe gives (1, 1).
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            //全部
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                m_intExecuteType = 0;
            }
            //长期
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            //长期补
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            //临时
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            //临时补
            else if (this.m_objViewer.m_rdoShortRe.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            //出科带药

            if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                // This check is a separate if, not part of the else-if chain, so it overrides the
                // type to 3. ISRECRUIT_INT keeps whatever the chain set: (3, -1) if only this
                // button is checked, or (3, 0) if m_rdoShort were also checked.
                m_intExecuteType = 3;
            }
        }

        /// <summary>
        /// 显示药帐单据
        /// </summary>
        internal void ViewTheDataWindow()
        {
            // Any exception from building or showing the preview is shown in a message box instead
            // of being thrown.
            try
            {
                // The configured hjalriria at this check gets DWPrintPreview. All others get
                // frmPrintDialog.
                if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CyreDex)
                {
                       //查看数据源
                    DWPrintPreview m_DWviewer = new DWPrintPreview(this.m_objViewer.dw_1);
                    // Only the CyreDex setting gets DWPrintPreview. The dialog is modal and wraps
                    // the same dw_1 that the query filled.
                    m_DWviewer.ShowDialog();
                }
                else
                {
                    //查看数据源
                    frmPrintDialog m_DWviewer = new frmPrintDialog(this.m_objViewer.dw_1);
                    m_DWviewer.ShowDialog();
                }
            }
            catch (Exception ex) { clsMessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void m_intData()
        {

            //初始化  数据窗口库
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");

            //默认 d_bih_eat
            m_objViewer.dw_1.DataWindowObject = "d_bih_eat";

            //初始化  区域
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName as string;
            // The default area comes from the login's inpatient area. The first query below uses
            // this Tag, so an empty ID makes that query return at once.
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID as string;

            //初始化 开始时间
            m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";

            //初始化 结束时间
            m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            //查询单据
            this.m_objViewer.m_cmdQuery_Click(null, null);

            //光标
            m_objViewer.m_txtArea.Focus();

        }

        /// <summary>
        /// 打印数据窗口
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {


                //m_intPrinterType ==-1 默认打印设置
                //m_intPrinterType !=-1 打印到纸张类型
                if (m_intPrinterType == -1)
                {
                    //正常打印设置      
                    PrintDialog dialog = new PrintDialog();
                    // If the user cancels the dialog, nothing is printed and the printer name
                    // stays unchanged.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        //赋值打印机
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                        //直接打印
                        this.m_objViewer.dw_1.Print(false, false);
                    }
                }

                else
                {
                    //打印到纸张类型

                    //获取打印机
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                    //打印
                    this.m_objViewer.dw_1.Print(false, false);
                }
            }
            catch (Exception ex) { clsMessageBox.Show(ex.Message); }
        }

    }
}
