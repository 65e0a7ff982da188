/*
 * Fetches three sets of reference data from the YBProjectApiProvider service and shows them on the
 * dictionary form. The inspection items are shown as a tree, and the staff and examination items
 * as paged grids. Each query method first clears its view and then runs the request inside
 * WaittingUI.WaittingForWork. A response counts as usable only when CODE is 1 and DATA is
 * non-null; the method then builds a DataTable and binds it back through the form's Invoke.
 * Set_GUI_Apperance must run before any query, because it is the only place m_objViewer is
 * assigned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using jalmeDor.Ins.MutualAndRecognition.Gui.DomainController;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.Controller
{
    /// <summary>
    /// funcation:字典管理控制器
    /// </summary>
    public class clsCtl_DictionaryManage : clsController_Base
    {
        /// <summary>
        /// The form whose tree, grids and paging text boxes every query method reads and writes; it
        /// stays null until Set_GUI_Apperance is called.
        /// </summary>
        private frmDictionaryManage m_objViewer;
        private clsDcl_Common m_objDomain;
        private YBProjectApiProvider provider;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form passed in is not a
            // frmDictionaryManage.
            m_objViewer = (frmDictionaryManage)frmMDI_Child_Base_in;
        }

        private DataTable dtJcxm = new DataTable();
        public clsCtl_DictionaryManage()
        {
            m_objDomain = new clsDcl_Common();
        }
        /// <summary>
        /// 查询检验项目
        /// </summary>
        internal void m_mthQueryJyxm()
        {
            // The tree and grid are cleared on the calling thread before the request starts, so a
            // failed or empty response leaves both blank.
            this.m_objViewer.tv.Nodes.Clear();
            m_objViewer.dgvDisease.DataSource = null;
            WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                //接口实体
                var jyxmVo = new RequestApiJYXM_Vo();

                // The first request object exists only so its info can build the provider; the
                // object actually sent is the second one, which carries the organisation code from
                // that provider.
                YBProjectApiProvider provider = YBProjectApiProvider.Build(jyxmVo.info);
                jyxmVo = new RequestApiJYXM_Vo()
                {
                    YLJG_DM = provider.GetOrganCode(),
                };
                var responseJyxm = provider.Excute<RequestApiJYXM_Vo, ResponseWithJyxm>(jyxmVo);

                // Any CODE other than 1 is treated as failure: the MESSAGE is shown as a warning
                // and the lambda returns without building the tree.
                if (responseJyxm.CODE != 1)
                {
                    UtilHelper.ShowWarn("查询检验项目查询失败：" + responseJyxm.MESSAGE);
                    return;
                }
                if (responseJyxm.DATA == null)
                {
                    UtilHelper.ShowWarn("查询检验项目接口返回数据为空");
                    return;
                }

                // The tree is built inside Invoke so the control changes run on the form's thread
                // rather than inside the wait work.
                m_objViewer.Invoke((MethodInvoker)(() =>
                {
                    this.m_objViewer.tv.Nodes.Add("检验项目");
                    TreeNode erNode = null;

                    // The tree has three levels: a root tagged "root", category nodes tagged with
                    // the trimmed category code and named "parent->" plus the name, and leaf nodes
                    // named "child->" plus the item name.
                    TreeNode rootNode = this.m_objViewer.tv.Nodes[0];
                    rootNode.Tag = "root";
                    rootNode.Name = "root";
                    rootNode.ImageIndex = 1;
                    rootNode.SelectedImageIndex = 1;

                    // Both JYLB and each category's JYXM list are read without null checks, so
                    // either must be non-null whenever DATA is present.
                    for (int i = 0; i < responseJyxm.DATA.JYLB.Count; i++)
                    {
                        rootNode = this.m_objViewer.tv.Nodes[0];
                        TreeNode ItemNode = new TreeNode(responseJyxm.DATA.JYLB[i].JYXMLB_MC.Trim());
                        rootNode.Nodes.Add(ItemNode);
                        ItemNode.Tag = responseJyxm.DATA.JYLB[i].JYXMLB_DM.Trim();
                        ItemNode.ImageIndex = 0;
                        ItemNode.SelectedImageIndex = 5;
                        ItemNode.Name = "parent->" + responseJyxm.DATA.JYLB[i].JYXMLB_MC.Trim();
                        for (int j = 0; j < responseJyxm.DATA.JYLB[i].JYXM.Count; j++)
                        {
                            TreeNode nodeCol = new TreeNode(responseJyxm.DATA.JYLB[i].JYXM[j].JYXM_MC.Trim());
                            ItemNode.Nodes.Add(nodeCol);
                            nodeCol.ImageIndex = 0;
                            nodeCol.SelectedImageIndex = 5;
                            nodeCol.Name = "child->" + responseJyxm.DATA.JYLB[i].JYXM[j].JYXM_MC.Trim();

                            // Each leaf carries its own table in Tag holding that single item's
                            // code, name, JYXM_YWMC and BZ; for example, a category with three
                            // items yields three separate one-row tables.
                            DataTable dtJyxm = this.CreateJYXMDataTable();
                            if (responseJyxm.DATA.JYLB[i].JYXM[j] != null)
                            {
                                DataRow dr = dtJyxm.NewRow();
                                dr["JYXMDM"] = responseJyxm.DATA.JYLB[i].JYXM[j].JYXM_DM;
                                dr["JYXMMC"] = responseJyxm.DATA.JYLB[i].JYXM[j].JYXM_MC;
                                dr["JYXMYWMC"]=responseJyxm.DATA.JYLB[i].JYXM[j].JYXM_YWMC;
                                dr["JYXMBZ"] = responseJyxm.DATA.JYLB[i].JYXM[j].BZ;
                                dtJyxm.Rows.Add(dr);
                            }
                            nodeCol.Tag = dtJyxm;
                        }
                    }
                    // erNode is never assigned, so this sets SelectedNode to null and no node is
                    // left selected after loading.
                    this.m_objViewer.tv.SelectedNode = erNode;
                }));
            }, null);
        }
        /// <summary>
        /// 查询机构人员
        /// </summary>
        internal void m_mthQueryJgry()
        {
            // The employee grid is unbound before the request. If the fetch fails, the grid
            // stays empty. The page boxes are read here, on the form's thread.
            m_objViewer.dgvEmployee.DataSource = null;
            // The paging values are passed unparsed as the PAGE and PAGESIZE strings of the
            // request, so whatever the user typed goes to the service as-is.
            string strPage = m_objViewer.txtJGPage.Text;
            string strPageSize = m_objViewer.txtJGCount.Text;
            WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");

                //接口实体
                var jyxmVo = new RequestApiYLJGRY_Vo();

                YBProjectApiProvider provider = YBProjectApiProvider.Build(jyxmVo.info);
                jyxmVo = new RequestApiYLJGRY_Vo()
                {
                    YLJG_DM = provider.GetOrganCode(),
                    PAGE = strPage,
                    PAGESIZE = strPageSize
                };
                var responseEmployee = provider.Excute<RequestApiYLJGRY_Vo, ResponseWithJgry>(jyxmVo);

                if (responseEmployee.CODE != 1)
                {
                    UtilHelper.ShowWarn("查询机构人员信息失败：" + responseEmployee.MESSAGE);
                    return;
                }
                if (responseEmployee.DATA == null)
                {
                    UtilHelper.ShowWarn("查询机构人员信息接口返回数据为空");
                    return;
                }

                // DATA is already known to be non-null here, so a null YLRY alone produces an
                // empty table that is still bound, leaving the grid with no rows.
                DataTable dt = CreateJgryDataTable();
                if (responseEmployee.DATA != null && responseEmployee.DATA.YLRY != null)
                {
                    // The serial number restarts at 1 on every call, so with a page size of 20 the
                    // second page's rows are numbered 1 to 20, not 21 to 40.
                    int ySerialMemberNum = 1;
                    foreach (YgryItem item in responseEmployee.DATA.YLRY)
                    {
                        DataRow dr = dt.NewRow();
                        dr["SerialMemberNum"] = ySerialMemberNum++;
                        dr["MemberNum"] = item.CODE;
                        dr["SerialName"] = item.NAME;
                        dr["Sex"] = item.SEX;
                        dr["Phone"] = item.PHONE;
                        dr["IDCard"] = item.IDNUM;
                        dr["Memo"] = item.MEMO;
                        dt.Rows.Add(dr);
                    }
                }
                // Binding runs through Invoke on the form's thread, after the table is fully
                // filled inside the wait work.
                m_objViewer.Invoke((MethodInvoker)(() =>
                {
                    m_objViewer.dgvEmployee.DataSource = dt;
                    m_objViewer.dgvEmployee.Refresh();
                }));
            }, null);
        }
        /// <summary>
        /// 查询检查项目
        /// </summary>
        internal void m_mthQueryJcxm()
        {
            // This follows the same pattern as the staff query: the grid is unbound first and the
            // paging text is read before the wait work starts.
            m_objViewer.dgvDictory.DataSource = null;
            string strPage = m_objViewer.txtJCPage.Text;
            string strPageSize = m_objViewer.txtJCCount.Text;
            WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");
                //创建检查项目TABLE
                dtJcxm = CreateJcxmTable();

                //接口实体
                var jyxmVo = new RequestApiJCXM_Vo();

                YBProjectApiProvider provider = YBProjectApiProvider.Build(jyxmVo.info);
                jyxmVo = new RequestApiJCXM_Vo()
                {
                    YLJG_DM = provider.GetOrganCode(),
                    PAGE = strPage,
                    PAGESIZE = strPageSize
                };
                var responseJcxm = provider.Excute<RequestApiJCXM_Vo, ResponseWithJcxm>(jyxmVo);

                if (responseJcxm.CODE != 1)
                {
                    UtilHelper.ShowWarn("查询检查项目查询失败：" + responseJcxm.MESSAGE);
                    return;
                }
                if (responseJcxm.DATA == null)
                {
                    UtilHelper.ShowWarn("查询检查项目接口返回数据为空");
                    return;
                }

                // The grid is bound to this table; dtJcxm is only reset to an empty table on each
                // call.
                DataTable dt = CreateJCXMDataTable();
                if (responseJcxm.DATA != null && responseJcxm.DATA.JCXMLB != null)
                {
                    // Numbering starts at 1 on each call, matching the per-page numbering of the
                    // staff grid.
                    int jcxmNum = 1;
                    foreach (jcxItem item in responseJcxm.DATA.JCXMLB)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Xh"] = jcxmNum++;
                        dr["JCXMDM"] = item.JCXM_DM;
                        dr["JCXMMC"] = item.JCXM_MC;
                        dr["JCBZ"] = item.BZ;
                        dt.Rows.Add(dr);
                    }
                }
                m_objViewer.Invoke((MethodInvoker)(() =>
                {
                    m_objViewer.dgvDictory.DataSource = dt;
                    m_objViewer.dgvDictory.Refresh();
                }));
            }, null);
        }

        /// <summary>
        /// The columns are added without a type, so they default to string; the integer assigned to
        /// Xh is stored as text, for example "1".
        /// </summary>
        private DataTable CreateJCXMDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Xh");
            dt.Columns.Add("JCXMDM");
            dt.Columns.Add("JCXMMC");
            dt.Columns.Add("JCBZ");
            return dt;
        }

        /// <summary>
        /// A new table is built for each leaf node, so tables are never shared between nodes.
        /// </summary>
        private DataTable CreateJYXMDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("JYXMDM");
            dt.Columns.Add("JYXMMC");
            dt.Columns.Add("JYXMYWMC");
            dt.Columns.Add("JYXMBZ");
            return dt;
        }
        /// <summary>
        /// The same four fields as CreateJCXMDataTable but with lower-case column names; it only
        /// serves to reset dtJcxm.
        /// </summary>
        private DataTable CreateJcxmTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("xh");
            dt.Columns.Add("jcxmdm");
            dt.Columns.Add("jcxmmc");
            dt.Columns.Add("jcbz");

            return dt;
        }

        /// <summary>
        /// The staff grid's columns; SerialMemberNum holds the per-call row counter, and the other
        /// six columns are filled from the YgryItem fields.
        /// </summary>
        private DataTable CreateJgryDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SerialMemberNum");
            dt.Columns.Add("MemberNum");
            dt.Columns.Add("SerialName");
            dt.Columns.Add("Sex");
            dt.Columns.Add("Phone");
            dt.Columns.Add("IDCard");
            dt.Columns.Add("Memo");
            return dt;
        }
    }
}
