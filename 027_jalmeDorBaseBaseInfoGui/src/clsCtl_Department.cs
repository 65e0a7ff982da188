/*
 * Backs the department management form. It loads the category, inpatient/outpatient, attribute and
 * hjalriria choices. It builds a department tree from the DataSet that the department service
 * returns, fills the edit controls when a node is picked, and sends add, update, delete,
 * stop/enable and insurance upload requests through service proxies. Every member reads
 * m_objViewer, so Set_GUI_Apperance has to run first. bindItem maps stored values to combo indexes
 * through the key lists that m_FillComboBox builds, so that method has to run before any node is
 * bound. State moves between steps through tree node tags (NodeInfo with department and hjalriria
 * ids), lbl_Id, txt_parentName.Tag and the texts of btnStop and btnYBUpload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Base.Gui;


namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// Controller for frmDeptManage. The tree nodes carry NodeInfo tags holding a department id and
    /// a hjalriria id. Most actions read those ids back from the selected node or from lbl_Id
    /// instead of keeping their own copy.
    /// </summary>
    public class clsCtl_Department : clsController_Base
    {
        /// <summary>
        /// 启用修改科室时父级科室的最大层级数量
        /// </summary>
        private const int HJALRIRIA_ENABLEMODIFY_PARENT_MAXCOUT = 1;

        /// <summary>
        /// 提示框标题
        /// </summary>
        private const string CST_STRSOFT = "示例系统";

        /// <summary>
        /// Serializable id/name pair. The combo boxes in this class are bound to DataTables with id
        /// and name columns, not to instances of this type.
        /// </summary>
        [Serializable]
        public class Category
        {
            public Category(string id, string name)
            {
                _id = id;
                _name = name;
            }

            private string _id;
            public string Id { get { return _id; } set { _id = value; } }

            private string _name;
            public string Name { get { return _name; } set { _name = value; } }
        }

        /// <summary>
        /// Same id/name shape as Category. m_lstDeptType creates a list of this type but fills its
        /// DataTable instead.
        /// </summary>
        [Serializable]
        public class Inpat
        {
            public Inpat(string id, string name)
            {
                _id = id;
                _name = name;
            }

            private string _id;
            public string Id { get { return _id; } set { _id = value; } }

            private string _name;
            public string Name { get { return _name; } set { _name = value; } }
        }
        /// <summary>
        /// Same id/name shape as Category and Inpat, nested here so it is reached as
        /// clsCtl_Department.Attribute.
        /// </summary>
        [Serializable]
        public class Attribute
        {
            public Attribute(string id, string name)
            {
                _id = id;
                _name = name;
            }

            private string _id;
            public string Id { get { return _id; } set { _id = value; } }

            private string _name;
            public string Name { get { return _name; } set { _name = value; } }
        }

        /// <summary>
        /// Starts with an empty value object and a fixed operator id. addItem and updItem write
        /// that id into m_strOPERATORID_CHR on every record they send.
        /// </summary>
        public clsCtl_Department()
        {
            clsDepartItem = new clsDepart_VO();
            operatorID = "xzf";
        }

        private clsDepart_VO clsDepartItem = null;

        /// <summary>
        ///  HIS 操作员
        /// </summary>
        private string operatorID = "";

        /// <summary>
        /// 科室的原名称
        /// </summary>
        private string OldDeptName = "";

        /// <summary>
        /// 科室的原属性
        /// </summary>
        private string OldAttributeID = "";

        /// <summary>
        /// The form this controller drives. It is assigned only in Set_GUI_Apperance, and every
        /// other method dereferences it.
        /// </summary>
        private frmDeptManage m_objViewer;
        /// <summary>
        /// Hjalriria rows loaded by m_FillComboBox. They are read by createTreeFirst, which adds
        /// one top-level node per row.
        /// </summary>
        private System.Data.DataTable dtHjalriria = null;
        /// <summary>
        /// 类别
        /// </summary>
        System.Collections.IList listCategoryKey;
        /// <summary>
        /// 门诊住院 
        /// </summary>
        List<string> listInpatKey;
        /// <summary>
        /// 属性
        /// </summary>
        System.Collections.IList listAttributeKey;
        /// <summary>
        /// Root node made by createTree or createTreeFirstExt. Each call overwrites it with the
        /// latest root.
        /// </summary>
        System.Windows.Forms.TreeNode tnRoot = null;
        /// <summary>
        /// The base call runs first, then the form is cast to frmDeptManage. Any other form type
        /// throws InvalidCastException here and leaves m_objViewer null.
        /// </summary>
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmDeptManage)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Blanks every edit control, used before entering a new department and after a
        /// stop/enable. The parent tag becomes an empty string, which addItem later replaces with
        /// the hjalriria id when nothing else sets it.
        /// </summary>
        public void m_Clear()
        {
            m_objViewer.txt_shortNo.Text = "";
            m_objViewer.txtCode.Text="";
            m_objViewer.txt_deptName.Text = "";
            // Combo boxes go back to their first item only when they have items.
            if (m_objViewer.cbo_category.Items.Count > 0)
            {
                m_objViewer.cbo_category.SelectedIndex = 0;
            }
            if (m_objViewer.cbo_inpat.Items.Count > 0)
            {
                m_objViewer.cbo_inpat.SelectedIndex = 0;
            }
            if (m_objViewer.cbo_attribute.Items.Count > 0)
            {
                m_objViewer.cbo_attribute.SelectedIndex = 0;
            }
            m_objViewer.txt_pyCode.Text = "";
            m_objViewer.m_txtBedCount.Text = "";
            m_objViewer.m_ckPutMedcine.Checked = false;
            m_objViewer.txt_address.Text = "";
            m_objViewer.txt_parentName.Tag = "";
            m_objViewer.txt_parentName.Text = "";
            m_objViewer.lbl_Id.Text = "";
            // btnStop text carries the stop/enable state for stopItem and bindItem. Resetting it
            // to 停用 (stop) means a cleared form offers "stop" until bindItem reads a record again.
            m_objViewer.btnStop.Text = "停用";

            // 科室推荐描述
            m_objViewer.txt_deptinfo.Text = "";
        }

        /// <summary>
        /// Current time from clsGetCurrentTime. addItem and updItem turn it into a string with
        /// DateTime.ToString(), so the modify date uses the current culture's format.
        /// </summary>
        public DateTime m_ServDate()
        {
            clsGetCurrentTime objGetCurTime = new clsGetCurrentTime();
            return objGetCurTime.m_dtmDateTimeNow();
        }

        /// <summary>
        /// 填充
        /// </summary>
        public void m_FillComboBox()
        {
            // Fills the three lookup combo boxes and the hjalriria combo box. It also builds
            // listCategoryKey, listInpatKey and listAttributeKey, which hold each table's ids in
            // row order so that a list index equals the combo index. Service failures are written
            // to the log and do not stop the method.
            m_objViewer.cbo_category.Items.Clear();
            // Category choices are fixed in code as two rows, id "0" and id "1". There is no
            // service lookup for them.
            System.Data.DataTable tbCategory = new System.Data.DataTable();
            tbCategory.Columns.Add("id");
            tbCategory.Columns.Add("name");

            DataRow row1 = tbCategory.NewRow();
            row1["id"] = "0";
            row1["name"] = "临床";
            tbCategory.Rows.Add(row1);

            DataRow row2 = tbCategory.NewRow();
            row2["id"] = "1";
            row2["name"] = "辅助";
            tbCategory.Rows.Add(row2);

            m_objViewer.cbo_category.DataSource = tbCategory;
            m_objViewer.cbo_category.DisplayMember = "Name";
            m_objViewer.cbo_category.ValueMember = "Id";
            // Key list in row order. bindItem turns a stored category into a SelectedIndex with
            // IndexOf. For example, m_intCATEGORY_INT 1 becomes "1", which is at index 1, so the
            // second row (辅助) is selected.
            listCategoryKey = new System.Collections.ArrayList();
            foreach (System.Data.DataRow r in tbCategory.Rows)
            {
                listCategoryKey.Add(r["Id"]);
            }

            m_objViewer.cbo_inpat.Items.Clear();
            // m_lstDeptType never returns null. It returns an empty table when the service fails
            // or sends no rows, and that case falls through to the three fixed rows below.
            System.Data.DataTable tbPat = m_lstDeptType();

            if (tbPat == null || tbPat.Rows.Count == 0)
            {
                // Clone copies only the id/name columns of the category table, so the fallback
                // rows get the same schema with no rows carried over.
                tbPat = tbCategory.Clone();

                DataRow row3 = tbPat.NewRow();
                row3["id"] = "0";
                row3["name"] = "门诊";
                tbPat.Rows.Add(row3);

                DataRow row4 = tbPat.NewRow();
                row4["id"] = "1";
                row4["name"] = "住院";
                tbPat.Rows.Add(row4);

                DataRow row5 = tbPat.NewRow();
                row5["id"] = "2";
                row5["name"] = "检验";
                tbPat.Rows.Add(row5);
            }

            m_objViewer.cbo_inpat.DataSource = tbPat;
            m_objViewer.cbo_inpat.DisplayMember = "Name";
            m_objViewer.cbo_inpat.ValueMember = "Id";
            // Stored as strings because bindItem searches it with
            // m_intINPATIENTOROUTPATIENT_INT.ToString(). A stored value missing from this list
            // gives IndexOf -1, which leaves the combo with no selection.
            listInpatKey = new List<string>();
            foreach (System.Data.DataRow r in tbPat.Rows)
            {
                listInpatKey.Add(r["Id"].ToString());
            }

            System.Data.DataTable tbAttribute = null;

            Inf_clsDeptManageSvc objInterface = null;
            try
            {
                // Attribute rows for the logged-in hjalriria. If the proxy or call throws, the
                // exception is logged and tbAttribute stays as it was before the call.
                objInterface = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                objInterface.m_lngFindAllAttribute(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tbAttribute);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDeptManageSvc)操作异常，" + e.Message);

            }
            finally
            {
                if (objInterface != null)
                {
                    objInterface = null;
                }
            }

            // Copies each attribute row into the shared id/name schema, trimming both values, so
            // all three combo boxes bind to the same column layout.
            System.Data.DataTable tbNew = tbCategory.Clone();
            foreach (System.Data.DataRow r in tbAttribute.Rows)
            {
                DataRow row = tbNew.NewRow();
                row["id"] = r["id"].ToString().Trim();
                row["name"] = r["NAME_VCHR"].ToString().Trim();
                tbNew.Rows.Add(row);
            }
            try
            {
                m_objViewer.cbo_attribute.DataSource = tbNew;
                m_objViewer.cbo_attribute.DisplayMember = "Name";
                m_objViewer.cbo_attribute.ValueMember = "Id";
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("操作异常，22" + e.Message);
            }

            // Ids here are the trimmed values. bindItem searches with the stored m_strATTRIBUTEID
            // untrimmed, so only an exact text match selects an item.
            listAttributeKey = new System.Collections.ArrayList();
            foreach (System.Data.DataRow r in tbNew.Rows)
            {
                listAttributeKey.Add(r["Id"]);
            }

            //医院本身信息
            System.Data.DataTable dtTemp = null;
            Inf_clsHjalririaManageSvc objInterface2 = null;
            try
            {
                // Loads the hjalriria rows. dtHjalriria is updated only when the call returns
                // normally, and a thrown exception leaves it with its earlier value.
                objInterface2 = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
                objInterface2.m_lngGetHjalririaInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtTemp);
                this.dtHjalriria = dtTemp;
            }
            catch (Exception E)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsHjalririaManageSvc)操作异常，" + E.Message);
            }
            finally
            {
                if (objInterface2 != null)
                {
                    objInterface2 = null;
                }
            }
            // The hjalriria combo box is bound only when rows came back. Otherwise it stays
            // unbound, and setting SelectedValue on it throws.
            if (dtTemp != null && dtTemp.Rows.Count > 0)
            {
                m_objViewer.m_cboHjalriria.DataSource = dtTemp;
                m_objViewer.m_cboHjalriria.DisplayMember = "hjalriria_realname_chr";
                m_objViewer.m_cboHjalriria.ValueMember = "hjalririaid_chr";

            }
        }


        /// <summary>
        /// Builds an id/name table from the department-type service, mapping its code column to id
        /// and its name column to name. Service and copy failures are logged, and whatever rows
        /// were copied before a failure are still returned.
        /// </summary>
        private System.Data.DataTable m_lstDeptType()
        {
            System.Data.DataTable tbTypes = new System.Data.DataTable();
            tbTypes.Columns.Add("id");
            tbTypes.Columns.Add("name");
            System.Data.DataTable DeptTypeList = null;
            List<Inpat> lstTypes = null;
            try
            {
                lstTypes = new List<Inpat>(5);
                long lngRes = 0;
                Inf_clsDeptTypeSvc objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsDeptTypeSvc>();
                    // The return code lngRes is not inspected. Only a non-null table with rows is
                    // copied below.
                    lngRes = objSvc.m_lngGetDeptTypeSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out DeptTypeList);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsDeptTypeSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
                if (DeptTypeList != null && DeptTypeList.Rows.Count > 0)
                {
                    System.Data.DataRow row = null;
                    for (int intLoop = 0; intLoop < DeptTypeList.Rows.Count; intLoop++)
                    {
                        row = DeptTypeList.Rows[intLoop];
                        System.Data.DataRow newRow = tbTypes.NewRow();
                        newRow["id"] = row["code"].ToString();
                        newRow["name"] = row["name"].ToString();
                        tbTypes.Rows.Add(newRow);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);

            }
            return tbTypes;
        }

        /// <summary>
        /// Returns the department DataSet for the logged-in hjalriria. It returns null when
        /// creating the proxy or the call throws, because the exception is logged and dt keeps its
        /// initial null.
        /// </summary>
        private System.Data.DataSet fillDataTable()
        {
            System.Data.DataSet dt = null;

            long lngRec = 0;
            Inf_clsDeptManageSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                lngRec = objSvc.m_lngGetAllDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return dt;
        }

        /// <summary>
        /// Recursive tree builder over the first table of the set. An empty pId starts from the row
        /// whose parentId is '0', which needs at least one such row. Each deeper call adds the
        /// children of pId, sorted by shortNo_chr, and recurses into every child until a row has no
        /// children.
        /// </summary>
        private void createTree(System.Data.DataSet dt, string pId, System.Windows.Forms.TreeNode pNode)
        {
            DataTable inDateSet = dt.Tables[0];

            string DEPTID_CHR;
            string strDEPTNAME_VCHR = "";
            string strDEPTID = "";
            string strNAME = "";
            NodeInfo ni = null;
            System.Data.DataView dataView = new System.Data.DataView(inDateSet);
            // Empty pId is the entry case. Only the first root row is used, and it becomes a new
            // top-level node in tv1 as well as tnRoot.
            if (pId == "")
            {
                dataView.RowFilter = "parentId='0'";
                strDEPTID = dataView[0]["DEPTID_CHR"].ToString();
                strNAME = dataView[0]["DEPTNAME_VCHR"].ToString();

                tnRoot = new TreeNode(strNAME);

                ni = new NodeInfo();
                ni.strTreeNodeID = strDEPTID;
                ni.strHjalririaID = dataView[0]["hjalririaid_chr"].ToString();
                tnRoot.Tag = ni;
                m_objViewer.tv1.Nodes.Add(tnRoot);

                createTree(dt, strDEPTID, tnRoot);
            }
            else
            {
                // The parent id is placed inside quotes in the filter expression, so ids are
                // compared as strings.
                dataView.RowFilter = "parentId='" + pId + "'";
                dataView.Sort = "shortNo_chr";
                foreach (System.Data.DataRowView row in dataView)
                {
                    DEPTID_CHR = row["DEPTID_CHR"].ToString();
                    strDEPTNAME_VCHR = row["DEPTNAME_VCHR"].ToString();
                    System.Windows.Forms.TreeNode tnTemp = new System.Windows.Forms.TreeNode(strDEPTNAME_VCHR);
                    ni = new NodeInfo();
                    ni.strTreeNodeID = DEPTID_CHR;
                    ni.strHjalririaID = row["hjalririaid_chr"].ToString();

                    tnTemp.Tag = ni;
                    pNode.Nodes.Add(tnTemp);
                    createTree(dt, DEPTID_CHR, tnTemp);
                }
            }

        }
        /// <summary>
        /// 创建树节点
        /// </summary>
        private void createTreeFirst()
        {
            // One top-level node is created per hjalriria row. Each has an empty department id,
            // which bindItem treats as "nothing to load".
            if (dtHjalriria != null && dtHjalriria.Rows.Count > 0)//医院节点
            {
                string strHjalririaID = "";
                string strHjalririaName = "";
                DataRow dr = null;
                NodeInfo ni = null;
                for (int i = 0; i < dtHjalriria.Rows.Count; i++)
                {
                    dr = dtHjalriria.Rows[i];
                    strHjalririaID = dr["hjalririaid_chr"].ToString();
                    strHjalririaName = dr["hjalriria_name_chr"].ToString();

                    ni = new NodeInfo();
                    ni.strTreeNodeID = "";
                    ni.strHjalririaID = strHjalririaID;
                    TreeNode tn = new TreeNode(strHjalririaName);
                    tn.Tag = ni;
                    m_objViewer.tv1.Nodes.Add(tn);


                }//医院节点
            }
        }
        /// <summary>
        /// Adds a single top-level node for the first table's root row (parentId '0') and stores it
        /// in tnRoot. Its children are attached afterwards by fillDepartTree through
        /// createChildTree.
        /// </summary>
        private void createTreeFirstExt(System.Data.DataSet dtSet)
        {

            if (dtSet.Tables.Count > 0)//医院节点
            {
                System.Data.DataTable inDateSet = dtSet.Tables[0];
                NodeInfo ni = null;
                System.Data.DataView dataView = new System.Data.DataView(inDateSet);
                string strDEPTID = "";
                string strNAME = "";
                dataView.RowFilter = "parentId='0'";
                strDEPTID = dataView[0]["DEPTID_CHR"].ToString();
                strNAME = dataView[0]["DEPTNAME_VCHR"].ToString();
                tnRoot = new TreeNode(strNAME);

                ni = new NodeInfo();
                ni.strTreeNodeID = strDEPTID;
                ni.strHjalririaID = dataView[0]["hjalririaid_chr"].ToString();
                tnRoot.Tag = ni;
                m_objViewer.tv1.Nodes.Add(tnRoot);

            }//医院节点
        }
        /// <summary>
        /// Like createTree but on one DataTable. With an empty pId it creates no node: it replaces
        /// pNode's Tag with a NodeInfo for the table's root row and then fills pNode's children. If
        /// the table has no root row, pNode is left untouched.
        /// </summary>
        private void createChildTree(System.Data.DataTable dt, string pId, System.Windows.Forms.TreeNode pNode)
        {
            string DEPTID_CHR;
            string strDEPTNAME_VCHR = "";
            string strDEPTID = "";
            string strNAME = "";
            System.Windows.Forms.TreeNode tnTemp = null;
            System.Data.DataView dataView = new System.Data.DataView(dt);
            NodeInfo ni = null;
            if (pId == "")
            {
                dataView.RowFilter = "parentId='0'";
                if (dataView.Count > 0)
                {
                    strDEPTID = dataView[0]["DEPTID_CHR"].ToString();
                    ni = new NodeInfo();
                    ni.strTreeNodeID = strDEPTID;
                    ni.strHjalririaID = dataView[0]["hjalririaid_chr"].ToString();
                    pNode.Tag = ni;
                    createChildTree(dt, strDEPTID, pNode);
                }
            }
            else
            {
                dataView.RowFilter = "parentId='" + pId + "'";
                dataView.Sort = "shortNo_chr";
                foreach (System.Data.DataRowView row in dataView)
                {
                    DEPTID_CHR = row["DEPTID_CHR"].ToString();
                    strDEPTNAME_VCHR = row["DEPTNAME_VCHR"].ToString();
                    tnTemp = new System.Windows.Forms.TreeNode(strDEPTNAME_VCHR);
                    ni = new NodeInfo();
                    ni.strTreeNodeID = DEPTID_CHR;
                    ni.strHjalririaID = row["hjalririaid_chr"].ToString();
                    tnTemp.Tag = ni;
                    pNode.Nodes.Add(tnTemp);
                    createChildTree(dt, DEPTID_CHR, tnTemp);
                }

            }

        }
        /// <summary>
        /// Adds the whole table under pNode without creating a node for the top parent. For each
        /// row whose parent id is neither "0" nor already in m_Parentlst, that parent's children go
        /// directly under pNode, and createChildTree2 adds their descendants. Example: rows
        /// A(parent 0), B(parent A), C(parent B). Row A is skipped. Row B puts B under pNode and
        /// records A and B, and C goes under B and is recorded. Row C is then skipped because B is
        /// already listed.
        /// </summary>
        private void createChildTree_s(System.Data.DataTable dt, string pId, System.Windows.Forms.TreeNode pNode)
        {
            string DEPTID_CHR;
            string strDEPTNAME_VCHR = "";
            string strDEPTID = "";
            string strNAME = "";
            System.Windows.Forms.TreeNode tnTemp = null;
            System.Data.DataView dataView = new System.Data.DataView(dt);
            NodeInfo ni = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string strDEPTID_PARENT = dt.Rows[i]["PARENTID"].ToString();
                // m_Parentlst holds parent and child ids already placed. Skipping them keeps a
                // branch from being added twice, because every row of the table is visited as a
                // possible parent.
                if (m_Parentlst.Contains(strDEPTID_PARENT))
                {
                    continue;
                }
                if (strDEPTID_PARENT == "0")
                {
                    continue;
                }
                dataView.RowFilter = "parentId='" + strDEPTID_PARENT + "'";
                dataView.Sort = "shortNo_chr";
                foreach (System.Data.DataRowView row in dataView)
                {
                    m_Parentlst.Add(strDEPTID_PARENT);
                    m_Parentlst.Add(row["DEPTID_CHR"].ToString());
                    DEPTID_CHR = row["DEPTID_CHR"].ToString();
                    strDEPTNAME_VCHR = row["DEPTNAME_VCHR"].ToString();
                    tnTemp = new System.Windows.Forms.TreeNode(strDEPTNAME_VCHR);
                    ni = new NodeInfo();
                    ni.strTreeNodeID = DEPTID_CHR;
                    ni.strHjalririaID = row["hjalririaid_chr"].ToString();
                    tnTemp.Tag = ni;
                    pNode.Nodes.Add(tnTemp);
                    createChildTree2(dt, DEPTID_CHR, tnTemp);
                }
            }
        }
        /// <summary>
        /// Depth-first: adds each child of tnId, sorted by shortNo_chr, records its id in
        /// m_Parentlst, then recurses. tnId is reused as the loop variable holding the current
        /// child's id.
        /// </summary>
        private void createChildTree2(System.Data.DataTable dt, string tnId, System.Windows.Forms.TreeNode pNode)
        {
            System.Data.DataView dataView = new System.Data.DataView(dt);
            NodeInfo ni = null;
            string strDEPTNAME_VCHR = null;
            dataView.RowFilter = "parentId='" + tnId + "'";
            dataView.Sort = "shortNo_chr";


            foreach (System.Data.DataRowView row in dataView)
            {
                m_Parentlst.Add(row["DEPTID_CHR"].ToString());
                tnId = row["DEPTID_CHR"].ToString();
                strDEPTNAME_VCHR = row["DEPTNAME_VCHR"].ToString();
                System.Windows.Forms.TreeNode tnTemp = new System.Windows.Forms.TreeNode(strDEPTNAME_VCHR);
                ni = new NodeInfo();
                ni.strTreeNodeID = tnId;
                ni.strHjalririaID = row["hjalririaid_chr"].ToString();
                tnTemp.Tag = ni;
                pNode.Nodes.Add(tnTemp);
                createChildTree2(dt, tnId, tnTemp);
            }
        }
        /// <summary>
        /// Same as createChildTree2 for one level only. It adds and records the direct children of
        /// tnId and does not recurse.
        /// </summary>
        private void createChildTree3(System.Data.DataTable dt, string tnId, System.Windows.Forms.TreeNode pNode)
        {
            System.Data.DataView dataView = new System.Data.DataView(dt);
            NodeInfo ni = null;
            string strDEPTNAME_VCHR = null;
            dataView.RowFilter = "parentId='" + tnId + "'";
            dataView.Sort = "shortNo_chr";


            foreach (System.Data.DataRowView row in dataView)
            {
                m_Parentlst.Add(row["DEPTID_CHR"].ToString());
                tnId = row["DEPTID_CHR"].ToString();
                strDEPTNAME_VCHR = row["DEPTNAME_VCHR"].ToString();
                System.Windows.Forms.TreeNode tnTemp = new System.Windows.Forms.TreeNode(strDEPTNAME_VCHR);
                ni = new NodeInfo();
                ni.strTreeNodeID = tnId;
                ni.strHjalririaID = row["hjalririaid_chr"].ToString();
                tnTemp.Tag = ni;
                pNode.Nodes.Add(tnTemp);
            }
        }
        /// <summary>
        /// Clears m_Parentlst, then fills each top-level node whose hjalriria id matches the table
        /// through createChildTree_s. Passing "0" as pId has no effect, because createChildTree_s
        /// reads parent ids from the rows.
        /// </summary>
        private void createChildTree(System.Data.DataTable dt)
        {
            m_Parentlst.Clear();
            for (int i = 0; (i <= (m_objViewer.tv1.Nodes.Count - 1)); i++)
            {
                TreeNode t = m_objViewer.tv1.Nodes[i];
                if (t.Tag != null)
                {
                    NodeInfo ni = t.Tag as NodeInfo;
                    if (ni != null)
                    {
                        // Matches the top-level node against the hjalriria id of the first row
                        // only. The table must therefore be non-empty and hold a single hjalriria's
                        // rows.
                        if (ni.strHjalririaID.ToString().Trim() == dt.Rows[0]["hjalririaid_chr"].ToString().Trim())
                        {
                            createChildTree_s(dt, "0", (m_objViewer.tv1.Nodes[i]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ids already placed in the tree, shared by createChildTree_s and createChildTree2/3. Only
        /// createChildTree(DataTable) clears it.
        /// </summary>
        private List<string> m_Parentlst = new List<string>();
        /// <summary>
        /// Loads all departments and builds the tree. The first table's root becomes the top node,
        /// each table is hung under the matching top-level node, the first node is expanded, and
        /// nodes of stopped departments are coloured red.
        /// </summary>
        public void fillDepartTree()
        {
            System.Data.DataSet ds = fillDataTable();
            // A set with no tables means there is nothing to edit, so save, delete, stop and both
            // mode radio buttons are disabled before returning.
            if (ds.Tables.Count < 1)
            {
                m_objViewer.btn_save.Enabled = false;
                m_objViewer.btn_del.Enabled = false;
                m_objViewer.btnStop.Enabled = false;
                m_objViewer.rdo_addItem.Enabled = false;
                m_objViewer.rdo_updItem.Enabled = false;
                return;
            }

            // Leaves one top node for the first table's root. The loop below can match any
            // top-level node already in tv1, including this one.
            createTreeFirstExt(ds);


            // Each table is attached under the first top-level node whose hjalriria id matches the
            // table's first row. The break keeps a table from being attached twice.
            for (int j = 0; (j <= (ds.Tables.Count - 1)); j++)
            {
                for (int i = 0; (i <= (m_objViewer.tv1.Nodes.Count - 1)); i++)
                {
                    TreeNode t = m_objViewer.tv1.Nodes[i];
                    if (t.Tag != null)
                    {
                        NodeInfo ni = t.Tag as NodeInfo;
                        if (ni != null)
                        {
                            if (ds.Tables[j] != null && ds.Tables[j].Rows.Count > 0)
                            {
                                if (ni.strHjalririaID.ToString().Trim() == ds.Tables[j].Rows[0]["hjalririaid_chr"].ToString().Trim())
                                {
                                    // The empty pId makes createChildTree re-tag node i with this
                                    // table's root row and then add all of its descendants.
                                    createChildTree(ds.Tables[j], "", (m_objViewer.tv1.Nodes[i]));

                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Expands only the first top-level node. Deeper levels stay collapsed.
            m_objViewer.tv1.Nodes[0].Expand();

            // 把所有停用的都标记为红色
            this.m_mthShowStopUseItems(ds);
        }

        /// <summary>
        /// A Tag that is not a NodeInfo becomes null through the as cast. bindItem then enables
        /// save and returns without loading anything.
        /// </summary>
        public void treeNodeAfterSelect(System.Windows.Forms.TreeNode tn)
        {

            NodeInfo ni = tn.Tag as NodeInfo;

            bindItem(ni);
        }
        /// <summary>
        /// Loads the selected department and mirrors it on the form. It sets the hjalriria choice,
        /// the stop and upload button texts, then either the edit fields (update mode) or a blank
        /// form with this node as parent (add mode). Last, it decides whether delete and stop are
        /// allowed by asking whether the department has child departments in the state being
        /// checked.
        /// </summary>
        public void bindItem(NodeInfo _node)
        {
            m_objViewer.btn_save.Enabled = true;

            clsDepart_VO dtTemp, dtTemp2;
            long lngRes = 0;
            // The proxy is created before the null check, so it is made even for calls that return
            // at once.
            Inf_clsDeptManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
            if (_node == null)
            {
                return;
            }
            else
            {
                try
                {
                    // Setting SelectedValue throws when the hjalriria combo box was never bound
                    // (ValueMember is empty). The empty catch leaves the selection unchanged in
                    // that case.
                    m_objViewer.m_cboHjalriria.SelectedValue = _node.strHjalririaID;
                }
                catch
                {

                }
                // Hjalriria nodes from createTreeFirst carry an empty department id, so there is no
                // record to load for them.
                if (string.IsNullOrEmpty(_node.strTreeNodeID))
                {
                    return;
                }
                // The return code is not checked. dtTemp is read directly below.
                lngRes = objSvc.m_lngGetDeptBuyID(_node.strTreeNodeID, _node.strHjalririaID, out dtTemp);
                // m_intStatus 1 shows 停用 (stop) and any other value shows 启用 (enable). stopItem
                // picks its direction from this text. In add mode a department in any other status
                // also disables save, so no child is added under it.
                if (dtTemp.m_intStatus == 1)
                {
                    m_objViewer.btnStop.Text = "停用";
                }
                else
                {
                    m_objViewer.btnStop.Text = "启用";
                    if (m_objViewer.rdo_addItem.Checked)
                    {
                        m_objViewer.btn_save.Enabled = false;
                    }
                }
                // m_intYBUploadStatus 1 shows the void text (科室信息作废), and anything else shows the
                // upload text. m_mthDepartYBUpload chooses upload or void from this button text.
                if (dtTemp.m_intYBUploadStatus == 1)
                    m_objViewer.btnYBUpload.Text = "科室信息作废";
                else
                    m_objViewer.btnYBUpload.Text = "科室信息上传";

                // Update mode only, with a selected node. Edit fields are filled from the loaded
                // record.
                if (m_objViewer.rdo_updItem.Checked && m_objViewer.tv1.SelectedNode != null)
                {
                    m_objViewer.lbl_Id.Text = dtTemp.m_strDEPTID_CHR;
                    m_objViewer.txt_shortNo.Text = dtTemp.m_strSHORTNO_CHR;
                    m_objViewer.txt_pyCode.Text = dtTemp.m_strPYCODE_CHR;
                    m_objViewer.txt_deptName.Text = dtTemp.m_strDEPTNAME_VCHR;
                    m_objViewer.txt_address.Text = dtTemp.m_strADDRESS_VCHR;
                    m_objViewer.txtCode.Text = dtTemp.m_strCODE_VCHR.Trim();
                    // Maps stored codes to combo positions through the key lists. For example,
                    // m_intINPATIENTOROUTPATIENT_INT 2 becomes "2", which is at index 2 when the
                    // fallback list is used.
                    m_objViewer.cbo_category.SelectedIndex = listCategoryKey.IndexOf(dtTemp.m_intCATEGORY_INT.ToString());
                    m_objViewer.cbo_inpat.SelectedIndex = listInpatKey.IndexOf(dtTemp.m_intINPATIENTOROUTPATIENT_INT.ToString());
                    m_objViewer.cbo_attribute.SelectedIndex = listAttributeKey.IndexOf(dtTemp.m_strATTRIBUTEID);

                    m_objViewer.txt_deptinfo.Text = dtTemp.m_strDeptBriefIntroduction;
                    // The bed count and the medicine flag are the selected department's, whatever
                    // its attribute, so no value of the node shown before stays in the controls.
                    m_objViewer.m_ckPutMedcine.Checked = dtTemp.m_blnIsPutMedcine;
                    m_objViewer.m_txtBedCount.Text = dtTemp.m_intBedCount.ToString().Trim();


                    long m_lngRes = 0;
                    Inf_clsDeptManageSvc objSvc2 = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();

                    // Second lookup for the parent record, so that the parent field shows its name
                    // and keeps its id in the Tag.
                    m_lngRes = objSvc2.m_lngGetDeptBuyID(dtTemp.m_strPARENTID, _node.strHjalririaID, out dtTemp2);
                    objSvc2 = null;

                    // When the parent lookup finds no id, "0" is stored in the Tag. updItem then
                    // sends "0" as the parent id.
                    if (dtTemp2.m_strDEPTID_CHR == "" || dtTemp2.m_strDEPTID_CHR == null)
                        dtTemp2.m_strDEPTID_CHR = "0";
                    m_objViewer.txt_parentName.Tag = dtTemp2.m_strDEPTID_CHR;
                    m_objViewer.txt_parentName.Text = dtTemp2.m_strDEPTNAME_VCHR;
                    // Keeps the loaded name and attribute in fields; the code here only writes
                    // them.
                    OldDeptName = dtTemp.m_strDEPTNAME_VCHR;
                    OldAttributeID = dtTemp.m_strATTRIBUTEID;

                    m_objViewer.m_cboHjalriria.SelectedValue = dtTemp.m_strHjalririaId;
                }
                // Add mode: the selected department becomes the parent of the new one. m_Clear
                // runs first, so the parent values set after it are not wiped. It also resets
                // btnStop to 停用, which makes decStatus 1 below.
                if (m_objViewer.rdo_addItem.Checked && m_objViewer.tv1.SelectedNode != null)
                {
                    long m_lngRes = 0;
                    Inf_clsDeptManageSvc objSvc2 = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();

                    m_lngRes = objSvc2.m_lngGetDeptBuyID(_node.strTreeNodeID, _node.strHjalririaID, out dtTemp2);
                    objSvc2 = null;
                    // This m_Clear empties the fields filled in update mode above. The two radio
                    // modes are checked separately, so both blocks run if both are checked.
                    m_Clear();
                    m_objViewer.txt_parentName.Tag = dtTemp2.m_strDEPTID_CHR;
                    m_objViewer.txt_parentName.Text = dtTemp2.m_strDEPTNAME_VCHR;

                    m_objViewer.m_cboHjalriria.SelectedValue = dtTemp2.m_strHjalririaId;
                }

                // Update mode on a leaf. At the top two levels the child-state check decides. On
                // deeper leaves delete and stop are always enabled. In every other case (non-leaf,
                // or add mode) the check in the else branch decides.
                if (m_objViewer.tv1.SelectedNode.Nodes.Count == 0 && m_objViewer.rdo_updItem.Checked)
                {
                    if (m_objViewer.tv1.SelectedNode.Parent == null || m_objViewer.tv1.SelectedNode.Parent.Parent == null)
                    {
                        NodeInfo ni = m_objViewer.tv1.SelectedNode.Tag as NodeInfo;

                        decimal decStatus;

                        // decStatus comes from the button text: 停用 (stop) gives 1 and anything
                        // else gives 0. It is passed to the service as the status being checked.
                        if (m_objViewer.btnStop.Text.Trim() == "停用")
                            decStatus = 1;
                        else
                            decStatus = 0;
                        if (m_mthJudyStopUseOrNot(ni.strTreeNodeID, ni.strHjalririaID, decStatus))
                        {
                            m_objViewer.btn_del.Enabled = false;
                            m_objViewer.btnStop.Enabled = false;
                        }
                        else
                        {
                            m_objViewer.btn_del.Enabled = true;
                            m_objViewer.btnStop.Enabled = true;
                        }
                    }
                    else
                    {
                        m_objViewer.btn_del.Enabled = true;
                        m_objViewer.btnStop.Enabled = true;
                    }
                }
                else
                {
                    // Same child-state check as above, used for non-leaf nodes and in add mode.
                    NodeInfo ni = m_objViewer.tv1.SelectedNode.Tag as NodeInfo;

                    decimal decStatus;

                    if (m_objViewer.btnStop.Text.Trim() == "停用")
                        decStatus = 1;
                    else
                        decStatus = 0;
                    if (m_mthJudyStopUseOrNot(ni.strTreeNodeID, ni.strHjalririaID, decStatus))
                    {
                        m_objViewer.btn_del.Enabled = false;
                        m_objViewer.btnStop.Enabled = false;
                    }
                    else
                    {
                        m_objViewer.btn_del.Enabled = true;
                        m_objViewer.btnStop.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves a new department under the selected node. It checks the hjalriria and name, takes
        /// the ids from the node tag, generates a code from the parent's code, collects the form
        /// values, and sends them through m_lngAddNew. On success it adds a tree node.
        /// </summary>
        public void addItem()
        {
            if (m_objViewer.m_cboHjalriria.SelectedValue == null || m_objViewer.m_cboHjalriria.SelectedValue.ToString().Trim() == string.Empty)
            {
                MessageBox.Show("请选择所属医院！", CST_STRSOFT);
                return;
            }
            if (m_objViewer.txt_deptName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入名称！", CST_STRSOFT);
                return;
            }
            string strResultid = "";
            string hjalririaid = "";
            // tv1.SelectedNode is dereferenced here, so a node has to be selected before this is
            // called.
            if (m_objViewer.tv1.SelectedNode.Tag != null)
            {
                NodeInfo ni = m_objViewer.tv1.SelectedNode.Tag as NodeInfo;
                if (ni != null)
                {
                    hjalririaid = ni.strHjalririaID;
                    strResultid = ni.strTreeNodeID;
                }
            }
            // Without a hjalriria id on the selected node the add is dropped silently.
            if (string.IsNullOrEmpty(hjalririaid))
            {
                return;
            }

            string strOrderid;
            // The return code is ignored. strOrderid receives the parent's code followed by the
            // service's new suffix (see m_lngGetNewCode).
            m_lngGetNewCode(strResultid, hjalririaid, out strOrderid);

            clsDepart_VO dt = new clsDepart_VO();
            //输入编号, m_strSHORTNO_CHR 存的   门诊编号
            dt.m_strSHORTNO_CHR = m_objViewer.txt_shortNo.Text.Trim();
            // The chained assignment writes the generated code into both the record and txtCode,
            // replacing anything typed there.
            dt.m_strCODE_VCHR = m_objViewer.txtCode.Text = strOrderid;
            dt.m_strDEPTNAME_VCHR = m_objViewer.txt_deptName.Text.Trim();
            // A null SelectedValue becomes an empty string through Convert.ToString, and int.Parse
            // rejects that with FormatException, so both combos need a selection.
            dt.m_intCATEGORY_INT = int.Parse(Convert.ToString(m_objViewer.cbo_category.SelectedValue));
            dt.m_intINPATIENTOROUTPATIENT_INT = int.Parse(Convert.ToString(m_objViewer.cbo_inpat.SelectedValue));
            dt.m_strPYCODE_CHR = m_objViewer.txt_pyCode.Text.Trim();
            dt.m_strATTRIBUTEID = Convert.ToString(m_objViewer.cbo_attribute.SelectedValue);
            // An empty parent tag falls back to the hjalriria id, so a department added directly
            // under a hjalriria node gets that hjalriria as its parent.
            dt.m_strPARENTID = m_objViewer.txt_parentName.Tag.ToString().Trim();
            if (string.IsNullOrEmpty(dt.m_strPARENTID))
            {
                dt.m_strPARENTID = hjalririaid;
            }
            dt.m_strADDRESS_VCHR = m_objViewer.txt_address.Text.Trim();
            dt.m_strOPERATORID_CHR = operatorID;
            // Stored as DateTime.ToString() text in the current culture's format.
            dt.m_strMODIFY_DAT = m_ServDate().ToString();
            dt.m_strHjalririaId = hjalririaid;

            // An empty bed count is saved as 0. Non-numeric text makes int.Parse throw
            // FormatException.
            if (m_objViewer.m_txtBedCount.Text.Trim() != string.Empty)
            {
                dt.m_intBedCount = int.Parse(m_objViewer.m_txtBedCount.Text.Trim());
            }
            else
            {
                dt.m_intBedCount = 0;
            }
            if (m_objViewer.m_ckPutMedcine.Checked)
            {
                dt.m_blnIsPutMedcine = true;
            }
            else
            {
                dt.m_blnIsPutMedcine = false;
            }
            // This replaces the hjalriria id taken from the tree node with the combo box value. The
            // combo box value is also the scope m_lngAddNew uses for its duplicate checks.
            dt.m_strHjalririaId = m_objViewer.m_cboHjalriria.SelectedValue.ToString().Trim();
            //科室推荐描述
            dt.m_strDeptBriefIntroduction = m_objViewer.txt_deptinfo.Text.ToString().Trim();

            string id;
            // The logged-in employee id is passed to the service. id receives the new department
            // id.
            long m_lngRes = m_lngAddNew(dt, out id, m_objViewer.LoginInfo.m_strEmpID);
            // lbl_Id is set even on failure. When a duplicate check stops the add, m_lngAddNew has
            // already set id to an empty string.
            m_objViewer.lbl_Id.Text = id;
            // The service signals success with a positive result. The new node is tagged with the
            // returned id and the combo's hjalriria id and appended under the selected node, after
            // its existing children.
            if (m_lngRes > 0)
            {
                System.Windows.Forms.TreeNode newTn = new System.Windows.Forms.TreeNode(dt.m_strDEPTNAME_VCHR);
                newTn.Tag = new NodeInfo { strTreeNodeID = id, strHjalririaID = dt.m_strHjalririaId };
                m_objViewer.tv1.SelectedNode.Nodes.Add(newTn);
                MessageBox.Show("保存成功！", CST_STRSOFT);
            }
            else
            {
                MessageBox.Show("添加失败！", CST_STRSOFT);
            }
        }
        /// <summary>
        /// Runs three duplicate checks (name, code, short number) in the hjalriria chosen in the
        /// combo box. A negative result from any of them shows a message and returns -1 without
        /// adding. Otherwise it returns the add call's result.
        /// </summary>
        public long m_lngAddNew(clsDepart_VO item, out string id, string p_strEmpId)
        {
            id = "";
            Inf_clsDeptManageSvc_Modify objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>();

            // Despite its name this variable holds the hjalriria value selected in the combo box.
            // All three checks are scoped by it.
            string p_strDepartId = m_objViewer.m_cboHjalriria.SelectedValue.ToString();

            Inf_clsDeptManageSvc objSvc1 = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
            // The first argument is passed as null to each check and to the add call.
            if (objSvc1.m_lngIfTheNameExist(null, p_strDepartId, item.m_strDEPTNAME_VCHR.Trim()) < 0)
            {
                MessageBox.Show(item.m_strDEPTNAME_VCHR.Trim() + "出现重名，请重新命名", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            if (objSvc1.m_lngIfTheCodeExist(null, p_strDepartId, item.m_strCODE_VCHR.Trim()) < 0)
            {
                MessageBox.Show("已存在该编号.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;

            }
            // The short-number check shows the same message as the code check.
            if (objSvc1.m_lngIfTheShortNOExist(null, p_strDepartId, item.m_strSHORTNO_CHR.Trim()) < 0)
            {
                MessageBox.Show("已存在该编号.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;

            }
            // id is overwritten by the service with the new department's id.
            long lngRes = objSvc.m_lngAddNewDept(null, out id, item, p_strEmpId);
            objSvc = null;
            objSvc1 = null;
            return lngRes;
        }


        /// <summary>
        /// Saves the edited department. It reloads the stored record by the selected node's ids,
        /// overwrites it with the form values, checks the name for duplicates, and sends the modify
        /// call. Code and short number are not checked for duplicates here.
        /// </summary>
        public void updItem()
        {
            if (m_objViewer.m_cboHjalriria.SelectedValue == null || m_objViewer.m_cboHjalriria.SelectedValue.ToString().Trim() == string.Empty)
            {
                MessageBox.Show("没有选择所属医院！", CST_STRSOFT);
                return;
            }
            clsDepart_VO dt;

            string id = m_objViewer.lbl_Id.Text;
            // Does nothing when no node is selected. The hjalriria check above has already run and
            // may have shown a message.
            if (m_objViewer.tv1.SelectedNode != null)
            {
                NodeInfo ni = m_objViewer.tv1.SelectedNode.Tag as NodeInfo;

                long lngRes = 0;
                Inf_clsDeptManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                // Starting from the stored record keeps fields the form never sets, such as
                // m_intStatus, at their stored values.
                lngRes = objSvc.m_lngGetDeptBuyID(ni.strTreeNodeID, ni.strHjalririaID, out dt);

                dt.m_strSHORTNO_CHR = m_objViewer.txt_shortNo.Text.Trim();
                dt.m_strCODE_VCHR = m_objViewer.txtCode.Text.Trim();

                dt.m_strDEPTNAME_VCHR = m_objViewer.txt_deptName.Text.Trim();
                // SelectedValue is dereferenced directly, so category, inpat and attribute all
                // need a selection or a NullReferenceException follows.
                dt.m_intCATEGORY_INT = int.Parse(m_objViewer.cbo_category.SelectedValue.ToString());
                dt.m_intINPATIENTOROUTPATIENT_INT = int.Parse(m_objViewer.cbo_inpat.SelectedValue.ToString());
                dt.m_strPYCODE_CHR = m_objViewer.txt_pyCode.Text.Trim();
                dt.m_strATTRIBUTEID = m_objViewer.cbo_attribute.SelectedValue.ToString();
                // The parent id comes from the Tag that bindItem filled. It is "0" when bindItem
                // found no parent id.
                dt.m_strPARENTID = m_objViewer.txt_parentName.Tag.ToString().Trim();
                dt.m_strADDRESS_VCHR = m_objViewer.txt_address.Text.Trim();
                dt.m_strOPERATORID_CHR = operatorID;
                dt.m_strMODIFY_DAT = m_ServDate().ToString();

                if (m_objViewer.m_txtBedCount.Text.Trim() != string.Empty)
                {
                    dt.m_intBedCount = int.Parse(m_objViewer.m_txtBedCount.Text.Trim());
                }
                else
                {
                    dt.m_intBedCount = 0;
                }
                if (m_objViewer.m_ckPutMedcine.Checked)
                {
                    dt.m_blnIsPutMedcine = true;
                }
                else
                {
                    dt.m_blnIsPutMedcine = false;
                }
                dt.m_strHjalririaId = m_objViewer.m_cboHjalriria.SelectedValue.ToString().Trim();

                //科室推荐描述
                dt.m_strDeptBriefIntroduction = m_objViewer.txt_deptinfo.Text.ToString().Trim();

                Inf_clsDeptManageSvc_Modify objSvc1 = null;
                // Unlike the add path, the record's own department id is passed as a fourth
                // argument to the name check.
                if (objSvc.m_lngIfTheNameExist(null, dt.m_strHjalririaId, dt.m_strDEPTNAME_VCHR.Trim(), dt.m_strDEPTID_CHR) < 0)
                {
                    MessageBox.Show(dt.m_strDEPTNAME_VCHR.Trim() + "出现重名，请重新命名", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                objSvc = null;

                objSvc1 = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>();
                // Success is a result above 0. The tree node's text is not changed here.
                lngRes = objSvc1.m_lngModifyDept(null, dt, m_objViewer.LoginInfo.m_strEmpID);
                objSvc1 = null;

                if (!(lngRes > 0))
                {
                    MessageBox.Show("更新失败！", CST_STRSOFT);
                }
                else
                {
                    MessageBox.Show("保存成功！", CST_STRSOFT);
                }
            }
        }

        // 添加扩展属性
        internal void m_mthOpenTableColumnExtend()
        {
            // Opens the extension-attributes dialog for the department in lbl_Id. The form type is
            // loaded by reflection from a DLL in the startup folder and created with the table
            // name, the id and false. The instance is dynamic, so the Text and ShowDialog members
            // are bound at run time.
            string Table_Name_Chr = "t_bse_deptdesc_科室";
            System.Reflection.Assembly assemblyTemp = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Base.TableColumnExtend.Gui.dll");
            Type typeTemp = assemblyTemp.GetType("Base.TableColumnExtend.Gui.Viewer.frmTabColumnExtendUsing");

            // If GetType found no such type, typeTemp is null and Activator.CreateInstance throws
            // ArgumentNullException.
            dynamic objfrmViewer = Activator.CreateInstance(typeTemp, Table_Name_Chr, this.m_objViewer.lbl_Id.Text, false);

            objfrmViewer.Text = m_objViewer.Text + " -- 扩展信息";
            objfrmViewer.ShowDialog();

        }

        /// <summary>
        /// Deletes the department in lbl_Id after a confirmation. It refuses while beds or child
        /// departments exist, then reloads the record and sends it to the delete call. On success
        /// it removes the selected tree node.
        /// </summary>
        public void delItem()
        {
            // Button2 (No) is the default, so pressing Enter cancels.
            if (MessageBox.Show("是否确认要删除?", CST_STRSOFT, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            string p_strDeptID = m_objViewer.lbl_Id.Text.Trim();
            clsDepart_VO dt;
            long lngRes = 0;
            int lngCount = 0;

            //删除病区之前应首先判断病区下时候有床位信息
            Inf_clsBedManageSvc objSVC1 = clsServiceProxyFactory.Create<Inf_clsBedManageSvc>();
            // The bed and child-department counts here use the logged-in hjalriria id, whereas
            // stopItem uses the hjalriria id of the selected node.
            objSVC1.m_lngStatBedNumberByAreaID(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptID, out lngCount);
            objSVC1 = null;
            // Any bed still counted under this department blocks the delete with a message.
            if (lngCount > 0)
            {
                System.Windows.Forms.MessageBox.Show(this.m_objViewer, "病区底下仍有床位,请先删除床位");
                return;
            }

            lngCount = 0;
            Inf_clsDeptManageSvc objSVC = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
            // The child count comes back as the return value of the call, not through an out
            // parameter.
            lngCount = objSVC.m_lngStatChildDeptNumberByDeptID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptID);
            if (lngCount > 0)
            {
                System.Windows.Forms.MessageBox.Show(this.m_objViewer, "部门下面仍有子部门,请先删除子部门");
                return;
            }

            // The record is only deleted when this fetch returns above 0. When either call returns
            // 0 or less, nothing is shown.
            lngRes = objSVC.m_lngGetDeptBuyID(p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            objSVC = null;

            if (lngRes > 0)
            {
                Inf_clsDeptManageSvc_Modify objSVC1_ = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>();
                lngRes = objSVC1_.m_lngDeleteDept(null, dt, m_objViewer.LoginInfo.m_strEmpID);
                objSVC1_ = null;

                if (lngRes > 0)
                {
                    System.Windows.Forms.MessageBox.Show("操作成功!");
                    // Removes whichever node is selected. This relies on lbl_Id still holding that
                    // node's department id.
                    m_objViewer.tv1.SelectedNode.Remove();

                }
            }
        }


        /// <summary>
        /// Stops or re-enables the department in lbl_Id, with the direction read from btnStop's
        /// text. Stopping is refused while beds or active child departments exist. On success the
        /// node colour and button text are swapped and the form is cleared.
        /// </summary>
        public void stopItem()
        {
            string strHjalririaId = "";
            if (m_objViewer.tv1.SelectedNode.Tag != null)
            {
                NodeInfo ni = m_objViewer.tv1.SelectedNode.Tag as NodeInfo;
                if (ni != null)
                {
                    strHjalririaId = ni.strHjalririaID;
                }
            }
            string p_strDeptID = m_objViewer.lbl_Id.Text.Trim();
            // Needs both the department id from lbl_Id and a hjalriria id from the node tag.
            // Without either it returns silently.
            if (p_strDeptID == string.Empty || string.IsNullOrEmpty(strHjalririaId)) return;

            // intFlag is the status sent to the stop call: 0 when stopping, 1 when enabling. This
            // matches bindItem, where m_intStatus 1 shows the stop text.
            int intFlag = 1;

            // 停用 (stop) on the button means the department is active now, so this branch stops it.
            if (m_objViewer.btnStop.Text.Trim() == "停用")
            {
                if (MessageBox.Show("是否确认要停用?", CST_STRSOFT, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

                //停用病区之前应首先判断病区下时候有床位信息

                Inf_clsBedManageSvc objSVC1 = clsServiceProxyFactory.Create<Inf_clsBedManageSvc>();
                int lngCount = 0;
                objSVC1.m_lngStatBedNumberByAreaID(null, strHjalririaId, p_strDeptID, out lngCount);
                objSVC1 = null;
                if (lngCount > 0)
                {
                    System.Windows.Forms.MessageBox.Show(this.m_objViewer, "病区底下仍有床位,请先删除床位");
                    return;
                }

                //停用之前，首先要检验，他并不存在任何一个子科室，或则他所有的子科室都是停用的
                if (m_mthJudyStopUseOrNot(p_strDeptID, strHjalririaId, 1))
                {
                    System.Windows.Forms.MessageBox.Show(this.m_objViewer, "部门下面仍有未停用的子部门,请先停用子部门");
                    return;
                }
                // Reached only after the confirmation, the bed check and the child-state check
                // (status 1) all pass.
                intFlag = 0;
            }
            else
            {
                if (MessageBox.Show("是否确认要启用?", CST_STRSOFT, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                intFlag = 1;
            }

            clsDepart_VO dt;
            long lngRes = 0;

            Inf_clsDeptManageSvc objSVC = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
            // Uses the hjalriria id from the selected node, not the logged-in one as delItem does.
            lngRes = objSVC.m_lngGetDeptBuyID(p_strDeptID, strHjalririaId, out dt);
            objSVC = null;

            if (lngRes > 0)
            {
                Inf_clsDeptManageSvc_Modify objSVC1 = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>();
                // The stop call receives the whole record, the employee id and the new status
                // flag.
                lngRes = objSVC1.m_lngStopDept(null, dt, m_objViewer.LoginInfo.m_strEmpID, intFlag);
                objSVC1 = null;

                if (lngRes > 0)
                {
                    // The text is read again before it is swapped to choose the colour: a stopped
                    // node turns red and a re-enabled one black.
                    if (m_objViewer.btnStop.Text.Trim() == "停用")
                    {
                        m_objViewer.tv1.SelectedNode.ForeColor = System.Drawing.Color.Red;
                        m_objViewer.btnStop.Text = "启用";
                    }
                    else
                    {
                        m_objViewer.tv1.SelectedNode.ForeColor = System.Drawing.Color.Black;
                        m_objViewer.btnStop.Text = "停用";
                    }

                    m_objViewer.tv1.Refresh();
                    // Clearing the selection and then calling m_Clear resets btnStop to 停用 (stop)
                    // after the swap above, so the next bindItem sets the text again from the
                    // record.
                    m_objViewer.tv1.SelectedNode = null;
                    m_Clear();
                    System.Windows.Forms.MessageBox.Show("操作成功!");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("操作失败!");

                }
            }
        }


        /// <summary>
        /// Returns false only when the attribute text is 病区 (ward), the selected node has a parent,
        /// the parent lookup returns below 0, and the parent's attribute is not "0000002". Every
        /// other case returns true.
        /// </summary>
        public bool validSave()
        {
            bool blnRes = true;
            // Uses the combo's SelectedText, not its SelectedValue or Text.
            string strAttributeName = m_objViewer.cbo_attribute.SelectedText.Trim();
            long lngRes = -1;
            if (strAttributeName == "病区")
            {
                // SelectedNode is dereferenced, so a node has to be selected. A node with no
                // parent passes the check at once.
                System.Windows.Forms.TreeNode tnParent = m_objViewer.tv1.SelectedNode.Parent;
                if (tnParent == null)
                    return blnRes;
                NodeInfo pNode = tnParent.Tag as NodeInfo;
                string p_strAreaID;
                clsDepart_VO dt = null;
                Inf_clsDeptManageSvc objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                    lngRes = objSvc.m_lngGetDeptBuyID(pNode.strTreeNodeID, pNode.strHjalririaID, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                // dt is the parent record filled by the service. Its attribute id is trimmed
                // before the comparison.
                p_strAreaID = dt.m_strATTRIBUTEID.Trim();
                if (lngRes < 0 && p_strAreaID != "0000002")
                {
                    blnRes = false;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// Builds a new department code from the parent's stored code followed by the service's
        /// next id for that parent. For example, a parent code "01" with a returned suffix "003"
        /// gives "01003". The return value is the result of the second call only.
        /// </summary>
        private long m_lngGetNewCode(string p_strCurrentId, string p_strHjalririaId, out string p_strDeptNewId)
        {
            p_strDeptNewId = null;
            long lngRes = 0;
            clsDepart_VO dt = null;
            Inf_clsDeptManageSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                // The parent record is fetched only to read its m_strCODE_VCHR for the prefix.
                lngRes = objSvc.m_lngGetDeptBuyID(p_strCurrentId, p_strHjalririaId, out dt);
                lngRes = objSvc.m_lngGetNewDeptIDByParentDeptId(p_strCurrentId, p_strHjalririaId, out p_strDeptNewId);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // If either service call threw, the exception was logged and dt or p_strDeptNewId keep
            // their earlier values before this concatenation.
            p_strDeptNewId = dt.m_strCODE_VCHR + p_strDeptNewId;
            return lngRes;
        }
        /// <summary>
        /// Puts the pinyin code of the trimmed department name into txt_pyCode. Any exception from
        /// the conversion shows an error box and leaves the field unchanged.
        /// </summary>
        internal void m_lngGetpy()
        {
            try
            {
                string strPYCode = m_objViewer.txt_deptName.Text.Trim();

                clsCreateChinaCode objChinaCN = new clsCreateChinaCode();
                this.m_objViewer.txt_pyCode.Text = objChinaCN.m_strCreateChinaPinyinCode(strPYCode).Trim();
            }
            catch
            {
                MessageBox.Show("生成拼音码出错，请不要用英文字母", CST_STRSOFT, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置医院是否可修改
        /// </summary>
        /// <param name="tn">当前选中节点</param>
        public void m_mthSetHjalririaEnabled(System.Windows.Forms.TreeNode tn)
        {
            // Always disables the hjalriria choice, whatever node is passed.
            m_objViewer.m_cboHjalriria.Enabled = false;

        }

        /// <summary>
        /// 添加子科室是否可启用
        /// </summary>
        /// <param name="tn">当前选中节点</param>
        public void m_mthAddSubDeptEnabled(System.Windows.Forms.TreeNode tn)
        {
            // Only enables the add radio button and never disables it. A null node or an empty
            // tree leaves the current state as it is.
            if (tn == null || m_objViewer.tv1.Nodes.Count == 0)
            {
                return;
            }
            m_objViewer.rdo_addItem.Enabled = true;
        }

        /// <summary>
        /// 设置是否可修改
        /// </summary>
        /// <param name="tn">当前选中节点</param>
        /// <param name="p_blnIsAdd">是否新增</param>
        public void m_mthSetModifyEnabled(System.Windows.Forms.TreeNode tn, bool p_blnIsAdd)
        {
            // In add mode all six fields are enabled. In update mode the top two tree levels (a
            // node with no parent, or whose parent has no parent) allow only the name to change.
            // Deeper nodes, and a null node, get all fields enabled.
            if (p_blnIsAdd == true)
            {
                m_objViewer.txt_deptName.Enabled = true;
                m_objViewer.cbo_category.Enabled = true;
                m_objViewer.cbo_inpat.Enabled = true;
                m_objViewer.txt_pyCode.Enabled = true;
                m_objViewer.txt_parentName.Enabled = true;
                m_objViewer.cbo_attribute.Enabled = true;
            }
            else
            {
                //根层级的禁用
                if (tn != null && (tn.Parent == null || tn.Parent.Parent == null))
                {
                    m_objViewer.txt_deptName.Enabled = true;
                    m_objViewer.cbo_category.Enabled = false;
                    m_objViewer.cbo_inpat.Enabled = false;
                    m_objViewer.txt_pyCode.Enabled = false;
                    m_objViewer.txt_parentName.Enabled = false;
                    m_objViewer.cbo_attribute.Enabled = false;
                }
                else
                {
                    m_objViewer.txt_deptName.Enabled = true;
                    m_objViewer.cbo_category.Enabled = true;
                    m_objViewer.cbo_inpat.Enabled = true;
                    m_objViewer.txt_pyCode.Enabled = true;
                    m_objViewer.txt_parentName.Enabled = true;
                    m_objViewer.cbo_attribute.Enabled = true;
                }

            }
        }


        /// <summary>
        /// 获取所有病区的集合
        /// </summary>
        /// <param name="p_dtbDept">查询结果</param>
        public void m_mthGetAllInArea(out System.Data.DataTable p_dtbDept)
        {
            // Starts as an empty table. The service's out value replaces it when the call returns,
            // and a thrown exception is logged.
            p_dtbDept = new System.Data.DataTable();
            long lngRes = 0;
            Inf_clsDeptManageSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                // The hjalriria scope is the logged-in one, not the one chosen in the combo box.
                lngRes = objSvc.m_lngGetAllInArea(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDept);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
        }
        /// <summary>
        /// 将停用的科室标为红色
        /// </summary>
        /// <param name="dt"></param>
        private void m_mthShowStopUseItems(System.Data.DataSet dt)
        {
            // Marks stopped departments in the tree. For each table, rows with STATUS_INT '0' are
            // found, and the subtree under tv1.TopNode is searched for nodes with that department
            // id, which are coloured red.
            string strDeptID = "";
            for (int i = 0; i < dt.Tables.Count; i++)
            {
                System.Data.DataView dsView = new System.Data.DataView(dt.Tables[i]);
                // The status column is compared to the string '0'. This matches bindItem, which
                // treats every status other than 1 as not active.
                dsView.RowFilter = "STATUS_INT='0'";
                if (dsView.Count > 0)
                {
                    for (int j = 0; j < dsView.Count; j++)
                    {
                        strDeptID = dsView[j]["DEPTID_CHR"].ToString();
                        // The search starts from TopNode, the first fully visible node, so only
                        // that node and its descendants are examined.
                        m_mthExpandChildNode(m_objViewer.tv1.TopNode, strDeptID);
                    }
                }
            }
        }

        /// <summary>
        /// 循环判断出具体的停用子
        /// </summary>
        /// <param name="tnTree"></param>
        /// <param name="rootId"></param>
        private void m_mthExpandChildNode(TreeNode tnTree, string rootId)
        {
            // The starting node's Tag has to be a NodeInfo, because ni is dereferenced without a
            // null check. Child nodes without a NodeInfo tag are skipped.
            NodeInfo ni = tnTree.Tag as NodeInfo;
            if (ni.strTreeNodeID == rootId)
                tnTree.ForeColor = System.Drawing.Color.Red;
            foreach (TreeNode tn in tnTree.Nodes)
            {
                if (tn.Tag != null)
                {
                    NodeInfo nib = tn.Tag as NodeInfo;

                    if (nib != null)
                    {
                        // A matching child is coloured, and its own children are not searched.
                        // Non-matching children are searched recursively.
                        if (nib.strTreeNodeID == rootId)
                            tn.ForeColor = System.Drawing.Color.Red;
                        else m_mthExpandChildNode(tn, rootId);
                    }
                }
            }
        }

        /// <summary>
        /// 判断选中节点是否有子节点，如果有则不能停用
        /// </summary>
        /// <param name="id">当前树节点ID</param>
        /// <param name="strHosID">当前树节点医院ID</param>
        /// <param name="status">状态：0：启用，1：停用</param>
        /// <returns>是否停用</returns>
        private bool m_mthJudyStopUseOrNot(string id, string strHosID, decimal status)
        {
            // Asks the service whether the department has child departments in the given status
            // and returns its out flag. bindItem disables delete and stop when it is true, and
            // stopItem refuses to stop.
            bool resultFlag = false;
            Inf_clsDeptManageSvc objSVC = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
            objSVC.m_lngStatNoStopChildDeptNumberByDeptID(id, strHosID, status, out resultFlag);

            objSVC = null;
            return resultFlag;
        }

        #region 科室医保上传

        /// <summary>
        /// 医保科室信息上传/作废
        /// </summary>
        public void m_mthDepartYBUpload()
        {
            // Uploads or voids the selected department at the medical-insurance interface. For an
            // upload it collects values from the extension attributes, builds two GBK XML strings,
            // and calls a dynamically loaded component with U0005 for an upload or U0023 for a
            // void. On success it records the upload state through the service and swaps the
            // button text.
            string strHjalririaId = "";
            if (m_objViewer.tv1.SelectedNode.Tag != null)
            {
                NodeInfo ni = m_objViewer.tv1.SelectedNode.Tag as NodeInfo;
                if (ni != null)
                {
                    strHjalririaId = ni.strHjalririaID;
                }
            }
            string p_strDeptID = m_objViewer.lbl_Id.Text.Trim();
            // Needs a department id and the node's hjalriria id. Without either it returns
            // silently.
            if (p_strDeptID == string.Empty || string.IsNullOrEmpty(strHjalririaId)) return;

            int intFlag = 0;
            // The button text chooses the direction: 1 means upload, and 0 (the void text shown
            // after an upload) means void.
            if (m_objViewer.btnYBUpload.Text == "科室信息上传")
                intFlag = 1;

            long LngRes = 0;
            string p_strYZRYLB = string.Empty;
            string p_strYKY002 = string.Empty;
            string p_strYKF057 = string.Empty;
            string p_strYKC141 = string.Empty;
            string p_strYKF005 = string.Empty;
            string p_strYKF051 = string.Empty;
            string p_strYKF052 = string.Empty;
            string p_strYKF053 = string.Empty;
            string p_strYKF054 = string.Empty;
            string p_strYKF055 = string.Empty;
            string p_strYKF056 = string.Empty;
            string p_strPZCWSL = string.Empty;
            string p_strYKF058 = string.Empty;
            string p_strYKF059 = string.Empty;
            string p_strYKE455 = string.Empty;
            string p_strKsrq = string.Empty;
            if (intFlag == 1)
            {

                System.Data.DataTable dtTemp = new System.Data.DataTable();
                Inf_clsEmployeeManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                // Reads the extension-attribute rows stored for this department and the hjalriria
                // chosen in the combo box.
                LngRes = objSvc.m_lngEmployee_extend("t_bse_deptdesc_科室", m_objViewer.lbl_Id.Text, m_objViewer.m_cboHjalriria.SelectedValue.ToString(), out dtTemp);
                // Without any stored extension attributes the upload stops here and asks for them
                // to be entered first.
                if (dtTemp.Rows.Count == 0)
                {
                    MessageBox.Show("请先在扩展属性界面补充信息");
                    return;
                }

                // Each row is matched by its attribute name. A later row with the same name
                // overwrites an earlier value, and names not found leave their variable as an
                // empty string.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "yzrylb")
                        p_strYZRYLB = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf002")
                        p_strYKY002 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ksfzrlxdh")
                        p_strYKF057 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ksclsj")
                        p_strYKC141 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "lxdh")
                        p_strYKF005 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf051")
                        p_strYKF051 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf052")
                        p_strYKF052 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf053")
                        p_strYKF053 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf054")
                        p_strYKF054 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf055")
                        p_strYKF055 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf056")
                        p_strYKF056 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "pzcwsl")
                        p_strPZCWSL = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf058")
                        p_strYKF058 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ykf059")
                        p_strYKF059 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "yke455")
                        p_strYKE455 = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtTemp.Rows[i]["column_extend_name_chr"].ToString() == "ksrq")
                        p_strKsrq = dtTemp.Rows[i]["column_extend_value_chr"].ToString();
                }
            }


           
            // Control block sent with both directions, carrying the logged-in employee number and
            // name.
            StringBuilder strBusinessData1 = new StringBuilder(256);
            strBusinessData1.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");

            strBusinessData1.Append("<control>");
            strBusinessData1.Append("<edition></edition>");
            strBusinessData1.Append("<ykf008></ykf008>");
            strBusinessData1.Append("<yab278></yab278>");
            // Values are appended to the XML exactly as they are stored.
            strBusinessData1.Append("<aae011>"+ clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo + "</aae011>");
            strBusinessData1.Append("<ykc141>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "</ykc141>");
            strBusinessData1.Append("</control>");

            StringBuilder strBusinessData2 = new StringBuilder(256);
            string p_strOutputMsg = string.Empty;
            int p_intResult = 0;
            string p_strJSON = string.Empty;
            strBusinessData2.Clear();
            strBusinessData2.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            strBusinessData2.Append("<input>");
            // Upload sends one full row of department details. A void sends only the department id
            // and the current local time.
            if (intFlag == 1)
            {
                strBusinessData2.Append("<rows>");
                strBusinessData2.Append("<row>");
                strBusinessData2.Append("<aaz307>" + m_objViewer.lbl_Id.Text + "</aaz307>");
                strBusinessData2.Append("<akf002>" + m_objViewer.txt_deptName.Text + "</akf002>");
                strBusinessData2.Append("<ykf002>" + p_strYKY002 + "</ykf002>"); //科室代码
                strBusinessData2.Append("<ykf003>" + p_strYZRYLB + "</ykf003>");
                strBusinessData2.Append("<ykf057>" + p_strYKF057 + "</ykf057>");
                // The ksclsj attribute has to hold a date that can be parsed. A missing entry
                // leaves an empty string, which Convert.ToDateTime rejects with FormatException.
                // The same holds for ksrq below.
                strBusinessData2.Append("<ykf004>" + Convert.ToDateTime(p_strYKC141).ToString("yyyy-MM-dd HH:mm:ss") + "</ykf004>"); //创建时间
                strBusinessData2.Append("<ykf005>" + p_strYKF005 + "</ykf005>");
                strBusinessData2.Append("<ykf051>" + p_strYKF051 + "</ykf051>");
                strBusinessData2.Append("<ykf052>" + p_strYKF052 + "</ykf052>");
                strBusinessData2.Append("<ykf053>" + p_strYKF053 + "</ykf053>");
                strBusinessData2.Append("<ykf054>" + p_strYKF054 + "</ykf054>");
                strBusinessData2.Append("<ykf055>" + p_strYKF055 + "</ykf055>");
                strBusinessData2.Append("<ykf056>" + p_strYKF056 + "</ykf056>");
                strBusinessData2.Append("<ykf048>" + p_strPZCWSL + "</ykf048>");
                strBusinessData2.Append("<ykf058>" + p_strYKF058 + "</ykf058>");
                strBusinessData2.Append("<ykf059>" + p_strYKF059 + "</ykf059>");
                strBusinessData2.Append("<yke455>" + p_strYKE455 + "</yke455>");
                strBusinessData2.Append("<aae030>" + Convert.ToDateTime(p_strKsrq).ToString("yyyy-MM-dd HH:mm:ss") + "</aae030>");
                strBusinessData2.Append("</row>");
                strBusinessData2.Append("</rows>");
            }
            else
            {
                // The void body uses DateTime.Now on this machine as its time value.
                strBusinessData2.Append("<aaz307>" + m_objViewer.lbl_Id.Text + "</aaz307>");
                strBusinessData2.Append("<aae031>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae031>");
            }
            strBusinessData2.Append("</input>");

            // The component is loaded from a DLL in the startup folder on every call and used
            // through dynamic, so a member or signature mismatch shows up only at run time as a
            // binder exception.
            System.Reflection.Assembly assemblyTemp = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.BRIRALIA.Gui.dll");
            dynamic objfrmViewer = assemblyTemp.CreateInstance("jalmeDor.Ins.BRIRALIA.Gui.clsInsBRIRALIAPublic");

            // U0005 is used for upload and U0023 for void. The output message, result code and
            // JSON come back through the ref arguments.
            if (intFlag == 1)
                LngRes = objfrmViewer.m_lngCallYBInfterfaceExt("U0005", strBusinessData1.ToString(), strBusinessData2.ToString(), ref p_strOutputMsg, ref p_intResult, ref p_strJSON);
            else
                LngRes = objfrmViewer.m_lngCallYBInfterfaceExt("U0023", strBusinessData1.ToString(), strBusinessData2.ToString(), ref p_strOutputMsg, ref p_intResult, ref p_strJSON);

            // Success needs a positive result and a non-empty output message. Otherwise the method
            // ends with no message shown.
            if (LngRes > 0 && p_strOutputMsg != null && !string.IsNullOrEmpty(p_strOutputMsg.ToString()))
            {
                //保存上传日期  用是否为空来判断是否上传过
                Inf_clsDeptManageSvc_Modify objSvc1 = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>();
                // Records the upload state. The button text below swaps even though this call's
                // result is not checked.
                objSvc1.m_lngYBUploadDept(null, m_objViewer.lbl_Id.Text, m_objViewer.LoginInfo.m_strEmpID, intFlag, strHjalririaId);

                if (intFlag == 1)
                {
                    m_objViewer.btnYBUpload.Text = "科室信息作废";
                    System.Windows.Forms.MessageBox.Show("科室信息上传成功");
                }
                else
                {
                    m_objViewer.btnYBUpload.Text = "科室信息上传";
                    System.Windows.Forms.MessageBox.Show("科室信息作废成功");
                }

                

            }
        }

        /// <summary>
        /// 科室信息上传
        /// </summary>

        public void m_mthDepartUpload_YHYJ()
        {
            // Sends the form's department id, inpatient/outpatient text, name and bed count to a
            // second insurance component. It checks that the id, name and bed count are not blank
            // and calls JK04. When the call returns a flow number and a transaction number it
            // confirms the transaction, and it quits the service at the end.
            string p_strAAZ307 = m_objViewer.lbl_Id.Text; //科室ID
            string p_strAKF002 = m_objViewer.txt_deptName.Text; //科室
            // The combo's display text is sent, not its id value.
            string p_strAKF001 = m_objViewer.cbo_inpat.Text; //门住院
            string p_strAKF015 = m_objViewer.m_txtBedCount.Text;//床位
            // Each blank check stops before anything is loaded, so m_mthQuitService is not reached
            // on those paths.
            if (string.IsNullOrWhiteSpace(p_strAAZ307))
            {
                MessageBox.Show("科室ID为空", "错误提示");
                return;
            }
            if (string.IsNullOrWhiteSpace(p_strAKF002))
            {
                MessageBox.Show("科室名称为空", "错误提示");
                return;
            }
            if (string.IsNullOrWhiteSpace(p_strAKF015))
            {
                MessageBox.Show("科室床位数为空", "错误提示");
                return;
            }

            // The XML is built by plain concatenation of the raw control values.
            StringBuilder strBusinessData = new StringBuilder(256);
            
            strBusinessData.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            strBusinessData.Append("<input>");
            strBusinessData.Append("<prm_aaz307>" + p_strAAZ307 + "</prm_aaz307>");
            strBusinessData.Append("<prm_akf001>" + p_strAKF001 + "</prm_akf001>");
            strBusinessData.Append("<prm_aae386>" + p_strAKF002 + "</prm_aae386>");
            strBusinessData.Append("<prm_akf015>" + p_strAKF015 + "</prm_akf015>");
            strBusinessData.Append("<proxy> 1 </proxy>");
            strBusinessData.Append("</input>");

            string P_strFlowNo = string.Empty;
            string P_strTranNo = string.Empty;
            string P_strReturnID = string.Empty;
            int P_intErrorNo = -1;
            string P_strErrorInfo = string.Empty;

            // Loaded by reflection from the startup folder and used through dynamic, like the
            // upload method above.
            System.Reflection.Assembly assemblyTemp = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.PRIRORIX.Gui.dll");
            dynamic obj = assemblyTemp.CreateInstance("Ins.PRIRORIX.Gui.InsPublic.clsInsPublic");
            // A negative result is failure. The flow, transaction, return id and error fields come
            // back through the ref arguments.
            long lngRes = obj.m_lngCallYBInfterface("JK04", strBusinessData.ToString(), ref P_strFlowNo, ref P_strTranNo, ref P_strReturnID, ref P_intErrorNo, ref P_strErrorInfo);  //更新科室还是上传科室

            if (lngRes < 0)
            {
                MessageBox.Show("科室上传/修改失败！\r\n" + P_strErrorInfo.ToString(), "错误信息");
            }
            else
            {
                // When either the flow number or the transaction number is blank, no confirmation
                // is needed and the call is reported as successful.
                if (string.IsNullOrWhiteSpace(P_strFlowNo) ||  string.IsNullOrWhiteSpace(P_strTranNo))
                {
                    MessageBox.Show("科室上传 / 修改成功！", "提示信息");
                }
                else
                {
                    object P_intAgentErrNo = -1;
                    object P_strAgentErrInfo = "";

                    // The confirm call takes object-typed refs for the agent error number and
                    // text.
                    lngRes = obj.m_lngConfirmService(P_strFlowNo, P_strTranNo, ref P_intAgentErrNo, ref P_strAgentErrInfo);
                    
                    if (lngRes < 0)
                    {
                        MessageBox.Show("科室上传 / 修改确认交易失败，请查看日志！");
                    }
                    else
                    {
                        MessageBox.Show("科室上传 / 修改成功！", "提示信息");
                    }
                }
            }

            // Runs after every result of the interface call, including failures and confirmation
            // failures.
            obj.m_mthQuitService();
        }

        #endregion

    }
}
