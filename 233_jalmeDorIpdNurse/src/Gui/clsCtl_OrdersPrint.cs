/*
 * Backs a nurse-station order printing form. It fills an area picker limited to the login's usable
 * area IDs, queries the patients admitted in a date range into a DataTable bound to the patient
 * grid, and uses that table's "Tag" column as a per-row selection flag. It prints orders for each
 * selected grid row through a print form created by reflection from another assembly.
 * Set_GUI_Apperance must run before any method that touches m_objViewer. m_dtPatientList is shared
 * between the query and the Tag methods, and PrintList loads the viewer's order category lookups
 * before printing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;


using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 医嘱打印
    /// </summary>
    class clsCtl_OrdersPrint : clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance; every other method dereferences it, so they all depend on that
        /// call having run first.
        /// </summary>
        private frmOrdersPrint m_objViewer;
        private clsDcl_OrdersPrint m_objManage = null;
        /// <summary>
        /// Holds the result of the last m_cmdQuery. It is bound to the grid and edited in place by
        /// the Tag methods, so flag changes show up in the grid rows that PrintOrder reads.
        /// </summary>
        private System.Data.DataTable m_dtPatientList = new DataTable();
        public clsCtl_OrdersPrint()
        {
            m_objManage = new clsDcl_OrdersPrint();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if the child form passed in is not a
            // frmOrdersPrint.
            this.m_objViewer = (frmOrdersPrint)frmMDI_Child_Base_in;
        }
        #region 病区
        /// <summary>
        /// 病区初始化
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns, code then name; m_txtAreaSelectItem reads the name from SubItems[1].
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);

            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
        /// <summary>
        /// 查询病区
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] p_objItemArr;
            // Found items are appended to lvwList without clearing it, and nothing is added when
            // lngRes is not positive or the array is null or empty.
            long lngRes = m_objManage.m_lngFindArea(strFindCode, out p_objItemArr);
            if (lngRes > 0 && p_objItemArr != null && p_objItemArr.Length != 0)
            {
                // The area filter applies only when login info is present; otherwise every found
                // area is listed.
                if (m_objViewer.LoginInfo != null)
                {
                    System.Collections.IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    p_objItemArr = (clsBIHArea[])GetUsableAreaObject(p_objItemArr, ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < p_objItemArr.Length; i++)
                {
                    ListViewItem lviItem = lvwList.Items.Add(p_objItemArr[i].code);
                    lviItem.SubItems.Add(p_objItemArr[i].m_strAreaName);
                    // The area ID travels in the Tag, which m_txtAreaSelectItem copies to
                    // m_txtArea.Tag for m_cmdQuery to read.
                    lviItem.Tag = p_objItemArr[i].m_strAreaID;
                }
            }
        }
        /// <summary>
        /// 选中选项赋值
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
            }
        }
        /// <summary>
        /// 获取可用病区
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, System.Collections.IList p_ilUsableAreaID)
        {

            System.Collections.ArrayList alResult = new System.Collections.ArrayList();
            // Null or empty input gives an empty list, never null.
            if (p_objArea == null || p_objArea.Length == 0)
            { return alResult; }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] == null)
                {
                    continue;
                }
                // IDs are trimmed before the lookup, so an area ID of "12 " matches a usable ID of
                // "12". ArrayList.Contains uses Equals, so the same area appearing twice in the
                // input is added once.
                if (p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) == true)
                {
                    if (alResult.Contains(p_objArea[i]) == false)
                    { alResult.Add(p_objArea[i]); }
                }
            }
            return alResult;

        }
        /// <summary>
        /// 获取可用病区内的住院登记
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, System.Collections.IList p_ilUsableAreaID)
        {

            System.Collections.ArrayList alResult = new System.Collections.ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            { return alResult; }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] == null)
                {
                    continue;
                }
                // Same rule as GetUsableAreaObject, applied to the register's m_strAREAID_CHR.
                if (p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) == true)
                {
                    if (alResult.Contains(p_objItemArr[i]) == false)
                    { alResult.Add(p_objItemArr[i]); }
                }
            }
            return alResult;

        } 
        #endregion

        internal void m_cmdQuery()
        {
            //病区取值
            string strareaId = "";
            // Empty text or a DBNull Tag leaves the area ID as "", which is passed to the query
            // unchanged.
            if (m_objViewer.m_txtArea.Text.Trim().Equals("") || m_objViewer.m_txtArea.Tag is DBNull)
            {
            }
            else
            {
                // The cast assumes the Tag holds a string, as set by m_txtAreaSelectItem.
                strareaId = (string)m_objViewer.m_txtArea.Tag;
            }
            
            DateTime dtBegin = m_objViewer.m_dtpBeginDat.Value;
            DateTime dtEnd = m_objViewer.m_dtpEndDat.Value;
            // A reversed range is swapped, so a begin of the 10th and an end of the 3rd queries
            // from the 3rd to the 10th.
            if (dtEnd < dtBegin)
            {
                DateTime station = dtBegin;
                dtBegin = dtEnd;
                dtEnd = station;
            }
            m_dtPatientList=new DataTable();
            // lngRes is not checked; the grid is bound to whatever table comes back through the
            // out parameter.
            long lngRes = m_objManage.m_lngFindPatientListPrint(strareaId, dtBegin ,dtEnd,out m_dtPatientList);
           
            m_objViewer.m_dtvPatients.DataSource = m_dtPatientList;

        }

        /// <summary>
        /// 选择患者时设置Tag
        /// </summary>
        internal void SetTheSelectTag(string m_strRegisterID)
        {
            DataView dvPatients = new DataView(m_dtPatientList);
            // Single quotes in the ID are doubled so they cannot end the filter string literal
            // early; a null ID filters on "".
            dvPatients.RowFilter = "registerid_chr='" + (m_strRegisterID == null ? "" : m_strRegisterID.Replace("'", "''")) + "'";
            if (dvPatients.Count > 0)
            {
                int i = 0;
                // TryParse leaves 0 for an empty or non-numeric Tag, so the toggle goes "0" or
                // blank to "1", and "1" or "2" to "0".
                int.TryParse(dvPatients[0]["Tag"].ToString(),out i);
                if (i == 0)
                {
                    dvPatients[0]["Tag"] = "1";
                }
                else
                {
                    dvPatients[0]["Tag"] = "0";
                }
            }
        }
        /// <summary>
        /// 全选时设置所有的Tag
        /// </summary>
        internal void SetTheSelectAllTag()
        {
            // Every row in the default view is set to "1", whatever its current value.
            DataView dvPatients = new DataView(m_dtPatientList);
            for (int i = 0; i < dvPatients.Count; i++)
            {
                dvPatients[i]["Tag"] = "1";
            }
        }
        /// <summary>
        /// 取消时设置所有的Tag
        /// </summary>
        internal void SetTheSelectOtherTag()
        {
            // Inverts each row's flag using the same rule as SetTheSelectTag, rather than clearing
            // them.
            DataView dvPatients = new DataView(m_dtPatientList);
            for (int i = 0; i < dvPatients.Count; i++)
            { 
                int j=0;
                int.TryParse(dvPatients[i]["Tag"].ToString(),out j);
                if (j == 0)
                {
                    dvPatients[i]["Tag"] = "1";
                }
                else
                {
                    dvPatients[i]["Tag"] = "0";
                }
            }

            
        }

        //打印
        internal void PrintList()
        {
            // The lookups are loaded lazily: an empty category hashtable or a null
            // special-category object triggers a load, after which later prints reuse them.
            if (m_objViewer.m_htOrderCate.Count == 0)
            {
                m_Loadm_lngGetOrderCate();
            }
            if (m_objViewer.m_objSpecateVo == null)
            {
                m_LoadGetSPECORDERCATE();
            }
      
            PrintOrder();
        }

        public void PrintOrder()
        {
            string regId  ="",inpatienid = "",datetime="";
            string strName = "", strSex = "", strAge = "", strDepName = "", strBedNo = "",strtime="";
            string strUserNo = "0";
            // The long-term radio button gives "1", and anything else gives "2"; the value is
            // passed to the print form.
            if (m_objViewer.m_rdoLong.Checked)
            {
                strUserNo = "1";
            }
            else
            {
                strUserNo = "2";
            }
            DateTime dtBirth, dtSysDate;
            int intLong = 0; //长期医嘱
            int intTemp = 1; //临时医嘱

            foreach (DataGridViewRow row in m_objViewer.m_dtvPatients.Rows)
            {
                // Only a Tag cell of exactly "0" is skipped, so "1", "2" or an empty string all
                // count as selected.
                if (row.Cells["m_colTag"].Value.ToString() == "0")
                    continue;
                regId = row.Cells["m_colRegisterid_chr"].Value.ToString();
                inpatienid = row.Cells["m_colinpatientid_chr"].Value.ToString();
                strName = row.Cells["m_collastname_vchr"].Value.ToString();
                strSex = row.Cells["m_colsex_chr"].Value.ToString();
                strDepName = row.Cells["m_coldeptname_vchr"].Value.ToString();
                strBedNo = row.Cells["m_colbed_no"].Value.ToString();

                datetime = row.Cells["m_colINPATIENT_DAT"].Value.ToString();
                // A failed parse leaves DateTime.MinValue, which the check below turns into an
                // empty age.
                DateTime.TryParse(row.Cells["m_colBIRTH_DAT"].Value.ToString(), out dtBirth);

                DateTime.TryParse(row.Cells["m_colSysdate"].Value.ToString(), out dtSysDate);
                strAge = "";
                if (dtBirth == DateTime.MaxValue || dtBirth == DateTime.MinValue)
                {
                    strAge = "";
                }
                else
                {
                    // The newborn threshold is measured from now, while m_strCalAge works from the
                    // admission date. DateTime.Parse throws if INPATIENT_DAT does not parse.
                    TimeSpan tsp = DateTime.Now - dtBirth;
                  // Without braces, the else below belongs to the hjalriria check. For hzgcl the
                  // age is always calculated; for other hjalririas a patient born 30 days or less
                  // before now shows "新".
                  if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria !=jalmeDor.Base.Global.Data.enmHjalriria.hzgcl)
                    if (tsp.Days > 30)
                    {
                        
                        strAge = clsCalculateAge.m_strCalAge(dtBirth.ToString("yyyy-MM-dd"), DateTime.Parse(datetime), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                    else
                    {

                        strAge = "新";
                    }
                    else
                     strAge = clsCalculateAge.m_strCalAge(dtBirth.ToString("yyyy-MM-dd"), DateTime.Parse(datetime), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
                clsBIHOrder[] p_objItemArr;
                // Printing happens only when lngRes is positive and the array is non-null; an
                // empty order array still goes to the print form.
                long lngRes = m_objManage.GetOrderByRegisterId(regId, out p_objItemArr);
                if (lngRes > 0 && p_objItemArr != null)
                {//医嘱信息
                    

                        // One-row header table holding this patient's name, sex, age, area, bed
                        // and inpatient ID for the print form.
                        DataTable dtTitle = new DataTable();
                        dtTitle.Columns.Add("PATIENTNAME");
                        dtTitle.Columns.Add("PATIENTSEX");
                        dtTitle.Columns.Add("PATIENTAGE");
                        dtTitle.Columns.Add("CURRENTAREANAME");
                        dtTitle.Columns.Add("CURRENTBEDNO");
                        dtTitle.Columns.Add("INPATIENTID");

                        DataRow drTitle = dtTitle.NewRow();
                        drTitle["PATIENTNAME"] = strName;
                        drTitle["PATIENTSEX"] = strSex;
                        drTitle["PATIENTAGE"] = strAge;
                        drTitle["CURRENTAREANAME"] = strDepName;
                        drTitle["CURRENTBEDNO"] = strBedNo;
                        drTitle["INPATIENTID"] = inpatienid;

                        dtTitle.Rows.Add(drTitle);

                        dynamic dlg = null;

                        // The assembly is loaded from the startup folder on each selected patient.
                        // CreateInstance matches a constructor taking these seven arguments, with
                        // the type name matched case-insensitively.
                        Assembly pluginAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Doctor.Gui.dll");
                        dlg = pluginAssembly.CreateInstance("jalmeDor.Ipd.Doctor.Gui.frmPrintOrder", true,
                            BindingFlags.CreateInstance, null,
                            new Object[] { regId, dtTitle, m_objViewer.m_htOrderCate, p_objItemArr, m_objViewer.m_objSpecateVo,strUserNo,intTemp },
                            null, null);

                        // dynamic binds m_PrintListNoView at run time, so a missing method throws
                        // only when this line executes.
                        dlg.m_PrintListNoView();
                    
                }
            }
        }
        

        #region 辅助医嘱分类表
        /// <summary>
        /// 辅助医嘱分类
        /// </summary>
        private void m_Loadm_lngGetOrderCate()
        {
            long lngRes = 0;
            clsT_aid_bih_ordercate_VO[] objItemArr = null;
            lngRes = m_objManage.m_lngGetAidOrderCate(out objItemArr);
            // The table is cleared before filling, so a reload replaces the earlier contents.
            m_objViewer.m_htOrderCate.Clear();
            for (int i = 0; i < objItemArr.Length; i++)
            {
                // Where category IDs repeat, the first item wins and later ones are dropped.
                if (!m_objViewer.m_htOrderCate.ContainsKey(objItemArr[i].m_strORDERCATEID_CHR))
                {
                    m_objViewer.m_htOrderCate.Add(objItemArr[i].m_strORDERCATEID_CHR, objItemArr[i]);
                }
            }
        }
        #endregion

        #region  特殊医嘱分类表
        private void m_LoadGetSPECORDERCATE()
        {
            long lngRes = 0;

            // The out argument writes straight into the viewer's field, so PrintList sees it as
            // loaded on later calls unless the call leaves it null.
            lngRes = m_objManage.m_lngAddGetSPECORDERCATE(out m_objViewer.m_objSpecateVo);
        }

       
        

        #endregion
    }
}
