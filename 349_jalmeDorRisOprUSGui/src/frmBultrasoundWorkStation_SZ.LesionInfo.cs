/*
 * Loads the lesion records stored for the current ultrasound image, lists them, and lets the user
 * highlight a lesion or change its class in this partial form class. GetLesionInfoFromDB must run
 * first, because it sets m_strCurrentImagePath, m_strCurrentLesionsInfo and m_lstLesionsInfo,
 * which the selection, class-change and redraw handlers all read. Selecting a row passes its
 * lesion position to whichever image view exists, then pushes the current image into the VBox
 * control. Clicking a row's fourth column places comboBox_alter over that cell. Picking a category
 * asks for confirmation, rewrites the lesion string, saves it under the ".1." path and redraws.
 * The remaining handlers pass quick search, timer ticks, camera changes and crop-area edits to the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using com.obsania.jalmeDor.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pacs.Control.Dicom.Gui;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmBultrasoundWorkStation_SZ : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region 流程信息

        /// <summary>
        /// Selects the branch taken in m_mthCheckboxStatusProcessing.
        /// </summary>
        public enum ProcessingType
        {
            clsCheckboxsOrCropArea,
            clsVBoxImgPath
        }

        #endregion

        #region 系统方法重载
        
        private void frmBultrasoundWorkStation_SZ_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            finally
            {
                // Dispose and GC.Collect sit in the finally block, so they run even if the try
                // body throws.
                this.Dispose();
                GC.Collect();
            }
        }

        private void listView_LesionInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_LesionInfo.SelectedItems.Count >0)
            {
                // The ".1." image has no list of its own, because its records are shown through
                // the ".2." image, so selection on it is refused with a message.
                if (m_strCurrentImagePath.ToLower().Contains(".1."))
                {
                    MessageBox.Show("此功能仅针对标注图[后缀是.2]");
                    return;
                }

                string strKey = listView_LesionInfo.SelectedItems[0].SubItems[0].Text;
                bool bShow = false;
                // Maps the row back to its position among all parsed lesions, including the
                // entries hidden by unchecked class boxes before it. GetLesionInfoFromDB stores
                // that position in the item's Tag.
                int intID = (int)listView_LesionInfo.SelectedItems[0].Tag;
                // m_bReduction is set by a right click in listView_LesionInfo_MouseClick; while it
                // is true the fixed index 100 replaces the row's stored position.
                intID = (m_bReduction == true) ? 100 : intID;
                // Kept so that m_mthRefreshDrawing can highlight the same lesion again after its
                // class has been changed.
                m_intHighlightIndex = intID;
                int intCheckOfFullPageShow = 0;
                string strOtherCheckStatus4Show = "";
                string strAnalysisCheckStatus = "";
                // The show and analysis checkbox states are handed to the view before drawing, so
                // the highlight follows the current filters.
                GetCheckBoxsState(ref intCheckOfFullPageShow, ref strOtherCheckStatus4Show, ref strAnalysisCheckStatus);
                // The OK image view takes precedence; the convex probe view is used only when the
                // first is null. If both are null, bShow stays false and the failure is logged.
                if (m_objOKImgView != null)
                {
                    m_objOKImgView.m_mthSetCheckState4Show(intCheckOfFullPageShow, strOtherCheckStatus4Show);
                    m_objOKImgView.m_mthSetCheckState4Analysis(strAnalysisCheckStatus);
                    bShow = m_objOKImgView.m_mthDrawSelectedLesionHighlight(m_lstLesionsInfo, intID);
                }
                else if (m_objUSBConvexProbeView != null)
                {
                    m_objUSBConvexProbeView.m_mthSetCheckState4Show(intCheckOfFullPageShow, strOtherCheckStatus4Show);
                    m_objUSBConvexProbeView.m_mthSetCheckState4Analysis(strAnalysisCheckStatus);
                    bShow = m_objUSBConvexProbeView.m_mthDrawSelectedLesionHighlight(m_lstLesionsInfo, intID);
                }

                if (!bShow)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("m_mthDrawSelectedLesionHighlight 高亮显示病灶失败!");
                    return;
                }
                //在中间控件进行显示
                if (System.IO.File.Exists(m_strCurrentImagePath))
                {
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthAddImageToVBoxControlInvoke(m_ctlVBox, m_strCurrentImagePath);
                }
            }
        }

        private void GetLesionInfoFromDB(string p_strFilePath)
        {
            // A ".1." path returns before anything is touched, so the previous list and the
            // current image path stay in place.
            if (p_strFilePath.ToLower().Contains(".1."))
            {
                return;
            }
            m_strCurrentImagePath = p_strFilePath;
            string strFilePath4_2 = p_strFilePath;
            if (strFilePath4_2.ToLower().Contains(".2."))
            {
                // Records are stored under the ".1." path, so an annotated path such as "a.2.jpg"
                // is looked up as "a.1.jpg".
                strFilePath4_2 = strFilePath4_2.Replace(".2.", ".1.");
            }

            int intInfoCount = 0;
            string strInterestReviseRect = string.Empty;
            string strLesionsInfo = string.Empty;
            // A result of -1 means the read failed; the old list view and the old m_lstLesionsInfo
            // stay as they were.
            if (jalmeDor.Ris.Base.Utility.Gui.clsImageFileManager.m_lngGetLesionsInfoFromDB(m_strReportID, strFilePath4_2, ref intInfoCount, ref strInterestReviseRect, ref strLesionsInfo) == -1)
            {
                return;
            }
            m_strCurrentLesionsInfo = strLesionsInfo;
            m_lstLesionsInfo.Clear();
            // Layout consumed by m_mthDrawSelectedLesionHighlight: [0] record path, [1] count, [2]
            // interest rect string, [3] the raw lesion string.
            m_lstLesionsInfo.Add(strFilePath4_2);
            m_lstLesionsInfo.Add(intInfoCount.ToString());
            m_lstLesionsInfo.Add(strInterestReviseRect);
            m_lstLesionsInfo.Add(strLesionsInfo);

            listView_LesionInfo.Items.Clear();
            listView_LesionInfo.BeginUpdate();
            // Counts the entries hidden by unchecked class boxes so far; each later row's Tag is
            // offset by it.
            m_intNotInterestCnt = 0;
            // i is the 1-based number shown in the first column and advances only for rows that
            // are actually added.
            int i = 1;
            // Entries are separated by ';' and each holds a class code followed by four values
            // separated by spaces. A piece without exactly five fields, such as the empty one
            // after a trailing ';', is skipped and advances neither counter.
            string[] strsLesions = strLesionsInfo.Split(';');
            for(int j=0;j<strsLesions.Length;j++)
            {
                string strLesionType = string.Empty;
                string[] strsLesion = strsLesions[j].Split(' ');
                if (strsLesion.Length == 5)
                {
                    // Only CLS_MT, CLS_LG, CLS_BT, CLS_CT and CLS_HP can be hidden, through
                    // checkBox_cls1 to checkBox_cls5; every other code is always listed. A code
                    // matching no case is still listed, with empty type text.
                    switch (strsLesion[0])
                    {
                        case "CLS_MT":
                            if (!checkBox_cls1.Checked)
                            {
                                m_intNotInterestCnt++;
                                continue;
                            }
                            strLesionType = "恶性肿块";
                            break;
                        case "CLS_LG":
                            if (!checkBox_cls2.Checked)
                            {
                                m_intNotInterestCnt++;
                                continue;
                            }
                            strLesionType = "淋巴结";
                            break;
                        case "CLS_BT":
                            if (!checkBox_cls3.Checked)
                            {
                                m_intNotInterestCnt++;
                                continue;
                            }
                            strLesionType = "肿块";
                            break;
                        case "CLS_CT":
                            if (!checkBox_cls4.Checked)
                            {
                                m_intNotInterestCnt++;
                                continue;
                            }
                            strLesionType = "囊肿";
                            break;
                        case "CLS_HP":
                            if (!checkBox_cls5.Checked)
                            {
                                m_intNotInterestCnt++;
                                continue;
                            }
                            strLesionType = "增生";
                            break;
                        case "CLS_TP":
                            strLesionType = "其他真阳性";
                            break;
                        case "CLS_NO":
                            strLesionType = "健康";
                            break;
                        case "CLS_NO_RIB":
                            strLesionType = "肋骨";
                            break;
                        case "CLS_NO_FAT":
                            strLesionType = "脂肪";
                            break;
                        case "CLS_NO_GLD":
                            strLesionType = "腺体";
                            break;
                        case "CLS_NO_MCL":
                            strLesionType = "肌肉";
                            break;
                        case "CLS_NO_SPM":
                            strLesionType = "隔膜";
                            break;
                        case "CLS_NO_FP":
                            strLesionType = "其他假阳性";
                            break;
                    }
                    ListViewItem lvi = new ListViewItem();
                    // Example: entries MT (box unchecked), BT, CT. MT is skipped and the hidden
                    // count becomes 1. BT gets text "1" and Tag 0+1=1, and CT gets text "2" and
                    // Tag 1+1=2.
                    lvi.Tag = (i - 1) + m_intNotInterestCnt;
                    lvi.Text = (i++).ToString();
                    lvi.SubItems.Add(strLesionType);
                    // The four values are joined with commas; m_mthJudgeChangedLesion splits this
                    // text on ',' to find the entry to change.
                    lvi.SubItems.Add(string.Format("{0},{1},{2},{3}", strsLesion[1], strsLesion[2], strsLesion[3], strsLesion[4]));
                    // The fourth column holds a fixed label, and listView_LesionInfo_MouseClick
                    // opens the class editor over it.
                    lvi.SubItems.Add("更改类型");
                    lvi.ForeColor = Color.FromArgb(0, 255, 0);
                    listView_LesionInfo.Items.Add(lvi);
                }
            }
            listView_LesionInfo.EndUpdate();

            //获取类型视图数据
            List<string> ilstCategory;
            // The category list is loaded after the list view is filled; if that load fails,
            // comboBox_alter keeps its old items.
            long lngRes = jalmeDor.Ris.Base.Utility.Gui.clsImageFileManager.m_lngGetLesionCategoryFromDB(out ilstCategory);
            if (lngRes == -1)
            {
                return;
            }
            // Hidden because the rows it may have been placed over have just been replaced.
            comboBox_alter.Visible = false;
            comboBox_alter.Items.Clear();
            foreach (string str in ilstCategory)
            {
                comboBox_alter.Items.Add(str);
            }
        }

        private void listView_LesionInfo_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click other than a right click clears the flag; a right click sets it and opens
            // no editor.
            m_bReduction = false;
            if (e.Button == MouseButtons.Right)
            {
                m_bReduction = true;
                return;
            }

            m_lvi = listView_LesionInfo.GetItemAt(e.X, e.Y);
            if (m_lvi != null)
            {
                comboBox_alter.Visible = false;
                Rectangle rect = m_lvi.Bounds;
                // Places the editor over the fourth column in the parent's coordinates. For
                // example, with Left 10 and column widths 40, 80 and 120, X = 2+10+40+80+120 =
                // 252. Y is the row top shifted by the list's Top, and the height stays the row
                // height.
                rect.X = 2 + listView_LesionInfo.Left + listView_LesionInfo.Columns[0].Width + listView_LesionInfo.Columns[1].Width + listView_LesionInfo.Columns[2].Width;
                rect.Y = 2 + listView_LesionInfo.Top + rect.Y;
                rect.Width = 2 + listView_LesionInfo.Columns[3].Width;
                 Point point = new Point();
                // The click point is moved into the same parent coordinates as rect so that the
                // two can be compared.
                point.X = listView_LesionInfo.Left + e.X;
                point.Y = listView_LesionInfo.Top + e.Y;
                
                // Only a click inside the fourth column shows the editor; a click elsewhere on the
                // row leaves it hidden.
                if (rect.Contains(point.X,point.Y))
                {
                    comboBox_alter.Bounds = rect;
                    comboBox_alter.Text = m_lvi.SubItems[3].Text;
                    comboBox_alter.Visible = true;
                    comboBox_alter.BringToFront();
                    comboBox_alter.Focus();
                }
            }
        }

        private void comboBox_alter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lvi != null)
            {
                // Choosing the class the row already shows does nothing.
                if (m_lvi.SubItems[1].Text == comboBox_alter.Text)
                {
                    return;
                }
                if (comboBox_alter.Text == null)
                {
                    return;
                }
                if (m_strCurrentLesionsInfo == null)
                {
                    return;
                }

                // Both coordinates are taken from the list view's right edge; Y is that edge plus
                // 50.
                System.Drawing.Point location = new System.Drawing.Point(this.listView_LesionInfo.Right, this.listView_LesionInfo.Right + 50);
                // Starts the mover thread before MessageBox.Show, because Show blocks this thread
                // until the box closes; the mover finds the box by its "提示" title.
                this.FindAndMoveMsgBox(location.X, location.Y, true, "提示");
                switch (MessageBox.Show( string.Format("确定将 {0} 更改为 {1} ?", m_lvi.SubItems[1].Text, comboBox_alter.Text),"提示", MessageBoxButtons.OKCancel))
                {
                    case DialogResult.OK:
                        //记录目标Rect
                        string strLesionRect = m_lvi.SubItems[2].Text;
                        //处理病灶类型名称映射
                        string strNewCLS = comboBox_alter.Text;
                        if (strNewCLS.Contains("——"))
                        {
                            // Category entries may carry a prefix before "——". Taking the text
                            // after it turns "X——肿块" into "肿块"; the +2 skips the two dash
                            // characters.
                            strNewCLS = strNewCLS.Substring(strNewCLS.IndexOf("——") + 2);
                        }
                        string strLesionType = string.Empty;
                        // Maps the display name to a class code; a name with no match falls back
                        // to CLS_NO.
                        m_mthLesionCategoryMapping(strNewCLS, ref strLesionType);
                        //获得更改类型后信息
                        string strNewLesionsInfo = string.Empty;
                        m_mthJudgeChangedLesion(strLesionType, strLesionRect, ref strNewLesionsInfo);
                        // Assigned before the database update, so the new string stays in
                        // m_strCurrentLesionsInfo even if the update does not return 1.
                        m_strCurrentLesionsInfo = strNewLesionsInfo;
                        //更新数据库信息
                        string strLesionFilePath = m_strCurrentImagePath;
                        if (strLesionFilePath.ToLower().Contains(".2."))
                        {
                            strLesionFilePath = strLesionFilePath.Replace(".2.", ".1.");
                        }
                        try
                        {
                            // Only a return value of 1 counts as success; only then are the cell
                            // text and the drawing updated. An exception is logged, and the row
                            // keeps its old text.
                            if (jalmeDor.Ris.Base.Utility.Gui.clsImageFileManager.m_lngUpateLesionInfo(m_strCurrentLesionsInfo, strLesionFilePath, m_strReportID) == 1)
                            {
                                m_lvi.SubItems[1].Text = strNewCLS;
                                m_mthRefreshDrawing(strLesionFilePath);
                            }
                        }
                        catch(Exception err)
                        {
                            clsLogText logger = new clsLogText();
                            logger.LogError(err.ToString());
                        }
                        break;
                }
            }
        }

        private void comboBox_alter_MouseLeave(object sender, EventArgs e)
        {
            // Hides the editor as soon as the pointer leaves it, even without a selection.
            comboBox_alter.Visible = false;
        }

        /// <summary>
        /// 病灶类型映射
        /// </summary>
        /// <param name="p_strCHS">中文类型</param>
        /// <param name="p_strLesionType">英文类型</param>
        private void m_mthLesionCategoryMapping(string p_strCHS, ref string p_strLesionType)
        {
            // Each check is independent and the names are distinct, so at most one assignment
            // replaces the CLS_NO default.
            string strLesionType = "CLS_NO";
            if (p_strCHS == "恶性肿块")
            {
                strLesionType = "CLS_MT";
            }
            if (p_strCHS == "肿块")
            {
                strLesionType = "CLS_BT";
            }
            if (p_strCHS == "囊肿")
            {
                strLesionType = "CLS_CT";
            }
            if (p_strCHS == "增生")
            {
                strLesionType = "CLS_HP";
            }
            if (p_strCHS == "淋巴结")
            {
                strLesionType = "CLS_LG";
            }
            if (p_strCHS == "其他真阳性")
            {
                strLesionType = "CLS_TP";
            }
            if (p_strCHS == "健康")
            {
                strLesionType = "CLS_NO";
            }
            if (p_strCHS == "肋骨")
            {
                strLesionType = "CLS_NO_RIB";
            }
            if (p_strCHS == "脂肪")
            {
                strLesionType = "CLS_NO_FAT";
            }
            if (p_strCHS == "腺体")
            {
                strLesionType = "CLS_NO_GLD";
            }
            if (p_strCHS == "肌肉")
            {
                strLesionType = "CLS_NO_MCL";
            }
            if (p_strCHS == "隔膜")
            {
                strLesionType = "CLS_NO_SPM";
            }
            if (p_strCHS == "衰减伪影")
            {
                strLesionType = "CLS_NO_ATN";
            }
            if (p_strCHS == "其他假阳性")
            {
                strLesionType = "CLS_NO_FP";
            }
            p_strLesionType = strLesionType;
        }

        /// <summary>
        /// 根据病灶区域判断修改的病灶
        /// </summary>
        /// <param name="p_strNewCLS">new病灶类型</param>
        /// <param name="p_strLesionRect">旧病灶区域</param>
        /// <param name="p_strLesionsInfo">返回病灶信息</param>
        private void m_mthJudgeChangedLesion(string p_strNewCLS, string p_strLesionRect, ref string p_strLesionsInfo)
        {
            // Works on m_strCurrentLesionsInfo, so GetLesionInfoFromDB or m_mthRefreshDrawing must
            // have set it first.
            string[] strsLesionInfos = m_strCurrentLesionsInfo.Split(';');
            // Two pieces means one entry plus the empty piece after a trailing ';', as "CLS_BT 1 2
            // 3 4;" splits. The rectangle is not compared in that case.
            if ((strsLesionInfos.Length == 2) && (strsLesionInfos[0] != null))
            {
                string[] strOldClss = strsLesionInfos[0].Split(' ');
                string strOldCls = strOldClss[0];
                // The whole string is upper-cased, then every occurrence of the old code in it is
                // replaced with the new one.
                p_strLesionsInfo = m_strCurrentLesionsInfo.ToUpper().Replace(strOldCls, p_strNewCLS);
                return;
            }
            else if (strsLesionInfos.Length > 2)
            {
                // The string is rebuilt piece by piece, each kept piece followed by ';'. Pieces
                // without five fields are dropped, and with a single piece (no ';') the result
                // stays as the caller passed it.
                for (int i = 0; i < strsLesionInfos.Length; i++)
                {
                    string[] strsLesion = strsLesionInfos[i].Split(' ');
                    if (strsLesion.Length == 5)
                    {
                        string strCLS = strsLesion[0];
                        string[] strsLesionRect = p_strLesionRect.Split(',');
                        // The match compares the four values as text, so "10" and "10.0" differ.
                        // Every entry with identical values is changed.
                        if ((strsLesion[1] == strsLesionRect[0]) && (strsLesion[2] == strsLesionRect[1])
                            && (strsLesion[3] == strsLesionRect[2]) && (strsLesion[4] == strsLesionRect[3]))
                        {
                            // Example: "CLS_BT 10 20 30 40;CLS_CT 50 60 70 80;" with rect
                            // "50,60,70,80" and CLS_HP gives "CLS_BT 10 20 30 40;CLS_HP 50 60 70
                            // 80;". Only changed entries are upper-cased.
                            strsLesionInfos[i] = strsLesionInfos[i].ToUpper().Replace(strCLS, p_strNewCLS);
                        }
                        string strLesionInfo = strsLesionInfos[i] + ';';
                        p_strLesionsInfo = p_strLesionsInfo + strLesionInfo;
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// 更改类型以后图像重绘制
        /// </summary>
        /// <param name="p_strFilePath">病灶区域分析图路径</param>
        private void m_mthRefreshDrawing(string p_strFilePath)
        {        
            // Reloads the records as GetLesionInfoFromDB does, but leaves the list view alone; the
            // row text is updated by the caller.
            if (p_strFilePath.ToLower().Contains(".2."))
            {
                p_strFilePath = p_strFilePath.Replace(".2.", ".1.");
            }
            int intInfoCount = 0;
            string strInterestReviseRect = string.Empty;
            string strLesionsInfo = string.Empty;
            if (jalmeDor.Ris.Base.Utility.Gui.clsImageFileManager.m_lngGetLesionsInfoFromDB(m_strReportID, p_strFilePath, ref intInfoCount, ref strInterestReviseRect, ref strLesionsInfo) == -1)
            {
                return;
            }
            m_strCurrentLesionsInfo = strLesionsInfo;
            m_lstLesionsInfo.Clear();
            m_lstLesionsInfo.Add(p_strFilePath);
            m_lstLesionsInfo.Add(intInfoCount.ToString());
            m_lstLesionsInfo.Add(strInterestReviseRect);
            m_lstLesionsInfo.Add(strLesionsInfo);

            bool bShow = false;
            if (m_objOKImgView != null)
            {
                // Highlights the lesion chosen at the last selection, through m_intHighlightIndex.
                bShow = m_objOKImgView.m_mthDrawSelectedLesionHighlight(m_lstLesionsInfo, m_intHighlightIndex);
            }
            else if (m_objUSBConvexProbeView != null)
            {
                bShow = m_objUSBConvexProbeView.m_mthDrawSelectedLesionHighlight(m_lstLesionsInfo, m_intHighlightIndex);
            }

            System.Threading.Thread.Sleep(20);
            if (!bShow)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("m_mthDrawSelectedLesionHighlight 高亮显示病灶失败!");
                return;
            }
            //在中间控件进行显示
            if (System.IO.File.Exists(m_strCurrentImagePath))
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthAddImageToVBoxControlInvoke(m_ctlVBox, m_strCurrentImagePath);
            }
        }

        //MsgBox位置跟踪方法
        private void FindAndMoveMsgBox(int x, int y, bool repaint, string title)
        {
            // The thread polls FindWindow by title until such a window exists, then moves it to
            // (x, y) while keeping its size.
            System.Threading.Thread t = new System.Threading.Thread(
                delegate()
                {
                    IntPtr ptr = IntPtr.Zero;
                    do
                    {
                        ptr = FindWindow(IntPtr.Zero, title); //IntPtr.Zero表示缺省参数,查询桌面的窗体
                    }
                    while (ptr == IntPtr.Zero);
                    Rectangle rect;
                    GetWindowRect(ptr, out rect);
                    // rect.Width and rect.Height are used as the right and bottom edges, so
                    // subtracting X and Y gives the size.
                    MoveWindow(ptr, x, y, rect.Width - rect.X, rect.Height - rect.Y, repaint);
                }
            );
            t.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class then
            // finishes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 检验结果远程配置处理
        //明细字符串编码:复选框状态编码 以及 剪裁图有效区域编码
        private void m_mthCheckboxStatusProcessing(ProcessingType p_enumProcType)
        {
            clsLogText objLogger = new clsLogText();
            switch (p_enumProcType)
            {
                case ProcessingType.clsCheckboxsOrCropArea:
                    {

                        string strCheckBoxsState4Results = string.Empty;
                        // Encodes the five class boxes and the switch box as "a,b,c,d,e|f". For
                        // example, cls1 and cls3 checked with the switch off gives "1,0,1,0,0|0".
                        strCheckBoxsState4Results = strCheckBoxsState4Results + ((checkBox_cls1.Checked) ? "1," : "0,");
                        strCheckBoxsState4Results = strCheckBoxsState4Results + ((checkBox_cls2.Checked) ? "1," : "0,");
                        strCheckBoxsState4Results = strCheckBoxsState4Results + ((checkBox_cls3.Checked) ? "1," : "0,");
                        strCheckBoxsState4Results = strCheckBoxsState4Results + ((checkBox_cls4.Checked) ? "1," : "0,");
                        strCheckBoxsState4Results = strCheckBoxsState4Results + ((checkBox_cls5.Checked) ? "1|" : "0|");
                        strCheckBoxsState4Results = strCheckBoxsState4Results + ((checkBox_switch.Checked) ? "1" : "0");

                        string strCheckBoxsState4Show = string.Empty;
                        // Encodes the four display boxes as "a,b,c,d" in the order breast, color,
                        // double, similar; for example "1,0,0,1".
                        strCheckBoxsState4Show = strCheckBoxsState4Show + ((ckb_Breast.Checked) ? "1," : "0,");
                        strCheckBoxsState4Show = strCheckBoxsState4Show + ((ckb_Color.Checked) ? "1," : "0,");
                        strCheckBoxsState4Show = strCheckBoxsState4Show + ((ckb_Double.Checked) ? "1," : "0,");
                        strCheckBoxsState4Show = strCheckBoxsState4Show + ((ckb_Similar.Checked) ? "1" : "0");    
                        break;
                    }
                case ProcessingType.clsVBoxImgPath:
                    {
                     break;
                    }
            }
        }
        #endregion

        #region 超声检验专用方法

        /// <summary>
        /// Each timer tick asks the controller to run its retry check.
        /// </summary>
        private void m_timCheck_Tick(object sender, EventArgs e)
        {
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthCheckRetrial();
        }

        private void m_txtQuickSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string signRegNO = (m_txtQuickSearch.Text).Trim();
                // Searches only on Enter with non-blank text; " ab12 " is trimmed and upper-cased
                // to "AB12" before it is passed on.
                if (e != null && e.KeyCode == Keys.Return && !string.IsNullOrWhiteSpace(signRegNO)
                      )
                {
                    signRegNO = signRegNO.ToUpper();
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthQuickSearchByRegNO(signRegNO);                
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the search are logged rather than thrown back into the key
                // handler.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex.ToString());
            }
        }

        private void m_txtQuickSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(m_txtQuickSearch.Text))
                {
                    
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 切换摄像头事件
	    /// </summary>
        private void M_cboVideoSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsLogText objLogger = new clsLogText();
            try
            {
                // Acts only when the DX capture card is in use and its view exists.
                if (m_blnUseDXCaptureCard && m_objDXCaptureView != null)
                {
                    // Restarts capture only when CameraPort differs from CameraIndex and is not
                    // -1.
                    if (CameraPort != CameraIndex && CameraPort != -1)
                    {
                        m_objDXCaptureView.m_mthCaptrueRestart(CameraPort);
                    }
                }
            }
            catch (Exception ex)
            {
                objLogger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 切换病变属性选择状态
        /// </summary>
        private void m_cboNegative_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The positive count is driven by this combo only while its control is hidden: "阳性"
            // sets it to 1, and any other text sets it to 0.
            if (!m_objNumPositive.Visible)
            {
                if (m_cboNegative.Text == "阳性")
                {
                    m_objNumPositive.Value = 1;
                }
                else
                {
                    m_objNumPositive.Value = 0;
                }
            }
        }

        /// <summary>
        /// Passes crop-area editing to the controller.
        /// </summary>
        private void 有效区域修改toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSettingCropArea();
        }
        #endregion
    }
}
