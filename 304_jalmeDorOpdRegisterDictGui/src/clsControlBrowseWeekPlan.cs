/*
 * Loads the clinic's department tree and, for the department the user selects, shows one day's
 * doctor schedule in a list view, with the day picked by the form's tab strip. The form is
 * attached through Set_GUI_Apperance, and every other method then reads or fills that form's tree,
 * tab and list controls. fillDepartTree asks a service for the department rows and builds the tree
 * recursively through createTree. m_GetPlanByDepID turns the selected node and the date from
 * m_strGetWeek into a schedule query, then lists the plans with evening sessions placed last. The
 * remaining methods are thin wrappers that create a service proxy, pass the current principal and
 * hospital-area id, log any exception and return the service's result code.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// 业务领域：门诊
    /// 功能子系统: 门诊挂号
    /// 功能描述: 浏览一周医生排班
    /// 其他说明: 无
    /// </summary>
    public class clsControlBrowseWeekPlan : clsController_Base
    {
        //本周sunday日期
        private DateTime datSunday;

        /// <summary>
        /// Set only in Set_GUI_Apperance. The tree, tab and list methods all dereference it, so the
        /// form must be attached before any of them is called.
        /// </summary>
        private frmBrowseWeekPlan m_objViewer = null;
        public clsControlBrowseWeekPlan()
        {
            // Finds the Sunday that starts the current week by stepping back as many days as
            // DayOfWeek counts from Sunday. For example, on a Thursday it steps back 4 days, and
            // on a Sunday it uses today itself. The date is fixed when the controller is built and
            // is not recomputed if the form stays open past midnight.
            switch (System.DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    datSunday = System.DateTime.Today;
                    break;
                case DayOfWeek.Monday:
                    datSunday = System.DateTime.Today.AddDays(-1);
                    break;
                case DayOfWeek.Tuesday:
                    datSunday = System.DateTime.Today.AddDays(-2);
                    break;
                case DayOfWeek.Wednesday:
                    datSunday = System.DateTime.Today.AddDays(-3);
                    break;
                case DayOfWeek.Thursday:
                    datSunday = System.DateTime.Today.AddDays(-4);
                    break;
                case DayOfWeek.Friday:
                    datSunday = System.DateTime.Today.AddDays(-5);
                    break;
                case DayOfWeek.Saturday:
                    datSunday = System.DateTime.Today.AddDays(-6);
                    break;
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class gets the form first, and then the same form is kept under its
            // concrete type so the controller can reach frmBrowseWeekPlan's controls.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if a form of any other type is passed in.
            m_objViewer = (frmBrowseWeekPlan)frmMDI_Child_Base_in;
        }

        //填充treeview
        public void fillDepartTree()
        {
            System.Data.DataTable dt = null;
            // A failed service call leaves the result code at 0 and dt at null, and the tree is
            // built from whatever table comes back.
            m_lngGetDep(out dt);
            // An empty parent id tells createTree to start at the root rows.
            createTree(dt, "", null);
            // Only the first root is expanded, and only when the table produced at least one node.
            if (m_objViewer.m_TV.Nodes.Count > 0)
            {
                m_objViewer.m_TV.Nodes[0].Expand();
            }
        }

        //自动创建treeview
        public void createTree(DataTable dt, string pId, TreeNode pNode)
        {
            string strID;
            string strName;
            string strValue = "";
            string strMemo = "";
            TreeNode tnChild = null;
            // The view is rebuilt on every call, so the whole table is filtered again at each
            // level of the recursion.
            DataView dv = new DataView(dt);

            if (pId == "")
            {
                // Root rows are those whose parentId is the text '0'. Only the first match becomes
                // the tree's root, and any further rows with that parent are ignored.
                dv.RowFilter = "parentId='0'";
                if (dv.Count > 0) //生成树根
                {
                    strValue = dv[0]["DEPTID_CHR"].ToString();
                    strMemo = dv[0]["DEPTNAME_VCHR"].ToString();
                    // The department name is shown as the node text, and the department id goes in
                    // Tag. m_GetPlanByDepID later reads that Tag as the department to query.
                    tnChild = new TreeNode(strMemo);
                    tnChild.Tag = strValue;
                    m_objViewer.m_TV.Nodes.Add(tnChild);
                    // The children are built depth-first under the root. The id just read becomes
                    // the parent id for the next level.
                    createTree(dt, strValue, tnChild);//生成树的childs
                }
            }
            else
            {
                // The filter matches child rows by the parent's id, inserted as a quoted string
                // literal.
                dv.RowFilter = "parentId='" + pId + "'";

                // Each child is added under pNode and then recursed into. The recursion ends at
                // rows that no other row names as parent. A row that names itself or an ancestor
                // as its parent would recurse without end.
                foreach (DataRowView r in dv)
                {
                    strID = r["DEPTID_CHR"].ToString();
                    strName = r["DEPTNAME_VCHR"].ToString();
                    TreeNode t = new TreeNode(strName);
                    t.Tag = strID;
                    pNode.Nodes.Add(t);
                    createTree(dt, strID, t);
                }
            }
        }

        //根据科室得到一周排班
        public void m_GetPlanByDepID()
        {
            jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO[] objPlan = null;
            // The list is cleared before anything else, so it ends up empty if there is no
            // selection or the query returns nothing.
            m_objViewer.m_lvwPlan.Items.Clear();

            if (m_objViewer.m_TV.SelectedNode == null)
                return;
            string strDepID = m_objViewer.m_TV.SelectedNode.Tag.ToString();
            string strDate = m_strGetWeek();
            long lngRes;
            // A node whose Tag is "0000001" is queried through the all-departments call, which
            // ignores strDepID. Any other node is queried by its own id.
            if ((string)m_objViewer.m_TV.SelectedNode.Tag == "0000001")
                lngRes = m_lngGetPlanByDateAndDepAll(strDate, out objPlan);
            else
                lngRes = m_lngGetDayPlan(strDate, strDepID, out objPlan);
            // The list is filled only when the service reports a positive result and returns an
            // array. A non-positive code, a null array or an empty array leaves the list empty.
            if (lngRes > 0 && objPlan != null)
            {
                if (objPlan.Length > 0)
                {
                   
                    ListViewItem item = null;
                    // index stores the array positions of evening plans, and length counts them.
                    // Evening rows are skipped in this pass and added after every other row.
                    int[] index = new int[objPlan.Length];
                    int length =0;
                        
                    for (int i = 0; i < objPlan.Length; i++)
                    {
                        // The period text is trimmed before the comparison, so padded values such
                        // as "晚上 " still count as evening.
                        if (objPlan[i].m_strPlanPeriod.Trim() == "晚上")
                        {
                            index[length] = i;
                            length++;
                            continue;
                        }

                        item = new ListViewItem(objPlan[i].m_objOPDept.strDeptName);
                        // Status 0 is shown as 停诊, status -1 as 挂满, and every other value as 坐诊.
                        if (objPlan[i].m_intStatus == 0)
                        {
                            item.SubItems.Add("停诊");

                        }
                        else
                            if (objPlan[i].m_intStatus == -1)
                            {
                                item.SubItems.Add("挂满");
                            
                            }
                            else
                            {
                                item.SubItems.Add("坐诊");
                            
                            }
                        item.SubItems.Add(objPlan[i].m_objOPDoctor.strEmpNO);
                        item.SubItems.Add(objPlan[i].m_objOPDoctor.strName);
                        item.SubItems.Add(objPlan[i].m_objRegisterType.m_strRegisterTypeName);
                        item.SubItems.Add(objPlan[i].m_strPlanPeriod);
                        item.SubItems.Add(objPlan[i].m_strStartTime);
                        item.SubItems.Add(objPlan[i].m_strEndTime);
                        item.SubItems.Add(objPlan[i].m_strOPAddress);
                        item.SubItems.Add(objPlan[i].m_intMaxDiagTimes.ToString());
                        // The whole plan object goes in Tag, so code that handles a selected row
                        // can reach every field, not only the displayed columns.
                        item.Tag = objPlan[i];

                        m_objViewer.m_lvwPlan.Items.Add(item);
                        if (objPlan[i].m_intStatus == 0)
                        {

                            // i - length is the list position of this row, because length counts
                            // the evening rows skipped before i. For example, with plans [morning,
                            // evening, afternoon], the afternoon plan at i=2 has length=1, so it
                            // sits at Items[1].
                            m_objViewer.m_lvwPlan.Items[i - length].ForeColor = System.Drawing.Color.Indigo;
                            m_objViewer.m_lvwPlan.Items[i - length].BackColor = System.Drawing.Color.Silver;

                        }
                        else
                        {
                            // A plan that is not stopped is tinted by its trimmed period: 上午, 下午
                            // and 全天 each get their own light colour. Any other period keeps the
                            // default background.
                            switch (objPlan[i].m_strPlanPeriod.Trim())
                            {
                                case "上午":
                                    m_objViewer.m_lvwPlan.Items[i - length].BackColor = System.Drawing.Color.FromArgb(219, 231, 245);
                                    break;
                                case "下午":
                                    m_objViewer.m_lvwPlan.Items[i - length].BackColor = System.Drawing.Color.FromArgb(223, 221, 245);
                                    break;
                                case "全天":
                                    m_objViewer.m_lvwPlan.Items[i - length].BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
                                    break;
                            }
                        }
                    }
                    // This check holds whenever the array is non-empty, because index was sized to
                    // the array. The loop itself runs only over the length evening entries
                    // actually recorded.
                    if (index.Length > 0)
                    {
                        for (int j = 0; j < length; j++)
                        {
                            // The deferred evening plans are appended in their original relative
                            // order, using the same columns and status text as the first pass.
                            item = new ListViewItem(objPlan[index[j]].m_objOPDept.strDeptName);
                            if (objPlan[index[j]].m_intStatus == 0)
                            {
                                item.SubItems.Add("停诊");

                            }
                            else
                                if (objPlan[index[j]].m_intStatus == -1)
                                {
                                    item.SubItems.Add("挂满");
                            
                                }
                                else
                                {
                                    item.SubItems.Add("坐诊");
                            
                                }
                            item.SubItems.Add(objPlan[index[j]].m_objOPDoctor.strEmpNO);
                            item.SubItems.Add(objPlan[index[j]].m_objOPDoctor.strName);
                            item.SubItems.Add(objPlan[index[j]].m_objRegisterType.m_strRegisterTypeName);
                            item.SubItems.Add(objPlan[index[j]].m_strPlanPeriod);
                            item.SubItems.Add(objPlan[index[j]].m_strStartTime);
                            item.SubItems.Add(objPlan[index[j]].m_strEndTime);
                            item.SubItems.Add(objPlan[index[j]].m_strOPAddress);
                            item.SubItems.Add(objPlan[index[j]].m_intMaxDiagTimes.ToString());
                            item.Tag = objPlan[index[j]];

                            m_objViewer.m_lvwPlan.Items.Add(item);
                            if (objPlan[index[j]].m_intStatus == 0)
                            {

                                // All non-evening rows are already in the list, so evening row j
                                // sits at objPlan.Length - length + j. For example, with 3 plans
                                // of which 1 is an evening plan, that row is at Items[2].
                                m_objViewer.m_lvwPlan.Items[objPlan.Length - length + j].ForeColor = System.Drawing.Color.Indigo;
                                m_objViewer.m_lvwPlan.Items[objPlan.Length - length +j].BackColor = System.Drawing.Color.Silver;
                                
                                continue;
                                
                            }

                            // Evening plans that are not stopped are painted orange. Stopped ones
                            // get the same indigo-on-silver style as other stopped plans and skip
                            // this line through continue.
                            m_objViewer.m_lvwPlan.Items[objPlan.Length - length + j].BackColor = System.Drawing.Color.Orange;
                        }
                    }
                    

                }

            }
        }
        //该函数用来得到当前页的日期
        public string m_strGetWeek()
        {
            // Tab index k maps to k+1 days after datSunday. Tabs 0 to 5 give Monday to Saturday,
            // and tab 6 wraps to 0, which is Sunday itself.
            int i = m_objViewer.m_tab.SelectedIndex + 1;
            if (i > 6) i = 0;
            string strDate = datSunday.AddDays(i).ToString("yyyy-MM-dd");
            // Only when the hospital-area setting is enmHjalriria.fennevo are days earlier in the
            // week than today moved to next week.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.fennevo)
            {
                //根据需求，显示下周排班
                if (i < (int)System.DateTime.Today.DayOfWeek)
                {
                    // For example, with datSunday fixed on a Wednesday (DayOfWeek 3), the Monday
                    // tab gives i=1, and 1 < 3, so the date becomes datSunday + 8 days, which is
                    // next Monday. Today's own tab and later tabs stay in the current week.
                    strDate = datSunday.AddDays(7).AddDays(i).ToString("yyyy-MM-dd");
                }
            }
            // The date is returned as yyyy-MM-dd text, and the schedule services receive it in
            // this form.
            return strDate;

        }

        //得到科室Tree
        public long m_lngGetDep(out DataTable dt)
        {
            // lngRes stays 0 and dt stays null if the proxy or the call throws. fillDepartTree
            // treats that result the same as an empty tree.
            long lngRes = 0;
            dt = null;
            Inf_clsGetBase autoServ = null;
            try
            {
                autoServ = clsServiceProxyFactory.Create<Inf_clsGetBase>();
                // The departments come back already filtered by the current hospital-area id, and
                // the principal comes from the base controller.
                lngRes = autoServ.m_lngGetOPDeptForPlan(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // The exception is logged and not rethrown, so the caller only sees the 0 result.
                objLogText.LogError("连接中间件Inf_clsGetBase)操作异常，" + ex.Message);
            }
            finally
            {
                if (autoServ != null)
                {
                    // The finally block only drops the local reference. Nothing is closed or
                    // disposed here.
                    autoServ = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetPlanByWeekAndDepAll(string strWeek, out jalmeDor.Opd.ValueObject.clsOPDoctorWkPlan_VO[] p_objResultArr)
        {
            // The out array is preset to an empty array, so a caller that ignores a 0 result still
            // iterates nothing rather than null.
            p_objResultArr = new jalmeDor.Opd.ValueObject.clsOPDoctorWkPlan_VO[0];
            long lngRes = 0;
            Inf_clsOPDoctorPlanQuerySvc autoServ = null;
            try
            {
                autoServ = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Week-based, all-departments query scoped to the current hospital area. Its
                // result code is passed back unchanged.
                lngRes = autoServ.m_lngGetPlanByWeekAndDepAll(objPrincipal, strWeek, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsOPDoctorPlanQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (autoServ != null)
                {
                    autoServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据周和科室ID列出排班计划
        /// </summary>
        /// <param name="strWeek">周</param>
        /// <param name="strDepID">科室ID</param>
        /// <param name="p_objResultArr">排班计划数组</param>
        /// <returns>0:未调用  大于0：一共列出多少行 小于0调用类出错</returns>
        public long m_lngGetWeekPlan(string strWeek, string strDepID, out jalmeDor.Opd.ValueObject.clsOPDoctorWkPlan_VO[] p_objResultArr)
        {
            // As in the other wrappers, an empty array is preset, and any exception is logged and
            // reported as result 0.
            p_objResultArr = new jalmeDor.Opd.ValueObject.clsOPDoctorWkPlan_VO[0];
            long lngRes = 0;
            Inf_clsOPDoctorPlanQuerySvc autoServ = null;
            try
            {
                autoServ = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Week-based, single-department variant of the query above.
                lngRes = autoServ.m_lngGetPlanByWeekAndDep(objPrincipal, strWeek, strDepID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsOPDoctorPlanQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (autoServ != null)
                {
                    autoServ = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetPlanByDateAndDepAll(string strDate, out jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO[] objPlan)
        {
            // Called from m_GetPlanByDepID for the "0000001" node. strDate is the yyyy-MM-dd text
            // produced by m_strGetWeek.
            objPlan = new jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO[0];
            long lngRes = 0;
            Inf_clsOPDoctorPlanQuerySvc autoServ = null;
            try
            {
                autoServ = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Query for one date across all departments, scoped to the current hospital area.
                lngRes = autoServ.m_lngGetPlanByDateAndDepAll(objPrincipal, strDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPlan);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsOPDoctorPlanQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (autoServ != null)
                {
                    autoServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据日期和科室ID列出排班计划
        /// </summary>
        /// <param name="strDate">日期</param>
        /// <param name="strDepID">科室ID</param>
        /// <param name="p_objResultArr">排班计划数组</param>
        /// <returns>0:未调用  大于0：一共列出多少行 小于0调用类出错</returns>
        public long m_lngGetDayPlan(string strDate, string strDepID, out jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO[] p_objResultArr)
        {
            // Called from m_GetPlanByDepID for every other department node, with the node's Tag as
            // strDepID.
            p_objResultArr = new jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO[0];
            long lngRes = 0;
            Inf_clsOPDoctorPlanQuerySvc autoServ = null;
            try
            {
                autoServ = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Query for one date and one department. m_GetPlanByDepID lists the plans only
                // when this returns a value greater than 0.
                lngRes = autoServ.m_lngGetPlanByDateAndDep(objPrincipal, strDate, strDepID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsOPDoctorPlanQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (autoServ != null)
                {
                    autoServ = null;
                }
            }
            return lngRes;
        }

    }
}
