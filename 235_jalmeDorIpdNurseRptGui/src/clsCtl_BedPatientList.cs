/*
 * Drives a form for picking patients by bed. The user picks a ward from a lookup list, and the
 * ward's beds are loaded through the data manager. Each bed whose patient register ID is in the
 * form's m_hasRegId set becomes a grid row, with a "0"/"1" selection flag in the ISINCEPT_INT
 * cell. Ward lookups are narrowed to the areas the logged-in user may use. Set_GUI_Apperance must
 * run before the other methods, since they all reach the form's controls through m_objViewer.
 * sendTheBill collects the register IDs of flagged rows into the form's m_arrBedId.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using jalmeDor;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface;
using System.Collections;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// Controller for frmBedPatientList; it holds no data of its own beyond the manager and the
    /// form reference.
    /// </summary>
    class clsCtl_BedPatientList : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Data manager used for ward searches and bed lookups; built in the constructor, so it
        /// exists before any lookup runs.
        /// </summary>
        private jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// The controlled form; stays null until Set_GUI_Apperance assigns it.
        /// </summary>
        private jalmeDor.Ipd.Nurse.Rpt.Gui.frmBedPatientList m_objViewer;
        public clsCtl_BedPatientList()
        {

            m_objManage = new clsDcl_Report_d_bih();
            
            
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any form other than frmBedPatientList is
            // passed in.
            m_objViewer = (jalmeDor.Ipd.Nurse.Rpt.Gui.frmBedPatientList)frmMDI_Child_Base_in;
        }
        #region 病区的初始化及检索变更处理
        /// <summary>
        /// Two columns, code (60) and name (90), fit inside the 170-pixel list width; the header
        /// row is hidden.
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            //进行ListView列的初始化

            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;

        }

        /// <summary>
        /// Searches wards by code through the manager and fills the list only when the result code
        /// is positive and the array is non-empty. Items are appended to whatever the list already
        /// holds.
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objItemArr;
            long lngRes = m_objManage.m_lngFindArea(strFindCode, out objItemArr);
            if (lngRes > 0 && objItemArr != null && objItemArr.Length > 0)
            {
                //检索出数据后根据用户的授权区域进行相应的处理
                if (m_objViewer.LoginInfo != null)
                {
                    // When LoginInfo is null this branch is skipped, and every ward found is
                    // listed.
                    IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    objItemArr = (clsBIHArea[])GetUsableAreaObject(objItemArr, ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < objItemArr.Length; i++)
                {
                    // Item text is the ward code, SubItems[1] the name, and Tag the area ID that
                    // m_txtAreaSelectItem copies to the text box for LoadTheDate.
                    ListViewItem lviTemp = lvwList.Items.Add(objItemArr[i].code);
                    lviTemp.SubItems.Add(objItemArr[i].m_strAreaName);
                    lviTemp.Tag = objItemArr[i].m_strAreaID;
                }
            }
        }
        /// <summary>
        /// Keeps input order and drops null entries and entries already added (ArrayList.Contains,
        /// by Equals). The area ID is trimmed before the lookup but the usable list is not. For
        /// example, IDs "01 ", "02" against usable {"01"} keep only the first. Null or empty input
        /// gives an empty list.
        /// </summary>
        public System.Collections.ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList alResult = new System.Collections.ArrayList();
            if (p_objArea == null || p_objArea.Length <= 0)
            {
                return alResult;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim())
                    && !alResult.Contains(p_objArea[i]))
                {
                    alResult.Add(p_objArea[i]);
                }
            }
            return alResult;
        }
        /// <summary>
        /// Same filter as GetUsableAreaObject, applied to register records through their
        /// m_strAREAID_CHR.
        /// </summary>
        public System.Collections.ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList alResult = new System.Collections.ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length <= 0)
            {
                return alResult;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim())
                    && !alResult.Contains(p_objItemArr[i]))
                {
                    alResult.Add(p_objItemArr[i]);
                }
            }
            return alResult;
        }

        /// <summary>
        /// Copies the ward name and area ID into m_txtArea and reloads the grid at once; a null
        /// selection does nothing.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                this.LoadTheDate();
            }
        }
        #endregion
        #region 查询及事件

        /// <summary>
        /// Needs a non-empty string area ID in m_txtArea.Tag, as set by m_txtAreaSelectItem;
        /// otherwise it prompts, focuses the box and loads nothing.
        /// </summary>
        internal void LoadTheDate()
        {
            //得到表单中的一些信息
            if (m_objViewer.m_txtArea.Tag == null || ((string)m_objViewer.m_txtArea.Tag).Trim().Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("病区必须选！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtArea.Focus();
                return;
            }
            // The grid is cleared first, so rows from the previously chosen ward never remain.
            m_objViewer.m_dtvPersonList.Rows.Clear();
            jalmeDor.Ipd.ValueObject.clsBIHBed[] arrBed;
            // The result code is not checked; the bed array goes straight to BindThePersonList.
            m_objManage.m_lngGetBihBedByArea((string)m_objViewer.m_txtArea.Tag, "", out arrBed);
            this.BindThePersonList(arrBed);

        }
        /// <summary>
        /// Adds one row per bed whose patient register ID is in the form's m_hasRegId; other beds
        /// are left out. A null bed entry ends the loop, so beds after it are not listed.
        /// </summary>
        private void BindThePersonList(clsBIHBed[] arrBed)
        {
            int RowNom = 0;
           
            for(int i=0;i<arrBed.Length;i++)
            {
                if (arrBed[i] == null) { return; }

                if (m_objViewer.m_hasRegId.Contains(arrBed[i].m_objPatient.m_strRegisterID))
                {
                    m_objViewer.m_dtvPersonList.Rows.Add();
                    // RowCount - 1 is the index of the row just added.
                    RowNom = m_objViewer.m_dtvPersonList.RowCount - 1;
                    m_objViewer.m_dtvPersonList.Rows[RowNom].Cells["bedname"].Value = arrBed[i].m_strBedName;
                    m_objViewer.m_dtvPersonList.Rows[RowNom].Cells["name_vchr"].Value = arrBed[i].m_objPatient.m_strPatientName;
                    m_objViewer.m_dtvPersonList.Rows[RowNom].Cells["sex_chr"].Value = arrBed[i].m_objPatient.m_strSex;
                    m_objViewer.m_dtvPersonList.Rows[RowNom].Cells["inpatientid_chr"].Value = arrBed[i].m_objPatient.m_strInHjalririaNo;
                    // New rows start unflagged; "1" marks a row as chosen.
                    m_objViewer.m_dtvPersonList.Rows[RowNom].Cells["ISINCEPT_INT"].Value = "0";
                    // The bed object rides on the row Tag, and getListArray reads the register ID
                    // back from it.
                    m_objViewer.m_dtvPersonList.Rows[RowNom].Tag = arrBed[i];
                }



            }

        }

        /// <summary>
        /// Sets every row's flag to match the select-all checkbox: "1" when checked, "0" when not.
        /// </summary>
        internal void SelectAll()
        {
            if (m_objViewer.m_chkSelectAll.Checked)
            {
                for (int i = 0; i < m_objViewer.m_dtvPersonList.Rows.Count; i++)
                {
                    m_objViewer.m_dtvPersonList.Rows[i].Cells["ISINCEPT_INT"].Value = "1";
                }
            }
            else
            {
                for (int i = 0; i < m_objViewer.m_dtvPersonList.Rows.Count; i++)
                {
                    m_objViewer.m_dtvPersonList.Rows[i].Cells["ISINCEPT_INT"].Value = "0";
                }
            }
        }

        /// <summary>
        /// Loading right away shows the "must choose a ward" prompt if m_txtArea.Tag is still
        /// empty.
        /// </summary>
        internal void IniTheForm()
        {
            m_objViewer.m_txtArea.Focus();

            this.LoadTheDate();
        }

        /// <summary>
        /// Toggles one row between "0" and "1"; any other value is left as is. A negative rowNum,
        /// such as a header click, is ignored.
        /// </summary>
        internal void ChangeTheSelectState(int rowNum)
        {
            if (m_objViewer.m_dtvPersonList.Rows.Count > 0 && rowNum >= 0)
            {
                if (m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value.ToString().Trim().Equals("0"))
                {
                    m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value = "1";
                }
                else if (m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value.ToString().Trim().Equals("1"))
                {
                    m_objViewer.m_dtvPersonList.Rows[rowNum].Cells["ISINCEPT_INT"].Value = "0";
                }
            }
        }
        internal void sendTheBill()
        {
            // m_arrBedId receives register IDs, not bed IDs, as built by getListArray.
            this.m_objViewer.m_arrBedId = getListArray();
        }

        /// <summary>
        /// Walks the rows in grid order; with flags "1", "0", "1" the result holds the first and
        /// third patients' register IDs.
        /// </summary>
        private ArrayList getListArray()
        {
            ArrayList arrlist = new ArrayList();
            for (int i = 0; i < m_objViewer.m_dtvPersonList.RowCount; i++)
            {
                if (m_objViewer.m_dtvPersonList.Rows[i].Cells["ISINCEPT_INT"].Value.ToString().Trim().Equals("1"))
                {
                    arrlist.Add(((clsBIHBed)m_objViewer.m_dtvPersonList.Rows[i].Tag).m_objPatient.m_strRegisterID);
                }
            }

            return arrlist;
        }


        #endregion

    }
}
