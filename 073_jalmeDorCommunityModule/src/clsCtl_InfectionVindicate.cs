/*
 * Lets a user link ICD codes to infectious-disease types and save those links. Three loads fill
 * the view: m_mthGetInfectionType builds the disease tree, m_mthGetICDCode fills the free ICD grid
 * from m_dtICD, and m_mthGetInfectionCode fills the linked grid from m_dtInfectionICD, which is
 * keyed by disease and ICD id. m_mthAddDataRow and m_mthDelDataRow move selected rows between the
 * two tables in memory, and m_mthDelDataRow also collects, in m_lstDelSeqId, the sequence ids of
 * removed links that were already saved. m_mthSave sends those deletions first and the newly added
 * rows second, writes the returned ids back and commits the table. Both row-moving methods read
 * the tables the loads fill, so the loads must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Data;


namespace jalmeDor.CommunityModule
{
    /*****************************************************
     * 类说明: 传染病报告确证
     ******************************************************/
    internal class clsCtl_InfectionVindicate : jalmeDor.Base.Gui.clsController_Base
    {
        #region - 声明变量 -
        ctlInfectionVindicate m_objView = null;
        clsDcl_InfectionVindicate m_objDomain = null;
        /// <summary>
        /// Dictionary records from the last successful m_mthGetInfectionType call, cleared and
        /// refilled each time and used only to feed the tree.
        /// </summary>
        List<clsCommunityDict_VO> m_lstInfectionType = null;
        internal DataTable m_dtICD = null;
        /// <summary>
        /// Linked disease/ICD rows. Its primary key is the pair infectiondesease_int and icdid_int,
        /// set in m_mthGetInfectionCode, and its Added rows are the ones m_mthSave inserts.
        /// </summary>
        internal DataTable m_dtInfectionICD = null;
        /// <summary>
        /// seqid_int values of already saved links removed by m_mthDelDataRow, kept until m_mthSave
        /// deletes them. The list is created on the first removal.
        /// </summary>
        List<long> m_lstDelSeqId = null;
        #endregion　

        #region - 构造函数 -
        public clsCtl_InfectionVindicate(ctlInfectionVindicate p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_InfectionVindicate();
        }
        #endregion

        #region - 内部方法 -

        internal void m_mthGetInfectionType()
        {
            clsCommunityDict_VO[] objTypeArr = null;
            // The list and tree are replaced only when the domain call reports success (> 0). On
            // failure the previous list and tree stay as they were and a warning is shown.
            if (m_objDomain.m_lngGetSelectKindDict(out objTypeArr) > 0)
            {
                if (m_lstInfectionType == null) m_lstInfectionType = new List<clsCommunityDict_VO>();

                m_lstInfectionType.Clear();
                if (objTypeArr != null && objTypeArr.Length > 0)
                {
                    m_lstInfectionType.AddRange(objTypeArr);
                }
                m_mthAddTNToTreeNode(m_objView.m_tvInfectionType, m_lstInfectionType.ToArray());
            }
            else
            {
                MessageBox.Show("获取传染病失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Rebuilds the tree from flat dictionary records in array order. Each node is named by its
        /// m_intCommunityDictSeq, and a record goes under the node whose name equals its
        /// m_intCommunityDictKind. For example, a record with seq 5 becomes a root node named "5",
        /// and a later record with kind 5 is added as its child. A parent must come before its
        /// children in the array; otherwise the child lands at the root.
        /// </summary>
        internal void m_mthAddTNToTreeNode(TreeView p_tvNode, clsCommunityDict_VO[] p_objRecordArr)
        {
            p_tvNode.Nodes.Clear();
            if (p_objRecordArr == null || p_objRecordArr.Length == 0) return;

            TreeNode[] nodes = null;
            TreeNode newTn = null;
            for (int i = 0; i < p_objRecordArr.Length; i++)
            {

                //创建的节点
                newTn = new TreeNode(p_objRecordArr[i].m_strCommunityDictName);
                //节点的标签,当选用某个节点时,可从标签中提取出程序所需要用到的数据
                newTn.Tag = p_objRecordArr[i];
                //节点的键值
                newTn.Name = p_objRecordArr[i].m_intCommunityDictSeq.ToString();
                //查找以键值为标准的节点,如果存在,则进行子级节点;反之,则进行父级节点
                nodes = p_tvNode.Nodes.Find(p_objRecordArr[i].m_intCommunityDictKind.ToString(), true);
                // Find searches the whole tree, and only a single match is used as the parent. No
                // match, or several nodes with the same name, puts the node at the root.
                if (nodes != null && nodes.Length == 1)
                {
                    nodes[0].Nodes.Add(newTn);
                    continue;
                }
                p_tvNode.Nodes.Add(newTn);
            }
        }
        internal void m_mthGetICDCode()
        {
            // m_dtICD is replaced through the out parameter either way, but the grid is rebound
            // only on success. After a failure the grid keeps its old data source.
            if (m_objDomain.m_lngGetICDCode("", out m_dtICD) > 0)
            {
                m_objView.m_dgvICD.DataSource = m_dtICD;
            }
            else
            {
                MessageBox.Show("获取ICD编码失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        internal void m_mthGetInfectionCode()
        {
            // The composite key makes Rows.Add reject a second row for the same disease and ICD
            // id. It also lets m_mthSave merge saved rows back by that pair.
            if (m_objDomain.m_lngGetInfectionICDCode(out m_dtInfectionICD) > 0)
            {
                //设置主键
                m_dtInfectionICD.PrimaryKey = new DataColumn[] { m_dtInfectionICD.Columns["infectiondesease_int"], m_dtInfectionICD.Columns["icdid_int"] };
                m_objView.m_dgvInfectionICD.DataSource = m_dtInfectionICD;
            }
            else
            {
                MessageBox.Show("获得传染病对应ICD编码失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Copies each selected row of the free ICD grid into m_dtInfectionICD as a new link for
        /// p_infectionDesease, then removes it from m_dtICD, so a code shows in only one grid. A
        /// row whose disease/ICD pair already exists makes Rows.Add throw a ConstraintException
        /// because of the primary key.
        /// </summary>
        internal void m_mthAddDataRow(DataGridViewSelectedRowCollection p_dgvRC, long p_infectionDesease)
        {
            if (p_dgvRC == null || !(p_dgvRC.Count > 0)) return;
            DataRow oldDr = null;
            DataRow newDr = null;
            for (int i = 0; i < p_dgvRC.Count; i++)
            {
                oldDr = ((DataRowView)p_dgvRC[i].DataBoundItem).Row;
                newDr = m_dtInfectionICD.NewRow();
                newDr["infectiondesease_int"] = p_infectionDesease;
                newDr["icdcode_vchr"] = oldDr["icd_code"].ToString();
                newDr["icdname_vchr"] = oldDr["icd_name"].ToString();
                newDr["icdid_int"] = oldDr["id"].ToString();
                newDr["diseasetype_chr"] = "1";
                //该方法加入的是新添加的行,设置它的序列为-1
                newDr["seqid_int"] = -1;
                // The row enters the table in the Added state, which is what m_mthSave later
                // collects with GetChanges(Added).
                m_dtInfectionICD.Rows.Add(newDr);

                oldDr.Delete();
            }
            // Delete only marks each source row; AcceptChanges then drops the marked rows from
            // m_dtICD so the grid no longer shows them.
            m_dtICD.AcceptChanges();
        }
        /// <summary>
        /// Works in reverse of m_mthAddDataRow: each selected link goes back into m_dtICD as an
        /// id/code/name row and is then removed from m_dtInfectionICD. How it is removed depends on
        /// whether the link was ever saved.
        /// </summary>
        internal void m_mthDelDataRow(DataGridViewSelectedRowCollection p_dgvRc)
        {
            if (p_dgvRc == null || !(p_dgvRc.Count > 0)) return;

            DataRow oldDr = null;
            DataRow newDr = null;
            if (m_lstDelSeqId == null) m_lstDelSeqId = new List<long>();
            for (int i = 0; i < p_dgvRc.Count; i++)
            {
                oldDr = ((DataRowView)p_dgvRc[i].DataBoundItem).Row;
                newDr = m_dtICD.NewRow();
                newDr["id"] = oldDr["icdid_int"].ToString();
                newDr["icd_code"] = oldDr["icdcode_vchr"].ToString();
                newDr["icd_name"] = oldDr["icdname_vchr"].ToString();
                m_dtICD.Rows.Add(newDr);

                // A link with no seqid_int, or a negative one such as the -1 given to unsaved
                // rows, has no database row to delete, so it is only deleted locally.
                if (oldDr["seqid_int"] == DBNull.Value)
                {
                    oldDr.Delete();
                    continue;
                }
                if (Convert.ToInt64(oldDr["seqid_int"]) < 0)
                {
                    // Deleting a row that is still in the Added state removes it from the table at
                    // once.
                    oldDr.Delete();
                }
                else
                {
                    // A saved link keeps its id here for m_mthSave and is only marked Deleted. It
                    // stays in m_dtInfectionICD until m_mthSave accepts the changes.
                    m_lstDelSeqId.Add(Convert.ToInt64(oldDr["seqid_int"]));
                    oldDr.Delete();
                }
            }
            //接受更改.保证DataTable中的行状态与实际数据一致
            m_dtICD.AcceptChanges();
        }
        /// <summary>
        /// Saves in two steps: pending deletions by id first, then inserts of the Added rows. A
        /// failed delete stops before any insert and keeps m_lstDelSeqId for the next try, and a
        /// failed insert leaves the Added rows in place. If the table holds no rows at all,
        /// counting rows marked Deleted, nothing is sent.
        /// </summary>
        internal void m_mthSave()
        {
            if (m_dtInfectionICD == null || !(m_dtInfectionICD.Rows.Count > 0)) return;
            if (m_lstDelSeqId != null && m_lstDelSeqId.Count > 0)
            {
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
            DataTable dt = null;
            // GetChanges returns a copy holding only the Added rows, or null when there are none.
            dt = m_dtInfectionICD.GetChanges(DataRowState.Added);
            if (dt != null && dt.Rows.Count > 0)
            {
                clsInfectionICD_VO[] m_objSendVOArr = new clsInfectionICD_VO[dt.Rows.Count];
                clsInfectionICD_VO m_objVO = null;
                DataRow newRow = null;
                for (int i = 0; i < m_objSendVOArr.Length; i++)
                {
                    newRow = dt.Rows[i];
                    m_objVO = new clsInfectionICD_VO();
                    // A null disease id or ICD id is sent as 0.
                    m_objVO.m_lngInfectiondesease_int = newRow["infectiondesease_int"] != DBNull.Value ? (Convert.ToInt64(newRow["infectiondesease_int"])) : 0;
                    m_objVO.m_lngICDId_int = newRow["icdid_int"] != DBNull.Value ? (Convert.ToInt64(newRow["icdid_int"])) : 0;
                    m_objVO.m_strICDCode_vchr = newRow["icdcode_vchr"].ToString();
                    m_objVO.m_strICDName_vchr = newRow["icdname_vchr"].ToString();
                    m_objVO.m_strDeseaseType_chr = newRow["diseasetype_chr"].ToString();
                    m_objSendVOArr[i] = m_objVO;
                }

                long[] m_lngArrID = null;
                // The returned ids are written back in the order the rows were sent, so
                // m_lngArrID[j] belongs to dt.Rows[j].
                if (m_objDomain.m_lngInsertInfectionICDCode(m_objSendVOArr, out m_lngArrID) > 0)
                {
                    for (int j = 0; j < m_lngArrID.Length; j++)
                    {
                        dt.Rows[j]["seqid_int"] = m_lngArrID[j];
                    }
                    //主键为一组字段
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["infectiondesease_int"], dt.Columns["icdid_int"] };
                    // With the same key on the copy, Merge finds each original Added row by its
                    // disease/ICD pair and overwrites it, which carries the new seqid_int into
                    // m_dtInfectionICD. AcceptChanges then commits the added rows and drops the
                    // rows marked Deleted.
                    m_dtInfectionICD.Merge(dt);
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
                //接受原有全部的修改
                m_dtInfectionICD.AcceptChanges();
            }
            MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
