/*
 * Feeds the mental-illness record screen's combo boxes and drug-treatment list view, and handles
 * the edit and delete actions for drug rows. The combo boxes are bound through a BindingSource
 * built from a VO list. The index finders do a linear search by id. The drug actions work on the
 * shared m_listEmeTreRecordDrug field. Editing and deleting both read the selected emergency
 * record id from cboHisEmeTreRecord.Tag, and both redraw lsv_drugcure with only that record's drug
 * rows.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
	public partial class clsCtl_MentalIllnessInfoComplement_lj : clsController_Base
	{
		//精神病患者特殊情况和应急处理下拉框绑定
		internal void m_mthBindingSource(List<clsMentalIllEmergencyTreatmentRecordLJ_VO> p_lstEmergencyTreatmentRecord,
			ComboBox p_ctlBox)
		{
			// Clearing the old source first means the new DisplayMember and ValueMember names are
			// set while nothing is bound, and they take effect when the new BindingSource is
			// attached.
			p_ctlBox.DataSource = null;
			p_ctlBox.DisplayMember = "M_strEmeTreRecordDate";
			p_ctlBox.ValueMember = "M_EmeTreRecord";
			BindingSource objBind = new BindingSource();
			// A null list still binds an empty BindingSource, so the combo box ends up empty
			// rather than keeping old items.
			if (p_lstEmergencyTreatmentRecord != null)
			{
                for (int intI = 0; intI < p_lstEmergencyTreatmentRecord.Count; intI++)
				{
                        objBind.Add(p_lstEmergencyTreatmentRecord[intI]);
				}
			}
            p_ctlBox.DataSource = objBind;
		}

		//外出和家庭情况下拉框绑定
		internal void m_mthBindingSource(List<clsMentalIllVisSocFunLJ_VO> p_lstVisSocFunRecord,
			ComboBox p_ctlBox)
		{
			// Same binding steps as the emergency-record overload, for the outing and
			// family-situation VO list.
			p_ctlBox.DataSource = null;
			p_ctlBox.DisplayMember = "M_strVisitDate";
			p_ctlBox.ValueMember = "M_VisSocFunVO";
			BindingSource objBind = new BindingSource();
			if (p_lstVisSocFunRecord != null)
			{
                for (int intI = 0; intI < p_lstVisSocFunRecord.Count; intI++)
				{
                        objBind.Add(p_lstVisSocFunRecord[intI]);
				}
			}
            p_ctlBox.DataSource = objBind;
		}

		//处理就诊记录
		internal int m_intFindVisitRecordListIndex(List<clsMentalIllVisitRecordLJ_VO> p_objList, long p_lngSeqId)
		{
			// Returns the position of the first visit record whose m_intseqid_int equals the id,
			// or -1 for a null list, an empty list or no match.
			if (p_objList != null && p_objList.Count > 0)
			{
				for (int intI = 0; intI < p_objList.Count; intI++)
				{
					if (p_objList[intI].m_intseqid_int == p_lngSeqId)
					{
						return intI;
					}
				}
			}
			return -1;
		}
		//处理特别情况和应急
		internal int m_intEmeTreRecordListIndex(List<clsMentalIllEmergencyTreatmentRecordLJ_VO> p_objList, long p_lngSeqid)
		{
			// Same first-match search as the visit-record finder, over emergency treatment
			// records; -1 means not found.
			if (p_objList != null && p_objList.Count > 0)
			{
				for (int intI = 0; intI < p_objList.Count; intI++)
				{
					if (p_objList[intI].m_intseqid_int == p_lngSeqid)
					{
						return intI;
					}
				}
			}
			return -1;
		}

		//处理外出和家庭情况
		internal int m_intVisSocFunListIndex(List<clsMentalIllVisSocFunLJ_VO> p_objList, long p_lngSeqid)
		{
			// Same first-match search over outing and family-situation records; -1 means not
			// found.
			if (p_objList != null && p_objList.Count > 0)
			{
				for (int intI = 0; intI < p_objList.Count; intI++)
				{
					if (p_objList[intI].m_intseqid_int == p_lngSeqid)
					{
						return intI;
					}
				}
			}
			return -1;
		}

        //修改药物用量
        public void m_mthEditDrugUsage()
        {
            // Both a resident and an emergency record must be chosen before the drug dialog opens;
            // otherwise only a message is shown.
            if (m_objInhabitantBase == null)
            {
                MessageBox.Show("           请先选择一个居民!", "精神病患者特别情况和应急处理记录",
                    MessageBoxButtons.OK);
            }
            else
            {
                if (m_objView.cboHisEmeTreRecord.Tag == null)
                {
                    MessageBox.Show("  请先选择一条特别情况和应急处理记录!", "精神病患者特别情况和应急处理记录",
                   MessageBoxButtons.OK);
                }
                else
                {
                    // The combo box Tag holds the selected emergency record id as text, so it is
                    // parsed to get the parent id for the drug rows.
                    Int32 intSeqID = Convert.ToInt32(m_objView.cboHisEmeTreRecord.Tag.ToString());
                    // The list is created on first use so the dialog always receives a non-null
                    // list.
                    if (m_listEmeTreRecordDrug == null)
                    {
                        m_listEmeTreRecordDrug = new List<clsMentalIllEmeTreRecordLJ_Drug_VO>();
                    }
                    // The field is passed by ref, so the dialog's constructor can replace the list
                    // it points to.
                    frmEditDrugUsage_lj m_frmEditDrugUsageLj = new frmEditDrugUsage_lj(m_objInhabitantBase,
                        intSeqID, ref m_listEmeTreRecordDrug);
                    m_frmEditDrugUsageLj.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // released here after it returns.
                    m_frmEditDrugUsageLj.Dispose();
                    // The list view is redrawn from the shared list, filtered to the selected
                    // record, so edits made in the dialog appear.
                    m_mthShowToListView(m_listEmeTreRecordDrug, m_objView.lsv_drugcure, intSeqID);
                }
            }
        }

        //删除药物治疗
        internal void m_mthDelDrugCure(long p_lngSeqId)
        {
            if (MessageBox.Show("确定删除这条记录吗？", "编辑药物治疗",
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // A result greater than 0 from the domain call counts as a successful delete;
                // anything else shows the failure message and leaves the list unchanged.
                if (m_objDomain.m_lngDelDrugCure(p_lngSeqId) > 0)
                {
                    // The row is removed from the in-memory list by its drug id, so the view
                    // refreshes without reloading from the service.
                    int intIndex = m_intFindListIndex(m_listEmeTreRecordDrug, p_lngSeqId);
                    if (intIndex >= 0)
                    {
                        m_listEmeTreRecordDrug.RemoveAt(intIndex);
                    }
                    Int32 intSeqID = Convert.ToInt32(m_objView.cboHisEmeTreRecord.Tag);
                    m_mthShowToListView(m_listEmeTreRecordDrug, m_objView.lsv_drugcure, intSeqID);
                    MessageBox.Show("删除成功！", "编辑用药", MessageBoxButtons.OK, 
                        MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("删除失败！", "编辑用药", MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
                }
            }
        }


        //处理药物治疗下拉框
        internal int m_intFindListIndex(List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_objList, long p_lngSeqId)
        {
            // Unlike the finders above, this matches m_lngseqdrugid_int, the drug row's own id,
            // not the parent record id.
            if (p_objList != null && p_objList.Count > 0)
            {
                for (int intI = 0; intI < p_objList.Count; intI++)
                {
                    if (p_objList[intI].m_lngseqdrugid_int == p_lngSeqId)
                    {
                        return intI;
                    }
                }
            }
            return -1;
        }
        //编辑药物绑定
        internal void m_mthShowToListView(List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_objList,
            ListView p_ListView)
        {
            try
            {
                // Returning inside the try still runs the finally block; EndUpdate is skipped only
                // when the view is null, which matches BeginUpdate never having been called.
                if (p_ListView == null)
                    return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsMentalIllEmeTreRecordLJ_Drug_VO objRecord;
                // Shows every record, numbered from 1. Tag keeps the VO for later edits and Name
                // keys the item by its drug id. The items are added in one AddRange call.
                ListViewItem[] objItemRange = new ListViewItem[p_objList.Count];
                for (int intI = 0; intI < p_objList.Count; intI++)
                {
                    objRecord = p_objList[intI];
                    objItemRange[intI] = new ListViewItem(
                       new String[] {Convert.ToString(intI +1),objRecord.m_strdrugname_vchr, 
                        objRecord.m_strdrugdose_vchr, objRecord.m_strdrupdoseunit_vchr,
                        objRecord.m_strdruguseage_vchr, objRecord.m_strdrugeffect_vchr,
                        objRecord.m_strdrugother_vchr
                       });
                    objItemRange[intI].Tag = objRecord;
                    objItemRange[intI].Name = objRecord.m_lngseqdrugid_int.ToString();
                }
                p_ListView.Items.AddRange(objItemRange);
            }
            catch (System.Exception objEx)
            {
                MessageBox.Show(objEx.Message, "编辑用药", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }

        internal void m_mthShowToListView(List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_objList,
           ListView p_ListView, long p_lngSeqID)
        {
            try
            {
                if (p_ListView == null)
                    return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsMentalIllEmeTreRecordLJ_Drug_VO objRecord;
                ListViewItem objItemRange = new ListViewItem();
                int intI = 1;
                for (int intJ = 0; intJ < p_objList.Count; intJ++)
                {
                    // Only drug rows whose parent id m_lngseqid_int matches are shown. Numbering
                    // counts shown rows only: with parent ids 5, 7, 5 and p_lngSeqID 5, the rows
                    // are numbered 1 and 2.
                    if (p_objList[intJ].m_lngseqid_int == p_lngSeqID)
                    {
                        objRecord = p_objList[intJ];
                        objItemRange = new ListViewItem(
                           new String[] {Convert.ToString(intI++), objRecord.m_strdrugname_vchr,
                        objRecord.m_strdrugdose_vchr, objRecord.m_strdrupdoseunit_vchr,
                        objRecord.m_strdruguseage_vchr, objRecord.m_strdrugeffect_vchr,
                        objRecord.m_strdrugother_vchr});
                        objItemRange.Tag = objRecord;
                        objItemRange.Name = objRecord.m_lngseqdrugid_int.ToString();
                        p_ListView.Items.Add(objItemRange);
                    }
                }
            }
            catch (System.Exception objEx)
            {
                MessageBox.Show(objEx.Message, "编辑用药", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }
	}
}
