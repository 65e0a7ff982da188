/*
 * Controller for a message-type settings form. It loads message types, users, roles, UI-to-type
 * matches and events from clsDcl_MQMessageSetting and fills the viewer's grids and lists. It also
 * saves or modifies one message type, and saves or shows the users and roles subscribed to a type.
 * Set_GUI_Apperance must run first, because every other method reads the viewer it stores; loaders
 * may run on pool threads and post each control change through BeginInvoke. editModel is the
 * shared state: m_mthClear sets Add, m_mthDispalyRecordDetail sets Edit, and m_mthEditSetting
 * reads it to choose insert or modify.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// Binds one frmMQMessageSetting to a clsDcl_MQMessageSetting. The domain object is made in the
    /// constructor, but the viewer is set only when Set_GUI_Apperance is called.
    /// </summary>
    public class clsCtl_MQMessageSetting : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance; every method here dereferences it, so calling any of them
        /// before that throws a NullReferenceException.
        /// </summary>
        private frmMQMessageSetting m_objViewer;
        private clsDcl_MQMessageSetting m_objDomain;
        /// <summary>
        /// Decides whether m_mthEditSetting inserts or modifies. It is written by m_mthClear (Add)
        /// and by the posted delegate in m_mthDispalyRecordDetail (Edit).
        /// </summary>
        internal EditModel editModel;
        /// <summary>
        /// The cast throws InvalidCastException if the form passed in is not a frmMQSendMessage's
        /// sibling type frmMQMessageSetting.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmMQMessageSetting)frmMDI_Child_Base_in;
        }
        public clsCtl_MQMessageSetting()
        {
            m_objDomain = new clsDcl_MQMessageSetting();
        }

        /// <summary>
        /// Must run on the UI thread, because it touches controls directly and captures the current
        /// synchronization context for the load continuations.
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.tabControl1.TabPages.Clear();
            if(m_objViewer.menuFolder.Elements.Count > 0)
            {
                m_objViewer.menuFolder.Elements[0].Selected = true;
            }

            // The status combo gets two rows in a fixed order, value "0" at index 0 and value "1"
            // at index 1, so a status string converted to int can be used as the combo index.
            DataRow dr = null;
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("Value");
            dr = dt.NewRow();
            dr["Name"] = "无效";
            dr["Value"] = "0";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Name"] = "有效";
            dr["Value"] = "1";
            dt.Rows.Add(dr);
            m_objViewer.cmbStatus.DataSource = dt;
            m_objViewer.cmbStatus.DisplayMember = "Name";
            m_objViewer.cmbStatus.ValueMember = "Value";

            // Stays disabled until the message-type load has finished, whether it succeeded or
            // failed; the first continuation below re-enables it.
            m_objViewer.toolStripButton4.Enabled = false;
            // The five loads run in parallel on pool threads, and their order of completion is not
            // fixed. Each loader posts its control updates through BeginInvoke. The continuations
            // run on the UI context, so a failure is reported on the UI thread.
            Task.Factory.StartNew(() =>
            {
                m_mthLoadMsgTypeDatail();
            }).ContinueWith(t =>
            {
                m_objViewer.toolStripButton4.Enabled = true;
                if (t.Exception != null)
                {
                    MessageBox.Show(t.Exception.GetBaseException().Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());

            Task.Factory.StartNew(() =>
            {
                m_mthGetUserList();
            }).ContinueWith(t =>
            {
                if (t.Exception != null)
                {
                    MessageBox.Show(t.Exception.GetBaseException().Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());

            Task.Factory.StartNew(() =>
            {
                m_mthGetRoleList();
            }).ContinueWith(t =>
            {
                if (t.Exception != null)
                {
                    MessageBox.Show(t.Exception.GetBaseException().Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());

            Task.Factory.StartNew(() =>
            {
                m_mthGetMsgTypeUIMatchData();
            }).ContinueWith(t =>
            {
                if (t.Exception != null)
                {
                    MessageBox.Show(t.Exception.GetBaseException().Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());

            Task.Factory.StartNew(() =>
            {
                m_mthGetEventData();
            }).ContinueWith(t =>
            {
                if (t.Exception != null)
                {
                    MessageBox.Show(t.Exception.GetBaseException().Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public void m_mthClear()
        {
            m_objViewer.txtCode.Text = "";
            m_objViewer.txtName.Text = "";
            m_objViewer.txtExpiryDate.Text = "";
            m_objViewer.txtDefaultContent.Text = "";
            // Leaves the event combo holding a single item whose value is "0".
            setCmbEventUI("无","0");
            // Index 1 is the row with value "1", so a new record starts with that status.
            m_objViewer.cmbStatus.SelectedIndex = 1;
            // Makes the next m_mthEditSetting call insert rather than modify.
            editModel = EditModel.Add;
        }

        /// <summary>
        /// Control changes are posted and only the domain query runs on the caller's thread. When
        /// this is called from m_mthEditSetting, that query runs on the UI thread.
        /// </summary>
        public void m_mthLoadMsgTypeDatail()
        {
            // Posted before the fill delegates, so the grid and list are emptied before the new
            // rows arrive; on a null or empty result they stay empty.
            m_objViewer.BeginInvoke(new Action(() =>
            {
                m_objViewer.dgvDataViewer.Rows.Clear();
                m_objViewer.lsvMsgType.Items.Clear();
            }));
            List<clsMsgType_VO> lstMsgTypeVo;
            m_objDomain.m_lngGetMQTypeDetail(out lstMsgTypeVo);
            if (lstMsgTypeVo != null && lstMsgTypeVo.Count > 0)
            {
                this.m_mthFillMstTypeList(lstMsgTypeVo);
                this.m_mthFillMsgTypeListSubscribe(lstMsgTypeVo);

                m_objViewer.m_myCellButton.SetDataSource(lstMsgTypeVo);
            }
        }
        /// <summary>
        /// Adds one grid row per type, and each row's Tag keeps the whole clsMsgType_VO.
        /// </summary>
        private void m_mthFillMstTypeList(List<clsMsgType_VO> lstMsgTypeVo)
        {
            if (lstMsgTypeVo != null && lstMsgTypeVo.Count > 0) 
            {
                m_objViewer.BeginInvoke(new Action(() =>
                {
                    foreach (clsMsgType_VO item in lstMsgTypeVo)
                    {
                        int rowIndex = m_objViewer.dgvDataViewer.Rows.Add();
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Cells["colCode"].Value = item.MSG_TYPE_ID_CHR;
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Cells["colName"].Value = item.MSG_TYPE_NAME_CHR;
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Cells["colExpiryDate"].Value = item.MSG_TYPE_EXPIRYDATE_CHR;
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Cells["colDefaultContent"].Value = item.MSG_TYPE_DEFAULT_CHR;
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Cells["colEventType"].Value = item.MSG_TYPE_EVENTTYPE_INT;
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Cells["colEventDec"].Value = item.MSG_TYPE_EVENTDEC_CHR;
                        // Only the exact string "1" shows the value-"1" status text; any other
                        // value, including null, shows the other text.
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Cells["colStatus"].Value = item.STATUS_INT == "1" ? "有效" : "无效";
                        m_objViewer.dgvDataViewer.Rows[rowIndex].Tag = item;
                    }
                }));
            }
        }
        /// <summary>
        /// Feeds the subscription list, which shows only types whose status is "1". The Tag keeps
        /// the VO that m_mthSaveMsgSubscribeInfo and m_mthGetSubscribeInfoByMsgType read back.
        /// </summary>
        private void m_mthFillMsgTypeListSubscribe(List<clsMsgType_VO> lstMsgTypeVo)
        {
            if (lstMsgTypeVo != null && lstMsgTypeVo.Count > 0) 
            {
                m_objViewer.BeginInvoke(new Action(() => {

                    foreach (clsMsgType_VO item in lstMsgTypeVo)
                    {
                        if (item.STATUS_INT == "1")
                        {
                            ListViewItem lv = new ListViewItem(item.MSG_TYPE_ID_CHR);
                            lv.SubItems.Add(item.MSG_TYPE_NAME_CHR);
                            lv.Tag = item;
                            m_objViewer.lsvMsgType.Items.Add(lv);
                        }
                    }
                }));
            }
        }
        /// <summary>
        /// Nothing is saved when validation fails. A result above zero resets the form to Add mode
        /// and reloads all types; otherwise the entered values stay in place.
        /// </summary>
        public void m_mthEditSetting()
        {
            if (!blInvalible())
            {
                return;
            }
            clsMsgType_VO msgTypeVo = new clsMsgType_VO();
            msgTypeVo.MSG_TYPE_ID_CHR = m_objViewer.txtCode.Text.Trim();
            msgTypeVo.MSG_TYPE_NAME_CHR = m_objViewer.txtName.Text.Trim();
            msgTypeVo.MSG_TYPE_EXPIRYDATE_CHR = m_objViewer.txtExpiryDate.Text.Trim();
            msgTypeVo.MSG_TYPE_DEFAULT_CHR = m_objViewer.txtDefaultContent.Text.Trim();
            // Relies on setCmbEventUI having left exactly one ComboxItem selected; that item's
            // Values string becomes the event type.
            msgTypeVo.MSG_TYPE_EVENTTYPE_INT = ((ComboxItem)m_objViewer.cmbEvent.SelectedItem).Values.ToString();
            // Status comes from the combo's ValueMember, so it is "0" or "1".
            msgTypeVo.STATUS_INT = m_objViewer.cmbStatus.SelectedValue.ToString();
            msgTypeVo.OPERATOR_CHR = "";
            if (editModel == EditModel.Add)
            {
                if (m_objDomain.m_lngGetSaveMsgTypeDetail(msgTypeVo) > 0)
                {
                    m_mthClear();
                    m_mthLoadMsgTypeDatail();
                }
            }
            else
            {
                if (m_objDomain.m_lngGetModifyMsgTypeDetail(msgTypeVo) > 0)
                {
                    m_mthClear();
                    m_mthLoadMsgTypeDatail();
                }
            }
        }

        /// <summary>
        /// Checks name, expiry and default content without stopping at the first failure, so in one
        /// pass every empty field gets its error mark and every filled one has its mark cleared.
        /// Whitespace-only text counts as empty, and the code field is not checked.
        /// </summary>
        private bool blInvalible()
        {
            bool blResult = true;

            if (string.IsNullOrEmpty(m_objViewer.txtName.Text.Trim()))
            {
                m_objViewer.errorProvider.SetError(m_objViewer.txtName, "不能为空");
                blResult = false;
            }
            else
            {
                m_objViewer.errorProvider.SetError(m_objViewer.txtName, "");
            }

            if (string.IsNullOrEmpty(m_objViewer.txtExpiryDate.Text.Trim()))
            {
                m_objViewer.errorProvider.SetError(m_objViewer.txtExpiryDate, "不能为空");
                blResult = false;
            }
            else
            {
                m_objViewer.errorProvider.SetError(m_objViewer.txtExpiryDate, "");
            }

            if (string.IsNullOrEmpty(m_objViewer.txtDefaultContent.Text.Trim()))
            {
                m_objViewer.errorProvider.SetError(m_objViewer.txtDefaultContent, "不能为空");
                blResult = false;
            }
            else
            {
                m_objViewer.errorProvider.SetError(m_objViewer.txtDefaultContent, "");
            }
            return blResult;
        }

        /// <summary>
        /// Fills the edit form from a chosen type and switches to Edit mode. The work is posted, so
        /// it also applies when called off the UI thread.
        /// </summary>
        public void m_mthDispalyRecordDetail(clsMsgType_VO msgType_VO)
        {
            m_objViewer.BeginInvoke(new Action(() =>
            {
                m_objViewer.txtCode.Text = msgType_VO.MSG_TYPE_ID_CHR;
                m_objViewer.txtName.Text = msgType_VO.MSG_TYPE_NAME_CHR;
                m_objViewer.txtExpiryDate.Text = msgType_VO.MSG_TYPE_EXPIRYDATE_CHR;
                m_objViewer.txtDefaultContent.Text = msgType_VO.MSG_TYPE_DEFAULT_CHR;
                setCmbEventUI(msgType_VO.MSG_TYPE_EVENTDEC_CHR, msgType_VO.MSG_TYPE_EVENTTYPE_INT);
                // Uses the status as the combo index: "0" picks index 0 and "1" picks index 1,
                // matching the row order built in m_mthInit. A non-integer value makes
                // Convert.ToInt32 throw.
                m_objViewer.cmbStatus.SelectedIndex = Convert.ToInt32(msgType_VO.STATUS_INT);
                editModel = EditModel.Edit;
            }));
        }

        /// <summary>
        /// Appends one item per user without clearing the list first, so each call adds to what is
        /// already shown.
        /// </summary>
        public void m_mthGetUserList()
        {
            DataTable dtUserList = null;
            m_objDomain.m_lngGetUserList(out dtUserList);
            if (dtUserList != null && dtUserList.Rows.Count > 0)
            {
                m_objViewer.BeginInvoke(new Action(() =>
                {
                    foreach (DataRow dr in dtUserList.Rows)
                    {
                        // The list shows empno_chr, but the Tag keeps the whole row, and saving
                        // and matching use its empid_chr column.
                        ListViewItem lv = new ListViewItem(dr["empno_chr"].ToString());
                        lv.SubItems.Add(dr["lastname_vchr"].ToString());
                        lv.Tag = dr;
                        m_objViewer.lsvUserList.Items.Add(lv);
                    }
                }));

            }
        }

        /// <summary>
        /// Follows the same pattern as m_mthGetUserList, except that roleid_chr is both the shown
        /// text and the subscriber key.
        /// </summary>
        public void m_mthGetRoleList()
        {
            DataTable dtRoleList = null;
            m_objDomain.m_lngGetRoleList(out dtRoleList);
            if (dtRoleList != null && dtRoleList.Rows.Count > 0)
            {
                m_objViewer.BeginInvoke(new Action(() =>
                {
                    foreach (DataRow dr in dtRoleList.Rows)
                    {
                        ListViewItem lv = new ListViewItem(dr["roleid_chr"].ToString());
                        lv.SubItems.Add(dr["name_vchr"].ToString());
                        lv.Tag = dr;
                        m_objViewer.lsvRolesList.Items.Add(lv);
                    }
                }));

            }
        }

        /// <summary>
        /// Replaces the subscriber set of the selected type with the checked users and roles. With
        /// no type selected it does nothing; with nothing checked it asks for confirmation before
        /// sending an empty set.
        /// </summary>
        public void m_mthSaveMsgSubscribeInfo()
        {
            if (m_objViewer.lsvMsgType.SelectedItems.Count == 0)
            {
                return;
            }
            if (m_objViewer.lsvUserList.CheckedItems.Count == 0 && m_objViewer.lsvRolesList.CheckedItems.Count == 0)
            {
                if(MessageBox.Show("要清空该消息类别的所有相关订阅吗？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }
            // The key is the subscriber id and the value its kind: "1" for a user and "2" for a
            // role, the same codes read back from type_int. NameValueCollection.Add joins values
            // under an existing key, so a user id equal to a role id is sent as "1,2".
            System.Collections.Specialized.NameValueCollection subscriber = new System.Collections.Specialized.NameValueCollection();
            DataRow dr = null;
            for (int i = 0; i < m_objViewer.lsvUserList.CheckedItems.Count;i++)
            {
                dr = m_objViewer.lsvUserList.CheckedItems[i].Tag as DataRow;
                subscriber.Add(dr["empid_chr"].ToString(), "1");
            }
            for (int i = 0; i < m_objViewer.lsvRolesList.CheckedItems.Count; i++)
            {
                dr = m_objViewer.lsvRolesList.CheckedItems[i].Tag as DataRow;
                subscriber.Add(dr["roleid_chr"].ToString(), "2");
            }

            // This Tag was set to a clsMsgType_VO by m_mthFillMsgTypeListSubscribe.
            clsMsgType_VO msgTypeVo = m_objViewer.lsvMsgType.SelectedItems[0].Tag as clsMsgType_VO;
            // A result above zero counts as saved; zero or less shows the failure tip.
            if (m_objDomain.m_lngSaveMsgSubscribeInfo(msgTypeVo.MSG_TYPE_ID_CHR, subscriber) > 0)
            {
                MessageTip.AllowFloating = false;
                MessageTip.ShowOk(this.m_objViewer.tabControl1, "保存成功");
            }
            else
            {
                MessageTip.AllowFloating = false;
                MessageTip.ShowError(this.m_objViewer.tabControl1, "保存失败");
            }
        }

        /// <summary>
        /// Shows the stored subscribers of the selected type as checked users and roles. Clearing
        /// and highlighting are posted first, so they run before the checks set after the load.
        /// </summary>
        public void m_mthGetSubscribeInfoByMsgType()
        {
            m_mthClearCheckedListView();
            m_mthSetListViewHighLight();
            if (m_objViewer.lsvMsgType.SelectedItems.Count > 0)
            {
                clsMsgType_VO msgTypeVo = m_objViewer.lsvMsgType.SelectedItems[0].Tag as clsMsgType_VO;
                DataTable dtSubscribeInfo = null;
                // The type list and toolbar stay disabled until the query finishes, so no other
                // type can be picked or saved in the meantime. Both are re-enabled even if the
                // query throws.
                m_objViewer.lsvMsgType.Enabled = false;
                m_objViewer.toolStrip1.Enabled = false;
                // dtSubscribeInfo is written by the task and read only in the continuation, after
                // the task has completed.
                Task.Factory.StartNew(() =>
                {
                    m_objDomain.m_lngGetSubscribeInfoByMsgType(msgTypeVo.MSG_TYPE_ID_CHR,out dtSubscribeInfo);
                }).ContinueWith(t =>
                {
                    // Unlike in m_mthInit, this continuation is given no UI scheduler, so every
                    // control change inside it is posted through BeginInvoke.
                    m_objViewer.BeginInvoke(new Action(() =>
                    {
                        m_objViewer.lsvMsgType.Enabled = true;
                        m_objViewer.toolStrip1.Enabled = true;
                    }));
                 
                    if (t.Exception != null)
                    {
                        m_objViewer.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show(t.Exception.GetBaseException().Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                    else
                    {
                        m_objViewer.BeginInvoke(new Action(() =>
                        {
                            if (dtSubscribeInfo != null && dtSubscribeInfo.Rows.Count > 0)
                            {
                                DataRow dr = null;
                                for (int i = 0; i < dtSubscribeInfo.Rows.Count; i++)
                                {
                                    dr = dtSubscribeInfo.Rows[i];
                                    // Rows with type_int "1" match users by empid_chr, and rows
                                    // with "2" match roles by roleid_chr; other values, and ids
                                    // absent from the lists, are skipped. Each row scans a whole
                                    // list, so 5 rows against 300 users make 1500 comparisons.
                                    if (dr["type_int"].ToString() == "1")
                                    {
                                        m_objViewer.lsvUserList.Items.Cast<ListViewItem>().ToList().ForEach(lv =>
                                        {
                                            if ((lv.Tag as DataRow)["empid_chr"].ToString() == dr["subscribe_chr"].ToString())
                                            {
                                                lv.Checked = true;
                                            }
                                        });
                                    }
                                    else if (dr["type_int"].ToString() == "2")
                                    {
                                        m_objViewer.lsvRolesList.Items.Cast<ListViewItem>().ToList().ForEach(lv =>
                                        {
                                            if ((lv.Tag as DataRow)["roleid_chr"].ToString() == dr["subscribe_chr"].ToString())
                                            {
                                                lv.Checked = true;
                                            }
                                        });
                                    }
                                }
                            }
                        }));
                    }
                }); 
            }
        }
        
        /// <summary>
        /// Unchecking an item removes it from CheckedItems, so the items are copied to a list
        /// before the loop changes them.
        /// </summary>
        private void m_mthClearCheckedListView()
        {
            m_objViewer.BeginInvoke(new Action(() => {

                m_objViewer.lsvRolesList.CheckedItems.Cast<ListViewItem>().ToList().ForEach(lv => {
                    lv.Checked = false;
                });

                m_objViewer.lsvUserList.CheckedItems.Cast<ListViewItem>().ToList().ForEach(lv => {
                    lv.Checked = false;
                });
            }));
           
        }

        /// <summary>
        /// Resets every type item to window colors, then paints the selected ones, so only the
        /// current selection keeps the highlight.
        /// </summary>
        private void m_mthSetListViewHighLight()
        {
            m_objViewer.BeginInvoke(new Action(() => {
                m_objViewer.lsvMsgType.Items.Cast<ListViewItem>().ToList().ForEach(lv =>
                {
                    lv.BackColor = System.Drawing.SystemColors.Window;
                    lv.ForeColor = System.Drawing.Color.Black;

                });
                m_objViewer.lsvMsgType.SelectedItems.Cast<ListViewItem>().ToList().ForEach(lv =>
                {
                    lv.BackColor = System.Drawing.SystemColors.MenuHighlight;
                    lv.ForeColor = System.Drawing.Color.White;

                }); 
            }));
        }

        /// <summary>
        /// Uses the same clear-then-fill order as m_mthLoadMsgTypeDatail, this time for the UI
        /// matching grid; each row's Tag keeps its DataRow.
        /// </summary>
        public void m_mthGetMsgTypeUIMatchData()
        {
            m_objViewer.BeginInvoke(new MethodInvoker(() =>
            {
                m_objViewer.dgvMsgUIMatching.Rows.Clear();
            }));
            DataTable dtMsgUIMatch = null;
            m_objDomain.m_lngGetMsgTypeUIMatch(out dtMsgUIMatch);
            if (dtMsgUIMatch != null && dtMsgUIMatch.Rows.Count > 0)
            {
                m_objViewer.BeginInvoke(new MethodInvoker(() =>
                {
                    foreach (DataRow dr in dtMsgUIMatch.Rows)
                    {
                        int rowIndex = m_objViewer.dgvMsgUIMatching.Rows.Add();
                        m_objViewer.dgvMsgUIMatching.Rows[rowIndex].Cells["colUICode"].Value = dr["msg_ui_code_chr"].ToString();
                        m_objViewer.dgvMsgUIMatching.Rows[rowIndex].Cells["colUIDec"].Value = dr["msg_ui_dec_chr"].ToString();
                        m_objViewer.dgvMsgUIMatching.Rows[rowIndex].Cells["colUIMsgType"].Value = dr["msg_type_id_chr"].ToString();
                        m_objViewer.dgvMsgUIMatching.Rows[rowIndex].Tag = dr;
                    }
                }));
            }
        }

        /// <summary>
        /// Does nothing when there is no recordList. The source is set to null on the calling
        /// thread, and the new table is assigned through BeginInvoke only when it has rows, so an
        /// empty result leaves the source null.
        /// </summary>
        public void m_mthGetEventData()
        { 
            if(m_objViewer.recordList != null)
            {
                m_objViewer.recordList.dtSource = null;
                DataTable dtMsgEvent = null;
                m_objDomain.m_lngGetEvnetData(out dtMsgEvent);
                if (dtMsgEvent != null && dtMsgEvent.Rows.Count > 0)
                {
                    m_objViewer.BeginInvoke(new MethodInvoker(() =>
                    {
                        m_objViewer.recordList.dtSource = dtMsgEvent;
                    }));
                }
            }
        }

        /// <summary>
        /// Rebuilds cmbEvent with one item from the given text and value, so the combo's
        /// SelectedItem is always that item.
        /// </summary>
        public void setCmbEventUI(string _text,string _value)
        {
            ComboxItem item;
            m_objViewer.cmbEvent.Items.Clear();
            item = new ComboxItem(_text, _value);
            m_objViewer.cmbEvent.Items.Add(item);  
             
            //设置下拉框的currentIndex 为0  
            m_objViewer.cmbEvent.SelectedIndex = 0; 
        }
    }

    /// <summary>
    /// Pairs display text with a stored value for cmbEvent. ToString returns Text, which a ComboBox
    /// shows for an item when no DisplayMember applies.
    /// </summary>
    internal class ComboxItem
    {
        private String text;
        private String values;

        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        public String Values
        {
            get { return values; }
            set { values = value; }
        }


        public ComboxItem(String _Text, String _Values)
        {
            this.Text = _Text;
            this.Values = _Values;
        }

        public override string ToString()
        {
            return Text;
        }
    }  
}
