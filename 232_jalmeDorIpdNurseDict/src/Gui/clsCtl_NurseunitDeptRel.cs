/*
 * Controller for a screen that maps nursing units to departments. It builds two trees from one
 * department table loaded at construction, remembers the nursing unit and department last selected
 * in them, and shows the selected unit's mappings in a grid. Set_GUI_Apperance must run before any
 * tree, grid or button method, because all of them reach the form through the viewer it stores.
 * Adding a mapping checks the grid, then a fresh server read, and in one-to-N mode whether another
 * unit already holds the department. Removal first compares the grid row's timestamp with the
 * stored one. Grid rows are filled by position: code, name, nursing unit id, department id,
 * sequence, timestamp, machine flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    /// <summary>
    /// Description : 科室护理单元对照
    /// </summary>
    internal class clsCtl_NurseunitDeptRel : clsController_Base
    {

        #region"类成员变量"
        /// <summary>
        /// 护理单元编码
        /// </summary>
        private string m_nurseunitId;

        /// <summary>
        /// 选择的科室编码
        /// </summary>
        private string m_deptId;

        /// <summary>
        /// 所有科室列表
        /// </summary>
        private DataTable dtAllDeptList;

        #endregion

        #region"外围使用对象"
        /// <summary>
        /// 业务层对象
        /// </summary>
        private clsDcl_NurseunitDeptRel m_objDomain;
        /// <summary>
        /// 窗体对象
        /// </summary>
        private frmNurseunitDeptRel m_objViewer;
        #endregion

        #region"基类重写相关"
        /// <summary>
        /// 重写设置界面对应的窗体对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base call runs before the cast, and the cast throws InvalidCastException if the
            // form is not a frmNurseunitDeptRel.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmNurseunitDeptRel)frmMDI_Child_Base_in;
        }

        #endregion

        #region"控制层初始化"
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_NurseunitDeptRel()
        {
            m_objDomain = new clsDcl_NurseunitDeptRel();
            dtAllDeptList = new DataTable();
            // This is the only place the department table is filled; both trees and the
            // add-mapping lookup read this cached copy for the life of the controller.
            m_objDomain.m_lngGetAllDept(out  dtAllDeptList);        //获取所有科室列表
        }
        #endregion

        #region"科室树和护理单元树处理"
        /// <summary>
        /// 递归读取治疗部门树列表
        /// </summary>
        private long m_lngCreateTree(string pId, TreeNode pNode)
        {
            // Works by parent id. The values "dept" and "nurseunit" add configured top-level nodes
            // to the matching tree's root collection, and pNode is then unused. Any other value
            // adds the rows whose parentId equals pId under pNode and recurses on each child.
            // Every node's Tag is its DEPTID_CHR. Returns 1, or -1 after showing a message.
            string strPId = "";
            string strDeptCode = "";
            string strDeptId = "";
            string strDeptName = "";
            TreeNode objTN = null;
            // Each call, recursive ones included, filters its own view of the shared table, so
            // setting RowFilter here does not disturb the view a caller higher up is still
            // enumerating.
            DataView dvAllDeptList = new DataView(this.dtAllDeptList);
            if (pId == "dept")    //科室对照树根节点
            {
                long lngRes = 0;
                string[] strDept = null;
                // The configured top-level codes come from the parameter selected by these two
                // arguments; a negative result stops the build before any node is added.
                lngRes = m_objDomain.m_lngGetDeptCode("2", "3008", out strDept);
                if (lngRes < 0)
                {
                    MessageBox.Show("配置护理单元对应的科室参数有误!", "提示");
                    return -1;
                }
                for (int i = 0; i < strDept.Length; i++)
                {
                    string strCode = strDept[i].ToString().Trim();
                    dvAllDeptList.RowFilter = "code_vchr='" + strCode + "'" + "and attributeid <> '0000003'";
                    // A configured code with no matching row stops the build, but nodes added so
                    // far stay in the tree. Example: codes "01" and "02" with only "01" found
                    // leave the "01" subtree and return -1, so the fill method skips Expand.
                    if (dvAllDeptList.Count.ToString() == "0" || dvAllDeptList.Count.ToString() == null)
                    {
                        MessageBox.Show("找不到配置的科室,请检查部门和参数配置!", "提示");
                        return -1;
                    }
                    // Only the first matching row is used if several rows share the code.
                    strDeptId = dvAllDeptList[0]["DEPTID_CHR"].ToString();
                    strDeptName = dvAllDeptList[0]["DEPTNAME_VCHR"].ToString();

                    objTN = new TreeNode(strDeptName);
                    objTN.Tag = strDeptId;
                    this.m_objViewer.m_tvDept.Nodes.Add(objTN);
                    // Recursing with the department id fills in the whole subtree below this
                    // top-level node.
                    m_lngCreateTree(strDeptId, objTN);
                }
            }
            else if (pId == "nurseunit")    //护理单元对照树根节点
            {
                //获取配置的规则科室编码
                long lngRes = 0;
                string[] strDept = null;
                // Same flow as the department branch, but with the nursing-unit parameter and a
                // different excluded attributeid.
                lngRes = m_objDomain.m_lngGetDeptCode("2", "3007", out strDept);
                if (lngRes < 0)
                {
                    MessageBox.Show("配置护理单元参数有误!", "提示");
                    return -1;
                }
                for (int i = 0; i < strDept.Length; i++)
                {
                    string strCode = strDept[i].ToString().Trim();
                    dvAllDeptList.RowFilter = "code_vchr='" + strCode + "'" + "and attributeid <> '0000002' ";
                    if (dvAllDeptList.Count.ToString() == "0" || dvAllDeptList.Count.ToString() == null)
                    {
                        MessageBox.Show("找不到配置的护理单元,请检查护理单元和参数配置!", "提示");
                        return -1;
                    }
                    strDeptId = dvAllDeptList[0]["DEPTID_CHR"].ToString();
                    strDeptName = dvAllDeptList[0]["DEPTNAME_VCHR"].ToString();

                    objTN = new TreeNode(strDeptName);
                    objTN.Tag = strDeptId;
                    this.m_objViewer.m_tvNurseunit.Nodes.Add(objTN);
                    m_lngCreateTree(strDeptId, objTN);
                }
            }
            else
            {
                dvAllDeptList.RowFilter = "parentId='" + pId + "'";
                // Siblings appear in shortNo_chr order. Recursion ends at a department with no
                // children, so the parentId data must not form a cycle.
                dvAllDeptList.Sort = "shortNo_chr";
                foreach (DataRowView objDR in dvAllDeptList)
                {
                    strPId = objDR["DEPTID_CHR"].ToString();
                    strDeptName = objDR["DEPTNAME_VCHR"].ToString();
                    objTN = new TreeNode(strDeptName);
                    objTN.Tag = strPId;
                    pNode.Nodes.Add(objTN);
                    m_lngCreateTree(strPId, objTN);
                }
            }
            return 1;
        }

        /// <summary>
        /// 初始化科室树
        /// </summary>
        public void m_mthFillDepartTree()
        {
            // With no departments loaded, neither tree is built.
            if (dtAllDeptList.Rows.Count < 1)
                return;
            long lngRes = 0;
            lngRes = m_lngCreateTree("dept", null);
            if (lngRes < 0)
                return;
            // Only the first top-level node is expanded, and Nodes[0] exists only if at least one
            // code was configured.
            m_objViewer.m_tvDept.Nodes[0].Expand();
        }

        /// <summary>
        /// 初始化护理单元树
        /// </summary>
        public void m_mthFillNurseunitTree()
        {
            if (dtAllDeptList.Rows.Count < 1)
                return;
            long lngRes = 0;
            lngRes = m_lngCreateTree("nurseunit", null);
            if (lngRes < 0)
                return;
            m_objViewer.m_tvNurseunit.Nodes[0].Expand();
        }

        /// <summary>
        /// 护理单元树上选择改变事件
        /// </summary>
        public void m_mthNurseunitTNAfterSelect(TreeNode tn)
        {
            // The id is stored even when blank or "root", so m_mthAddNurseunitDeptMaping repeats
            // this check before using it. The "root" test ignores case here.
            m_nurseunitId = tn.Tag.ToString();
            if (m_nurseunitId.Trim() == "" || m_nurseunitId.ToLower() == "root")
            {
                m_objViewer.m_dtgNurseunitDeptList.Rows.Clear();
                return;
            }
            m_mthGetDeptMapedByNurseunitId(m_nurseunitId);     //获取护理单元所对应的科室
        }

        /// <summary>
        /// 获取护理单元对应的科室
        /// </summary>
        /// <param name="m_nurseunitId"></param>
        public void m_mthGetDeptMapedByNurseunitId(string m_nurseunitId)
        {
            // Clears the grid first, then loads every mapping from the server and filters by unit
            // on the client.
            this.m_objViewer.m_dtgNurseunitDeptList.Rows.Clear();
            DataTable dtTemp = new DataTable();
            this.m_objDomain.m_lngGetAllNurseunitDeptMaping(out dtTemp);
            string strMachine= string.Empty;
            if (dtTemp.Rows.Count > 0)
            {
                DataView dv = new DataView(dtTemp);
                dv = dtTemp.DefaultView;
                // Uses the parameter, which hides the field of the same name.
                dv.RowFilter = "strNurseunitId = '" + m_nurseunitId + "'";
                int index = 1;
                foreach (DataRowView drv in dv)
                {
                    // This order must match the grid's column layout; m_mthUpdateMachine writes
                    // index 6 and removal reads cells by column name.
                    string[] strItem = new string[] 
                    {drv["strDeptCode"].ToString(),
                     drv["strDeptName"].ToString(),
                     drv["strNurseunitId"].ToString(),
                     drv["strDeptId"].ToString(),
                     drv["intSeq"].ToString(),
                     drv["timestamp"].ToString(),
                     drv["mflage"].ToString()
                    };
                    // The last row's flag wins. It stays consistent with the other rows because
                    // m_mthUpdateMachine writes one value into every row.
                    strMachine = strItem[6];
                    index++;
                    this.m_objViewer.m_dtgNurseunitDeptList.Rows.Add(strItem);
                }
            }
            // An empty flag, or no rows at all, selects rbNone. "1" and "2" select the machine
            // buttons, and any other value leaves the radio buttons as they were.
            if(strMachine=="")
            {
                this.m_objViewer.rbNone.Checked=true;
            }
            else if(strMachine=="1")
            {
                this.m_objViewer.rbMachine1.Checked=true;
            }
            else if (strMachine == "2")
            {
                this.m_objViewer.rbMachine2.Checked = true;
            }
        }

        /// <summary>
        /// 科室树上选择改变事件
        /// </summary>
        public void m_mthDetpTNAfterSelect(TreeNode tn)
        {
            // Only records the Tag. Top-level nodes carry department ids too, so any node can be
            // chosen for adding.
            m_deptId = tn.Tag.ToString();
        }

        /// <summary>
        /// 护理单元和科室对应
        /// </summary>
        public void m_mthAddNurseunitDeptMaping()
        {
            if (m_nurseunitId == null || m_nurseunitId.Trim() == "" || m_nurseunitId.ToLower() == "root")
            {
                MessageBox.Show("你尚未选择护理单元", "提示");
                return;
            }
            string strNurseunitIdLocal = m_nurseunitId.Trim();

            if (m_deptId == null || m_deptId.Trim() == "")
            {
                MessageBox.Show("你尚未选择要添加的科室", "提示");
                return;
            }
            string strDeptIdLocal = m_deptId.Trim();

            //检测是否存在相同记录
            for (int i = 0; i < m_objViewer.m_dtgNurseunitDeptList.Rows.Count; i++)
            {
                // This grid holds only the selected unit's mappings, so the check finds duplicates
                // within that unit only.
                if (m_objViewer.m_dtgNurseunitDeptList.Rows[i].Cells["strDeptId"].Value.ToString() == strDeptIdLocal)
                {
                    MessageBox.Show("已存在相同的记录", "提示");
                    m_objViewer.m_dtgNurseunitDeptList.Rows[i].Selected = true;
                    return;
                }
            }

            //检测记录是否已经被外界修改
            DataTable dtResult = new DataTable();
            // A fresh server read catches a mapping for this unit added after the grid was loaded.
            // If one is found, the grid is reloaded and the add stops.
            this.m_objDomain.m_lngGetAllNurseunitDeptMaping(out dtResult);
            if (dtResult.Rows.Count > 0)
            {
                DataView dv = new DataView(dtResult);
                dv = dtResult.DefaultView;
                dv.RowFilter = "strNurseunitId = '" + m_nurseunitId + "'";
                long lngTemp = 0;
                //检测是否已经存在该科室的记录
                foreach (DataRowView drv in dv)
                {
                    if (drv["strDeptId"].ToString() == strDeptIdLocal)
                    {
                        MessageBox.Show("数据已经在外部被添加,重新加载数据!", "提示");
                        m_mthGetDeptMapedByNurseunitId(strNurseunitIdLocal);
                        lngTemp = 1;
                        break;
                    }
                }
                dv = null;
                if (lngTemp == 1)
                    return;
            }

            //1对N的科室和护理单元对照，检查是否存在其他护理单元包含该科室
            if (this.m_objViewer.rdb_1toN.Checked == true)
            {
                DataView dv = new DataView(dtResult);
                dv = dtResult.DefaultView;
                dv.RowFilter = "strDeptId = '" + strDeptIdLocal + "'";
                if (dv.Count > 0)
                {
                    MessageBox.Show("所选科室已对应其他护理单元", "提示");
                    return;
                }
                dv = null;
            }

            DataView dvAllDeptList = new DataView(this.dtAllDeptList);
            dvAllDeptList.RowFilter = "deptid_chr='" + strDeptIdLocal + "'";
            // The selected department always comes from a tree built from this same table, so the
            // lookup is expected to find a row.
            string strCode = dvAllDeptList[0]["code_vchr"].ToString();
            string strDeptName = dvAllDeptList[0]["deptname_vchr"].ToString();

            long lngRes = 0;
            string strSeq;
            string strEmployeeID = this.m_objViewer.LoginInfo.m_strEmpID;

            // The flag stays empty when neither machine button is checked.
            string strMachine=string.Empty;
            if(this.m_objViewer.rbMachine1.Checked)
            {
                strMachine="1";
            }
            else if(this.m_objViewer.rbMachine2.Checked)
            {
                strMachine = "2";
            }

            // The server returns the new record's sequence in strSeq, which also keys the
            // timestamp read below.
            lngRes = this.m_objDomain.m_lngAddNurseunitDeptMaping(strNurseunitIdLocal, strDeptIdLocal, strMachine, out strSeq, strEmployeeID);
            if (lngRes < 0)
            {
                MessageBox.Show("添加科室失败", "提示");
                return;
            }
            string structName1 = "t_bse_nurseunit_dept_ref";
            string strKeyColumnName1 = "nurseunitdept_chr";
            string strKeyValue1 = strSeq;
            DataTable dtTimestamp = new DataTable();
            // The timestamp is stored in the new grid row so that removal can detect later
            // changes. If this read fails, the insert has already gone through, but no grid row is
            // added until the unit is reloaded.
            lngRes = m_objDomain.m_lngGetOneRecordTimestampByX(structName1, strKeyColumnName1, strKeyValue1, out dtTimestamp);
            if (lngRes < 0)
            {
                MessageBox.Show("添加科室失败", "提示");
                return;
            }

            string[] strItem = new string[] 
                { strCode,
                  strDeptName,
                  strNurseunitIdLocal,
                  strDeptIdLocal,
                  strSeq,
                  dtTimestamp.Rows[0]["timestamp"].ToString(),
                  strMachine
                };
            // The new row is selected so it can be removed or updated right away.
            int intRowIndex = this.m_objViewer.m_dtgNurseunitDeptList.Rows.Add(strItem);
            this.m_objViewer.m_dtgNurseunitDeptList.Rows[intRowIndex].Selected = true;
        }

        /// <summary>
        /// 护理单元和科室解除对应
        /// </summary>
        public void m_mthRemoveNurseunitDeptMaping()
        {
            if (m_objViewer.m_dtgNurseunitDeptList.Rows.Count == 0)
                return;
            if (m_objViewer.m_dtgNurseunitDeptList.SelectedRows.Count == 0)
            {
                MessageBox.Show("你尚未选择要删除的科室", "提示");
                return;
            }
            // Cells are read by column name; the sequence is the record key used for the timestamp
            // check and for deletion.
            string strSeq = m_objViewer.m_dtgNurseunitDeptList.SelectedRows[0].Cells["strSeq"].Value.ToString();
            string strDeptId = m_objViewer.m_dtgNurseunitDeptList.SelectedRows[0].Cells["strDeptId"].Value.ToString();
            string strNurseunitId = m_objViewer.m_dtgNurseunitDeptList.SelectedRows[0].Cells["strNurseunitId"].Value.ToString();
            string strTimestamp = m_objViewer.m_dtgNurseunitDeptList.SelectedRows[0].Cells["timestamp"].Value.ToString();
            if (strSeq == "" || strSeq == null)
            {
                MessageBox.Show("无法取到标识号，请确认你是否已经选中了要删除的科室", "提示");
                return;
            }

            //检测记录是否已经被外界修改
            string structName1 = "t_bse_nurseunit_dept_ref";
            string strKeyColumnName1 = "nurseunitdept_chr";
            string strKeyValue1 = strSeq;
            DataTable dtTimestamp = new DataTable();
            long lngRes1 = 0;
            lngRes1 = m_objDomain.m_lngGetOneRecordTimestampByX(structName1, strKeyColumnName1, strKeyValue1, out dtTimestamp);
            if (lngRes1 < 0)
            {
                MessageBox.Show("删除科室失败", "提示");
                return;
            }
            // Optimistic check. A missing record or a different timestamp reloads the grid instead
            // of deleting. Example: the grid holds T1, the server now holds T2, so nothing is
            // removed. The short-circuit keeps Rows[0] from being read on an empty table.
            if (dtTimestamp.Rows.Count.ToString() == "0"
                || strTimestamp != dtTimestamp.Rows[0]["timestamp"].ToString())
            {
                MessageBox.Show("数据已经在外部被修改,重新加载数据!", "提示");
                m_mthGetDeptMapedByNurseunitId(strNurseunitId);
                return;
            }

            long lngRes = this.m_objDomain.m_lngRemoveNurseunitDeptMaping(strSeq,
                                                                                                                         strDeptId,
                                                                                                                         strNurseunitId);
            if (lngRes < 0)
            {
                MessageBox.Show("删除科室失败", "提示");
                return;
            }
            // On success only the local row is removed; the grid is not reloaded.
            m_objViewer.m_dtgNurseunitDeptList.Rows.RemoveAt(m_objViewer.m_dtgNurseunitDeptList.SelectedRows[0].Index);
        }
        #endregion

        #region 更新摆药机设置
        /// <summary>
        /// The unit id comes from the selected row, since every row in the grid belongs to the same
        /// unit.
        /// </summary>
        internal void m_mthUpdateMachine(string p_strMachine)
        {
            if (m_objViewer.m_dtgNurseunitDeptList.Rows.Count == 0)
                return;
            if (m_objViewer.m_dtgNurseunitDeptList.SelectedRows.Count == 0)
            {
                MessageBox.Show("你尚未选择要更新摆药机设置的护理单元", "提示");
                return;
            }

            string strNurseunitId = m_objViewer.m_dtgNurseunitDeptList.SelectedRows[0].Cells["strNurseunitId"].Value.ToString();

            long lngRes = 0;
            lngRes = m_objDomain.m_lngUpdateMachine(strNurseunitId, p_strMachine);
            if (lngRes < 0)
            {
                MessageBox.Show("更新摆药机设置失败", "提示");
                return;
            }

            // Index 6 is the machine-flag position in the row layout. Each row is updated to match
            // the one server update, and the radio buttons are left unchanged.
            foreach (DataGridViewRow dr in m_objViewer.m_dtgNurseunitDeptList.Rows)
            {
                dr.Cells[6].Value = p_strMachine;
            }
        }
        #endregion
    }
}
