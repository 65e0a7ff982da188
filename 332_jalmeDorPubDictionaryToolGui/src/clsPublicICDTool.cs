/*
 * Shows diagnosis entries as clickable labels laid out left to right inside panels, wrapping to
 * new rows, and reads those labels back into diagnosis records. The internal placement method must
 * run before any deletion, because it creates the shared right-click menu and records the text box
 * that deletion edits. Deleting a label removes its name from that text box, closes the gap left
 * by the label and raises OnDiagItemDeleted. The fields hold the menu, the current panel, the
 * target text box and the active label, and every panel handled by one instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using System.Runtime.Serialization.Json;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Text.RegularExpressions;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 公用临床诊断处理
    /// </summary>
    /// <remarks>
    /// </remarks>
    public class clsPublicICDTool
    {
        /// <summary>
        /// Created once on first use and attached to every label from every call, so one click
        /// handler serves all panels.
        /// </summary>
        private ContextMenuStrip m_cmsDeleteICDItem = null;
        private Panel m_pnlICD = null;
        /// <summary>
        /// Overwritten on each placement call; the public overload passes null here, so a later
        /// call through it stops deletions from editing any text box.
        /// </summary>
        private TextBoxBase m_txtTargetControl = null;
        private LinkLabel m_objActiveLinkLabel = null;

        /// <summary>
        /// 诊断名称字符串，使用时要留意“后插入”的方式
        /// </summary>
        /// <param name="p_pnlICD"></param>
        /// <param name="p_objICDArr"></param>
        /// <param name="p_strDiaName"></param>
        internal void m_mthSetICDToPanel(Panel p_pnlICD, TextBoxBase p_txtTargetControl, clsICDCollection_VO[] p_objICDArr, out string p_strDiaName)
        {
            // The out value stays empty when the method returns early.
            p_strDiaName = string.Empty;
            if (p_pnlICD == null || p_objICDArr == null || p_objICDArr.Length == 0)
            {
                return;
            }
            m_pnlICD = p_pnlICD;
            m_txtTargetControl = p_txtTargetControl;
            if (m_cmsDeleteICDItem == null)
            {
                m_cmsDeleteICDItem = new ContextMenuStrip();
                ToolStripMenuItem miDeleteICD = new ToolStripMenuItem("删除");
                miDeleteICD.Click += new EventHandler(miDeleteICD_Click);
                m_cmsDeleteICDItem.Items.Add(miDeleteICD);
            }
            // Replays the wrapping of the labels already in the panel to find where new ones
            // start; with panel width 100 and existing widths 40, 40, 30, this ends on row 1 at
            // width 30.
            int intWidth = 0;
            int intRow = 0;
            foreach (Control objControl in m_pnlICD.Controls)
            {
                if (intWidth + objControl.Width > m_pnlICD.Width)
                {
                    intWidth = 0;
                    intRow++;
                }
                intWidth += objControl.Width;
            }
            ToolTip objToolTip = new ToolTip();
            int intLength = p_objICDArr.Length;
            StringBuilder sbDiaName = new StringBuilder(20);
            for (int i = 0; i < intLength; i++)
            {
                LinkLabel ll = new LinkLabel();
                ll.AutoSize = true;
                ll.LinkBehavior = LinkBehavior.HoverUnderline;
                // TabIndex records each label's position order: deletion uses it to find later
                // labels, and m_objGetICDCodeArr saves it as the sort id.
                ll.TabIndex = m_pnlICD.Controls.Count;
                // Text carries the code plus a trailing space and Tag carries the name; both are
                // trimmed when read back during deletion.
                ll.Text = p_objICDArr[i].m_strICDCODE_VCHR + " ";
                ll.Tag = p_objICDArr[i].m_strICDNAME_VCHR;
                m_pnlICD.Controls.Add(ll);
                ll.GotFocus += link_GotFocus;
                objToolTip.SetToolTip(ll, "编码:" + p_objICDArr[i].m_strICDCODE_VCHR + "\n名称:" + p_objICDArr[i].m_strICDNAME_VCHR);
                if (intWidth + ll.Width > m_pnlICD.Width)
                {
                    intWidth = 0;
                    intRow++;
                }
                ll.Left = intWidth;
                // Each row is label height plus 5 pixels, so with a 15-pixel label, row 2 starts
                // at 5 + 20 × 2 = 45.
                ll.Top = 5 + (ll.Height + 5) * intRow;
                ll.Show();
                intWidth += ll.Width;
                ll.ContextMenuStrip = m_cmsDeleteICDItem;
                // Each name is padded on both sides, so names A and B give " A  B ", ready to be
                // appended after the existing text.
                sbDiaName.Append(" " + p_objICDArr[i].m_strICDNAME_VCHR + " ");
            }
            p_strDiaName = sbDiaName.ToString();
        }

        void link_GotFocus(object sender, EventArgs e)
        {
            // Tracks the focused label and its panel.
            m_objActiveLinkLabel = sender as LinkLabel;
            m_pnlICD = m_objActiveLinkLabel.Parent as Panel;
        }

        public delegate void DeleteDiagItemHandl(string strICDCode, string ICDName);
        public event DeleteDiagItemHandl OnDiagItemDeleted;

        void miDeleteICD_Click(object sender, EventArgs e)
        {
            // SourceControl is the label the menu was opened on; because one menu serves every
            // panel, the parent panel is read again here.
            m_objActiveLinkLabel = m_cmsDeleteICDItem.SourceControl as LinkLabel;
            if (m_objActiveLinkLabel == null) return;
            m_pnlICD = m_objActiveLinkLabel.Parent as Panel;
            m_pnlICD.Controls.Remove(m_objActiveLinkLabel);
            if (m_txtTargetControl != null)
            {
                // The text is split on runs of whitespace, the first token equal to the trimmed
                // name is removed, and the rest is rejoined with single spaces and padded at both
                // ends.
                List<string> lstTemp = new List<string>(Regex.Split(m_txtTargetControl.Text.Trim(), @"\s+"));
                lstTemp.Remove(m_objActiveLinkLabel.Tag.ToString().Trim());
                m_txtTargetControl.Text = " " + string.Join(" ",lstTemp) + " ";
            }
            // Every label with a higher TabIndex, on any row, moves left by the deleted width and
            // drops one index; with indexes 0, 1, 2 and widths 40, 50, 30, deleting index 1 moves
            // the last label 50 pixels left and gives it index 1.
            int intDeletedIndex = m_objActiveLinkLabel.TabIndex;
            int intDeletedWidth = m_objActiveLinkLabel.Width;
            foreach(Control objControl in m_pnlICD.Controls)
            {
                if(objControl.TabIndex > intDeletedIndex)
                {
                    objControl.Left -= intDeletedWidth;
                    objControl.TabIndex -= 1;
                }
            }
            // Handlers receive the trimmed code and name of the removed label.
            if(OnDiagItemDeleted != null)
                OnDiagItemDeleted(m_objActiveLinkLabel.Text.Trim(),m_objActiveLinkLabel.Tag.ToString().Trim());
        }
        /// <summary>
        /// 设置ICD到ICD控件中，此方法会自动判断p_pnlCollection是否被包含在p_objICDArr中
        /// </summary>
        /// <param name="p_objICDArr"></param>
        /// <param name="p_pnlCollection"></param>
        public void m_mthSetICDToPanel(clsICDCollection_VO[] p_objICDArr, params Panel[] p_pnlCollection)
        {
            // Sends each entry to the panel whose Name equals its control id, and entries matching
            // no panel are not shown. No text box is passed, so deletions in these panels edit no
            // text.
            if (p_objICDArr == null || p_objICDArr.Length == 0 || p_pnlCollection == null || p_pnlCollection.Length == 0)
            {
                return;
            }
            string strTempValue;
            List<clsICDCollection_VO> lstNeededICD = new List<clsICDCollection_VO>();
            foreach (Panel pnlTemp in p_pnlCollection)
            {
                // The list is reused and cleared for each panel.
                lstNeededICD.Clear();
                foreach (clsICDCollection_VO objICD in p_objICDArr)
                {
                    if (objICD.m_strCONTROLID_VCHR == pnlTemp.Name)
                    {
                        lstNeededICD.Add(objICD);
                    }
                }
                if (lstNeededICD.Count > 0)
                {
                    m_mthSetICDToPanel(pnlTemp, null, lstNeededICD.ToArray(), out strTempValue);
                }
            }
        }

        /// <summary>
        /// 获取临床诊断数组，此方法会自动判断p_pnlCollection是否被包含在p_objICDArr中
        /// </summary>
        /// <param name="p_pnlCollection"></param>
        /// <param name="p_frmForm"></param>
        /// <returns></returns>
        public clsICDCollection_VO[] m_objGetICDCodeArr(Form p_frmForm, string p_strRegisterID, params Panel[] p_pnlCollection)
        {
            // Stays null, and is returned as null, when an argument is missing or no panel holds a
            // label.
            clsICDCollection_VO[] objICDArr = null;
            //变量判断
            if (p_frmForm == null || p_pnlCollection == null || p_pnlCollection.Length == 0 || string.IsNullOrEmpty(p_strRegisterID))
            {
                return null;
            }
            // One timestamp is shared by every record built in this call.
            DateTime dtmRecord = DateTime.Now;
            LinkLabel objLinkLabel=null;
            List<clsICDCollection_VO> lstICDCollection = new List<clsICDCollection_VO>();
            //查看编辑状态的ICD控件
            for (int i = 0; i < p_pnlCollection.Length; i++)
            {
                for (int j = 0; j < p_pnlCollection[i].Controls.Count; j++)
                {
                    // Only LinkLabel children count; the code is taken from Text with its trailing
                    // space kept, and the name from Tag.
                    if (p_pnlCollection[i].Controls[j] is LinkLabel)
                    {
                        objLinkLabel = p_pnlCollection[i].Controls[j] as LinkLabel;
                        clsICDCollection_VO objICD = new clsICDCollection_VO();
                        objICD.m_dtmRECORDDATE_DAT = dtmRecord;
                        objICD.m_intSTATUS_INT = 1;
                        objICD.m_strCONTROLDESC_VCHR = p_pnlCollection[i].AccessibleDescription;
                        objICD.m_strCONTROLID_VCHR = p_pnlCollection[i].Name;
                        objICD.m_strFORMDESC_VCHR = p_frmForm.AccessibleDescription;
                        objICD.m_strFORMID_VCHR = p_frmForm.Name;
                        objICD.m_strICDCODE_VCHR = p_pnlCollection[i].Controls[j].Text;
                        objICD.m_strICDNAME_VCHR = p_pnlCollection[i].Controls[j].Tag.ToString();
                        objICD.m_intSORTID_INT = p_pnlCollection[i].Controls[j].TabIndex;
                        lstICDCollection.Add(objICD);
                    }
                }
            }
            if (lstICDCollection.Count > 0)
            {
                objICDArr = lstICDCollection.ToArray();
            }
            return objICDArr;
        }
    }
}
