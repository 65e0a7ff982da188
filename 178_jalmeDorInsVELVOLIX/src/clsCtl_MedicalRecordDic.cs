/*
 * Links a form's list of insurance medical-record dictionary codes (lsvWHYB) to a list of
 * record-homepage elements (lsvCASE), and saves or removes the mapping between them. m_mthInit
 * runs the two domain queries inside the WaittingUI work delegate, then hands both tables to
 * m_mthFillYBdic through p.Context.Send. The user picks one row in each list to save a mapping, or
 * one insurance row to cancel its mapping. When p_strCaseType is non-empty, the save and cancel
 * calls go to the Pub domain methods that take it. Set_GUI_Apperance must run first, because every
 * other method reads m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Ins.VELVOLIX
{
    public class clsCtl_MedicalRecordDic : clsController_Base
    {
        /// <summary>
        /// Created in the constructor and used for every data query, save and cancel call in this
        /// class.
        /// </summary>
        public clsDcl_YB objDomain;

        /// <summary>
        /// Assigned only in Set_GUI_Apperance and null until then.
        /// </summary>
        private frmMedicalRecordDic m_objViewer;

        public clsCtl_MedicalRecordDic()
        {
            objDomain = new clsDcl_YB();
        }

        /// <summary>
        /// viewer 设置 
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmMedicalRecordDic.
            m_objViewer = (frmMedicalRecordDic)frmMDI_Child_Base_in;
        }

        public void m_mthInit()
        {
            WaittingUI.WaittingForWork(p =>
            {
                DataTable dtBASY = new DataTable("医保病案首页");
                // The table created above is replaced through the out parameter, so its name does
                // not reach the fill step.
                objDomain.m_lngGetMedicalRecordAllBASYdic(m_objViewer.p_strCaseId,m_objViewer.p_strCaseType, out dtBASY);

                DataTable dtDicElement = new DataTable("病案首页");
                objDomain.m_lngMedicalRecordInfo(m_objViewer.p_strCaseId, out dtDicElement);
                p.Context.Send(delegate
                {

                    // Send runs the fill through the context handed to the work delegate, and it
                    // waits until the fill is done.
                    m_mthFillYBdic(dtBASY,dtDicElement);
                }, null);

            }, null, "请稍候", "正在加载数据，请稍等片刻...");
        }

        #region 填充医保数据
        /// <summary>
        /// Appends rows to both lists without clearing them first. A null or empty table leaves its
        /// list unchanged. The third lsvWHYB column shows the element an insurance code is
        /// currently mapped to.
        /// </summary>
        private void m_mthFillYBdic(DataTable dtBasy, DataTable dtDicElement)
        {
            if (dtBasy != null && dtBasy.Rows.Count > 0)
            {
                ListViewItem lvItem = null;
                foreach (DataRow drBasy in dtBasy.Rows)
                {
                    lvItem = new ListViewItem(drBasy["code_vchr"].ToString());//字典编码
                    lvItem.SubItems.Add(drBasy["DEC_VCHR"].ToString());//字典描述
                    lvItem.SubItems.Add(drBasy["detail"].ToString());//对应字段[病案首页]的字段：中医病案首页
                    m_objViewer.lsvWHYB.Items.Add(lvItem);
                }
            }

            if (dtDicElement != null && dtDicElement.Rows.Count > 0)
            {
                ListViewItem lvItem = null;
                foreach (DataRow drdic in dtDicElement.Rows)
                {
                    lvItem = new ListViewItem(drdic["blockid_vchr"].ToString());
                    lvItem.SubItems.Add(drdic["blockname_vchr"].ToString());
                    m_objViewer.lsvCASE.Items.Add(lvItem);
                    // The complete element table is kept in Tag, so m_mthSearchElement can filter
                    // it again without another query.
                    m_objViewer.lsvCASE.Tag = dtDicElement;
                }
            }
        }
        #endregion

        #region 对应
        public void m_mthCorrespondingItem()
        {
            if (m_objViewer.lsvWHYB.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择医保病案信息。     ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (m_objViewer.lsvCASE.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择病案首页相关元素。     ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }
            // The insurance code comes from column 0. For the element, column 0 (its id) is the
            // value that is saved and column 1 (its name) is used only for display.
            string strCode = m_objViewer.lsvWHYB.SelectedItems[0].SubItems[0].Text.Trim();
            string strCaseItem = m_objViewer.lsvCASE.SelectedItems[0].SubItems[1].Text.Trim();
            string strCaseValue = m_objViewer.lsvCASE.SelectedItems[0].SubItems[0].Text.Trim();

            long lngRes = 0;
            ///像门诊医保里住院病历对应过程中，新添加了病案类型参数
            if (!string.IsNullOrEmpty(m_objViewer.p_strCaseType))
            {
                lngRes = objDomain.m_lngSaveCorrespondingItemPub(m_objViewer.p_strCaseType,strCode, strCaseValue);
            }
            else
            {
                lngRes = objDomain.m_lngSaveCorrespondingItem(strCode, strCaseValue);
            }
            // Only a positive result updates the list and shows the tip. Any other result ends
            // silently.
            if (lngRes > 0)
            {
                // For example, an element with name "Name" and id "A01" makes the mapping column
                // read "Name[A01]".
                m_objViewer.lsvWHYB.SelectedItems[0].SubItems[2].Text = strCaseItem + "[" + strCaseValue + "]";
                MessageTip.ShowOk(m_objViewer.btnOk, "保存成功");
            }
        }
        #endregion

        #region 取消对应
        public void m_mthCancelCorrespondingItem()
        {
            if (m_objViewer.lsvWHYB.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择医保病案信息。     ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string strCode = m_objViewer.lsvWHYB.SelectedItems[0].SubItems[0].Text.Trim();

            long lngRes = 0;
            ///像门诊医保里住院病历对应过程中，新添加了病案类型参数
            if (!string.IsNullOrEmpty(m_objViewer.p_strCaseType))
            {
                lngRes = objDomain.m_lngCancelCorrespondingItemPub(m_objViewer.p_strCaseType,strCode);
            }
            else
            {
                lngRes = objDomain.m_lngCancelCorrespondingItem(strCode);
            }
            if (lngRes > 0)
            {
                // Empties the mapping column of the selected insurance row to match the removed
                // mapping.
                m_objViewer.lsvWHYB.SelectedItems[0].SubItems[2].Text = "";
                MessageTip.ShowOk(m_objViewer.btnCancel, "关系取消对应");
                m_objViewer.btnCancel.Enabled = false;
            }
        }
        #endregion

        #region 查询元素
        public void m_mthSearchElement()
        {
            // Tag stays null until the element table has loaded with at least one row, and until
            // then a search does nothing.
            if (m_objViewer.lsvCASE.Tag != null)
            {
                m_objViewer.lsvCASE.Items.Clear();

                DataTable dic = m_objViewer.lsvCASE.Tag as DataTable;
                DataRow[] drArr = null;
                // A blank or whitespace-only search restores every cached row.
                if (!string.IsNullOrEmpty(m_objViewer.txtSearch.Text.Trim()))
                {
                    string strKey = EscapeLikeValue(m_objViewer.txtSearch.Text.Trim());
                    // DataTable.Select filter that matches the escaped key anywhere within the
                    // element id or the element name.
                    drArr = dic.Select("blockid_vchr like '%" + strKey + "%' or blockname_vchr like '%" + strKey + "%'");

                }
                else
                {
                    drArr = new DataRow[dic.Rows.Count];
                    dic.Rows.CopyTo(drArr, 0);
                }

                LoadCase(drArr);
            }
        }

        /// <summary>
        /// Escapes text for a DataColumn expression LIKE pattern. The characters [, ], * and % are
        /// each wrapped in brackets so they match literally, and a single quote is doubled so it
        /// stays inside the quoted literal. For example, "50%" becomes "50[%]" and "O'N" becomes
        /// "O''N".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
        #endregion
        #region 加载元素
        /// <summary>
        /// Appends the given rows to lsvCASE, which the caller has already cleared, then selects
        /// the first match so that m_mthCorrespondingItem has an element ready. A null array adds
        /// nothing.
        /// </summary>
        private void LoadCase(DataRow[] drArr)
        {
            if (drArr != null)
            {
                ListViewItem elemItem = null;
                foreach (DataRow drdic in drArr)
                {
                    elemItem = new ListViewItem(drdic["blockid_vchr"].ToString());
                    elemItem.SubItems.Add(drdic["blockname_vchr"].ToString());
                    m_objViewer.lsvCASE.Items.Add(elemItem);
                }
                if (m_objViewer.lsvCASE.Items.Count > 0)
                {
                    m_objViewer.lsvCASE.Items[0].Selected = true;
                }
            }
        }
        #endregion
    }
}
