/*
 * Manages the table that maps chronic disease types to ICD codes. It loads the disease type tree,
 * the full ICD list and the current mapping through a clsDcl_ChronicDiseaseVindicate domain
 * object. Selected rows move between the ICD table and the mapping table in memory, and stored
 * rows that are removed have their seqid_int queued. m_mthSave then sends the queued deletions
 * first and the added mapping rows second, writes the returned seqid_int values back into the
 * mapping table, and commits it. m_mthGetICDCode and m_mthGetInfectionCode must run before the
 * add, delete and save helpers, which use both tables directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病证实治理卡
    /// </summary>
    class clsCtl_ChroniceDiseaseVindicate : clsController_Base
    {
        private ctlChronicDiseaseVindicate m_objView;
        private clsDcl_ChronicDiseaseVindicate m_objDomain;
        /// <summary>
        /// Disease type dictionary entries last loaded; the tree is built from them.
        /// </summary>
        private List<clsCommunityDict_VO> m_lstInfectionType;

        internal DataTable m_dtICD;
        internal DataTable m_dtInfectionICD;
        /// <summary>
        /// seqid_int values of stored mapping rows the user removed. They are held until m_mthSave
        /// deletes them in the store.
        /// </summary>
        private List<long> m_lstDelSeqId;

        public clsCtl_ChroniceDiseaseVindicate(ctlChronicDiseaseVindicate p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_ChronicDiseaseVindicate();
        }

        /// <summary>
        /// 获取慢病类型
        /// </summary>
        internal void m_mthGetInfectionType()
        {
            clsCommunityDict_VO[] m_objRtnArr = null;
            if (m_objDomain.m_lngGetSelectKindDict(out m_objRtnArr) > 0)
            {
                // The list is created once and cleared on each load. The tree is rebuilt only
                // after a successful read.
                if (m_lstInfectionType == null)
                    m_lstInfectionType = new List<clsCommunityDict_VO>();
                m_lstInfectionType.Clear();
                if (m_objRtnArr != null && m_objRtnArr.Length > 0)
                {
                    m_lstInfectionType.AddRange(m_objRtnArr);
                }
                m_mthAddTNToTreeNode(m_objView.m_tvInfectionType, m_lstInfectionType.ToArray());
            }
            else
            {
                MessageBox.Show("获取慢病失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the tree from dictionary entries. Each node is named by its
        /// m_intCommunityDictSeq, and an entry whose m_intCommunityDictKind matches the name of
        /// exactly one existing node goes under that node. Example: seq 3 with kind 0 goes to the
        /// root when no node is named "0", then seq 7 with kind 3 goes under node "3". A parent
        /// must come before its children in the array, or the child lands at the root.
        /// </summary>
        internal void m_mthAddTNToTreeNode(TreeView p_tvNode, clsCommunityDict_VO[] p_objRecordArr)
        {
            p_tvNode.Nodes.Clear();
            if (p_objRecordArr == null || p_objRecordArr.Length == 0)
                return;
            TreeNode[] m_nodes = null;
            TreeNode m_tvNode = null;

            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                m_tvNode = new TreeNode(p_objRecordArr[i].m_strCommunityDictName);
                m_tvNode.Tag = p_objRecordArr[i];
                m_tvNode.Name = p_objRecordArr[i].m_intCommunityDictSeq.ToString();
                m_nodes = p_tvNode.Nodes.Find(p_objRecordArr[i].m_intCommunityDictKind.ToString(), true);
                if (m_nodes != null && m_nodes.Length == 1)
                {
                    m_nodes[0].Nodes.Add(m_tvNode);
                }
                else
                {
                    p_tvNode.Nodes.Add(m_tvNode);
                }
            }
        }
        /// <summary>
        /// 根据输入条件获取ICD编码
        /// </summary>
        internal void m_mthGetICDCode()
        {
            // The empty condition is passed to the domain as is. The overload below passes the
            // caller's condition instead.
            if (m_objDomain.m_lngGetICDCode("", out m_dtICD) > 0)
            {
                m_objView.m_dgvICD.DataSource = m_dtICD;
            }
            else
            {
                MessageBox.Show("获取ICD编码失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        internal void m_mthGetICDCode(string condition)
        {
            if (m_objDomain.m_lngGetICDCode(condition, out m_dtICD) > 0)
            {
                m_objView.m_dgvICD.DataSource = m_dtICD;
            }
            else
            {
                MessageBox.Show("获取ICD编码失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取慢病ICD编码列表
        /// </summary>
        internal void m_mthGetInfectionCode()
        {
            if (m_objDomain.m_lngGetInfectionICDCode(out m_dtInfectionICD) > 0)
            {
                // The key on disease and ICD id lets m_mthSave merge rows back by that pair.
                // Adding the same pair twice raises ConstraintException.
                m_dtInfectionICD.PrimaryKey = new DataColumn[] { m_dtInfectionICD.Columns["infectiondesease_int"], m_dtInfectionICD.Columns["icdid_int"] };
                m_objView.m_dgvInfectionICD.DataSource = m_dtInfectionICD;
            }
            else
            {
                MessageBox.Show("获得慢病对应ICD编码失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 往慢病ICD列表中增加行
        /// </summary>
        internal void m_mthAddDataRow(DataGridViewSelectedRowCollection p_dgvRC, long p_infectionDesease)
        {
            if (p_dgvRC == null || !(p_dgvRC.Count > 0))
                return;
            DataRow m_drCurrent = null;
            DataRow m_drNew = null;

            for (int i = 0; i < p_dgvRC.Count; i++)
            {
                m_drCurrent = ((DataRowView)p_dgvRC[i].DataBoundItem).Row;
                m_drNew = m_dtInfectionICD.NewRow();
                m_drNew["infectiondesease_int"] = p_infectionDesease;
                m_drNew["icdcode_vchr"] = m_drCurrent["icd_code"].ToString();
                m_drNew["icdname_vchr"] = m_drCurrent["icd_name"].ToString();
                m_drNew["icdid_int"] = m_drCurrent["id"].ToString();
                // New mapping rows get type "2" and seqid_int -1. The -1 marks them as not yet
                // stored, which m_mthDelDataRow and m_mthSave rely on.
                m_drNew["diseasetype_chr"] = "2";
                m_drNew["seqid_int"] = -1;
                m_dtInfectionICD.Rows.Add(m_drNew);
                m_drCurrent.Delete();
            }
            // Commits the deletions so the moved rows leave the ICD table entirely.
            m_dtICD.AcceptChanges();
        }
        /// <summary>
        /// 删除慢病ICD列表中的行
        /// </summary>
        internal void m_mthDelDataRow(DataGridViewSelectedRowCollection p_dgvRc)
        {
            if (p_dgvRc == null || !(p_dgvRc.Count > 0))
                return;

            DataRow m_drCurrent = null;
            DataRow m_drNew = null;
            if (m_lstDelSeqId == null)
                m_lstDelSeqId = new List<long>();
            for (int i = 0; i < p_dgvRc.Count; i++)
            {
                // Each removed mapping row is put back into the ICD table, so it can be picked
                // again.
                m_drCurrent = ((DataRowView)p_dgvRc[i].DataBoundItem).Row;
                m_drNew = m_dtICD.NewRow();
                m_drNew["id"] = m_drCurrent["icdid_int"].ToString();
                m_drNew["icd_code"] = m_drCurrent["icdcode_vchr"].ToString();
                m_drNew["icd_name"] = m_drCurrent["icdname_vchr"].ToString();
                m_dtICD.Rows.Add(m_drNew);
                // Rows never stored (null or negative seqid_int) are simply deleted. Stored rows
                // also have their seqid_int queued for the store delete in m_mthSave.
                if (m_drCurrent["seqid_int"] == DBNull.Value || Convert.ToInt64(m_drCurrent["seqid_int"]) < 0)
                {
                    m_drCurrent.Delete();
                    continue;
                }
                else
                {
                    m_lstDelSeqId.Add(Convert.ToInt64(m_drCurrent["seqid_int"]));
                    m_drCurrent.Delete();
                }
            }
            // Only the ICD table is committed. The mapping table keeps its Deleted rows until
            // m_mthSave commits it.
            m_dtICD.AcceptChanges();
        }
        internal void m_mthSave()
        {
            // With no rows in the mapping table, the method returns without a message or any
            // domain call.
            if (m_dtInfectionICD == null || !(m_dtInfectionICD.Rows.Count > 0))
                return;
            if (m_lstDelSeqId != null && m_lstDelSeqId.Count > 0)
            {
                // Deletions go first. If they fail, the method stops before inserting and keeps
                // the queue for the next save.
                if (m_objDomain.m_lngDelInsertInfectionICDCode(m_lstDelSeqId.ToArray()) > 0)
                {
                    m_lstDelSeqId.Clear();
                }
                else
                {
                    MessageBox.Show("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            DataTable m_dtNew = null;
            // GetChanges returns a separate table holding only rows still in the Added state, in
            // table order.
            m_dtNew = m_dtInfectionICD.GetChanges(DataRowState.Added);
            if (m_dtNew != null && m_dtNew.Rows.Count > 0)
            {
                clsInfectionICD_VO[] m_objICDInfoArr = new clsInfectionICD_VO[m_dtNew.Rows.Count];
                clsInfectionICD_VO m_objICDInfo = null;
                DataRow m_drCurrent = null;
                for (int i = 0; i < m_objICDInfoArr.Length; i++)
                {
                    m_drCurrent = m_dtNew.Rows[i];
                    m_objICDInfo = new clsInfectionICD_VO();
                    m_objICDInfo.m_lngInfectiondesease_int = m_drCurrent["infectiondesease_int"] != DBNull.Value ? Convert.ToInt64(m_drCurrent["infectiondesease_int"]) : 0;
                    m_objICDInfo.m_lngICDId_int = m_drCurrent["icdid_int"] != DBNull.Value ? Convert.ToInt64(m_drCurrent["icdid_int"]) : 0;
                    m_objICDInfo.m_strICDCode_vchr = m_drCurrent["icdcode_vchr"].ToString();
                    m_objICDInfo.m_strICDName_vchr = m_drCurrent["icdname_vchr"].ToString();
                    m_objICDInfo.m_strDeseaseType_chr = m_drCurrent["diseasetype_chr"].ToString();
                    m_objICDInfoArr[i] = m_objICDInfo;
                }

                long[] m_lngSeqIdArr = null;
                // The returned seqid_int values are written back by position, one per added row,
                // in the order the VOs were built.
                if (m_objDomain.m_lngInsertInfectionICDCode(m_objICDInfoArr, out m_lngSeqIdArr) > 0)
                {
                    for (int i = 0; i < m_lngSeqIdArr.Length; i++)
                    {
                        m_dtNew.Rows[i]["seqid_int"] = m_lngSeqIdArr[i];
                    }
                    // The copy gets the same key as the mapping table, so Merge matches each row
                    // by disease and ICD id and carries the new seqid_int into m_dtInfectionICD.
                    // Example: rows for ICD ids 10 and 11 with seqid_int -1 and returned values
                    // 101 and 102 end up with 101 and 102.
                    m_dtNew.PrimaryKey = new DataColumn[] { m_dtNew.Columns["infectiondesease_int"], m_dtNew.Columns["icdid_int"] };
                    m_dtInfectionICD.Merge(m_dtNew);
                    m_dtInfectionICD.AcceptChanges();
                }
                else
                {
                    MessageBox.Show("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // With no added rows, this still commits the pending deletions, which the store
                // has already received.
                m_dtInfectionICD.AcceptChanges();
            }
            MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

    }
}
