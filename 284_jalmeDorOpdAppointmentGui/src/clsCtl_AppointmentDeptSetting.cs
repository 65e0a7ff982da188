/*
 * Keeps outpatient appointment departments split into two lists: those not yet set up for
 * appointments and those already set up. Each list is a ListView backed by a DataTable. m_mthInit
 * loads both tables from the domain object and binds them. m_mthSetOrRemoveEmp saves a selection
 * through the domain object and, only on success, moves the rows and items to the other list.
 * m_mthFilter jumps to the first item matching a typed key. Set_GUI_Apperance must run before any
 * other method, because they all read controls through m_objViewer.
 */
namespace jalmeDor.Opd.Appointment.Gui
{
    #region
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using jalmeDor.Base.Gui;
    using jalmeDor.Pub.Utility;
    #endregion

    /// <summary>
    /// 控制-门诊预约科室设置控制
    /// </summary>
    internal class clsCtl_AppointmentDeptSetting : clsController_Base
    {
        #region 定义变量

        /// <summary>
        /// 门诊预约科室设置控制:界面层
        /// </summary>
        private frmAppointmentDeptSetting m_objViewer = null;

        /// <summary>
        /// 门诊预约科室设置控制:实体对象
        /// </summary>
        private clsDcl_AppointmentDeptSetting m_objDomain = null;

        /// <summary>
        /// 没有设定科室集合
        /// </summary>
        private DataTable m_dtbNotSet = null;

        /// <summary>
        /// 已经设定科室集合
        /// </summary>
        private DataTable m_dtbSet = null;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_AppointmentDeptSetting()
        {
            // The domain object is created once per controller and is used for the initial load
            // and for every later add or remove.
            this.m_objDomain = new clsDcl_AppointmentDeptSetting();
        }

        #endregion

        #region 设置界面属性

        /// <summary>
        /// 设置界面属性
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class is set up first. After that the form is cast to the concrete type,
            // and the cast throws if a different form type is passed in.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // This is the only place the viewer field is assigned, so m_mthInit,
            // m_mthSetOrRemoveEmp and m_mthFilter depend on this call having run.
            this.m_objViewer = (frmAppointmentDeptSetting)frmMDI_Child_Base_in;
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        internal void m_mthInit()
        {
            //绑定排序   
            clsCtl_AppointmentDeptSetting.ListViewColumnSorter lsvColumnSorter = new ListViewColumnSorter();
            // One comparer instance is shared by both lists, so both sort by pinyin code in the
            // same way. Every item added to either list must carry a DataRow in its Tag, because
            // the comparer reads it.
            this.m_objViewer.lsvNotSet.ListViewItemSorter = lsvColumnSorter;
            this.m_objViewer.lsvSet.ListViewItemSorter = lsvColumnSorter; 
            
            //取得数据
            this.m_objDomain.m_lngGetReserveDept(out this.m_dtbNotSet, out this.m_dtbSet);
            // The not-set list is bound first, then the set list. Each call clears and refills one
            // ListView from the table that m_lngGetReserveDept returned.
            this.m_mthDataBind(false);
            this.m_mthDataBind(true);
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="p_blnIsSet">是否是已经设置</param>
        private void m_mthDataBind(bool p_blnIsSet)
        {
            ListView lsvComponents = null;
            DataTable dtbComponents = null;

            // The flag picks both the ListView and its matching DataTable, so the two always stay
            // paired.
            if (p_blnIsSet)
            {
                lsvComponents = this.m_objViewer.lsvSet;
                dtbComponents = this.m_dtbSet;
            }
            else
            {
                lsvComponents = this.m_objViewer.lsvNotSet;
                dtbComponents = this.m_dtbNotSet;
            }

            // The list is cleared before the null check, so a null table leaves an empty list
            // instead of stale items.
            lsvComponents.Items.Clear();
            if (dtbComponents == null)
            {
                return;
            }

            int m_intLength = dtbComponents.Rows.Count;
            // Items are built into an array and added in one AddRange call, which avoids adding
            // them one at a time. The row is stored in Tag for later sorting, filtering and
            // moving.
            ListViewItem[] items = new ListViewItem[m_intLength];
            for (int i = 0; i < m_intLength; i++)
            {
                DataRow drReserveDept = dtbComponents.Rows[i];
                items[i] = new ListViewItem(drReserveDept["deptcode"].ToString().Trim());
                items[i].SubItems.Add(drReserveDept["deptname"].ToString().Trim());
                items[i].SubItems.Add(drReserveDept["pycode"].ToString().Trim());
                items[i].Tag = drReserveDept;
            }

            lsvComponents.Items.AddRange(items);
            // Sort uses the shared pinyin-code comparer set in m_mthInit.
            lsvComponents.Sort();
        }

        #endregion

        #region 设置或移除科室

        /// <summary>
        /// 操作
        /// </summary>
        internal void m_mthSetOrRemoveEmp(bool p_blnIsRemove)
        {
            ListView lsvSource = null ;
            ListView lsvTarget = null ;

            DataTable dtbSource = null;
            DataTable dtbTarget = null;

            // Remove moves items from the set list to the not-set list, and add goes the other
            // way. The list and table pairs are swapped together.
            if (p_blnIsRemove)
            {
                lsvSource = this.m_objViewer.lsvSet;
                lsvTarget = this.m_objViewer.lsvNotSet;
                dtbSource = this.m_dtbSet;
                dtbTarget = this.m_dtbNotSet;
            }
            else
            {
                lsvSource = this.m_objViewer.lsvNotSet;
                lsvTarget = this.m_objViewer.lsvSet;
                dtbSource = this.m_dtbNotSet;
                dtbTarget = this.m_dtbSet;
            }

            //操作提示词
            string m_strOperationWord = p_blnIsRemove == true ? "移除" : "设定";

            //选择数
            if (lsvSource.SelectedItems.Count == 0)
            {
                // An empty selection only shows a prompt and changes nothing.
                clsMessageBox.Show("请选择需要" + m_strOperationWord + "的科室。");
                return;
            }

            //科室ID
            List<string> m_lstDeptID = new List<string>();
            foreach (ListViewItem items in lsvSource.SelectedItems)
            {
                // Items without a Tag add no id, so they are left out of the domain call.
                if (items.Tag == null)
                {
                    continue;
                }

                DataRow drReserveDept = items.Tag as DataRow;
                m_lstDeptID.Add(drReserveDept["deptid"].ToString().Trim());   //科室ID
            }

            //开始操作
            long m_longResult = -1;
            if (p_blnIsRemove)
            {
                // Only the department ids are sent to the domain layer. A negative result counts
                // as failure, and any value of zero or more counts as success.
                m_longResult = this.m_objDomain.m_lngDeleteReserveDept(m_lstDeptID);
            }
            else
            {
                m_longResult = this.m_objDomain.m_lngAddReserveDept(m_lstDeptID);
            }

            // On failure the lists and tables stay as they were. The local move happens only after
            // the domain call succeeds, so the screen follows what was saved.
            if (m_longResult < 0)
            {
                clsMessageBox.Show(m_strOperationWord + "失败，请重试。");
                return;
            }
            else
            {
                // The move runs before the success message, so the lists are already updated when
                // the message box appears.
                this.m_mthMoveEmp(lsvSource, lsvTarget, dtbSource, dtbTarget);
                clsMessageBox.Show(m_strOperationWord + "成功。");
            }
        }

        /// <summary>
        /// 移动科室
        /// </summary>
        /// <param name="p_lsvSource">源列表框</param>
        /// <param name="p_lsvTarget">目标列表框</param>
        /// <param name="p_dtbSource">源科室集合</param>
        /// <param name="p_dtbTarget">目标科室集合</param>
        private void m_mthMoveEmp(ListView p_lsvSource, ListView p_lsvTarget, DataTable p_dtbSource, DataTable p_dtbTarget)
        {
            // New rows are created from the target table, so they take its schema. Only deptcode,
            // deptname, pycode and deptid are copied.
            List<DataRow> m_lstTarget = new List<DataRow>(); //新增的对象
            List<ListViewItem> m_lstItems = new List<ListViewItem>();

            //准备数据
            foreach (ListViewItem itemsede in p_lsvSource.SelectedItems)
            {
                m_lstItems.Add(itemsede);   //以便移除

                DataRow m_drSource = itemsede.Tag as DataRow;
                DataRow drdoctor = p_dtbTarget.NewRow();
                drdoctor["deptcode"] = m_drSource["deptcode"].ToString().Trim();           //科室代码
                drdoctor["deptname"] = m_drSource["deptname"].ToString().Trim();           //科室名称
                drdoctor["pycode"] = m_drSource["pycode"].ToString().Trim();               //拼音码
                drdoctor["deptid"] = m_drSource["deptid"].ToString().Trim();               //科室ID
                m_lstTarget.Add(drdoctor);
            }

            //移除原对象
            p_lsvSource.BeginUpdate();
            foreach (ListViewItem item in m_lstItems)
            {
                item.Remove();
                // Each source row is found through the item's Tag and removed from the source
                // table, so the table and the list lose the same entries.
                p_dtbSource.Rows.Remove(item.Tag as DataRow);
            }
            p_lsvSource.EndUpdate();

            // AcceptChanges commits the removals, so the table keeps no deleted-state rows.
            p_dtbSource.AcceptChanges();

            //增加新对象
            p_lsvTarget.BeginUpdate();
            foreach (DataRow drTarget in m_lstTarget)
            {
                // Each new row is added to the target table and given a new list item whose Tag
                // points to it, which keeps later sorts, filters and moves working on it.
                p_dtbTarget.Rows.Add(drTarget);

                ListViewItem items = new ListViewItem(drTarget["deptcode"].ToString().Trim());  //科室代码
                items.SubItems.Add(drTarget["deptname"].ToString().Trim());  //科室名称
                items.SubItems.Add(drTarget["pycode"].ToString().Trim());    //拼音码
                items.Tag = drTarget;
                p_lsvTarget.Items.Add(items);
            }

          
            // Sort runs once after all additions, while updates are suspended, and then EndUpdate
            // redraws the list.
            p_lsvTarget.Sort();
            p_lsvTarget.EndUpdate();

            p_dtbTarget.AcceptChanges();
        }

        #endregion

        #region 筛选

        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="p_strKey">关键词</param>
        internal void m_mthFilter(string p_strKey ,bool p_blnIsSet)
        {
            ListView lsvCompnents = null;

            if (p_blnIsSet)
            {
                lsvCompnents = this.m_objViewer.lsvSet;
            }
            else
            {
                lsvCompnents = this.m_objViewer.lsvNotSet;
            }
            //取消选取项
            foreach (ListViewItem items in lsvCompnents.SelectedItems)
            {
                // Any existing selection is cleared first, so at most one item is selected when
                // the method ends.
                items.Selected = false;
            }

            // The key is trimmed and lowercased, and each field gets the same treatment, so
            // matching ignores case and outer spaces. For example, "NK" matches a pinyin code of
            // "nkmz". An empty key matches every item, so the first item is selected.
            p_strKey = p_strKey.Trim().ToLower();
            foreach (ListViewItem items in lsvCompnents.Items)
            {
                DataRow drReserveDept =  items.Tag as DataRow;

                // This is a prefix match on code, name or pinyin code. The first item in the Items
                // collection that matches is selected and scrolled into view, and the search stops
                // there.
                if (drReserveDept["deptcode"].ToString().Trim().ToLower().StartsWith(p_strKey) ||
                    drReserveDept["deptname"].ToString().Trim().ToLower().StartsWith(p_strKey) ||
                    drReserveDept["pycode"].ToString().Trim().ToLower().StartsWith(p_strKey))
                {
                    items.Selected = true;
                    items.EnsureVisible();
                    break;
                }
            }

        }
        #endregion

        #region 私有类:ListView排序
        
        /// <summary>
        /// 私有类:ListView排序
        /// </summary>
        private class ListViewColumnSorter : IComparer
        {
            /// <summary>
            /// 忽略大小写的对象的比较
            /// </summary>
            private CaseInsensitiveComparer objCompare = null;

            /// <summary>
            /// 构造方法
            /// </summary>
            public ListViewColumnSorter()
            {
                this.objCompare = new CaseInsensitiveComparer();
            }

            /// <summary>
            /// 执行两个对象相似的比较
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns>int</returns>
            public int Compare(object x, object y)
            {
                DataRow m_drSource = (x as ListViewItem).Tag as DataRow;
                DataRow drdoctorCompare = (y as ListViewItem).Tag as DataRow;

                // Items are ordered only by trimmed, lowercased pinyin code through
                // CaseInsensitiveComparer. Items with equal codes have no further ordering rule.
                return this.objCompare.Compare(m_drSource["pycode"].ToString().Trim().ToLower(),
                    drdoctorCompare["pycode"].ToString().Trim().ToLower());
            }
        }

        #endregion
    }
}
