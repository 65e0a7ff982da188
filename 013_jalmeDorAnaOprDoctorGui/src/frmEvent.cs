/*
 * Lets the user pick an operation event by its symbol and set its time, either for a new event or
 * for an existing one handed to the constructor. On Load, event types from the domain become a
 * tree under the "术中事件分类" root, next to a fixed "未分类" root. Selecting a node fills the list view
 * with that node's symbols. Clicking a symbol copies it into SelectedEvent, then confirms. The OK
 * button writes the picker time into SelectedEvent and sets DialogResult to OK. m_blnIsNew decides
 * whether gaining focus resets the time to the current system time.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Pub.Utility;

#endregion

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmEvent : jalmeDor.Ana.Control.Docking.DockContent
    {
        /// <summary>
        /// Set in frmEvent_Load. Every data method below relies on it, so none of them may run
        /// before Load.
        /// </summary>
        private clsEventDomain m_objDomain;
        /// <summary>
        /// Null until an event is passed in or a symbol is picked. m_mthSelectEvent creates it on
        /// first pick and overwrites its fields on later picks.
        /// </summary>
        private clsAnaEventInfo m_objSelectedEvent;
        /// <summary>
        /// Cleared only when Load finds an existing event. While true, frmEvent_Enter replaces the
        /// time on each focus.
        /// </summary>
        private bool m_blnIsNew = true;

        /// <summary>
        /// 页面初始化
        /// </summary>
        public frmEvent()
        {
            InitializeComponent();
            // Uses the form's designed width (439) as the auto-hide portion.
            this.AutoHidePortion = Width;
        }

        public frmEvent(clsAnaEventInfo p_objEvent)
        {
            InitializeComponent();
            this.AutoHidePortion = Width;
            // A non-null event makes Load treat the form as editing: it shows the event's
            // description and time and keeps that time on focus.
            this.m_objSelectedEvent = p_objEvent;
        }

        private void frmEvent_Load(object sender, EventArgs e)
        {
            // Must come before m_mthInitImageListView and m_mthGetAllEventType, which both call
            // the domain.
            m_objDomain = clsEventDomain.GetInstance();
            m_lsvImageList.Items.Clear();
            this.m_mthInitImageListView();
            TreeNode objNode = null;
            // The two roots have no Tag. m_mthRefreshListView tells them apart from type nodes by
            // their text plus that null Tag.
            objNode = this.m_trvEventType.Nodes.Add("未分类");
            this.m_trvEventType.SelectedNode = objNode;

            objNode = this.m_trvEventType.Nodes.Add("术中事件分类");
            this.m_mthGetAllEventType(objNode);

            this.splitContainer1.SplitterDistance = this.m_trvEventType.Width;
            // Index 3 puts the picker right after the "时间：" label. The items before it are the
            // button (0), separator (1) and label (2), so the second separator moves to 4.
            this.m_ctlMainStrip.Items.Insert(3, new ToolStripControlHost(this.m_dtpDate));

            if (this.SelectedEvent != null)
            {
                this.m_blnIsNew = false;
                this.m_lblEventName.Text = this.SelectedEvent.m_strImageDesc;
                this.m_dtpDate.Value = this.SelectedEvent.m_dtmEventDate;
            }
        }

        /// <summary>
        /// Works in two passes. First every row is added flat under p_trvNode, then every node with
        /// a parent ID is moved under its parent. A parent ID that matches no type ID in the table
        /// leaves the node directly under p_trvNode.
        /// </summary>
        public void m_mthGetAllEventType(TreeNode p_trvNode)
        {
            if(p_trvNode == null ) return;
            DataTable dtbNode = null;
            Dictionary<string, TreeNode> dicTree = new Dictionary<string, TreeNode>();
            List<TreeNode> lstTree = new List<TreeNode>();
            // An empty or null table leaves p_trvNode without children.
            dtbNode = m_objDomain.m_objGetAllEvents();
            if (dtbNode != null)
            {
                for (int i = 0; i < dtbNode.Rows.Count; i++)
                {
                    TreeNode objChild = null;
                    objChild = p_trvNode.Nodes.Add(dtbNode.Rows[i]["Event_TypeName"].ToString());
                    clsEventTypeInfo objTypeInfo = new clsEventTypeInfo();
                    objTypeInfo.m_strEventTypeID = dtbNode.Rows[i]["Event_TypeID"].ToString();
                    objTypeInfo.m_strEventTypePID = dtbNode.Rows[i]["Event_TypeID_P"].ToString();
                    objTypeInfo.m_strEventTypeName = dtbNode.Rows[i]["Event_TypeName"].ToString();
                    objChild.Tag = objTypeInfo;
                    // For a repeated type ID, only the first node is kept in the lookup. Later
                    // duplicates stay flat under p_trvNode and are never moved.
                    if (dicTree.ContainsKey(objTypeInfo.m_strEventTypeID))
                    {
                    }
                    else
                    {
                        dicTree.Add(objTypeInfo.m_strEventTypeID, objChild);
                        lstTree.Add(objChild);
                    }                    
                }
            }
            for (int i = 0; i < lstTree.Count; i++)
            {
                TreeNode objNode = lstTree[i];
                clsEventTypeInfo objEventTypeInfo = ((clsEventTypeInfo)objNode.Tag);
                // An empty or whitespace-only parent ID leaves the node at the top level.
                if (objEventTypeInfo.m_strEventTypePID.Trim().Length != 0
                    && dicTree.ContainsKey(objEventTypeInfo.m_strEventTypePID))
                {
                    string str = objEventTypeInfo.m_strEventTypeID;
                    TreeNode objCurTreeNode = dicTree[objEventTypeInfo.m_strEventTypePID];
                    objNode.Remove();
                    objCurTreeNode.Nodes.Add(objNode);
                    // Only nodes that get re-parented are compared with the selected event's ID,
                    // so a matching top-level node is not selected here.
                    if (this.SelectedEvent != null && this.SelectedEvent.m_strID == str)
                    {
                        this.m_trvEventType.SelectedNode = objNode;
                    }
                }
            }
        }

        public clsAnaEventInfo SelectedEvent
        {
            get { return this.m_objSelectedEvent; }
        }

        private void m_mthInitImageListView()
        {
            this.m_lsvImageList.Items.Clear();
            this.m_imgPic.Images.Clear();
            ListViewItem objItem;
            clsImage[] objImages = null;
            // The array comes back through ref. If it stays null, the list remains empty.
            m_objDomain.m_mthGetAllEventImage(ref objImages);
            clsImageHelper objHelper = new clsImageHelper();
            if (objImages != null)
            {
                if (objImages != null)
                {
                    int index = 0;
                    foreach (clsImage image in objImages)
                    {
                        objItem = new ListViewItem(image.strImageID);
                        this.m_imgPic.Images.Add(objHelper.m_mthConvertByte2Image(image.bteimage_B));
                        this.m_imgPic_S.Images.Add(objHelper.m_mthConvertByte2Image(image.bteimage_S));
                        objItem.Text = image.strImageDesc;
                        objItem.Tag = image;
                        // index counts up with each image added, so ImageIndex points at the image
                        // just added for this item.
                        objItem.ImageIndex = index++;
                        this.m_lsvImageList.LargeImageList = this.m_imgPic;
                        this.m_lsvImageList.SmallImageList = this.m_imgPic_S;
                        this.m_lsvImageList.Items.Add(objItem);
                    }
                }
            }
        }

        /// <summary>
        /// 根据选择节点更新相应图片列表
        /// </summary>
        private void m_trvEventType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each type node is treated the same whether it is a leaf or has children.
            this.m_mthRefreshListView(m_trvEventType.SelectedNode);
        }

        /// <summary>
        /// 获取节点对应的图片项
        /// </summary>
        public long m_lngGetAllImageItemByNode(TreeNode p_tndSelectedNode, ref clsImage[] objImage)
        {
            // Returns -2 for a null node and 1 otherwise. objImage holds whatever the domain put
            // there.
            if (p_tndSelectedNode == null)return -2;
            List<TreeNode> lstNodes = new List<TreeNode>();
            lstNodes.Add(p_tndSelectedNode);
            TreeNode tndNode = new TreeNode();
            // Only the given node is queued, so the loop runs once. It makes one lookup by that
            // node's type ID, which means the Tag must be a clsEventTypeInfo.
            while (lstNodes.Count > 0)
            {
                tndNode = lstNodes[0];
                lstNodes.RemoveAt(0);
                m_objDomain.m_mthGetImageItemByEventTypeID(((clsEventTypeInfo)tndNode.Tag).m_strEventTypeID, ref objImage);
            }
            return 1;
        }

        private void m_mthRefreshListView(TreeNode p_tndSelectedNode)
        {

            int lngCount = 0;
            // Starts as an empty array with a count of 0. If the domain sets the array to null,
            // the loop below does nothing.
            clsImage[] objImage = new clsImage[lngCount];
            if (p_tndSelectedNode.Text == "未分类" && p_tndSelectedNode.Tag == null)
            {
                m_objDomain.m_mthGetAllUnclassifiedEvent(ref objImage);
                if (objImage != null)
                {
                    lngCount = objImage.Length;
                }
            }
            else if (p_tndSelectedNode.Text == "术中事件分类" && p_tndSelectedNode.Tag == null)
            {
                m_objDomain.m_mthGetAllClassifiedEvent(ref objImage);
                if (objImage != null)
                {
                    lngCount = objImage.Length;
                }
            }
            else
            {
                m_lngGetAllImageItemByNode(p_tndSelectedNode, ref objImage);
                if (objImage != null)
                {
                    lngCount = objImage.Length;
                }
            }

            // All three are cleared together, so item i lines up with image i in both lists. That
            // is why ImageIndex = i is valid.
            this.m_lsvImageList.Items.Clear();
            this.m_imgPic.Images.Clear();
            this.m_imgPic_S.Images.Clear();
            ListViewItem objItem;
            clsImageHelper objHelper = new clsImageHelper();
            this.m_lsvImageList.BeginUpdate();
            try
            {
                for (int i = 0; i < lngCount; i++)
                {
                    clsImage objImageObj = objImage[i];

                    objItem = new ListViewItem(objImageObj.strImageID);
                    this.m_imgPic.Images.Add(objHelper.m_mthConvertByte2Image(objImageObj.bteimage_B));
                    this.m_imgPic_S.Images.Add(objHelper.m_mthConvertByte2Image(objImageObj.bteimage_S));
                    objItem.Text = objImageObj.strImageDesc;
                    objItem.Tag = objImageObj;
                    objItem.ImageIndex = i;
                    this.m_lsvImageList.LargeImageList = this.m_imgPic;
                    this.m_lsvImageList.SmallImageList = this.m_imgPic_S;
                    // Only type nodes have a Tag. Symbols whose own type ID equals the selected
                    // type are shown in blue, and items on the two roots are never marked.
                    if (p_tndSelectedNode.Tag != null && ((clsEventTypeInfo)p_tndSelectedNode.Tag).m_strEventTypeID == objImage[i].strEvent_TypeID)
                        objItem.ForeColor = System.Drawing.Color.Blue;
                    this.m_lsvImageList.Items.Add(objItem);
                }
            }
            catch (Exception eError)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(eError.Message);
            }
            finally
            {
                // In finally so the list view always leaves update mode, even after an error.
                this.m_lsvImageList.EndUpdate();

            }
        }

        private void m_lsvImageList_DoubleClick(object sender, EventArgs e)
        {
            this.m_mthSelectEvent();
        }

        private void m_lsvImageList_Click(object sender, EventArgs e)
        {
            this.m_mthSelectEvent();
            // A single click picks the symbol and confirms at once, with no button press. The null
            // arguments are never read by the handler.
            this.m_cmdOK_Click(null, null);
        }

        private void m_mthSelectEvent()
        {
            // With nothing selected, SelectedEvent and the status label stay as they were.
            if (m_lsvImageList.SelectedItems.Count == 0) return;
            clsImage objEvent = (clsImage)m_lsvImageList.SelectedItems[0].Tag;
            if (this.m_objSelectedEvent == null)
            {
                this.m_objSelectedEvent = new clsAnaEventInfo();
            }
            this.m_objSelectedEvent.m_strID = objEvent.strImageID;
            this.m_objSelectedEvent.m_strName = objEvent.strImageDesc;
            clsImageHelper objHelper = new clsImageHelper();
            // The large and small images are converted from the symbol's two byte arrays. The
            // event time is not set here; m_cmdOK_Click sets it.
            this.m_objSelectedEvent.m_imgEventSymbol = objHelper.m_mthConvertByte2Image(objEvent.bteimage_B);
            this.m_objSelectedEvent.m_imgEventSymbolSmall = objHelper.m_mthConvertByte2Image(objEvent.bteimage_S);
            this.m_lblEventName.Text = objEvent.strImageDesc;
        }

        private void frmEvent_Enter(object sender, EventArgs e)
        {
            // For a new event, each time the pane gets focus the time resets to the current system
            // time. A time loaded from an existing event is kept.
            if (this.m_blnIsNew)
            {
                this.m_dtpDate.Value = clsSystemTime.m_dtmNow;
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // Without a picked or passed-in event, OK is still reported, and SelectedEvent stays
            // null.
            if (this.SelectedEvent != null)
            { 
                this.SelectedEvent.m_dtmEventDate = this.m_dtpDate.Value;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {

        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            // SelectedEvent is left as it is, so a symbol picked before Cancel stays in it.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
