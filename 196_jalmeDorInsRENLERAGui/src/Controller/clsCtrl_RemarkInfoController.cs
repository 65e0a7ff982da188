/*
 * Drives the remark search form. It queries remark records page by page through
 * clsCtl_SZYBController, collects each page as a DataTable in dtShowResult, filters the grid by
 * code or name, cancels the selected remarks, and exports all collected pages to an .xls file. The
 * fields pageno, dt_outputlist and dtShowResult carry state between calls. m_mthRemarkInfo resets
 * them before m_dtbGetRemarkInfo recurses over pages, and a successful cancel triggers a fresh
 * query from page 1. Set_GUI_Apperance must run first, because every method reads controls on the
 * viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor.Ins.ValueObject;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.RENLERA.Gui.Controller
{
    public class clsCtrl_RemarkInfoController : clsController_Base 
    {
        #region Viewer对象创建
        /// <summary>
        /// Every method reads controls through this field, so it must be set before any other call.
        /// </summary>
        private frmRemarkSearch m_objViewer;

        /// <summary>
        /// 设置视图基本外观
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRemarkSearch)frmMDI_Child_Base_in;

        }
        #endregion

        #region 备案请求
        /// <summary>
        /// 备案信息获取操作方法
        /// </summary>
        public void m_mthRemarkInfo()
        {
            DataTable dltMsg = new DataTable();
            // The query starts at the first page and appends each page it receives to
            // dtShowResult.
            pageno = 1;
            // Clearing both the collected pages and the page combo keeps results from an earlier
            // search out of the new one.
            dtShowResult.Clear();
            m_objViewer.cmbPage.Items.Clear();
            // The returned table is discarded; the results live in dt_outputlist and dtShowResult.
            m_dtbGetRemarkInfo();
        }
        /// <summary>
        /// 备案信息按编码或名称进行筛选
        /// </summary>
        public void m_mthRemarkInfoByCon()
        {
            string strCode = m_objViewer.txtAke005.Text.ToString().Trim();
            // Filtering works on a copy. dt_outputlist holds only the last page fetched, because
            // each page reassigns it.
            DataTable dt = dt_outputlist == null ? null : dt_outputlist.Copy();
            if (strCode == "")
            {
                m_objViewer.dataGridView1.DataSource = dt_outputlist;
                return;
            }
            if (dt != null)
            {
                // Matching is a case-sensitive substring test on ake001 or ake005; for example,
                // "01" matches "A0123". A null value in either field throws.
                var result = from row in dt.AsEnumerable()
                             where row.Field<string>("ake001").Contains(strCode) || row.Field<string>("ake005").Contains(strCode)
                             select row;
                if (result.Count() <= 0)
                {
                    // CopyToDataTable throws on an empty sequence, so an empty clone with the same
                    // columns is shown instead.
                    m_objViewer.dataGridView1.DataSource = dt.Clone();
                    return;
                }
                DataTable newdt = result.CopyToDataTable();
                m_objViewer.dataGridView1.DataSource = newdt;
            }

        }
        #endregion
        #region
        /// <summary>
        /// 备案撤销方法
        /// </summary>
        public void m_mthCancelRemark()
        {
            string transCode = "SZYB_CancelRemarkh";
            string busiSource = "011";
            // System parameter "1000" for the current institution decides the source: "SZBH" is
            // sent as is, and any other value leaves "011".
            string end = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (end == "SZBH")
            {
                busiSource = "SZBH";
            }
            string msgCode = "ML010";//baodan
            // The body builder is passed as a delegate, and tabs[2] is the table that receives the
            // listsize written below.
            DataTable[] tabs = objSZYB.m_dsConstruct(msgCode, getCancelInsRemarkBody);
            DataTable list = getInputlistBody();
            // Replaces the default listsize of "1" with the number of selected grid rows; three
            // selected rows send "3".
            tabs[2].Rows[0]["listsize"] = list.Rows.Count.ToString();
            string str = objSZYB.m_PublicRequestAutoMatch(transCode, busiSource, tabs[0], tabs[1], tabs[2], list);
            clsLogText objlog = new clsLogText();
            objlog.LogError("备案撤销:" + str);
            // JObject.Parse throws on a response that is not JSON, and a missing key makes the
            // following ToString throw.
            JObject jo = JObject.Parse(str);
            // On the success code the whole search reruns from page 1, so the grid and page list
            // reflect the cancellation.
            if (jo["transReturnCode"].ToString() == "00000000")
            {
                m_mthRemarkInfo();
                MessageBox.Show("撤销成功！");
                return;
            }
            MessageBox.Show(jo["transReturnCode"].ToString() + ":" + jo["transReturnMessage"].ToString());
        }
        /// <summary>
        /// 备案撤销交易体构建
        /// </summary>
        /// <returns></returns>
        public DataTable getCancelInsRemarkBody()
        {
            // The collection initializer adds two string columns, and inputlist is left empty in
            // the row.
            DataTable dt = new DataTable("transBody")
            {
                Columns = { "inputlist", "listsize" }
            };
            DataRow newrow = dt.NewRow();
            newrow["listsize"] = "1";
            dt.Rows.Add(newrow);
            return dt;
        }
        /// <summary>
        /// 备案撤销固定输入交易体
        /// </summary>
        /// <returns></returns>
        public DataTable getInputlistBody()
        {
            DataTable dt = new DataTable("inputlist");
            dt.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("ake003"),new DataColumn("ake005")
            });
            // Adds one row for each selected grid row; with nothing selected the list is empty and
            // listsize becomes "0". The grid must have columns named ake003 and ake005, or the
            // Cells indexer throws.
            foreach (DataGridViewRow item in m_objViewer.dataGridView1.SelectedRows)
            {
                DataRow newrow = dt.NewRow();
                newrow["ake003"] = item.Cells["ake003"].Value;
                newrow["ake005"] = item.Cells["ake005"].Value;
                dt.Rows.Add(newrow);
            }

            return dt;
        }
        #endregion
        #region 备案信息
        /// <summary>
        /// 备案信息查询
        /// </summary>
        /// <returns></returns>
        private DataTable m_dtbGetRemarkInfo()
        {
            string transCode = "SZYB_RemarkInfoSearch";
            string busiSource = "011";
            string end = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (end == "SZBH")
            {
                busiSource = "SZBH";
            }
            string msgCode = "ML011";//baodan
            DataTable[] tabs = objSZYB.m_dsConstruct(msgCode, getInsRemarkBody);
            // The query sends no list table.
            string str = objSZYB.m_PublicRequestAutoMatch(transCode, busiSource, tabs[0], tabs[1], tabs[2], null);
            clsLogText objlog = new clsLogText();
            objlog.LogError("备案信息查询:" + str);
            JObject jo = JObject.Parse(str);
            DataTable dltMsg = new DataTable();
            if (jo["transReturnCode"].ToString() == "00000000")
            {
                // The outputlist array is deserialized into value objects, and ModelHandler
                // converts them into a DataTable.
                List<clsRemarkInfo_VO> svirdList = JsonConvert.DeserializeObject<List<clsRemarkInfo_VO>>(jo["transBody"]["outputlist"].ToString());
                ModelHandler<clsRemarkInfo_VO> svirdHandler = new ModelHandler<clsRemarkInfo_VO>();
                dt_outputlist = svirdHandler.FillDataTable(svirdList);
                // The page combo is filled only when page 1 arrives, using the total page count.
                if (pageno == 1)
                {
                    InitcmbPageInfo(jo["transBody"]["totalpagecount"].ToString());
                }
                dtShowResult.Add(dt_outputlist);
                // While endpage is "0" the method recurses with the next page number, one stack
                // frame per page. With three pages the calls use pageno 1, 2 and 3, then stop.
                if (jo["transBody"]["endpage"].ToString() == "0")
                {
                    pageno++;
                    m_dtbGetRemarkInfo();//再次调用方法获取备案信息
                }
            }
            else
                MessageBox.Show(jo["transReturnCode"].ToString() + ":" + jo["transReturnMessage"].ToString());
            // Returns only the last page received; the full result is in dtShowResult.
            return dt_outputlist;
        }
        /// <summary>
        /// 交易体构建代理方法
        /// </summary>
        /// <returns></returns>
        private DataTable getInsRemarkBody()
        {
            DataTable dt = new DataTable("transBody");
            dt.Columns.Add("pageno");
            dt.Columns.Add("ake003");
            dt.Columns.Add("ake005");
            DataRow newrow = dt.NewRow();
            // Taken from the shared field, so each recursive call sends the page number
            // incremented by the caller.
            newrow["pageno"] = pageno;
            // The four category labels map to "1", "2", "3" and "5"; any other text sends an empty
            // ake003.
            switch (m_objViewer.cbbAke003.Text)
            {
                case "药品": newrow["ake003"] = "1";
                    break;
                case "诊疗项目": newrow["ake003"] = "2";
                    break;
                case "材料": newrow["ake003"] = "3";
                    break;
                case "辅助器具项目": newrow["ake003"] = "5";
                    break;
                default: newrow["ake003"] = "";
                    break;
            }
            newrow["ake005"] = m_objViewer.txtAke005.Text;
            dt.Rows.Add(newrow);
            return dt;

        }
        /// <summary>
        /// 初始化页码
        /// </summary>
        /// <param name="nTotalPage"></param>
        public void InitcmbPageInfo(string nTotalPage)
        {
            // int.Parse throws on a non-numeric count. A count of zero adds no items and leaves
            // the selection unchanged.
            int page = int.Parse(nTotalPage);
            if (page != 0)
            {
                for (int i = 1; i <= page; i++)
                {
                    m_objViewer.cmbPage.Items.Add(i);
                }
                m_objViewer.cmbPage.SelectedIndex = 0;///初始显示第一页数据
            }

        }
        #endregion

        #region
        /// <summary>
        /// 导出Excel
        /// </summary>
        public void ExportInfo()
        {
            //1、saveFileDialog选择要保存文件 
            m_objSave.DefaultExt = "xls";
            //文件类型
            m_objSave.Filter = "Excel文件(*.xls)|*.xls";
            DataTable dt = new DataTable();
            if (m_objSave.ShowDialog() == DialogResult.OK)
            {
                // Nothing is written when no pages were collected, even after the user confirms
                // the dialog.
                if (dtShowResult.Count > 0)
                {
                    clsExcelExporterNPOI objnpoi = new clsExcelExporterNPOI();
                    DataSet ds = new DataSet();
                    // The first page is copied and renamed, and the later pages are appended by
                    // column position as strings, so every page must share the same column order.
                    dt = dtShowResult[0].Copy();
                    GetColumnsName(dt);
                    for (int i = 1; i < dtShowResult.Count; i++)
                    {
                        //添加为TABLE表
                        for (int j = 0; j < dtShowResult[i].Rows.Count; j++)
                        {
                            DataRow newrow = dt.NewRow();
                            for (int k = 0; k < dtShowResult[i].Columns.Count; k++)
                            {
                                newrow[k] = dtShowResult[i].Rows[j][k].ToString();
                            }
                            dt.Rows.Add(newrow);
                        }
                    }
                    ds.Tables.Add(dt);
                    objnpoi.DataSource = ds;
                    objnpoi.m_mthExport(m_objSave.FileName);
                }
            }
        }
        /// <summary>
        /// 修改表头名称
        /// </summary>
        /// <param name="dt"></param>
        public void GetColumnsName(DataTable dt)
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                for (int j = 0; j < m_objViewer.dataGridView1.Columns.Count; j++)
                {
                    // A column whose name matches a grid column's DataPropertyName takes that
                    // column's header text, and unmatched columns keep their names. A header that
                    // duplicates another column name throws DuplicateNameException.
                    if (dt.Columns[i].ColumnName == m_objViewer.dataGridView1.Columns[j].DataPropertyName)
                    {
                        dt.Columns[i].ColumnName = m_objViewer.dataGridView1.Columns[j].HeaderText;
                        break;
                    }

                }
            }
        }
        #endregion
        /// <summary>
        /// Shared by the query and the cancel request to build and send messages.
        /// </summary>
        private clsCtl_SZYBController objSZYB=new clsCtl_SZYBController();
        /// <summary>
        /// Replaced by each page response, so it holds only the latest page.
        /// </summary>
        public DataTable dt_outputlist = new DataTable();
        /// <summary>
        /// Holds one table per page received, in fetch order, and is what ExportInfo writes.
        /// </summary>
        public List<DataTable> dtShowResult = new List<DataTable>();
        /// <summary>
        /// The page sent by the next query, reset to 1 by m_mthRemarkInfo.
        /// </summary>
        public int pageno=1;
        /// <summary>
        /// 保存Excel文件
        /// </summary>
        private SaveFileDialog m_objSave = new SaveFileDialog();

    }
}
