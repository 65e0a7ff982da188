/*
 * Shows a window where the user picks an anaesthesia event symbol, sets its time, and then adds,
 * changes or deletes that event on the parent anaesthesia record form. Symbols are loaded through
 * the domain object as clsImage arrays. m_mthBindImageList decodes their bytes and keeps the full
 * array in the list view's Tag. m_mthBindImageList2 fills the list from an array, and the category
 * tree and the filter box both feed arrays into it. Which constructor was used decides the mode:
 * when an existing event is passed in, OK updates that event and Delete removes it, and without
 * one, OK adds a new event. Each save goes through the domain object first, and the parent form's
 * lists are updated only when the save returns a positive result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using PinkieControls;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public class frmAnaImageManage : Form
    {
        
        #region  初始定义

        /// <summary>
        /// Set only by the constructor that takes an existing event. It is stamped onto every saved
        /// or modified event and passed to the delete call.
        /// </summary>
        internal int m_intAnaID;
        /// <summary>
        /// Handles all loading of event images and categories, and all saving and deleting of
        /// events.
        /// </summary>
        private clsAnaImageManageDomain m_objDomain;
        /// <summary>
        /// Parent form that receives added, modified and deleted events. The parameterless
        /// constructor leaves it null.
        /// </summary>
        private frmAnaesthesiaRecord m_objAnaForm;
        private clsParamSetting m_objCollectSetting;
        /// <summary>
        /// Event being edited. Null means add mode. It decides the branch taken in m_cmdOK_Click,
        /// which list item is preselected, and whether Delete does anything.
        /// </summary>
        private clsAnaEventInfo m_objEventArg;
        private OpenFileDialog objDlg;
        private ImageList m_imgPic;
        internal TextBox m_txtImageDesc;
        private Label lblImageDesc;
        private Label lblAnaTime;
        private GroupBox groupBox1;
        /// <summary>
        /// Small images, kept in the same order as m_imgPic so that one ImageIndex works for both
        /// lists.
        /// </summary>
        private ImageList m_imgPic_S;
        internal ListView m_lsvImageList;
        private TreeView m_trvEventType;
        private RadioButton m_rdoBig;
        private RadioButton m_rdoSmall;

        /// <summary>
        /// Shows time only. Its value becomes the event's operate time on save.
        /// </summary>
        internal DateTimePicker m_dtpDate;

        private Panel panel1;
        private Panel panel3;
        private Panel panel4;
        private ButtonXP m_cmdCancel;
        private ButtonXP m_cmdNewEvent;
        private ButtonXP m_cmdDelete;
        private ButtonXP m_cmdOK;
        private Panel pnlImageType;
        private GroupBox gpbFilter;
        private TextBox txtFilter;

        /// <summary>
        /// Icons are shown unless system setting 6202 for the current hjalriria is "1", in which
        /// case a table of names and input codes is shown instead. The setting is read again on
        /// every access.
        /// </summary>
        private bool m_blnIsEventUseImage
        {
            get
            {
             return   clsGlobalParameterSettingTool.s_strGetSysSettingValue("6202", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)!="1";
            }
        }
        #endregion

        public delegate void AnaCompletedHandler();
        public event AnaCompletedHandler AnaCompleted;

        /// <summary>
        /// Scratch list reused by txtFilter_TextChanged. It is cleared at the start of every filter
        /// pass.
        /// </summary>
        List<clsImage> lstImage = new List<clsImage>();
        #region 自动生成
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region  构造 （删除）
        /// <summary>
        /// No parent form and no collect setting are set here, and Delete is disabled.
        /// </summary>
        public frmAnaImageManage()
        {
            InitializeComponent();
            m_objDomain = new clsAnaImageManageDomain();
            m_cmdDelete.Enabled = false;
        }

        /// <summary>
        /// Add mode: there is no event to edit, so Delete is disabled.
        /// </summary>
        public frmAnaImageManage(frmAnaesthesiaRecord frmParent, clsParamSetting p_objCollectSetting)
        {
            InitializeComponent();
            this.m_objDomain = new clsAnaImageManageDomain();
            this.m_objAnaForm = frmParent;
            this.m_objCollectSetting = p_objCollectSetting;
            this.m_cmdDelete.Enabled = false;
        }

        /// <summary>
        /// Edit mode. Delete is left enabled. The cast requires objAnaPublicInfo to actually be a
        /// clsAnaEventInfo, or an InvalidCastException is thrown.
        /// </summary>
        public frmAnaImageManage(frmAnaesthesiaRecord frmParent, clsAnaPublicInfo objAnaPublicInfo, clsParamSetting p_objCollectSetting)
        {
            InitializeComponent();
            this.m_objDomain = new clsAnaImageManageDomain();
            this.m_objAnaForm = frmParent;
            this.m_objCollectSetting = p_objCollectSetting;
            this.m_objEventArg = (clsAnaEventInfo)objAnaPublicInfo;
            m_intAnaID = objAnaPublicInfo.m_intAnaid_int;
        }

        #endregion

        // 生成事件影像列表

        #region 窗体初始化
        private void frmAnaImageManage_Load(object sender, EventArgs e)
        {
            // Binds every event image and sets up the columns before the tree exists. Selecting a
            // tree node afterwards fires AfterSelect, which rebinds the list to that node's
            // images.
            this.m_InitForm();

            // The filter box is docked above the list, so the tree is moved down and shortened to
            // line up with the list.
            this.m_trvEventType.Top = this.m_lsvImageList.Top;
            this.m_trvEventType.Height = this.m_lsvImageList.Height;

            TreeNode objNodeParent = null;
            // The first root is added and then objNodeParent is reassigned to the second root.
            // Only the second root gets the category children and the node that comes back to be
            // selected.
            objNodeParent = m_trvEventType.Nodes.Add("未分类");
            objNodeParent = m_trvEventType.Nodes.Add("术中事件分类");
            TreeNode trdNode;
            m_objDomain.m_mthGetAllEventType(objNodeParent, out trdNode);
            if (trdNode != null)
            {
                this.m_trvEventType.SelectedNode = trdNode;
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_InitForm()
        {
            // Table mode when icons are off. Item Text fills the first column, which has width 0
            // and so stays hidden. The three subitems added in m_mthBindImageList2 line up with
            // name, pinyin and wubi, and wubi is also hidden at width 0.
            if (!m_blnIsEventUseImage)
            {
                pnlImageType.Visible = false;
                m_lsvImageList.View = View.Details;
                ColumnHeader[] columns = new ColumnHeader[4];
                columns[0] = new ColumnHeader();
                columns[0].Name = "colName";
                columns[0].Text = "ID";
                columns[0].Width = 0;
                columns[1] = new ColumnHeader();
                columns[1].Name = "colName";
                columns[1].Text = "事件名称";
                columns[1].Width = 160;
                columns[2] = new ColumnHeader();
                columns[2].Name = "colPyCode";
                columns[2].Text = "拼音码";
                columns[2].Width = 80;
                columns[3] = new ColumnHeader();
                columns[3].Name = "colWbCode";
                columns[3].Text = "五笔码";
                columns[3].Width = 0;
                m_lsvImageList.Columns.AddRange(columns);
               

            }
            // Fills the list with every image, not just one category's.
            m_mthInitImageListView();

            // In edit mode the existing event's time and name are prefilled. Otherwise the time
            // starts at the current system time.
            if (m_objEventArg != null)
            {
                this.m_dtpDate.Value = m_objEventArg.m_DtmOperateTime;
                this.m_txtImageDesc.Text = m_objEventArg.m_strName;
            }
            else
            {
                this.m_txtImageDesc.Text = "";
                this.m_dtpDate.Value = clsSystemTime.m_dtmNow;
            }
        }
        #endregion
        //生成事件影像列表          

        private void m_mthInitImageListView()
        {
            clsImage[] objImageArr = new clsImage[0];
            // The array starts empty and the domain call replaces it by ref.
            m_objDomain.m_mthGetAllEventImage(ref objImageArr);

            m_mthBindImageList(objImageArr);
        }

        private void m_trvEventType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // AfterSelect can run with no node selected, and then there is nothing to load.
            if (m_trvEventType.SelectedNode == null)
            {
                return;
            }

            clsImage[] objImageArr = new clsImage[0];
            m_objDomain.m_mthGetNodeImage(m_trvEventType.SelectedNode, ref objImageArr);

            m_mthBindImageList(objImageArr);
        }

        private void m_mthBindImageList(clsImage[] p_objImageArr)
        {
            // The full, unfiltered array is kept here so txtFilter_TextChanged can filter it again
            // after each keystroke. A null array is stored as well, and the filter then does
            // nothing.
            m_lsvImageList.Tag = p_objImageArr;
            if (p_objImageArr != null)
            {
                foreach (clsImage objImage in p_objImageArr)
                {
                    // Both sizes are decoded from bytes on every bind, which overwrites any
                    // earlier imgImage values.
                    clsImageHelper objHelper = new clsImageHelper();
                    objImage.imgImage = objHelper.m_mthConvertByte2Image(objImage.bteimage_B);
                    objImage.imgImage_S = objHelper.m_mthConvertByte2Image(objImage.bteimage_S);
                }
            }

            m_mthBindImageList2(p_objImageArr);

            // Moves focus into the filter box so that typing filters right away.
            if (gpbFilter.Visible)
            {
                txtFilter.Focus();
            }
        }

        private void m_mthBindImageList2(clsImage[] p_objImageArr)
        {
            // Items and both image lists are cleared together. ImageIndex i points at the i-th
            // image added below, so all three must be rebuilt in the same order.
            m_lsvImageList.Items.Clear();
            m_imgPic.Images.Clear();
            m_imgPic_S.Images.Clear();

            if (p_objImageArr != null && p_objImageArr.Length != 0)
            {
                clsCreateChinaCode objCrtCode = new clsCreateChinaCode();

                int intItemCount = p_objImageArr.Length;
                ListViewItem[] objItemArr = new ListViewItem[intItemCount];
                for (int i = 0; i < intItemCount; i++)
                {
                    clsImage objImage = p_objImageArr[i];
                    // Codes are worked out from the description on each bind. Pinyin is used both
                    // for the table column and for filter matching.
                    objImage.m_strPyCode = objCrtCode.m_strCreateChinaPinyinCode(objImage.strImageDesc);
                    objImage.m_strWbCode = objCrtCode.m_strCreateChinaWubiCode(objImage.strImageDesc);

                    m_imgPic.Images.Add(objImage.imgImage);
                    m_imgPic_S.Images.Add(objImage.imgImage_S);
                    // Icon mode: the item's ImageIndex is its position in the array, which matches
                    // the image just added. For example, the third image gets index 2 in both
                    // image lists.
                    if (m_blnIsEventUseImage)
                    {
                        objItemArr[i] = new ListViewItem(objImage.strImageID);
                        objItemArr[i].Text = objImage.strImageDesc;
                        objItemArr[i].Tag = objImage;
                        objItemArr[i].ImageIndex = i;
                    }
                    else 
                    {
                        // Table mode: the three subitems fill the name, pinyin and wubi columns.
                        objItemArr[i] = new ListViewItem(objImage.strImageID);
                        objItemArr[i].Text = objImage.strImageDesc;
                        objItemArr[i].SubItems.Add(objImage.strImageDesc);
                        objItemArr[i].SubItems.Add(objImage.m_strPyCode);
                        objItemArr[i].SubItems.Add(objImage.m_strWbCode);
                        objItemArr[i].Tag = objImage;
                    }

                    // In edit mode, the item whose ID matches the edited event is preselected.
                    if (m_objEventArg != null && objImage.strImageID == m_objEventArg.m_strID)
                    {
                        objItemArr[i].Selected = true;
                    }
                }
                m_lsvImageList.Items.AddRange(objItemArr);

                // The image lists are attached only when the array has items. An empty array
                // leaves the cleared lists as they were.
                m_lsvImageList.LargeImageList = m_imgPic;
                m_lsvImageList.SmallImageList = m_imgPic_S;
            }

            // Refreshes the description box from the current selection, or empties it when nothing
            // is selected.
            m_lsvImageList_Click(null, null);
        }

        // 编辑过的事件存数据库
        private long m_lngAddEvent2DB(clsAnaEventInfo p_objEventInfo, clsParamSetting p_objCollectSetting, DateTime p_dtmSystemDate)
        {
            // The start-time check runs only when a parent form exists. A result of 0 aborts
            // without saving, and callers only act on results above 0.
            if(m_objAnaForm!=null)
            {
                long _lngRet1 = m_objAnaForm.m_lngDeterminStartTime(p_objEventInfo.m_DtmOperateTime);
                if (_lngRet1 == 0) return _lngRet1;
            }
            long m_lngRes = m_objDomain.m_lngAddEvent2DB(p_objEventInfo, p_objCollectSetting, p_dtmSystemDate);

            return m_lngRes;
        }

        // 修改事件记录 存数据库
        private long m_lngModifyEvent(clsAnaEventInfo p_objEventInfo, clsParamSetting p_objCollectSetting)
        {
            long m_lngRes = m_objDomain.m_lngUpdateEventRecord(p_objEventInfo, p_objCollectSetting);

            return m_lngRes;
        }

        // 确定 修改
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // OK needs either a selected item that has data or an event being edited.
            if ((m_lsvImageList.SelectedItems.Count == 0 || m_lsvImageList.SelectedItems[0].Tag == null) && (m_objEventArg == null))
            {
                clsMessageBox.Show("请选择麻醉事件");
                return;
            }

            clsImage objImage = null;
            // A selected item takes priority. In edit mode with no selection, the else branch
            // below rebuilds objImage from the edited event.
            if (m_lsvImageList.SelectedItems.Count != 0 && m_lsvImageList.SelectedItems[0].Tag != null)
            {
                objImage = (clsImage)m_lsvImageList.SelectedItems[0].Tag;
            }            

            DateTime dtmEventDate = m_dtpDate.Value;                    // 事件的创建时间以操作窗的操作时间为准
            DateTime m_dtmSystemDate = clsSystemTime.m_dtmNow;
            clsAnaEventInfo objEventInfo = new clsAnaEventInfo();
            clsRecycleOutBodyInfo objRecycleInfo = new clsRecycleOutBodyInfo();
            clsImageHelper objHelper = new clsImageHelper();

            //将对应事件的影像信息传给objEventInfo
            if (objImage != null)
            {
                // Both branches copy the ID, name, decoded images, time and flag. Only the branch
                // for flags other than "1" also fills m_strImageID and m_strImageDesc.
                if (objImage.strEventFlag == "1")
                {
                    objEventInfo.m_strID = objImage.strImageID;
                    objEventInfo.m_strName = objImage.strImageDesc;
                    objEventInfo.m_imgEventSymbol = objHelper.m_mthConvertByte2Image(objImage.bteimage_B);
                    objEventInfo.m_imgEventSymbolSmall = objHelper.m_mthConvertByte2Image(objImage.bteimage_S);
                    objImage.imgImage = objHelper.m_mthConvertByte2Image(objImage.bteimage_B);
                    objImage.imgImage_S = objHelper.m_mthConvertByte2Image(objImage.bteimage_S);
                    objEventInfo.m_DtmOperateTime = dtmEventDate;
                    objEventInfo.m_strEventFlag = objImage.strEventFlag;
                }
                else
                {
                    objEventInfo.m_strID = objImage.strImageID;
                    objEventInfo.m_imgEventSymbol = objHelper.m_mthConvertByte2Image(objImage.bteimage_B);
                    objEventInfo.m_imgEventSymbolSmall = objHelper.m_mthConvertByte2Image(objImage.bteimage_S);
                    objImage.imgImage = objHelper.m_mthConvertByte2Image(objImage.bteimage_B);
                    objImage.imgImage_S = objHelper.m_mthConvertByte2Image(objImage.bteimage_S);

                    objEventInfo.m_strName = objImage.strImageDesc;
                    objEventInfo.m_DtmOperateTime = dtmEventDate;// 事件的手术时间=事件的创建时间
                    objEventInfo.m_strEventFlag = objImage.strEventFlag;

                    objEventInfo.m_strImageID = objImage.strImageID;
                    objEventInfo.m_strImageDesc = objImage.strImageDesc;
                }
            }
            else
            {
                // Builds a clsImage from the edited event, encoding its images back to bytes, so
                // the later code that reads objImage works the same way in both cases.
                objImage = new clsImage();
                objImage.bteimage_B = objHelper.m_mthConvertImage2Byte(m_objEventArg.m_imgEventSymbol);
                objImage.bteimage_S = objHelper.m_mthConvertImage2Byte(m_objEventArg.m_imgEventSymbolSmall);
                objImage.imgImage = m_objEventArg.m_imgEventSymbol;
                objImage.imgImage_S = m_objEventArg.m_imgEventSymbolSmall;
                objImage.strImageID = m_objEventArg.m_strID;
                objImage.strImageDesc = m_objEventArg.m_strName;
                objImage.strEventFlag = m_objEventArg.m_strEventFlag;

                objEventInfo.m_strImageID = m_objEventArg.m_strID;
                objEventInfo.m_strImageDesc = m_objEventArg.m_strName;
                objEventInfo.m_strID = m_objEventArg.m_strID;
                objEventInfo.m_strName = m_objEventArg.m_strName;
                objEventInfo.m_strEventFlag = m_objEventArg.m_strEventFlag;
                objEventInfo.m_imgEventSymbol = m_objEventArg.m_imgEventSymbol;
                objEventInfo.m_imgEventSymbolSmall = m_objEventArg.m_imgEventSymbolSmall;
                objEventInfo.m_DtmOperateTime = dtmEventDate;// 事件的手术时间=事件的创建时间
                objEventInfo.m_lngQuenceEvent = m_objEventArg.m_lngQuenceEvent;
            }

            // Applied to every event, whether it is being added or modified.
            objEventInfo.m_intAnaid_int = m_intAnaID;
            objEventInfo.m_strCustomEvnetCodeName = objImage.m_strCustomEvnetCodeName;

            // Add mode. Flag "0" adds a plain event and flag "1" adds a circulation period after
            // its time checks. Any other flag saves nothing, but the form still closes below.
            if (m_objEventArg == null)
            {
                if (objImage.strEventFlag == "0")
                {
                    // The event date is the system time when it was recorded, while the operate
                    // time comes from the time picker.
                    objEventInfo.m_dtmEventDate = m_dtmSystemDate;
                    long ret = m_lngAddEvent2DB(objEventInfo, m_objCollectSetting, m_dtmSystemDate);
                    if (ret > 0)
                    {
                        m_objAnaForm.m_mthAddAnaItem(objEventInfo);
                        m_objAnaForm.m_mthSortListView(enmOperationAnaItem.Event);
                    }
                }
                else if (objImage.strEventFlag == "1")
                {
                    objEventInfo.m_dtmEventDate = m_dtmSystemDate;
                    objRecycleInfo.m_strID = objEventInfo.m_strID;
                    objRecycleInfo.m_strName = objEventInfo.m_strName;
                    objRecycleInfo.m_dtmEventDate = objEventInfo.m_dtmEventDate;
                    objRecycleInfo.m_strEventFlag = objEventInfo.m_strEventFlag;
                    objRecycleInfo.m_DtmOperateTime = objEventInfo.m_DtmOperateTime;
                    // The parent checks the new period against the existing ones. Results -3, -2
                    // and -1 show a message and return with the form still open, and any other
                    // value goes on to the save.
                    long me = m_objAnaForm.m_lngDeterminRecycleTime(objRecycleInfo);
                    switch (me)
                    {
                        case -3:
                            clsMessageBox.Show("体外循环的开始时间在已有体外循环时间段内！");
                            return;
                        case -2:
                            clsMessageBox.Show("体外循环的开始时间大于结束时间！");
                            return;
                        case -1:
                            clsMessageBox.Show("体外循环的结束时间大于下次循环的开始时间！");
                            return;
                    }
                    // Saved as an event, but shown on the parent as circulation info sorted under
                    // Note.
                    long ret1 = m_lngAddEvent2DB(objEventInfo, m_objCollectSetting, m_dtmSystemDate);
                    if (ret1 > 0)
                    {
                        m_objAnaForm.m_mthAddAnaItem(objRecycleInfo);
                        m_objAnaForm.m_mthSortListView(enmOperationAnaItem.Note);
                    }
                }
            }
            else
            {
                // The parent's m_mthModifyAnaEvent receives the time first and the image second.
                // The original sequence number and event date are kept so the update hits the same
                // record.
                ArrayList arrNew = new ArrayList();
                arrNew.Add(dtmEventDate);
                arrNew.Add(objImage);

                objEventInfo.m_lngQuenceEvent = m_objEventArg.m_lngQuenceEvent;
                objEventInfo.m_dtmEventDate = m_objEventArg.m_dtmEventDate;
                long ret = m_lngModifyEvent(objEventInfo, m_objCollectSetting);
                if (ret > 0)
                {
                    m_objAnaForm.m_mthModifyAnaEvent(m_objEventArg, arrNew);
                    // The parent list sorted again depends on the flag: "1" sorts Note and "0"
                    // sorts Event.
                    if (objImage.strEventFlag == "1")
                        m_objAnaForm.m_mthSortListView(enmOperationAnaItem.Note);
                    else if (objImage.strEventFlag == "0")
                        m_objAnaForm.m_mthSortListView(enmOperationAnaItem.Event);
                }
            }

            // Switches the parent back to its first tab and closes the window. This runs on every
            // path that does not return early, even when the save result was not positive.
            m_objAnaForm.m_tbcAnaItem.SelectedIndex = 0;

            Close();
        }

        private void m_lsvImageList_Click(object sender, EventArgs e)
        {
            m_txtImageDesc.Text = "";
            if (m_lsvImageList.SelectedItems.Count != 0 && m_lsvImageList.SelectedItems[0].Tag != null)
            {
                clsImage objImage = m_lsvImageList.SelectedItems[0].Tag as clsImage;
                this.m_txtImageDesc.Text = objImage.strImageDesc;
            }
        }

        // 删除
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // Delete works only on the event passed to the constructor, and the list selection
            // plays no part.
            if (m_objEventArg == null)
            {
                MessageBox.Show("未选中事件");

                return;
            }
            // The parent form is updated only when the domain delete returns a positive result.
            // Otherwise the window stays open.
            long m_lngRes = m_objDomain.m_lngDeleteEventItme(m_intAnaID, m_objEventArg, m_objCollectSetting);
            if (m_lngRes > 0)
            {
                m_objAnaForm.m_mthDeleteEvent(m_objEventArg);       // 数据库中事件链表

                // Removes the first row of the parent's event list whose Tag equals the edited
                // event, then stops.
                for (int i = 0; i < m_objAnaForm.m_lsvEvent.Items.Count; i++) // 麻醉记录界面删除事件
                {
                    if (m_objEventArg == (clsAnaEventInfo)m_objAnaForm.m_lsvEvent.Items[i].Tag)
                    {
                        m_objAnaForm.m_lsvEvent.Items[i].Remove();
                        break;
                    }
                }
                m_objAnaForm.m_mthSortListView(enmOperationAnaItem.Event);


                Close();
            }
        }

        private void frmAnaImageManage_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape closes the window whichever
            // child control has focus.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        private void m_cmdNewEvent_Click(object sender, EventArgs e)
        {
            frmAddNewEvent frmEvent = new frmAddNewEvent();
            frmEvent.IsUseImage = m_blnIsEventUseImage;
            DataTable dtCustEvent = clsAnaBaseInfo.M_dtCustomInfo;
            // A "无" row with an empty ID is inserted at position 0 of the custom-event table
            // before that table is given to the dialog.
            DataRow objNone = dtCustEvent.NewRow();
            objNone["event_id_chr"] = "";
            objNone["eventname"] = "无";
            dtCustEvent.Rows.InsertAt(objNone, 0);
            frmEvent.m_mthSetDataSourse(dtCustEvent);
            string strImageDesc;
            Image objImage;
            Image objImageS;
            string strEventFlag;
            int intShowFlag;
            // Returns true only when the user confirms in the dialog, and gives back the new name,
            // both images, the flag and the show flag.
            bool blnAdd = frmEvent.m_blnAddEvent(this, out strImageDesc, out objImage, out objImageS, out strEventFlag, out intShowFlag);
            if (blnAdd)
            {
                // If a listed item already has that name, it is selected and the method returns
                // without saving, and the user still has to press OK. The list side is trimmed and
                // both sides are lowercased, so "Foo " matches "foo".
                for (int i = 0; i < m_lsvImageList.Items.Count; i++)
                {
                    if (m_lsvImageList.Items[i].Text.Trim().ToLower() == strImageDesc.ToLower())
                    {
                        m_lsvImageList.Items[i].Selected = true;
                        m_lsvImageList.Items[i].Focused = true;
                        m_lsvImageList.Items[i].EnsureVisible();
                        m_lsvImageList_Click(m_lsvImageList, null);
                        return;
                    }
                }
                clsImageHelper objHelper = new clsImageHelper();
                byte[] bteImage = objHelper.m_mthConvertImage2Byte(objImage);
                byte[] bteImageS = objHelper.m_mthConvertImage2Byte(objImageS);
                // The images are stored as bytes together with the name and the flags.
                m_objDomain.m_lngSetEventImage(strImageDesc, bteImage, bteImageS, strEventFlag, intShowFlag);

                // Reloads every image, not just the selected category, so the new one can be
                // found. It is then selected, and OK is run directly, which adds the event and
                // closes the window. DoEvents lets the selection take effect first.
                m_mthInitImageListView();

                for (int i = 0; i < m_lsvImageList.Items.Count; i++)
                {
                    if (m_lsvImageList.Items[i].Text.Trim().ToLower() == strImageDesc.ToLower())
                    {
                        m_lsvImageList.Items[i].Selected = true;
                        m_lsvImageList.Items[i].Focused = true;
                        m_lsvImageList.Items[i].EnsureVisible();
                        m_lsvImageList_Click(m_lsvImageList, null);

                        System.Windows.Forms.Application.DoEvents();
                        m_cmdOK_Click(null, null);
                        break;
                    }
                }
            }
        }

        private void m_mthChangeViewMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. Big gives LargeIcon, and anything else gives
            // List.
            if (m_rdoBig.Checked)
            {
                m_lsvImageList.View = View.LargeIcon;
            }
            else
            {
                m_lsvImageList.View = View.List;
            }
        }

        private void frmAnaImageManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Raises AnaCompleted whenever the window closes with the "手术结束" item selected,
            // however it was closed, Cancel and Escape included.
            if (m_lsvImageList.SelectedItems.Count == 0 || m_lsvImageList.SelectedItems[0].Tag == null)
            {
                return;
            }
            else
            {
                clsImage objImage = (clsImage)m_lsvImageList.SelectedItems[0].Tag;
                if (objImage.strImageDesc == "手术结束")
                {
                    if (AnaCompleted != null)
                    {
                        AnaCompleted();
                    }
                }
            }
        }

        private void pnlImageType_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the bottom group box sized to its contents. With the 20-pixel panel hidden,
            // the 110-pixel box shrinks to 90.
            if (pnlImageType.Visible)
            {
                groupBox1.Height += pnlImageType.Height;
            }
            else
            {
                groupBox1.Height -= pnlImageType.Height;
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the visible list from the full array kept in the list's Tag.
            // m_mthBindImageList2 does not change Tag, so clearing the filter brings every item
            // back.
            this.lstImage.Clear();
            if (this.m_lsvImageList.Tag != null)
            {
                // The filter text is uppercased and matched against the uppercased pinyin code,
                // and it is matched against the description as written. Typing "ab" becomes "AB"
                // and matches any pinyin code that contains "AB". An empty filter matches
                // everything.
                string strFilter = this.txtFilter.Text.Trim().ToUpper();
                clsImage[] objImageArr = this.m_lsvImageList.Tag as clsImage[];
                clsImage[] objSourceArr = objImageArr;

                foreach (clsImage objImage in objSourceArr)
                {
                    if (objImage.m_strPyCode.ToUpper().Contains(strFilter) || objImage.strImageDesc.Contains(strFilter))
                    {
                        this.lstImage.Add(objImage);
                    }
                }
                // With no matches, null is bound and the list is emptied.
                objImageArr = null;
                if (this.lstImage.Count > 0)
                {
                    objImageArr = this.lstImage.ToArray();
                }
                this.m_mthBindImageList2(objImageArr);
            }
        }

        #region Dispose
        /// <summary>
        /// The components container owns the two image lists created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 属性初始化
        /// <summary>
        /// Both image lists are 16×16 at 8-bit colour, so large and small icons are shown at the
        /// same size. The form sets TopMost, and KeyPreview sends keys to
        /// frmAnaImageManage_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_imgPic = new System.Windows.Forms.ImageList(this.components);
            this.m_imgPic_S = new System.Windows.Forms.ImageList(this.components);
            this.m_txtImageDesc = new System.Windows.Forms.TextBox();
            this.lblImageDesc = new System.Windows.Forms.Label();
            this.lblAnaTime = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_dtpDate = new System.Windows.Forms.DateTimePicker();
            this.pnlImageType = new System.Windows.Forms.Panel();
            this.m_rdoBig = new System.Windows.Forms.RadioButton();
            this.m_rdoSmall = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdNewEvent = new PinkieControls.ButtonXP();
            this.m_cmdDelete = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_lsvImageList = new System.Windows.Forms.ListView();
            this.m_trvEventType = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpbFilter = new System.Windows.Forms.GroupBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlImageType.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gpbFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_imgPic
            // 
            this.m_imgPic.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imgPic.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imgPic.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_imgPic_S
            // 
            this.m_imgPic_S.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imgPic_S.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imgPic_S.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_txtImageDesc
            // 
            this.m_txtImageDesc.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtImageDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtImageDesc.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtImageDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtImageDesc.Location = new System.Drawing.Point(63, 5);
            this.m_txtImageDesc.Name = "m_txtImageDesc";
            this.m_txtImageDesc.ReadOnly = true;
            this.m_txtImageDesc.Size = new System.Drawing.Size(117, 23);
            this.m_txtImageDesc.TabIndex = 1;
            // 
            // lblImageDesc
            // 
            this.lblImageDesc.AutoSize = true;
            this.lblImageDesc.BackColor = System.Drawing.SystemColors.Control;
            this.lblImageDesc.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblImageDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblImageDesc.Location = new System.Drawing.Point(18, 9);
            this.lblImageDesc.Name = "lblImageDesc";
            this.lblImageDesc.Size = new System.Drawing.Size(42, 14);
            this.lblImageDesc.TabIndex = 0;
            this.lblImageDesc.Text = "名称:";
            // 
            // lblAnaTime
            // 
            this.lblAnaTime.AutoSize = true;
            this.lblAnaTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblAnaTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnaTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAnaTime.Location = new System.Drawing.Point(205, 9);
            this.lblAnaTime.Name = "lblAnaTime";
            this.lblAnaTime.Size = new System.Drawing.Size(42, 14);
            this.lblAnaTime.TabIndex = 2;
            this.lblAnaTime.Text = "时间:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.pnlImageType);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 358);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(394, 110);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_dtpDate);
            this.panel3.Controls.Add(this.lblImageDesc);
            this.panel3.Controls.Add(this.m_txtImageDesc);
            this.panel3.Controls.Add(this.lblAnaTime);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 39);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(388, 33);
            this.panel3.TabIndex = 0;
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpDate.Location = new System.Drawing.Point(253, 5);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(117, 23);
            this.m_dtpDate.TabIndex = 3;
            // 
            // pnlImageType
            // 
            this.pnlImageType.Controls.Add(this.m_rdoBig);
            this.pnlImageType.Controls.Add(this.m_rdoSmall);
            this.pnlImageType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlImageType.Location = new System.Drawing.Point(3, 19);
            this.pnlImageType.Name = "pnlImageType";
            this.pnlImageType.Size = new System.Drawing.Size(388, 20);
            this.pnlImageType.TabIndex = 2;
            this.pnlImageType.VisibleChanged += new System.EventHandler(this.pnlImageType_VisibleChanged);
            // 
            // m_rdoBig
            // 
            this.m_rdoBig.AutoSize = true;
            this.m_rdoBig.Checked = true;
            this.m_rdoBig.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoBig.Location = new System.Drawing.Point(59, 1);
            this.m_rdoBig.Name = "m_rdoBig";
            this.m_rdoBig.Size = new System.Drawing.Size(67, 18);
            this.m_rdoBig.TabIndex = 0;
            this.m_rdoBig.TabStop = true;
            this.m_rdoBig.Text = "大图标";
            this.m_rdoBig.CheckedChanged += new System.EventHandler(this.m_mthChangeViewMode_CheckedChanged);
            // 
            // m_rdoSmall
            // 
            this.m_rdoSmall.AutoSize = true;
            this.m_rdoSmall.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoSmall.Location = new System.Drawing.Point(263, 1);
            this.m_rdoSmall.Name = "m_rdoSmall";
            this.m_rdoSmall.Size = new System.Drawing.Size(67, 18);
            this.m_rdoSmall.TabIndex = 1;
            this.m_rdoSmall.Text = "小图标";
            this.m_rdoSmall.CheckedChanged += new System.EventHandler(this.m_mthChangeViewMode_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_cmdCancel);
            this.panel4.Controls.Add(this.m_cmdNewEvent);
            this.panel4.Controls.Add(this.m_cmdDelete);
            this.panel4.Controls.Add(this.m_cmdOK);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 72);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(388, 35);
            this.panel4.TabIndex = 1;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(240)), ((int)(240)), ((int)(240)));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(295, 1);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 33);
            this.m_cmdCancel.TabIndex = 14;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdNewEvent
            // 
            this.m_cmdNewEvent.BackColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(240)), ((int)(240)), ((int)(240)));
            this.m_cmdNewEvent.DefaultScheme = true;
            this.m_cmdNewEvent.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdNewEvent.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdNewEvent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdNewEvent.Hint = "";
            this.m_cmdNewEvent.Location = new System.Drawing.Point(18, 1);
            this.m_cmdNewEvent.Name = "m_cmdNewEvent";
            this.m_cmdNewEvent.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdNewEvent.Size = new System.Drawing.Size(75, 33);
            this.m_cmdNewEvent.TabIndex = 11;
            this.m_cmdNewEvent.Text = "新事件";
            this.m_cmdNewEvent.Click += new System.EventHandler(this.m_cmdNewEvent_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(240)), ((int)(240)), ((int)(240)));
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new System.Drawing.Point(205, 1);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDelete.Size = new System.Drawing.Size(75, 33);
            this.m_cmdDelete.TabIndex = 13;
            this.m_cmdDelete.Text = "删除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(240)), ((int)(240)), ((int)(240)));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(105, 1);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(75, 33);
            this.m_cmdOK.TabIndex = 12;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_lsvImageList
            // 
            this.m_lsvImageList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvImageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvImageList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvImageList.FullRowSelect = true;
            this.m_lsvImageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvImageList.HideSelection = false;
            this.m_lsvImageList.Location = new System.Drawing.Point(130, 50);
            this.m_lsvImageList.MultiSelect = false;
            this.m_lsvImageList.Name = "m_lsvImageList";
            this.m_lsvImageList.Size = new System.Drawing.Size(264, 308);
            this.m_lsvImageList.TabIndex = 1;
            this.m_lsvImageList.UseCompatibleStateImageBehavior = false;
            this.m_lsvImageList.Click += new System.EventHandler(this.m_lsvImageList_Click);
            // 
            // m_trvEventType
            // 
            this.m_trvEventType.BackColor = System.Drawing.Color.FromArgb(((int)(255)), ((int)(224)), ((int)(192)));
            this.m_trvEventType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvEventType.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_trvEventType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvEventType.ForeColor = System.Drawing.Color.Black;
            this.m_trvEventType.ItemHeight = 18;
            this.m_trvEventType.Location = new System.Drawing.Point(0, 0);
            this.m_trvEventType.Name = "m_trvEventType";
            this.m_trvEventType.Size = new System.Drawing.Size(130, 358);
            this.m_trvEventType.TabIndex = 0;
            this.m_trvEventType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvEventType_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_lsvImageList);
            this.panel1.Controls.Add(this.gpbFilter);
            this.panel1.Controls.Add(this.m_trvEventType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 358);
            this.panel1.TabIndex = 0;
            // 
            // gpbFilter
            // 
            this.gpbFilter.Controls.Add(this.txtFilter);
            this.gpbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbFilter.ForeColor = System.Drawing.Color.Blue;
            this.gpbFilter.Location = new System.Drawing.Point(130, 0);
            this.gpbFilter.Name = "gpbFilter";
            this.gpbFilter.Size = new System.Drawing.Size(264, 50);
            this.gpbFilter.TabIndex = 2;
            this.gpbFilter.TabStop = false;
            this.gpbFilter.Text = "过滤";
            // 
            // txtFilter
            // 
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFilter.Location = new System.Drawing.Point(3, 19);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(258, 26);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // frmAnaImageManage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(394, 468);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(0, 30);
            this.Name = "frmAnaImageManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "麻醉事件";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAnaImageManage_FormClosed);
            this.Load += new System.EventHandler(this.frmAnaImageManage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnaImageManage_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlImageType.ResumeLayout(false);
            this.pnlImageType.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gpbFilter.ResumeLayout(false);
            this.gpbFilter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
