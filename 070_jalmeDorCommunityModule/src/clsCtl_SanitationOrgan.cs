/*
 * Keeps an in-memory list of health service organisations for one community and draws it into a
 * ListView. Saving reads the form into a new VO. If the organisation name box's Tag holds a VO,
 * the save updates that record; otherwise it inserts a new one under m_objCommunity. After each
 * successful insert, update or delete, m_listOrgan is patched in place and the whole ListView is
 * redrawn, so the database is not queried again. The form must be attached through
 * Set_GUI_Apperance, and the caller fills m_listOrgan and m_objCommunity.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 卫生服务机构 控制层
    /// </summary>
    internal class clsCtl_SanitationOrgan:clsController_Base
    {
        private frmSanitationOrgan m_objView;//卫生服务机构界面显示
        private clsDcl_SanitationOrgan m_objDomain;//与数据库交互类

        /// <summary>
        /// 卫生服务机构对象列表
        /// </summary>
        internal List<clsSanitationOrgan_VO> m_listOrgan;
        /// <summary>
        /// 当前社区对象
        /// </summary>
        internal clsCommunityBaseInfo_VO m_objCommunity;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmSanitationOrgan)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 卫生服务机构 控制层 构造函数
        /// </summary>
        public clsCtl_SanitationOrgan()
        {
            m_objDomain = new clsDcl_SanitationOrgan();
            this.m_listOrgan = null;
            this.m_objCommunity = null;
        }

        /// <summary>
        /// 查找机构下标
        /// </summary>
        /// <param name="p_objList">卫生服务机构列表</param>
        /// <param name="p_lngSeqId">机构主键值</param>
        /// <returns>不存在返回-1；存在返回在列表中的下标</returns>
        internal int m_intFindListIndex(List<clsSanitationOrgan_VO> p_objList, long p_lngSeqId)
        {
            // A null list and an empty list both give -1, so callers only need to test for a
            // result of 0 or more. Example: for ids 5, 9, 12, searching 9 gives 1 and searching 7
            // gives -1. With duplicate ids, the first match wins.
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 将卫生服务机构列表按照指定格式显示到显示控件上
        /// </summary>
        /// <param name="p_objList">卫生服务机构列表</param>
        /// <param name="p_ListView">显示控件</param>
        internal void m_mthShowToListView(List<clsSanitationOrgan_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // Repainting is suspended while rows are rebuilt. The finally block pairs this
                // with EndUpdate, even on the early return for an empty list or after an
                // exception.
                p_ListView.BeginUpdate();
                // Clearing first means a null or empty list leaves an empty view.
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsSanitationOrgan_VO v;
                // All rows are built into one array and added with a single AddRange.
                ListViewItem[] p = new ListViewItem[p_objList.Count];
                ListViewItem.ListViewSubItem[] s;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    v = p_objList[i];
                    // The first column is the community name. The six sub-items follow in this
                    // order: organisation name, type number, phone, principal, address and remark.
                    // The ListView's columns must be in the same order.
                    p[i] = new ListViewItem(v.m_strCommunityName_vchr);
                    // Tag keeps the VO for reading back a selected row, and Name holds the key as
                    // text.
                    p[i].Tag = v;
                    p[i].Name = v.m_lngSeqId_int.ToString();
                    s = new ListViewItem.ListViewSubItem[6];
                    s[0] = new ListViewItem.ListViewSubItem();
                    s[0].Text = v.m_strOrganName_vchr;
                    s[1] = new ListViewItem.ListViewSubItem();
                    // The type is shown as its raw integer, not as a label.
                    s[1].Text = v.m_intOrganType_int.ToString();
                    s[2] = new ListViewItem.ListViewSubItem();
                    s[2].Text = v.m_strPhone_vchr;
                    s[3] = new ListViewItem.ListViewSubItem();
                    s[3].Text = v.m_strPrincipal_vchr;
                    s[4] = new ListViewItem.ListViewSubItem();
                    s[4].Text = v.m_strAddress_vchr;
                    s[5] = new ListViewItem.ListViewSubItem();
                    s[5].Text = v.m_strRemark_vchr;
                    p[i].SubItems.AddRange(s);
                }
                p_ListView.Items.AddRange(p);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "社区卫生服务机构", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// 保存机构
        /// </summary>
        internal void m_mthSave()
        {
            clsSanitationOrgan_VO p_objVO = new clsSanitationOrgan_VO();
            m_objView.m_mthGetVoFromView(ref p_objVO);
            // A VO in this Tag marks an edit of an existing record; null means a new one.
            clsSanitationOrgan_VO p_objVO_old = m_objView.m_txtOrganName.Tag as clsSanitationOrgan_VO;
            if (p_objVO_old != null)
            {
                // Key, status and community fields are copied from the edited record, so the
                // comparison and update below keep them.
                p_objVO.m_lngSeqId_int = p_objVO_old.m_lngSeqId_int;
                p_objVO.m_int_Status_int = p_objVO_old.m_int_Status_int;
                p_objVO.m_strCommunityCode_chr = p_objVO_old.m_strCommunityCode_chr;
                p_objVO.m_strCommunityName_vchr = p_objVO_old.m_strCommunityName_vchr;
                // If nothing changed, the method returns with no database call and no message.
                if (p_objVO_old.m_mthEquals(p_objVO))
                {
                    return;
                }
                if (m_objDomain.m_lngUpdateOrgan(p_objVO) > 0)
                {
                    int lngIdex = this.m_intFindListIndex(this.m_listOrgan, p_objVO.m_lngSeqId_int);
                    // The entry is replaced by key. If the key is not in the list, the list is
                    // unchanged but still redrawn.
                    if (lngIdex >= 0) this.m_listOrgan[lngIdex] = p_objVO;
                    m_objView.m_mthClear();
                    this.m_mthShowToListView(this.m_listOrgan, m_objView.m_listOrgan);
                    MessageBox.Show("保存成功", "社区卫生服务机构", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objView.m_txtOrganName.Focus();
                }
                else
                {
                    MessageBox.Show("保存失败", "社区卫生服务机构", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // New records get status 1 and the current community, so m_objCommunity must be
                // set before a new record is saved.
                p_objVO.m_int_Status_int = 1;
                p_objVO.m_strCommunityCode_chr = this.m_objCommunity.m_strCOMMUNITYCODE_CHR;
                p_objVO.m_strCommunityName_vchr = this.m_objCommunity.m_strCOMMUNITYNAME_VCHR;
                long lngRes;
                if (m_objDomain.m_lngSaveOrgan(p_objVO, out lngRes) > 0)
                {
                    // The key from the insert is stored before the VO joins the list, so later
                    // edits and deletes can find it by id.
                    p_objVO.m_lngSeqId_int = lngRes;
                    // The list is created on the first insert if the caller never supplied one.
                    if (this.m_listOrgan == null) this.m_listOrgan = new List<clsSanitationOrgan_VO>();
                    this.m_listOrgan.Add(p_objVO);
                    m_objView.m_mthClear();
                    this.m_mthShowToListView(this.m_listOrgan, m_objView.m_listOrgan);
                    MessageBox.Show("保存成功", "社区卫生服务机构", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objView.m_txtOrganName.Focus();
                }
                else
                {
                    MessageBox.Show("保存失败", "社区卫生服务机构", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 删除卫生服务机构
        /// </summary>
        /// <param name="p_lngSeqId">机构主键值</param>
        internal void m_mthDel(long p_lngSeqId)
        {
            // An id not in the list does nothing and makes no database call.
            int lngIdex = this.m_intFindListIndex(this.m_listOrgan, p_lngSeqId);
            if (lngIdex < 0)
                return;
            // A failed delete leaves the list as it was and shows no message.
            if (m_objDomain.m_lngDelOrgan(p_lngSeqId) > 0)
            {
                this.m_listOrgan.RemoveAt(lngIdex);
                m_objView.m_mthClear();
                this.m_mthShowToListView(this.m_listOrgan, m_objView.m_listOrgan);
                m_objView.m_txtOrganName.Focus();
                MessageBox.Show("删除成功", "社区卫生服务机构", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
