using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Pub.Utility;

namespace Cp.Rpt.Gui
{
    /// <summary>
    /// 临床路径报表工具控制器(frmCpReportDesigner, frmReportQueryTool)
    /// 报表树: 第0层根节点, 第1层报表(Tag: clsReports_VO), 第2层子报表(Tag: 视图序号, -1为报表自身字段),
    /// 第3层查询字段(Tag: clsViewFild)。
    /// 查询条件: 界面的 m_Lst 每项为 "连接词\t字段名\t类型\t比较方式\t值1[\t值2]"(Cp.Rpt.Svc.clsRptXMLSvc 按此拼参数化条件),
    /// m_lstConditionList 同序号显示其说明。查询条件集合存于 t_cp_subreport。
    /// </summary>
    public class clsCtl_XMLController : clsController_Base
    {
        private frmCpReportDesigner m_objViewer;
        private frmReportQueryTool m_objQueryViewer;
        /// <summary>
        /// 当前查询条件集合序号(t_cp_subreport.sequence_vchr), 空串表示未载入集合
        /// </summary>
        public string m_strSubRptSeq = "";
        /// <summary>
        /// 当前报表(取数语句所属)
        /// </summary>
        private clsReports_VO m_objCurReport;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = frmMDI_Child_Base_in as frmCpReportDesigner;
            m_objQueryViewer = frmMDI_Child_Base_in as frmReportQueryTool;
        }

        #region 界面公共成员
        private Form m_frmView
        {
            get { return m_objViewer != null ? (Form)m_objViewer : m_objQueryViewer; }
        }
        private List<string> m_Lst
        {
            get
            {
                List<string> lst = m_objViewer != null ? m_objViewer.m_Lst : m_objQueryViewer.m_Lst;
                if (lst == null)
                {
                    lst = new List<string>();
                    if (m_objViewer != null) m_objViewer.m_Lst = lst; else m_objQueryViewer.m_Lst = lst;
                }
                return lst;
            }
        }
        private ListBox m_lstConditionList
        {
            get { return m_objViewer != null ? m_objViewer.m_lstConditionList : m_objQueryViewer.m_lstConditionList; }
        }
        private TextBox m_txtMoreConditionName
        {
            get { return m_objViewer != null ? m_objViewer.m_txtMoreConditionName : m_objQueryViewer.m_txtMoreConditionName; }
        }
        private string m_strRportID
        {
            get { return m_objViewer != null ? m_objViewer.m_strRportID : m_objQueryViewer.m_strRportID; }
            set { if (m_objViewer != null) m_objViewer.m_strRportID = value; else m_objQueryViewer.m_strRportID = value; }
        }
        private string m_strSQL
        {
            get { return m_objViewer != null ? m_objViewer.m_strSQL : m_objQueryViewer.m_strSQL; }
        }
        private string m_strPrintName
        {
            get { return m_objViewer != null ? m_objViewer.m_strPrintName : m_objQueryViewer.m_strPrintName; }
        }
        private static string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }
        #endregion

        #region 报表树
        /// <summary>
        /// 取全部报表, 填报表树(报表与其子报表节点)
        /// </summary>
        public void m_mthShowDataToListview()
        {
            if (m_objViewer == null)
            {
                return;
            }
            clsReports_VO[] arrReport = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngGetReportInfo(out arrReport, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            TreeView trv = m_objViewer.m_listRportInfo;
            trv.BeginUpdate();
            trv.Nodes.Clear();
            TreeNode nodRoot = trv.Nodes.Add("临床路径报表");
            if (arrReport != null)
            {
                foreach (clsReports_VO objReport in arrReport)
                {
                    TreeNode nodReport = nodRoot.Nodes.Add(objReport.m_strReportName);
                    nodReport.Tag = objReport;
                    TreeNode nodView = nodReport.Nodes.Add("查询字段");
                    nodView.Tag = -1;
                    if (objReport.ReportView != null)
                    {
                        for (int i = 0; i < objReport.ReportView.Length; i++)
                        {
                            TreeNode nodSub = nodReport.Nodes.Add("子报表" + (i + 1).ToString());
                            nodSub.Tag = i;
                        }
                    }
                }
            }
            nodRoot.Expand();
            trv.EndUpdate();
        }

        /// <summary>
        /// 按所选子报表节点的报表ID取报表定义, 展开其查询字段
        /// </summary>
        public void m_mthGetRportInfoByID()
        {
            if (m_objViewer == null)
            {
                return;
            }
            TreeNode nodSub = m_objViewer.m_listRportInfo.SelectedNode;
            if (nodSub == null || nodSub.Level != 2)
            {
                return;
            }
            clsReports_VO objReport = (clsReports_VO)nodSub.Parent.Tag;
            clsReports_VO objFull = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngGetReportInfoById(objReport.m_strReportId, out objFull, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            if (objFull == null)
            {
                MessageBox.Show("未能取得该报表的定义。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            nodSub.Parent.Tag = objFull;
            int intIdx = (int)nodSub.Tag;
            clsViewFild[] arrFild = intIdx < 0 ? objFull.ReportFiled
                : (objFull.ReportView != null && intIdx < objFull.ReportView.Length ? objFull.ReportView[intIdx].ReportViewFiled : null);
            if (arrFild == null)
            {
                return;
            }
            foreach (clsViewFild objFild in arrFild)
            {
                if (!objFild.m_blSearchField)
                {
                    continue;
                }
                objFild.m_strReportId = objFull.m_strReportId;
                if (objFild.m_strRelatedinfo == null)
                {
                    objFild.m_strRelatedinfo = "";
                }
                TreeNode nodFild = nodSub.Nodes.Add(string.IsNullOrEmpty(objFild.m_strFildexplanation) ? objFild.m_strFildName : objFild.m_strFildexplanation);
                nodFild.Tag = objFild;
            }
            nodSub.Expand();
            m_mthSetCurReport(objFull);
        }

        /// <summary>
        /// 设当前报表: 报表ID、打印名、数据集名与取数语句(报表字段 from 数据集)
        /// </summary>
        private void m_mthSetCurReport(clsReports_VO p_objReport)
        {
            m_objCurReport = p_objReport;
            List<string> lstCol = new List<string>();
            if (p_objReport.ReportFiled != null)
            {
                foreach (clsViewFild objFild in p_objReport.ReportFiled)
                {
                    if (objFild.m_blReportField && !string.IsNullOrEmpty(objFild.m_strFildName))
                    {
                        lstCol.Add(objFild.m_strFildName);
                    }
                }
            }
            string strSQL = "select " + (lstCol.Count == 0 ? "*" : string.Join(", ", lstCol.ToArray())) + " from " + p_objReport.m_strDataSetName;
            if (m_objViewer != null)
            {
                m_objViewer.m_strRportID = p_objReport.m_strReportId;
                m_objViewer.m_strSQL = strSQL;
                m_objViewer.m_strPrintName = string.IsNullOrEmpty(p_objReport.m_strPrintName) ? p_objReport.m_strReportName : p_objReport.m_strPrintName;
                m_objViewer.m_strDataSetName = p_objReport.m_strDataSetName;
                m_objViewer.m_txtReportName.Text = p_objReport.m_strReportName;
            }
            else if (m_objQueryViewer != null)
            {
                m_objQueryViewer.m_strRportID = p_objReport.m_strReportId;
                m_objQueryViewer.m_strSQL = strSQL;
                m_objQueryViewer.m_strPrintName = string.IsNullOrEmpty(p_objReport.m_strPrintName) ? p_objReport.m_strReportName : p_objReport.m_strPrintName;
                m_objQueryViewer.m_strDataSetName = p_objReport.m_strDataSetName;
            }
        }

        private clsReports_VO m_objGetReport(string p_strReportId)
        {
            if (m_objCurReport != null && m_objCurReport.m_strReportId == p_strReportId)
            {
                return m_objCurReport;
            }
            clsReports_VO objReport = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngGetReportInfoById(p_strReportId, out objReport, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            return objReport;
        }
        #endregion

        #region 查询条件
        /// <summary>
        /// 按所选字段与界面的比较方式、值, 添加一个查询条件
        /// </summary>
        public void m_mthAddCustomFormCondotion(clsViewFild p_objViewFild)
        {
            if (m_objViewer == null || p_objViewFild == null)
            {
                return;
            }
            string strOp = m_objViewer.m_comStrBoolIntDate.Text.Trim();
            if (strOp == "")
            {
                MessageBox.Show("请选择查询条件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_comStrBoolIntDate.Focus();
                return;
            }
            string strType = (p_objViewFild.m_strFildType ?? "").ToUpper();
            string strValue1 = "", strValue2 = "", strShow;
            switch (strType)
            {
                case "INT":
                case "NUMBER":
                    decimal decValue;
                    if (!decimal.TryParse(m_objViewer.m_txtCondition.Text.Trim(), out decValue))
                    {
                        MessageBox.Show("请输入数字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.m_txtCondition.Focus();
                        return;
                    }
                    strValue1 = decValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    strShow = strOp + " " + strValue1;
                    break;
                case "BOOL":
                    strShow = strOp;
                    strValue1 = "1";
                    break;
                case "DATE":
                case "DATETIME":
                    strValue1 = m_objViewer.m_dtpKSSJ.Value.ToString("yyyy-MM-dd");
                    strShow = strValue1;
                    if (strOp == "时间段")
                    {
                        strValue2 = m_objViewer.m_dtpJSSJ.Value.ToString("yyyy-MM-dd");
                        strShow = strValue1 + " 至 " + strValue2;
                    }
                    break;
                default:
                    strValue1 = m_objViewer.m_txtCondition.Text.Trim();
                    strShow = strOp + " " + strValue1;
                    break;
            }
            bool blnOr = m_objViewer.m_radioconditionOR.Checked;
            string strItem = (blnOr ? "OR" : "AND") + "\t" + p_objViewFild.m_strFildName + "\t" + strType + "\t" + strOp + "\t"
                + strValue1.Replace("\t", " ") + "\t" + strValue2;
            string strName = string.IsNullOrEmpty(p_objViewFild.m_strFildexplanation) ? p_objViewFild.m_strFildName : p_objViewFild.m_strFildexplanation;
            string strText = (m_Lst.Count > 0 ? (blnOr ? "或者 " : "并且 ") : "") + strName + " " + strShow;
            m_Lst.Add(strItem);
            m_lstConditionList.Items.Add(strText);
            if (!string.IsNullOrEmpty(p_objViewFild.m_strReportId) && p_objViewFild.m_strReportId != m_strRportID)
            {
                clsReports_VO objReport = m_objGetReport(p_objViewFild.m_strReportId);
                if (objReport != null)
                {
                    m_mthSetCurReport(objReport);
                }
            }
        }

        /// <summary>
        /// 按当前报表与查询条件取数, 显示于表格
        /// </summary>
        public void m_mthShowRptData()
        {
            DataTable dt = m_dtbQueryData();
            if (dt == null)
            {
                return;
            }
            DataGridView dgv = m_objViewer != null ? m_objViewer.m_dgvRpt : null;
            if (dgv == null)
            {
                return;
            }
            dgv.DataSource = dt;
            if (m_objCurReport != null && m_objCurReport.ReportFiled != null)
            {
                foreach (clsViewFild objFild in m_objCurReport.ReportFiled)
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        if (string.Equals(col.DataPropertyName, objFild.m_strFildName, StringComparison.OrdinalIgnoreCase)
                            && !string.IsNullOrEmpty(objFild.m_strFildexplanation))
                        {
                            col.HeaderText = objFild.m_strFildexplanation;
                        }
                    }
                }
            }
        }

        private DataTable m_dtbQueryData()
        {
            if (string.IsNullOrEmpty(m_strSQL))
            {
                MessageBox.Show("请先选择报表。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            DataTable dt = null;
            long lngRes = -1;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsRptXMLSvc>().m_lngGetData(m_strSQL, m_Lst, out dt);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsRptXMLSvc操作异常，" + objEx.Message);
            }
            if (lngRes < 0 || dt == null)
            {
                MessageBox.Show("查询报表数据失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return dt;
        }

        /// <summary>
        /// 打印当前报表数据(打印预览)
        /// </summary>
        public void m_mthPrintRpt()
        {
            DataTable dt = m_dtbQueryData();
            if (dt == null)
            {
                return;
            }
            string[] arrHead = new string[dt.Columns.Count];
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                arrHead[i] = dt.Columns[i].ColumnName;
                if (m_objCurReport != null && m_objCurReport.ReportFiled != null)
                {
                    foreach (clsViewFild objFild in m_objCurReport.ReportFiled)
                    {
                        if (string.Equals(objFild.m_strFildName, arrHead[i], StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(objFild.m_strFildexplanation))
                        {
                            arrHead[i] = objFild.m_strFildexplanation;
                        }
                    }
                }
            }
            string strTitle = m_strPrintName ?? "";
            int intRow = 0;
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = strTitle;
            doc.BeginPrint += delegate { intRow = 0; };
            doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                using (Font fntTitle = new Font("宋体", 14F, FontStyle.Bold))
                using (Font fnt = new Font("宋体", 9F))
                {
                    Rectangle rect = e.MarginBounds;
                    float y = rect.Top;
                    SizeF szTitle = e.Graphics.MeasureString(strTitle, fntTitle);
                    e.Graphics.DrawString(strTitle, fntTitle, Brushes.Black, rect.Left + (rect.Width - szTitle.Width) / 2, y);
                    y += szTitle.Height + 8;
                    float colWidth = dt.Columns.Count == 0 ? rect.Width : (float)rect.Width / dt.Columns.Count;
                    float lineHeight = fnt.GetHeight(e.Graphics) + 4;
                    for (int c = 0; c < arrHead.Length; c++)
                    {
                        e.Graphics.DrawString(arrHead[c], fnt, Brushes.Black, new RectangleF(rect.Left + c * colWidth, y, colWidth, lineHeight));
                    }
                    y += lineHeight;
                    e.Graphics.DrawLine(Pens.Black, rect.Left, y, rect.Right, y);
                    while (intRow < dt.Rows.Count && y + lineHeight <= rect.Bottom)
                    {
                        for (int c = 0; c < dt.Columns.Count; c++)
                        {
                            e.Graphics.DrawString(dt.Rows[intRow][c].ToString(), fnt, Brushes.Black, new RectangleF(rect.Left + c * colWidth, y, colWidth, lineHeight));
                        }
                        y += lineHeight;
                        intRow++;
                    }
                    e.HasMorePages = intRow < dt.Rows.Count;
                }
            };
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = doc;
                dlg.ShowDialog(m_frmView);
            }
        }
        #endregion

        #region 查询条件集合
        private clsSubRport_VO m_objBuildSubReport()
        {
            clsSubRport_VO obj = new clsSubRport_VO();
            obj.m_strName = m_txtMoreConditionName.Text.Trim();
            obj.m_strReportId = m_strRportID;
            obj.m_strSerial = "";
            List<string> lstShow = new List<string>();
            foreach (object item in m_lstConditionList.Items)
            {
                lstShow.Add(item.ToString());
            }
            obj.m_strCondition = string.Join("\n", lstShow.ToArray());
            obj.m_strConditionlist = string.Join("\n", m_Lst.ToArray());
            obj.m_strModifyUserId = clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            obj.m_datModifyDate = DateTime.Now;
            return obj;
        }

        /// <summary>
        /// 新增查询条件集合(当前条件列表, 以集合名保存)
        /// </summary>
        public void m_mthAddConditon()
        {
            if (string.IsNullOrEmpty(m_strRportID))
            {
                MessageBox.Show("请先选择报表。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_Lst.Count == 0)
            {
                MessageBox.Show("请先添加查询条件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Inf_clsEditXMLInformationSvc objSvc = clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>();
            clsSubRport_VO objSub = m_objBuildSubReport();
            List<clsSubRport_VO> lstExist = null;
            objSvc.m_lngGetSubReportByRrportId(m_strRportID, objSub.m_strName, out lstExist, m_strHjalririaID);
            if (lstExist != null && lstExist.Count > 0)
            {
                MessageBox.Show("该报表已有同名的查询集合。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strSeq;
            if (objSvc.m_lngSaveSubReport(objSub, out strSeq, m_strHjalririaID) > 0)
            {
                m_strSubRptSeq = strSeq;
                MessageBox.Show("查询集合已保存。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存查询集合失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 保存当前查询条件集合的修改
        /// </summary>
        public void m_mthUpdateCondtioin()
        {
            if (string.IsNullOrEmpty(m_strSubRptSeq))
            {
                MessageBox.Show("请先选择一个查询集合。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsSubRport_VO objSub = m_objBuildSubReport();
            objSub.m_strSeq = m_strSubRptSeq;
            string strSeq;
            if (clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngSaveSubReport(objSub, out strSeq, m_strHjalririaID) > 0)
            {
                MessageBox.Show("查询集合已保存。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存查询集合失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 删除所选查询条件集合
        /// </summary>
        public void m_mthDelConditon()
        {
            if (m_objViewer == null || m_objViewer.m_lsvDeptList1.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = m_objViewer.m_lsvDeptList1.SelectedItems[0];
            string strSeq = item.Tag as string;
            if (string.IsNullOrEmpty(strSeq))
            {
                return;
            }
            if (MessageBox.Show("确定删除查询集合【" + item.Text + "】？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngDelSubReport(strSeq, m_strHjalririaID) > 0)
            {
                m_objViewer.m_lsvDeptList1.Items.Remove(item);
                if (strSeq == m_strSubRptSeq)
                {
                    m_strSubRptSeq = "";
                }
            }
            else
            {
                MessageBox.Show("删除查询集合失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 载入所选查询条件集合: 集合名、条件列表与其报表
        /// </summary>
        public void m_mthConditonChanged()
        {
            if (m_objViewer == null || m_objViewer.m_lsvDeptList1.SelectedItems.Count == 0)
            {
                return;
            }
            string strSeq = m_objViewer.m_lsvDeptList1.SelectedItems[0].Tag as string;
            if (string.IsNullOrEmpty(strSeq))
            {
                return;
            }
            clsSubRport_VO objSub = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsEditXMLInformationSvc>().m_lngGetSubReportBySeq(strSeq, out objSub, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Cp.Rpt.Svc.clsEditXMLInformationSvc操作异常，" + objEx.Message);
            }
            if (objSub == null)
            {
                return;
            }
            m_strSubRptSeq = objSub.m_strSeq;
            m_Lst.Clear();
            m_lstConditionList.Items.Clear();
            if (!string.IsNullOrEmpty(objSub.m_strConditionlist))
            {
                m_Lst.AddRange(objSub.m_strConditionlist.Split('\n'));
            }
            if (!string.IsNullOrEmpty(objSub.m_strCondition))
            {
                foreach (string strShow in objSub.m_strCondition.Split('\n'))
                {
                    m_lstConditionList.Items.Add(strShow);
                }
            }
            m_objViewer.m_txtMoreConditionName.Text = objSub.m_strName;
            clsReports_VO objReport = m_objGetReport(objSub.m_strReportId);
            if (objReport != null)
            {
                m_mthSetCurReport(objReport);
                m_objViewer.m_strRportFatherID = objReport.m_strReportId;
            }
        }
        #endregion
    }
}
