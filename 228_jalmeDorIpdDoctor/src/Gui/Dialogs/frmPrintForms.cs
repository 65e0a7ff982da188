using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 文本行打印: 按页打印一组文本行(表头 + 行), 预览后打印
    /// </summary>
    internal class clsTextLinePrinter
    {
        private readonly string m_strTitle;
        private readonly List<string> m_lstHeader;
        private readonly List<string> m_lstLine;
        private int m_intNextLine = 0;

        public clsTextLinePrinter(string p_strTitle, List<string> p_lstHeader, List<string> p_lstLine)
        {
            m_strTitle = p_strTitle;
            m_lstHeader = p_lstHeader;
            m_lstLine = p_lstLine;
        }

        public void m_mthPreview(IWin32Window p_objOwner)
        {
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = m_objDocument();
            dlg.ShowDialog(p_objOwner);
        }

        /// <summary>
        /// 不预览, 直接送默认打印机
        /// </summary>
        public void m_mthPrint()
        {
            m_objDocument().Print();
        }

        private PrintDocument m_objDocument()
        {
            PrintDocument doc = new PrintDocument();
            doc.BeginPrint += delegate { m_intNextLine = 0; };
            doc.PrintPage += new PrintPageEventHandler(m_mthPrintPage);
            return doc;
        }

        private void m_mthPrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font fntTitle = new Font("宋体", 14, FontStyle.Bold))
            using (Font fnt = new Font("宋体", 10))
            {
                float y = e.MarginBounds.Top;
                float x = e.MarginBounds.Left;
                e.Graphics.DrawString(m_strTitle, fntTitle, Brushes.Black, x, y);
                y += fntTitle.GetHeight(e.Graphics) + 6;
                foreach (string strHead in m_lstHeader)
                {
                    e.Graphics.DrawString(strHead, fnt, Brushes.Black, x, y);
                    y += fnt.GetHeight(e.Graphics) + 2;
                }
                y += 4;
                float fltLine = fnt.GetHeight(e.Graphics) + 2;
                while (m_intNextLine < m_lstLine.Count && y + fltLine < e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(m_lstLine[m_intNextLine], fnt, Brushes.Black, x, y);
                    y += fltLine;
                    m_intNextLine++;
                }
                e.HasMorePages = m_intNextLine < m_lstLine.Count;
            }
        }
    }

    /// <summary>
    /// 医嘱单打印: 病人信息(dtPatient 一行)和医嘱, 按视图打印长期(m_strClass "1")、临时("2")或全部医嘱
    /// </summary>
    public class frmPrintOrder : Form
    {
        /// <summary>病人类别</summary>
        public int m_intPatientNotype = 0;
        /// <summary>视图: "1" 长期医嘱单, "2" 临时医嘱单, 其它全部</summary>
        public string m_strClass = "0";
        /// <summary>打印内容位置(按医院设定)</summary>
        public int m_intPosition = 0;

        private string m_strRegisterID;
        private DataTable m_dtPatient;
        private clsBIHOrder[] m_arrOrder;
        private ListView m_lsvOrder;

        public frmPrintOrder(string p_strRegisterID, DataTable p_dtPatient, Dictionary<string, clsT_aid_bih_ordercate_VO> p_htOrderCate, clsBIHOrder[] p_arrOrder, jalmeDor.Base.ValueObject.clsSPECORDERCATE p_objSpecateVo)
        {
            m_strRegisterID = p_strRegisterID;
            m_dtPatient = p_dtPatient;
            m_arrOrder = p_arrOrder ?? new clsBIHOrder[0];
            this.Text = "医嘱单打印";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(720, 460);
            m_lsvOrder = new ListView(); m_lsvOrder.View = View.Details; m_lsvOrder.FullRowSelect = true; m_lsvOrder.GridLines = true;
            m_lsvOrder.Dock = DockStyle.Fill;
            foreach (string strCol in new string[] { "开始时间", "类型", "医嘱", "剂量", "频率", "用法", "医生", "停止时间" }) m_lsvOrder.Columns.Add(strCol, 80);
            m_lsvOrder.Columns[2].Width = 220;
            Button cmdPrint = new Button(); cmdPrint.Text = "打印(&P)"; cmdPrint.Dock = DockStyle.Bottom;
            cmdPrint.Click += new EventHandler(m_cmdPrint_Click);
            this.Controls.Add(m_lsvOrder);
            this.Controls.Add(cmdPrint);
            this.Load += delegate { m_mthFill(); };
        }

        /// <summary>
        /// 医嘱批量打印(233 clsCtl_OrdersPrint)用: 另给视图("1" 长期, "2" 临时)与打印内容位置
        /// </summary>
        public frmPrintOrder(string p_strRegisterID, DataTable p_dtPatient, Dictionary<string, clsT_aid_bih_ordercate_VO> p_htOrderCate, clsBIHOrder[] p_arrOrder, jalmeDor.Base.ValueObject.clsSPECORDERCATE p_objSpecateVo, string p_strClass, int p_intPosition)
            : this(p_strRegisterID, p_dtPatient, p_htOrderCate, p_arrOrder, p_objSpecateVo)
        {
            m_strClass = p_strClass;
            m_intPosition = p_intPosition;
        }

        /// <summary>
        /// 不显示本窗口, 直接打印医嘱单
        /// </summary>
        public void m_PrintListNoView()
        {
            m_objPrinter().m_mthPrint();
        }

        private IEnumerable<clsBIHOrder> m_lstOrders()
        {
            return m_arrOrder.Where(o => o != null && o.m_intStatus != -1
                && (m_strClass == "1" ? o.m_intExecuteType == 1 : m_strClass == "2" ? o.m_intExecuteType != 1 : true))
                .OrderBy(o => o.m_dtStartDate).ThenBy(o => o.m_intRecipenNo);
        }

        private string[] m_arrGetRow(clsBIHOrder o)
        {
            return new string[] { o.m_dtStartDate.ToString("MM-dd HH:mm"), o.m_strExecuteTypeName, o.m_strName,
                o.m_dmlDosage.ToString("0.####") + o.m_strDosageUnit, o.m_strExecFreqName, o.m_strDosetypeName, o.m_strDOCTOR_VCHR,
                o.m_dtFinishDate > DateTime.MinValue.AddYears(1) ? o.m_dtFinishDate.ToString("MM-dd HH:mm") : "" };
        }

        private void m_mthFill()
        {
            foreach (clsBIHOrder o in m_lstOrders())
            {
                string[] arrRow = m_arrGetRow(o);
                ListViewItem lvi = new ListViewItem(arrRow[0]);
                for (int i = 1; i < arrRow.Length; i++) lvi.SubItems.Add(arrRow[i]);
                m_lsvOrder.Items.Add(lvi);
            }
        }

        private clsTextLinePrinter m_objPrinter()
        {
            List<string> lstHeader = new List<string>();
            if (m_dtPatient != null && m_dtPatient.Rows.Count > 0)
            {
                DataRow dr = m_dtPatient.Rows[0];
                string strHead = "";
                foreach (DataColumn col in m_dtPatient.Columns) strHead += dr[col].ToString() + "  ";
                lstHeader.Add(strHead.Trim());
            }
            List<string> lstLine = m_lstOrders().Select(o => string.Join("  ", m_arrGetRow(o))).ToList();
            string strTitle = m_strClass == "1" ? "长期医嘱单" : m_strClass == "2" ? "临时医嘱单" : "医嘱单";
            return new clsTextLinePrinter(strTitle, lstHeader, lstLine);
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            m_objPrinter().m_mthPreview(this);
        }
    }

    /// <summary>
    /// 中药饮片处方列表: 病人的草药医嘱按主医嘱(处方)分组, 选中处方看明细并打印; 打印后返回 DialogResult.OK
    /// </summary>
    public class frmRecipeList : Form
    {
        /// <summary>入院登记号</summary>
        public string RegisterId = "";
        private ListView m_lsvRecipe;
        private ListView m_lsvDetail;
        private List<RecipeListforZY> m_lstRecipe = new List<RecipeListforZY>();

        public frmRecipeList()
        {
            this.Text = "中药饮片处方";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(640, 400);
            m_lsvRecipe = new ListView(); m_lsvRecipe.View = View.Details; m_lsvRecipe.FullRowSelect = true; m_lsvRecipe.MultiSelect = false; m_lsvRecipe.HideSelection = false;
            m_lsvRecipe.Location = new Point(8, 8); m_lsvRecipe.Size = new Size(220, 350);
            m_lsvRecipe.Columns.Add("开单日期", 110); m_lsvRecipe.Columns.Add("医生", 80);
            m_lsvRecipe.SelectedIndexChanged += new EventHandler(m_lsvRecipe_SelectedIndexChanged);
            m_lsvDetail = new ListView(); m_lsvDetail.View = View.Details; m_lsvDetail.FullRowSelect = true; m_lsvDetail.GridLines = true;
            m_lsvDetail.Location = new Point(236, 8); m_lsvDetail.Size = new Size(396, 350);
            m_lsvDetail.Columns.Add("药品", 180); m_lsvDetail.Columns.Add("剂量", 80); m_lsvDetail.Columns.Add("用法", 100);
            Button cmdPrint = new Button(); cmdPrint.Text = "打印(&P)"; cmdPrint.Location = new Point(464, 366); cmdPrint.Click += new EventHandler(m_cmdPrint_Click);
            Button cmdClose = new Button(); cmdClose.Text = "关闭(&C)"; cmdClose.Location = new Point(552, 366); cmdClose.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvRecipe, m_lsvDetail, cmdPrint, cmdClose });
            this.CancelButton = cmdClose;
            this.Load += delegate { m_mthLoad(); };
        }

        private void m_mthLoad()
        {
            if (string.IsNullOrEmpty(RegisterId)) return;
            clsBIHOrder[] arrOrder = null;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            objDcl.m_lngDclGetOrderByPatient(RegisterId, "", new int[] { 0, 1, 2, 3, 5, 7 }, false, 0, false, out arrOrder);
            if (arrOrder == null) return;
            // 草药处方: 有主医嘱ID(m_strCMHMainOrderId)的医嘱, 同一主医嘱为一张处方
            foreach (IGrouping<string, clsBIHOrder> grp in arrOrder.Where(o => o != null && !string.IsNullOrEmpty(o.m_strCMHMainOrderId)).GroupBy(o => o.m_strCMHMainOrderId))
            {
                clsBIHOrder objFirst = grp.First();
                RecipeListforZY objRecipe = new RecipeListforZY();
                objRecipe.PostDate = objFirst.m_dtCreatedate.ToString("yyyy-MM-dd HH:mm");
                objRecipe.PostName = objFirst.m_strDOCTOR_VCHR;
                objRecipe.PostId = objFirst.m_strDOCTORID_CHR;
                objRecipe.OrderList = grp.ToList();
                m_lstRecipe.Add(objRecipe);
                ListViewItem lvi = new ListViewItem(objRecipe.PostDate);
                lvi.SubItems.Add(objRecipe.PostName);
                lvi.Tag = objRecipe;
                m_lsvRecipe.Items.Add(lvi);
            }
            if (m_lsvRecipe.Items.Count > 0) m_lsvRecipe.Items[0].Selected = true;
        }

        private void m_lsvRecipe_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_lsvDetail.Items.Clear();
            if (m_lsvRecipe.SelectedItems.Count == 0) return;
            RecipeListforZY objRecipe = (RecipeListforZY)m_lsvRecipe.SelectedItems[0].Tag;
            foreach (clsBIHOrder o in objRecipe.OrderList)
            {
                ListViewItem lvi = new ListViewItem(o.m_strName);
                lvi.SubItems.Add(o.m_dmlDosage.ToString("0.####") + o.m_strDosageUnit);
                lvi.SubItems.Add(o.m_strDosetypeName);
                m_lsvDetail.Items.Add(lvi);
            }
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            if (m_lsvRecipe.SelectedItems.Count == 0) return;
            RecipeListforZY objRecipe = (RecipeListforZY)m_lsvRecipe.SelectedItems[0].Tag;
            List<string> lstHeader = new List<string> { "开单日期: " + objRecipe.PostDate + "   医生: " + objRecipe.PostName };
            List<string> lstLine = objRecipe.OrderList.Select(o => o.m_strName + "  " + o.m_dmlDosage.ToString("0.####") + o.m_strDosageUnit + "  " + o.m_strDosetypeName).ToList();
            new clsTextLinePrinter("中药饮片处方", lstHeader, lstLine).m_mthPreview(this);
            this.DialogResult = DialogResult.OK;
        }
    }
}
