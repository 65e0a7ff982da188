/*
 * Runs the patient picker. It looks up wards, loads the beds of the chosen ward and lists only
 * beds whose patient registration ID is in the viewer's m_hasRegId, then lets the user tick rows
 * before returning their registration IDs. Ticks live in the ISINCEPT_INT cell as "0" or "1":
 * BindThePersonList, SelectAll and ChangeTheSelectState set them, and getListArray reads them.
 * Each row keeps its clsBIHBed in Tag, which is how sendTheBill gets the IDs into m_arrBedId.
 * Set_GUI_Apperance must run before any other method, since all of them go through m_objViewer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 病区病人列表选择控制层代码
    /// </summary>
    internal class clsCtl_BedPatientListNursing : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 业务类实例化
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// 窗体类对象
        /// </summary>
        private frmBedPatientListNursing m_objViewer;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_BedPatientListNursing()
        {
            // This data access object is used for the ward lookup and for loading beds by ward.
            m_objManage = new clsDcl_Report_d_bih();
        }

        /// <summary>
        /// 指定窗体外观。
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体对象</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires a frmBedPatientListNursing; every later method reads its controls
            // and m_hasRegId through this field.
            m_objViewer = (frmBedPatientListNursing)frmMDI_Child_Base_in;
        }

        #region 病区 相关的方法

        /// <summary>
        /// 病区ListView初始化
        /// </summary>
        /// <param name="lvwList">ListView</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 查找内容加到lvw(病区) 
        /// </summary>
        /// <param name="strFindCode">查询code</param>
        /// <param name="lvwList">ListView</param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            //病区信息
            jalmeDor.Ipd.ValueObject.clsBIHArea[] arrFindArea;
            // A non-positive result or an empty array stops here silently, and items already in
            // lvwList are kept.
            if (m_objManage.m_lngFindArea(strFindCode, out arrFindArea) <= 0) return;
            if (arrFindArea == null || arrFindArea.Length <= 0)
            {
                return;
            }
            // With login info, only wards in the user's usable-area list are listed; without it,
            // every found ward is.
            if (m_objViewer.LoginInfo != null)
            {
                IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                arrFindArea = (jalmeDor.Ipd.ValueObject.clsBIHArea[])GetUsableAreaObject(arrFindArea, ilUsableAreaID).ToArray(typeof(jalmeDor.Ipd.ValueObject.clsBIHArea));
            }
            for (int i = 0; i < arrFindArea.Length; i++)
            {
                ListViewItem item = lvwList.Items.Add(arrFindArea[i].code);
                item.SubItems.Add(arrFindArea[i].m_strAreaName);
                // Tag holds the ward ID, which m_txtAreaSelectItem copies to m_txtArea and
                // LoadTheDate later passes to the bed query.
                item.Tag = arrFindArea[i].m_strAreaID;
            }
        }

        /// <summary>
        /// 取出可以管理病区数组
        /// </summary>
        /// <param name="p_objArea">病区对象数组</param>
        /// <param name="p_ilUsableAreaID">可以管理病区IDC集合接口</param>
        /// <returns>取出可以管理病区数组</returns>
        public ArrayList GetUsableAreaObject(jalmeDor.Ipd.ValueObject.clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arlPatient = new ArrayList();
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arlPatient;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Keeps non-null wards whose trimmed ID is in p_ilUsableAreaID, each once as
                // judged by ArrayList.Contains; null or empty input gives an empty list.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arlPatient.Contains(p_objArea[i])) arlPatient.Add(p_objArea[i]);
            }
            return arlPatient;
        }

        /// <summary>
        /// 取出可以管理病人登记数组
        /// </summary>
        /// <param name="p_objItemArr">病人登记对象数组</param>
        /// <param name="p_ilUsableAreaID">可以管理病区IDC集合接口</param>
        /// <returns>取出可以管理病人登记数组</returns>
        public ArrayList GetUsableRegisterObject(jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arlPatient = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arlPatient;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // Same rule, applied to registrations by their trimmed m_strAREAID_CHR.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arlPatient.Contains(p_objItemArr[i]))
                    arlPatient.Add(p_objItemArr[i]);
            }
            return arlPatient;

        }

        /// <summary>
        /// lvw(病区)触发txtArea的TEXT
        /// </summary>
        /// <param name="lviSelected">ListViewItem</param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected == null) return;
            // SubItems[1] is the ward name added by m_txtAreaFindItem; selecting a ward reloads
            // the bed list at once.
            m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
            m_objViewer.m_txtArea.Tag = lviSelected.Tag;
            LoadTheDate();
        }
        #endregion



        #region 方法

        /// <summary>
        /// 根据病区，加载患者数据
        /// </summary>
        internal void LoadTheDate()
        {
            // A null, empty or all-space ward ID shows a prompt, returns focus to the ward box and
            // leaves the current rows in place.
            if (this.m_objViewer.m_txtArea.Tag == null || ((string)this.m_objViewer.m_txtArea.Tag).Trim().Equals(""))
            {
                MessageBox.Show("病区必须选！", "提示框！", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                m_objViewer.m_txtArea.Focus();
                return;
            }
            // Rows are cleared before the query so a reload does not repeat beds. The query's
            // return value is ignored and only arrBed is used.
            m_objViewer.m_dtvPersonList.Rows.Clear();
            clsBIHBed[] arrBed;
            m_objManage.m_lngGetBihBedByArea((string)m_objViewer.m_txtArea.Tag, "", out arrBed);
            BindThePersonList(arrBed);
        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="arrBed"></param>
        private void BindThePersonList(clsBIHBed[] arrBed)
        {
            int index = 0;
            for (int i = 0; i < arrBed.Length; i++)
            {
                // A null entry ends the whole loop with return, so beds after it are not listed.
                if (arrBed[i] == null)
                {
                    return;
                }
                // Beds whose registration ID is not in m_hasRegId are skipped; e.g. 40 beds with 3
                // matching IDs give 3 rows.
                if (this.m_objViewer.m_hasRegId.Contains(arrBed[i].m_objPatient.m_strRegisterID))//有医嘱并且有病人的床位不会是空的
                {
                    this.m_objViewer.m_dtvPersonList.Rows.Add();
                    // The new row is taken to be the last one, RowCount - 1, right after Rows.Add.
                    index = this.m_objViewer.m_dtvPersonList.RowCount - 1;
                    this.m_objViewer.m_dtvPersonList.Rows[index].Cells["bedname"].Value = arrBed[i].m_strBedName;
                    this.m_objViewer.m_dtvPersonList.Rows[index].Cells["name_vchr"].Value = arrBed[i].m_objPatient.m_strPatientName;
                    this.m_objViewer.m_dtvPersonList.Rows[index].Cells["sex_chr"].Value = arrBed[i].m_objPatient.m_strSex;
                    this.m_objViewer.m_dtvPersonList.Rows[index].Cells["inpatientid_chr"].Value = arrBed[i].m_objPatient.m_strInHjalririaNo;
                    // Every row starts unticked, and Tag keeps the bed so getListArray can read
                    // its registration ID.
                    this.m_objViewer.m_dtvPersonList.Rows[index].Cells["ISINCEPT_INT"].Value = "0";
                    this.m_objViewer.m_dtvPersonList.Rows[index].Tag = arrBed[i];
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        internal void SelectAll()
        {
            // The checkbox state is copied to every row, "1" when ticked and "0" when not,
            // replacing any single ticks.
            if (this.m_objViewer.m_chkSelectAll.Checked)
            {
                for (int i = 0; i < this.m_objViewer.m_dtvPersonList.Rows.Count; i++)
                {
                    this.m_objViewer.m_dtvPersonList.Rows[i].Cells["ISINCEPT_INT"].Value = "1";
                }
            }
            else
            {
                for (int i = 0; i < this.m_objViewer.m_dtvPersonList.Rows.Count; i++)
                {
                    this.m_objViewer.m_dtvPersonList.Rows[i].Cells["ISINCEPT_INT"].Value = "0";
                }
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        internal void IniTheForm()
        {
            this.m_objViewer.m_txtArea.Focus();
            // Loads at once for the ward already in m_txtArea.Tag; if none is set, the user sees
            // the prompt from LoadTheDate.
            this.LoadTheDate();
        }

        /// <summary>
        /// 改变选中状态
        /// </summary>
        /// <param name="rowNum"></param>
        internal void ChangeTheSelectState(int rowNum)
        {
            // Only "0" and "1" are toggled; a negative row number or an empty grid does nothing,
            // and any other cell value is left as it is.
            if (this.m_objViewer.m_dtvPersonList.Rows.Count > 0 && rowNum >= 0)
            {
                if (this.m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value.ToString().Trim().Equals("0"))
                {
                    this.m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value = "1";
                }
                else if (this.m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value.ToString().Trim().Equals("1"))
                {
                    this.m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value = "0";
                }
            }
        }

        /// <summary>
        /// 将选中病人的登记号送回主窗体
        /// </summary>
        internal void sendTheBill()
        {
            // m_arrBedId receives registration IDs, not bed IDs, in grid row order.
            this.m_objViewer.m_arrBedId = this.getListArray();
        }

        /// <summary>
        /// 获取选中病人住院登记流水号
        /// </summary>
        private ArrayList getListArray()
        {
            ArrayList arrRegId = new ArrayList();
            for (int i = 0; i < this.m_objViewer.m_dtvPersonList.RowCount; i++)
            {
                // Rows marked "1" contribute their bed's m_objPatient.m_strRegisterID; e.g. rows
                // ticked 1, 0, 1 return two IDs. No ticks give an empty list, not null.
                if (this.m_objViewer.m_dtvPersonList.Rows[i].Cells["ISINCEPT_INT"].Value.ToString().Trim().Equals("1"))
                {
                    arrRegId.Add(((clsBIHBed)this.m_objViewer.m_dtvPersonList.Rows[i].Tag).m_objPatient.m_strRegisterID);
                }
            }
            return arrRegId;
        }

        #endregion


    }
}
