/*
 * Runs a Windows Forms screen where the logged-in doctor keeps a personal list of commonly used
 * orders. The order dictionary grid can be filtered by category or searched, and the common-order
 * grid shows the saved list. Set_GUI_Apperance must run first, because every other method reaches
 * the form through m_objViewer. Data comes through clsDcl_CommonUseOrders: the load methods fill
 * m_dtOrderDic and m_dtCommonUseOrderDic, m_mthAddOrder and m_mthDeleCommonUseOrder change the
 * saved list only in memory, and m_lngSaveCommonUseOrder sends the list and the pending-delete
 * table in one call. m_mthCheckChangeState reads both tables to detect unsaved edits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Doctor.Dict.Svc;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    class clsCtlCommonUseOrders : clsController_Base
    {
        /// <summary>
        /// The form, assigned by Set_GUI_Apperance and null until then.
        /// </summary>
        private frmCommonUseOrders m_objViewer;
        /// <summary>
        /// Created in the constructor and used for every query and for the save.
        /// </summary>
        private clsDcl_CommonUseOrders m_objManage;
        public string m_strOperatorID = "";
        public string m_strOperatorName = "";
        /// <summary>
        /// Replaced on each load, refresh or search, and the dictionary grid is rebound to the new
        /// table each time.
        /// </summary>
        private DataTable m_dtOrderDic;                  //用于医嘱目录输入
        /// <summary>
        /// Rows added by m_mthAddOrder show up as changes, which m_mthCheckChangeState reads
        /// through GetChanges.
        /// </summary>
        private DataTable m_dtCommonUseOrderDic;         //用于接受那时传进来的数据
        /// <summary>
        /// Null until the first deletion, when it is created by cloning the saved list's schema,
        /// and set back to null after a successful save.
        /// </summary>
        private DataTable m_dtCommonUseOrderDicDel;      //记录删掉的数据
        /// <summary>
        /// The cast throws InvalidCastException if the form passed in is not a frmCommonUseOrders.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmCommonUseOrders)frmMDI_Child_Base_in;
        }
        public clsCtlCommonUseOrders()
        {
            m_objManage = new clsDcl_CommonUseOrders();
        }
        /// <summary>
        /// 初始化数据，加载带左侧医嘱大类信息
        /// </summary>
        public void m_LoadData()
        {
            DataTable dtTemp = new DataTable();
            m_objManage.m_lngGetOrderCate(out dtTemp);
            // The category table is bound directly: the combo shows NAME_CHR and returns
            // ORDERCATEID_CHR as its SelectedValue.
            m_objViewer.m_cobItemType.DataSource = dtTemp;
            m_objViewer.m_cobItemType.DisplayMember = "NAME_CHR";
            m_objViewer.m_cobItemType.ValueMember = "ORDERCATEID_CHR";
        }
        /// <summary>
        /// 医嘱目录数据表的初始化
        /// </summary>
        public void m_mthInitializationOrderDic()
        {
            try
            {
                // Query type 1 is used on first load, while m_mthRefurbish passes 0 when no
                // category is chosen.
                m_objManage.m_lngGetAidOrderDic(out m_dtOrderDic, 1);
            }
            catch(Exception e)
            {
                // The error is shown but not rethrown, so the grid is still bound below.
                MessageBox.Show(e.ToString());
            }
            m_objViewer.m_dtgOrderdic.m_mthFormatReset();
            m_objViewer.m_dtgOrderdic.m_mthSetDataTable(m_dtOrderDic);
            //LargessTreat:
            //长期医嘱是否可用(1:长期 2:临时 3:长临) 当不可用时用颜色标示出来
            m_objViewer.m_dtgOrderdic.BeginUpdate();
            // The table row index is used as the grid row index, so this relies on the grid
            // listing the rows in table order.
            for (int i = 0; i < m_dtOrderDic.Rows.Count; i++ )
            {
                if(m_dtOrderDic.Rows[i]["IPNOQTYFLAG_INT"].ToString().Trim()=="1")
                    m_objViewer.m_dtgOrderdic.m_mthSetRowColor(i, Color.Red, Color.White);
            }
            m_objViewer.m_dtgOrderdic.EndUpdate();
        }
        /// <summary>
        /// 初始化常用医嘱数据表
        /// </summary>
        public void m_mthInitializationCommonOrderDic()
        {
            long lngRes=0;
            try
            {
                // The employee ID comes from the form's login info, so each user loads their own
                // list.
                lngRes=m_objManage.m_lngGetCommonUseOrderDic(m_objViewer.LoginInfo.m_strEmpID,  out m_dtCommonUseOrderDic);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            // On a zero result, including after a caught exception, the grid is left as it was.
            if (lngRes > 0)
            {
                m_objViewer.m_dtgCommonOrderDic.m_mthFormatReset();
                m_objViewer.m_dtgCommonOrderDic.m_mthSetDataTable(m_dtCommonUseOrderDic);
                //LargessTreat:
                //长期医嘱是否可用(1:长期 2:临时 3:长临) 当不可用时用颜色标示出来

                m_objViewer.m_dtgCommonOrderDic.BeginUpdate();
                for (int i = 0; i < m_dtCommonUseOrderDic.Rows.Count; i++)
                {
                    // The red check runs after the blue one, so for a row that meets both
                    // conditions, red is the last colour set.
                    if (m_dtCommonUseOrderDic.Rows[i]["STATUS_INT"].ToString().Trim() == "0")
                        m_objViewer.m_dtgCommonOrderDic.m_mthSetRowColor(i, Color.Blue, Color.White);
                    if (m_dtCommonUseOrderDic.Rows[i]["IPNOQTYFLAG_INT"].ToString().Trim() == "1")
                        m_objViewer.m_dtgCommonOrderDic.m_mthSetRowColor(i, Color.Red, Color.White);
                }
                m_objViewer.m_dtgCommonOrderDic.EndUpdate();
            }
        }
        /// <summary>
        /// 加载医嘱项目。
        /// </summary>
        public void m_mthInitializationOrderCate()
        {
            long lngRes=0;
            DataTable dtOrderCate=null;
            lngRes = m_objManage.m_lngGetOrderCate(out dtOrderCate);
            // This extra first item comes before the categories, so combo index n maps to row n-1
            // of the table kept in Tag. m_mthRefurbish and m_mthFind rely on this offset.
            m_objViewer.m_cobItemType.Items.Add("全部"); ;
            if (lngRes > 0 && dtOrderCate.Rows.Count > 0)
            {
                for (int i = 0; i < dtOrderCate.Rows.Count; i++)
                {
                    m_objViewer.m_cobItemType.Items.Add(dtOrderCate.Rows[i]["name_chr"].ToString());
                }
            }
            // Tag is set whatever the result code is, so it holds whatever table the query
            // returned.
            m_objViewer.m_cobItemType.Tag = dtOrderCate;
            m_objViewer.m_cobItemType.SelectedIndex = 0;
        }
        /// <summary>
        /// 隐含的键盘键TAB发送。
        /// </summary>
        public void m_mthSendTABKeys()
        {
            // Sends three TAB keystrokes to the active window, which moves focus three controls
            // forward in tab order.
            for(int intCount=0;intCount<3;intCount++)
            {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// 刷新医嘱明细内容
        /// </summary>
        public void m_mthRefurbish()
        {
            string m_strOptionType = "";
            // For example, SelectedIndex 3 reads ORDERCATEID_CHR from row 2 of the Tag table,
            // while index 0 or -1 gives an empty category.
            if (m_objViewer.m_cobItemType.SelectedIndex > 0)
            {
                m_strOptionType = ((DataTable)m_objViewer.m_cobItemType.Tag).Rows[m_objViewer.m_cobItemType.SelectedIndex - 1]["ORDERCATEID_CHR"].ToString();
            }
            else
            {
                m_strOptionType = "";
            }
            // With no category, the whole dictionary is fetched with query type 0. Otherwise it is
            // fetched by the category ID.
            if (m_strOptionType == "")
            {
                m_objManage.m_lngGetAidOrderDic(out m_dtOrderDic, 0);
            }
            else
            {
                m_objManage.m_lngGetAidOrderDicByName(m_strOptionType, out m_dtOrderDic);
            }
            m_objViewer.m_dtgOrderdic.m_mthFormatReset();
            m_objViewer.m_dtgOrderdic.m_mthSetDataTable(m_dtOrderDic);
            //LargessTreat:
            //长期医嘱是否可用(1:长期 2:临时 3:长临) 当不可用时用颜色标示出来
            m_objViewer.m_dtgOrderdic.BeginUpdate();
            for (int i = 0; i < m_dtOrderDic.Rows.Count; i++)
            {
                if (m_dtOrderDic.Rows[i]["IPNOQTYFLAG_INT"].ToString().Trim() == "1")
                    m_objViewer.m_dtgOrderdic.m_mthSetRowColor(i, Color.Red, Color.White);
            }
            m_objViewer.m_dtgOrderdic.EndUpdate();
        }
        /// <summary>
        /// 查询医嘱项
        /// </summary>
        public void m_mthFind()
        {
            string m_strType = "";
            // Maps the search-field combo index to the column name the service filters on. Any
            // other index, such as -1 when nothing is selected, ends the search without a query.
            switch (m_objViewer.m_cmbCondition.SelectedIndex)
            {
                //编码
                case 0:
                    m_strType = "USERCODE_CHR";
                    break;
                //名称
                case 1:
                    m_strType = "NAME_CHR";
                    break;
                //五笔
                case 2:
                    m_strType = "WBCODE_CHR";
                    break;
                //拼音
                case 3:
                    m_strType = "PYCODE_CHR";
                    break;
                default:
                    return;
            }
            string m_strOptionType = "";
            // Same category lookup as in m_mthRefurbish, with the first item offset.
            if (m_objViewer.m_cobItemType.SelectedIndex > 0)
            {
                m_strOptionType = ((DataTable)m_objViewer.m_cobItemType.Tag).Rows[m_objViewer.m_cobItemType.SelectedIndex - 1]["ORDERCATEID_CHR"].ToString();
            }
            else
            {
                m_strOptionType = "";
            }
            long m_lngRes = 0;
            if (m_strType.Trim() != "")
            {
                // The search text is trimmed, and an empty category ID is sent when the first
                // combo item is selected.
                m_lngRes = m_objManage.m_lngGetAidOrderDicByCondition(m_strOptionType,m_strType, m_objViewer.m_txtSchContent.Text.Trim(), out m_dtOrderDic);
            }
            // The grid is rebuilt only when the service returns above 0.
            if (m_lngRes > 0)
            {
                m_objViewer.m_dtgOrderdic.m_mthFormatReset();
                m_objViewer.m_dtgOrderdic.m_mthSetDataTable(m_dtOrderDic);
                //LargessTreat:
                //长期医嘱是否可用(1:长期 2:临时 3:长临) 当不可用时用颜色标示出来
                m_objViewer.m_dtgOrderdic.BeginUpdate();
                for (int i = 0; i < m_dtOrderDic.Rows.Count; i++)
                {
                    if (m_dtOrderDic.Rows[i]["IPNOQTYFLAG_INT"].ToString().Trim() == "1")
                        m_objViewer.m_dtgOrderdic.m_mthSetRowColor(i, Color.Red, Color.White);
                }
                m_objViewer.m_dtgOrderdic.EndUpdate();
            }
           
        }
        /// <summary>
        /// 把选中的医嘱目录项添加到常用医嘱
        /// </summary>
        public void m_mthAddOrder()
        {
            // Walks every dictionary grid row and copies each selected one into the saved list.
            for (int i = 0; i < m_objViewer.m_dtgOrderdic.RowCount; i++)
            {
                if (m_objViewer.m_dtgOrderdic.m_blnRowIsSelected(i))
                {
                    string m_strOrderID = m_objViewer.m_dtgOrderdic.m_objGetRow(i)["orderdicid_chr"].ToString().Trim();
                    string m_strExecDeptId = m_objViewer.m_dtgOrderdic.m_objGetRow(i)["ExecDept_chr"].ToString().Trim();
                    // Quotes are doubled because DataTable.Select parses a filter expression,
                    // where a single quote would end the string literal. An order already listed
                    // as type 0 for the same execution department is skipped, so picking it twice
                    // adds one row.
                    DataRow[] drs = m_dtCommonUseOrderDic.Select("orderdicid_chr ='" + m_strOrderID.Replace("'", "''") + "' and type_int = 0 and deptid_chr = '" + m_strExecDeptId.Replace("'", "''") + "'");
                    if (drs.Length <= 0)
                    {
                        DataRow objNewRow = m_dtCommonUseOrderDic.NewRow();
                        objNewRow["orderdicid_chr"] = m_strOrderID;
                        objNewRow["USERCODE_CHR"] = m_objViewer.m_dtgOrderdic.m_objGetRow(i)["USERCODE_CHR"].ToString();
                        objNewRow["NAME_CHR"] = m_objViewer.m_dtgOrderdic.m_objGetRow(i)["NAME_CHR"].ToString();
                        objNewRow["ORDERCATE"] = m_objViewer.m_dtgOrderdic.m_objGetRow(i)["ORDERCATE"].ToString();
                        objNewRow["ITEM"] = m_objViewer.m_dtgOrderdic.m_objGetRow(i)["ITEM"].ToString();
                        // New entries get type 0 and privilege 0, the same type that the duplicate
                        // check searches for.
                        objNewRow["type_int"] = 0;
                        objNewRow["privilege_int"] = 0;
                        objNewRow["privilege_name"] = "个人";
                        objNewRow["Execdept"] = m_objViewer.m_dtgOrderdic.m_objGetRow(i)["Execdept"].ToString();
                        objNewRow["deptid_chr"] = m_strExecDeptId;
                        // The creator is the logged-in employee and the creation time is the local
                        // clock.
                        objNewRow["createrid_chr"] = m_objViewer.LoginInfo.m_strEmpID;
                        objNewRow["CREATE_DAT"] = DateTime.Now;
                        m_dtCommonUseOrderDic.Rows.Add(objNewRow);
                        // Selects the last grid row, which relies on the grid showing the new row
                        // at the end.
                        m_objViewer.m_dtgCommonOrderDic.m_mthSelectARow(m_objViewer.m_dtgCommonOrderDic.RowCount - 1);
                        //添加后判断是否可用
                        if (m_objViewer.m_dtgOrderdic.m_objGetRow(i)["IPNOQTYFLAG_INT"].ToString() == "1")
                            m_objViewer.m_dtgCommonOrderDic.m_mthSetRowColor(m_dtCommonUseOrderDic.Rows.Count - 1, Color.Red, Color.White);
                    }
                }
            }
        }
        /// <summary>
        /// 删除常用医嘱
        /// </summary>
        public void m_mthDeleCommonUseOrder()
        {
            // Created on the first deletion and reused by later deletions until a save succeeds.
            if (m_dtCommonUseOrderDicDel == null)
            {
                m_dtCommonUseOrderDicDel = m_dtCommonUseOrderDic.Clone();
            }
            // Records where this call's rows start. For example, with 2 rows already pending and 3
            // selected now, rows 2 to 4 are imported and only those are matched below.
            int intDelStart = m_dtCommonUseOrderDicDel.Rows.Count;
            // Counts down the selected rows so the scan stops right after the last one.
            int selectRow = m_objViewer.m_dtgCommonOrderDic.m_arrSelectRows().Length;
            for (int i = 0; i < m_objViewer.m_dtgCommonOrderDic.RowCount; i++)
            {
                if (m_objViewer.m_dtgCommonOrderDic.m_blnRowIsSelected(i))
                {
                    // ImportRow copies the row's values into the pending-delete table so the
                    // service receives them at save time.
                    m_dtCommonUseOrderDicDel.ImportRow(m_objViewer.m_dtgCommonOrderDic.m_objGetRow(i));
                    selectRow--;
                    if (selectRow <= 0)
                        break;
                }
            }
           
            // Walks only the pending-delete rows added by this deletion.
            for (int j = intDelStart; j < m_dtCommonUseOrderDicDel.Rows.Count; j++)
            {
                for (int jj = 0; jj < m_dtCommonUseOrderDic.Rows.Count; jj++)
                {

                    // Matches on order ID, department and type_int. The first match is
                    // removed and the inner loop stops.
                    if (m_dtCommonUseOrderDicDel.Rows[j]["orderdicid_chr"].ToString().Trim() == m_dtCommonUseOrderDic.Rows[jj]["orderdicid_chr"].ToString().Trim()
                        && m_dtCommonUseOrderDicDel.Rows[j]["deptid_chr"].ToString().Trim() == m_dtCommonUseOrderDic.Rows[jj]["deptid_chr"].ToString().Trim()
                        && m_dtCommonUseOrderDicDel.Rows[j]["type_int"].ToString().Trim() == m_dtCommonUseOrderDic.Rows[jj]["type_int"].ToString().Trim())
                    {
                        // Delete followed by AcceptChanges removes the row from the table at once,
                        // so later indexes shift and GetChanges never reports it. The
                        // pending-delete table records it instead.
                        m_dtCommonUseOrderDic.Rows[jj].Delete();
                        m_dtCommonUseOrderDic.AcceptChanges();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 保存常用医嘱目录
        /// 先删除在添加
        /// </summary>
        public long m_lngSaveCommonUseOrder()
        {
            long lngRes=0;
            // The delete table is null when nothing was removed since the last save. The type
            // argument is always "0" here.
            lngRes=m_objManage.m_lngSaveCommonUseOrder(m_dtCommonUseOrderDic,  m_dtCommonUseOrderDicDel, "0");
            // The reset and AcceptChanges happen only on success, so the change check
            // reports no changes afterwards.
            if (lngRes > 0)
            {
                m_dtCommonUseOrderDicDel = null;
                m_dtCommonUseOrderDic.AcceptChanges();
            }
            return lngRes;
        }
        /// <summary>
        /// 判断时候有修改值
        /// </summary>
        /// <returns></returns>
        public bool m_mthCheckChangeState()
        {
            // Checked first because deletions are accepted at once and so never appear in
            // GetChanges.
            if (m_dtCommonUseOrderDicDel != null)
            {
                return true;
            }
            // GetChanges returns null when no row was added, modified or deleted since the last
            // AcceptChanges.
            if (m_dtCommonUseOrderDic.GetChanges() != null)
            {
                return true;
            }
            return false;
        }
    }
}
