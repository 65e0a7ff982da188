/*
 * Builds a printable DataWindow report from DsShowData when the form loads, and prints it on
 * demand through a printer dialog. On load, m_mthPrintShowView works through each table in the
 * DataSet. It first merges duplicate item rows, then turns status codes into completed or
 * uncompleted text. It then inserts one DataWindow row per remaining DataRow. The print button
 * only calls m_mthChoosePrintDialog if that build has set a library list. DsShowData must
 * therefore be filled before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;
using System.Collections;


namespace jalmeDor.Opd.Appointment.Gui.RenWuControl
{
    public partial class frmTaoCanDataWindowPrint : frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Each table is handled on its own and is changed in place: rows are removed, counts are
        /// raised and zhuangtai is overwritten with status text.
        /// </summary>
        public DataSet DsShowData = new DataSet();

        public frmTaoCanDataWindowPrint()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 弹出显示
        /// </summary>
        public void m_mthChoosePrintDialog(DataWindowControl DW, Boolean ShowCancelDialog)
        {
            // If the dialog is cancelled, nothing is printed. On OK, the printer, page range,
            // copies and collation are copied onto the DataWindow's own print properties before
            // printing.
            PrintDialog pDlg1 = new PrintDialog();
            pDlg1.UseEXDialog = true;
            pDlg1.AllowSomePages = true;
            pDlg1.AllowCurrentPage = true;
            if (pDlg1.ShowDialog() == DialogResult.OK)
            {
                DW.PrintProperties.PrinterName = pDlg1.PrinterSettings.PrinterName;
                if (pDlg1.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                {
                    // A range of pages 2 to 5 in the dialog becomes the string "2-5".
                    DW.PrintProperties.PageRange = pDlg1.PrinterSettings.FromPage.ToString() + "-" + pDlg1.PrinterSettings.ToPage.ToString();
                }//选择指定页
                else if (pDlg1.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                {
                    int inRowNum;
                    inRowNum = DW.CurrentRow;
                    // The DataWindow evaluates pageabs() for the current row, which gives that
                    // row's absolute page number; that single page becomes the range.
                    String strCurrentPage = DW.Describe("evaluate('pageabs()'," + inRowNum.ToString() + ")");
                    DW.PrintProperties.PageRange = strCurrentPage;
                }
                else
                {
                    // For all pages, the range is the dialog's MinimumPage to MaximumPage bounds.
                    DW.PrintProperties.PageRange = pDlg1.PrinterSettings.MinimumPage.ToString()+"-"+
                        pDlg1.PrinterSettings.MaximumPage.ToString();
                };//打印全部
                DW.PrintProperties.Copies = pDlg1.PrinterSettings.Copies;
                DW.PrintProperties.Collate = pDlg1.PrinterSettings.Collate;
                DW.Print(ShowCancelDialog);                
                
            }
            pDlg1 = null;
        }

        /// <summary>
        /// Codes "1", "2" and "3" map to completed; any other value, including an empty string,
        /// maps to uncompleted.
        /// </summary>
        private string m_strGetXiangMuZhuangTai(string strValue)
        {
            string strResult = "未完成";
            if (strValue == "2" || strValue == "1" || strValue == "3")
            {
                strResult = "完成";//健康指标项目的状态为“完成”的判断条件为状态为“1”或“2”或“3”
            }
            return strResult;
        }
        private void m_mthPrintShowView()
        {
            // The library list is only non-empty when a report was built earlier, so Reset only
            // runs on a repeat build.
            if (!string.IsNullOrEmpty(dwc.LibraryList)) dwc.Reset();
            // Redraw stays off during the bulk inserts and is turned back on once every table is
            // done.
            dwc.SetRedrawOff();

            this.dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            this.dwc.DataWindowObject = "r_taocanshowweiwancheng";

            int inAddNew = 0;
            int inAddFishish=0;

            // Rows in one table that share item name, status text, planned time and executed time
            // collapse into their first occurrence. For example, three matching rows leave one row
            // whose shengyucishu is raised by 2. The stored index stays valid because only later
            // rows are removed. A non-numeric shengyucishu throws here, and the Load handler
            // reports it.
            for (int Itemp = 0; Itemp < DsShowData.Tables.Count; Itemp++)
            {
                Hashtable hs = new Hashtable();
                for (int i = 0; i < DsShowData.Tables[Itemp].Rows.Count; i++)
                {
                    string strKey = DsShowData.Tables[Itemp].Rows[i]["xiangmuming"].ToString() + "," +
                        m_strGetXiangMuZhuangTai(DsShowData.Tables[Itemp].Rows[i]["zhuangtai"].ToString()) + "," +
                        DsShowData.Tables[Itemp].Rows[i]["jihuazhixingshijian"].ToString() + "," +//计划执行时间
                        DsShowData.Tables[Itemp].Rows[i]["zhixingshijian"].ToString();//已经执行时间
                    if (hs.ContainsKey(strKey))
                    {
                        int inIndex = (int)hs[strKey];
                        DsShowData.Tables[Itemp].Rows[inIndex]["shengyucishu"] = long.Parse(DsShowData.Tables[Itemp].Rows[inIndex]["shengyucishu"].ToString()) + 1;
                        DsShowData.Tables[Itemp].Rows.RemoveAt(i);
                        // Stepping back re-examines the row that shifted into the removed slot.
                        i--;
                    }
                    else
                    {
                        hs.Add(strKey, i);
                    }                
                }
            }

            DateTime dt = System.DateTime.Now;

            // The flag ends up false for a table if any of its rows is uncompleted.
            Boolean blnFish = true;
            for (int Itemp = 0; Itemp < DsShowData.Tables.Count; Itemp++)
            {
                blnFish = true;
                for (int i = 0; i < DsShowData.Tables[Itemp].Rows.Count; i++)
                {
                    DsShowData.Tables[Itemp].Rows[i]["zhuangtai"] = m_strGetXiangMuZhuangTai(DsShowData.Tables[Itemp].Rows[i]["zhuangtai"].ToString());//未完成，已完成
                    if (DsShowData.Tables[Itemp].Rows[i]["zhuangtai"].ToString() == "未完成")
                    {
                        blnFish = false;//已完成栏只打印一次
                    }
                }
                DataView view = new DataView(DsShowData.Tables[Itemp]);
                // Sorting on the status text groups completed and uncompleted rows together before
                // they are inserted.
                view.Sort = "zhuangtai desc";
                DataTable dtview = view.ToTable();
                for (int i = 0; i < dtview.Rows.Count; i++)
                {
                    if (dtview.Rows[i]["zhuangtai"].ToString() == "未完成")
                    {
                        // InsertRow(0) appends at the end of the DataWindow. Uncompleted rows
                        // always get the full header fields and show the planned time.
                        inAddNew = dwc.InsertRow(0);
                        
                        dwc.SetItemString(inAddNew, "reportname", "完成情况统计表1");
                        dwc.SetItemString(inAddNew, "titlename", "未完成项目");
                        dwc.SetItemString(inAddNew, "cardno", "手机号/诊疗卡号：" + dtview.Rows[i]["zhengliaokahao"].ToString());
                        dwc.SetItemString(inAddNew, "name", "姓名：" + dtview.Rows[i]["name"].ToString());
                        dwc.SetItemString(inAddNew, "taocanname", "处方号：" + dtview.Rows[i]["chufanghao"].ToString());
                        dwc.SetItemString(inAddNew, "printdate", "打印时间：" + dt.ToString("yyyy年MM月dd日 HH时mm分"));
                        dwc.SetItemString(inAddNew, "colzlxmname", dtview.Rows[i]["xiangmuming"].ToString());
                        dwc.SetItemString(inAddNew, "coljihuazhixing", dtview.Rows[i]["jihuazhixingshijian"].ToString());
                        dwc.SetItemString(inAddNew, "colshengyu", dtview.Rows[i]["shengyucishu"].ToString());

                        dwc.SetItemString(inAddNew, "colyouxiaoqi", dtview.Rows[i]["youxiaoqi"].ToString());
                    }
                    else
                    {
                        // Completed rows put the executed time, not the planned time, into the
                        // same time column. They only get header fields when the whole table is
                        // completed.
                        inAddFishish = dwc.InsertRow(0);
                        if (blnFish)
                        {
                            dwc.SetItemString(inAddFishish, "reportname", "完成情况统计表222 ");
                            dwc.SetItemString(inAddFishish, "cardno", "手机号/诊疗卡号：" + dtview.Rows[i]["zhengliaokahao"].ToString());
                            dwc.SetItemString(inAddFishish, "name", "姓名：" + dtview.Rows[i]["name"].ToString());
                            dwc.SetItemString(inAddFishish, "taocanname", "处方号：" + dtview.Rows[i]["chufanghao"].ToString());
                            dwc.SetItemString(inAddFishish, "printdate", "打印时间：" + dt.ToString("yyyy年MM月dd日 HH时mm分"));
                        }

                        dwc.SetItemString(inAddFishish, "titlename", "已完成项目");
                        dwc.SetItemString(inAddFishish, "colzlxmname", dtview.Rows[i]["xiangmuming"].ToString());
                        dwc.SetItemString(inAddFishish, "coljihuazhixing", dtview.Rows[i]["zhixingshijian"].ToString());
                        dwc.SetItemString(inAddFishish, "colshengyu", dtview.Rows[i]["shengyucishu"].ToString());

                        dwc.SetItemString(inAddFishish, "colyouxiaoqi", dtview.Rows[i]["youxiaoqi"].ToString());
                    }       
                }
                // Groups are recalculated after each table's rows have been appended.
                dwc.CalculateGroups();
            }
            dwc.SetRedrawOn();
            dwc.Refresh();
        }

        private void frmTaoCanDataWindowPrint_Load(object sender, EventArgs e)
        {
            try
            {

                m_mthPrintShowView();
            }
            catch (Exception ee)
            {
                // If the build fails, the message is shown and the form stays open with whatever
                // rows were already inserted.
                MessageBox.Show(ee.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The library list is set only while building the report, so an empty list means
            // loading failed before that point.
            if (!(string.IsNullOrEmpty(dwc.LibraryList)))
            {
                m_mthChoosePrintDialog(dwc, false);
            }
            else
            { MessageBox.Show("没有报表"); }
        }
    }
}
