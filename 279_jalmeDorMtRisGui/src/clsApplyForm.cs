using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Mt.Ris.Gui
{
    /// <summary>
    /// 检查申请单: 按申请单ID读出申请单(clsDataQuery), 打开、打印、打印预览
    /// </summary>
    public class clsApplyForm
    {
        /// <summary>
        /// 申请单类型: 1--心电图申请单; 其他--检查申请单
        /// </summary>
        public int m_intHeartType = 0;

        private clsApplyRecord m_objApply = null;

        /// <summary>
        /// 打开申请单(预览窗口)
        /// </summary>
        public void OpenForm(string p_strApplyID)
        {
            PintPreview(p_strApplyID);
        }

        /// <summary>
        /// 打印申请单
        /// </summary>
        public void Print(string p_strApplyID)
        {
            using (PrintDocument objDoc = m_objCreateDocument(p_strApplyID))
            {
                if (objDoc != null)
                {
                    objDoc.Print();
                }
            }
        }

        /// <summary>
        /// 打印预览申请单
        /// </summary>
        public void PintPreview(string p_strApplyID)
        {
            using (PrintDocument objDoc = m_objCreateDocument(p_strApplyID))
            {
                if (objDoc == null)
                {
                    return;
                }
                using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                {
                    dlg.Document = objDoc;
                    dlg.Width = 800;
                    dlg.Height = 600;
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 读出申请单, 供调用方的打印文档逐页调用 printDoc_PrintPage (全病历打印: 102 clsEMR_ApplyType*)
        /// </summary>
        public void PrintPreviewInvoke(string p_strApplyID)
        {
            m_objApply = string.IsNullOrEmpty(p_strApplyID) ? null : new clsDataQuery().objGetVO(p_strApplyID);
        }

        public void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (m_objApply != null)
                m_mthPrintPage(sender, e);
        }

        private PrintDocument m_objCreateDocument(string p_strApplyID)
        {
            if (string.IsNullOrEmpty(p_strApplyID))
            {
                return null;
            }
            m_objApply = new clsDataQuery().objGetVO(p_strApplyID);
            if (m_objApply == null)
            {
                MessageBox.Show("找不到申请单：" + p_strApplyID, "申请单", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            PrintDocument objDoc = new PrintDocument();
            objDoc.DocumentName = p_strApplyID;
            objDoc.PrintPage += new PrintPageEventHandler(m_mthPrintPage);
            return objDoc;
        }

        private void m_mthPrintPage(object sender, PrintPageEventArgs e)
        {
            clsApplyRecord a = m_objApply;
            Graphics g = e.Graphics;
            float x = e.MarginBounds.Left;
            float y = e.MarginBounds.Top;
            float w = e.MarginBounds.Width;
            using (Font fntTitle = new Font("宋体", 16F, FontStyle.Bold))
            using (Font fnt = new Font("宋体", 10.5F))
            {
                string strTitle = m_intHeartType == 1 ? "心电图检查申请单" : (string.IsNullOrEmpty(a.m_strApplyTitle) ? "检查申请单" : a.m_strApplyTitle);
                SizeF sz = g.MeasureString(strTitle, fntTitle);
                g.DrawString(strTitle, fntTitle, Brushes.Black, x + (w - sz.Width) / 2, y);
                y += sz.Height + 12;
                float h = fnt.GetHeight(g) + 6;
                string[] strLineArr = new string[] {
                    "申请单号：" + a.m_strApplyID + "    申请日期：" + a.m_datApplyDate.ToString("yyyy-MM-dd HH:mm"),
                    "姓名：" + a.m_strName + "    性别：" + a.m_strSex + "    年龄：" + a.m_strAge,
                    "门诊号：" + a.m_strClinicNO + "    住院号：" + a.m_strBIHNO + "    床号：" + a.m_strBedNO,
                    "科室：" + a.m_strDepartment + "    病区：" + a.m_strArea,
                    "电话：" + a.m_strTel + "    地址：" + a.m_strAddress,
                    "病史摘要：" + a.m_strSummary,
                    "临床诊断：" + a.m_strDiagnose,
                    "检查部位：" + a.m_strDiagnosePart,
                    "检查目的：" + a.m_strDiagnoseAim,
                    "收费项目：" + a.m_strChargeDetail,
                    "申请医生：" + a.m_strDoctorName
                };
                foreach (string strLine in strLineArr)
                {
                    RectangleF rect = new RectangleF(x, y, w, h * 4);
                    SizeF szLine = g.MeasureString(strLine, fnt, (int)w);
                    g.DrawString(strLine, fnt, Brushes.Black, rect);
                    y += Math.Max(h, szLine.Height + 6);
                }
            }
            e.HasMorePages = false;
        }
    }
}
