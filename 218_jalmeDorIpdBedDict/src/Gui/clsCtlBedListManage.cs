/*
 * Builds a ward tree and a per-ward bed statistics grid on a bed-list form, prints that grid, and
 * sends the grid's ward rows to an interface loaded at run time from an assembly in the startup
 * folder. Set_GUI_Apperance must run first, since every other method reaches the form through the
 * viewer field it sets. BuildAreaTree loads the ward array that GetAreaUsingInfo and
 * DeptTNAfterSelect depend on, and until it has, both do nothing. GetAreaUsingInfo fills the grid
 * with one row per ward plus a bold totals row. Print and the two upload methods read that grid
 * back by column name, so they reflect whatever it last showed.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using System.Reflection;
using System.Data;

namespace jalmeDor.Ipd.Bed.Dict.Gui
{
    public class clsCtlBedListManage : clsController_Base
    {
        private frmBedListManage m_objViewer;//主窗口
        /// <summary>
        /// Null until BuildAreaTree has loaded it, and GetAreaUsingInfo and DeptTNAfterSelect
        /// return early while it is null. Its order sets the order of the tree nodes and of the
        /// grid rows.
        /// </summary>
        private clsT_BSE_DEPTDESC_VO[] m_areaArr;//区域数组

        /// <summary>
        /// Keeps the form as the viewer for all later calls. The cast throws if the form is not a
        /// frmBedListManage.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmBedListManage)frmMDI_Child_Base_in;
        }

        #region 床位统计
        public void BuildAreaTree()
        {
            // This tag is the marker DeptTNAfterSelect looks for to show the whole-hospital
            // statistics.
            string strTagCode = "root";
            TreeNode tnrRoot = new TreeNode("全院");
            tnrRoot.Tag = strTagCode;
            tnrRoot.ImageIndex = 0;
            tnrRoot.SelectedImageIndex = 0;
            m_objViewer.m_trvDeptList.Nodes.Add(tnrRoot);

            clsDclBedManager objBedManager = new clsDclBedManager();
            // Ward nodes are added only when the call returns a positive value. Otherwise the tree
            // shows just the root, unexpanded.
            if (objBedManager.m_lngGetAreaInfo("WHERE ATTRIBUTEID = '0000003' AND STATUS_INT = 1 ", out m_areaArr) > 0)
            {
                if (m_areaArr.Length == 0)
                {
                    // An empty result leaves the root collapsed with no children.
                    return;
                }

                string strAreaID = "";

                for (int i = 0; i < m_areaArr.Length; i++)
                {
                    strAreaID = m_areaArr[i].m_strDEPTID_CHR;
                    TreeNode tnrArea = new TreeNode(m_areaArr[i].m_strDEPTNAME_VCHR);
                    // Ward nodes are tagged with the department ID, not the code.
                    // DeptTNAfterSelect does nothing for such nodes.
                    tnrArea.Tag = strAreaID;
                    tnrArea.ImageIndex = 0;
                    tnrArea.SelectedImageIndex = 1;
                    tnrRoot.Nodes.Add(tnrArea);
                }

                m_objViewer.m_trvDeptList.ExpandAll();
            }
        }

        public void DeptTNAfterSelect(TreeNode tn)
        {
            // Selecting a node before the ward list is loaded does nothing.
            if (m_areaArr == null) return;

            string strDeptID = tn.Tag.ToString();

            // Only the root, or a node with an empty tag, refreshes the grid. A ward node falls
            // through and leaves the current grid as it is.
            if (strDeptID == "" || strDeptID == "root")
            {
                GetAreaUsingInfo();
                return;
            }
        }
        /// <summary>
        /// 科室使用情况
        /// </summary>
        public void GetAreaUsingInfo()
        {
            // Clearing first means an empty or failed bed query leaves an empty grid rather than
            // stale rows. This happens even when the ward list is not loaded.
            m_objViewer.m_dgvDetail.Rows.Clear();

            if (m_areaArr == null) return;

            int intStdBedCount = 0;	//标准床位数
            int intBedCount = 0;	//开放床位数
            int intUsingBedCount = 0;	//使用床位数
            int intNumBedCount = 0;	//空床数
            int intNAddBedCount = 0;	//正常超床位数
            int intOLeaveBedCount = 0;	//留观超床位数

            // One reusable row buffer. Its nine slots are passed positionally to Rows.Add, so
            // their order must match the grid's columns: code, name, standard, open, normal extra,
            // observation extra, in use, empty, rate.
            string [] arrData = new string[9];

            clsDclBedManager dclBedManager = new clsDclBedManager();
            DataTable dtbBeds = new DataTable();
            // Rows, the totals row included, are built only when the call returns a positive value
            // and at least one bed comes back. Otherwise the grid stays empty.
            if (dclBedManager.GetAllBeds(out dtbBeds) > 0 && dtbBeds.Rows.Count > 0)
            {

                // Every ward in the array gets a row, even one with no beds. Such a row shows zero
                // counts, a blank standard count and 0.00%.
                for (int i = 0; i < m_areaArr.Length; i++)
                {                   
                    arrData[0] = m_areaArr[i].m_strCODE_VCHR;
                    arrData[1] = m_areaArr[i].m_strDEPTNAME_VCHR;

                    //设置数据来源视图
                    DataView Dv = new DataView(dtbBeds);

                    //筛选出当前分区的正式床位
                    Dv.RowFilter = "AREAID_CHR = '" + m_areaArr[i].m_strDEPTID_CHR + "' and CATEGORY_INT = 1";
                    if (Dv.Count > 0)
                    { 
                        // The standard bed count is read from the first formal bed of the ward
                        // only. An empty value there adds nothing to the total.
                        arrData[2] = Dv[0]["STDBED_COUNT_INT"].ToString();
                        if (!string.IsNullOrEmpty(arrData[2]))
                            intStdBedCount = intStdBedCount + int.Parse(arrData[2]);
                    }
                    else
                    {
                        arrData[2] = "";
                    }

                    //开放床位数
                    int intRow = Dv.Count;
                    // Open beds are the ward's category-1 beds only. Categories 2 and 3 are
                    // counted separately below.
                    arrData[3] = intRow.ToString();
                    intBedCount = intBedCount + intRow;

                    //筛选出当前分区的正常加床位
                    Dv.RowFilter = "AREAID_CHR = '" + m_areaArr[i].m_strDEPTID_CHR + "' and CATEGORY_INT = 2";
                    int intNCount = Dv.Count;
                    arrData[4] = intNCount.ToString();
                    intNAddBedCount = intNAddBedCount + intNCount;

                    //筛选出当前分区的留员加床位
                    Dv.RowFilter = "AREAID_CHR = '" + m_areaArr[i].m_strDEPTID_CHR + "' and CATEGORY_INT = 3";
                    int intOCount = Dv.Count;
                    arrData[5] = intOCount.ToString();
                    intOLeaveBedCount = intOLeaveBedCount + intOCount;

                    //筛选出当前分区的使用床位数
                    Dv.RowFilter = "AREAID_CHR = '" + m_areaArr[i].m_strDEPTID_CHR + "' and STATUS_INT not in(1,5) ";
                    // Beds in use and empty beds are counted by status alone, over every category
                    // of the ward.
                    int intUCount = Dv.Count;
                    arrData[6] = intUCount.ToString();
                    intUsingBedCount = intUsingBedCount + intUCount;                   

                    //空床
                    Dv.RowFilter = "AREAID_CHR = '" + m_areaArr[i].m_strDEPTID_CHR + "' and STATUS_INT in(1,5)";
                    int intOpenCount = Dv.Count;
                    arrData[7] = intOpenCount.ToString();
                    intNumBedCount = intNumBedCount + intOpenCount;

                    decimal decRate = 0;
                    // Example: 10 category-1 beds and 7 beds of any category with a status other
                    // than 1 or 5 give 7 / 10 * 100 = 70.00%. A ward with no category-1 beds shows
                    // 0.00% instead of dividing by zero.
                    if (intRow != 0)
                    {
                        decRate = (decimal)intUCount / (decimal)intRow * 100;
                    }
                    arrData[8] = decRate.ToString("0.00") + "%";
                    m_objViewer.m_dgvDetail.Rows.Add(arrData);
                }

                // A fresh buffer for the totals row. Its rate is recomputed from the summed
                // counts, not averaged from the ward rates: wards of 10 beds with 7 in use and 30
                // beds with 15 in use give 22 / 40 = 55.00%, not 60.00%.
                arrData = new string[9];
                arrData[0] = "";
                arrData[1] = "合　计";
                arrData[2] = intStdBedCount.ToString();
                arrData[3] = intBedCount.ToString();
                arrData[4] = intNAddBedCount.ToString();
                arrData[5] = intOLeaveBedCount.ToString();
                arrData[6] = intUsingBedCount.ToString();
                arrData[7] = intNumBedCount.ToString();

                decimal decAllRate = 0;
                if (intBedCount > 0)
                {
                    decAllRate = (decimal)intUsingBedCount / (decimal)intBedCount * 100;
                }
                arrData[8] = decAllRate.ToString("0.00") + "%";

                //插入统计行
                Font objFont = ((DataGridView)m_objViewer.m_dgvDetail).DefaultCellStyle.Font;
                // A bold copy of the grid's default font is applied to the last added row only,
                // which marks it as the totals row.
                objFont = new Font(objFont, FontStyle.Bold);
                int intRowIndex = ((DataGridView)m_objViewer.m_dgvDetail).Rows.Add(arrData);
                ((DataGridView)m_objViewer.m_dgvDetail).Rows[intRowIndex].DefaultCellStyle.Font = objFont;
            }           
            ((Control)m_objViewer.m_dgvDetail).Show();
            ((Control)m_objViewer.m_dgvDetail).BringToFront();

        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            // Nothing is printed when the grid has no rows, as after an empty bed query.
            if (m_objViewer.m_dgvDetail.Rows.Count == 0)
                return;

            // A missing column or a null cell value throws inside the loop and is shown in a
            // message box. The print call is then skipped.
            try
            {
                //获取统计数据
                m_objViewer.dsPrint.Reset();
                // The print store was reset above, so only the current grid is printed. Every grid
                // row, the totals row too, becomes a print row, and grid column names map onto the
                // store's lowercase fields, with addBed and visualBed going to addbeds and
                // visualbeds.
                foreach (DataGridViewRow dgvr in ((DataGridView)m_objViewer.m_dgvDetail).Rows)
                {
                    int intIndex = m_objViewer.dsPrint.InsertRow(0);
                    m_objViewer.dsPrint.SetItemString(intIndex, "areacode", dgvr.Cells["AreaCode"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "areaname", dgvr.Cells["AreaName"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "stdbedcount", dgvr.Cells["StdBedCount"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "openbeds", dgvr.Cells["OpenBeds"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "usingbeds", dgvr.Cells["UsingBeds"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "notusingbeds", dgvr.Cells["NotusingBeds"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "utilityrate", dgvr.Cells["UtilityRate"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "addbeds", dgvr.Cells["addBed"].Value.ToString());
                    m_objViewer.dsPrint.SetItemString(intIndex, "visualbeds", dgvr.Cells["visualBed"].Value.ToString());
                }

                m_objViewer.dsPrint.Print();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 医保床位信息上下传
        /// <summary>
        /// Builds a control XML and a data XML with one row per ward from the grid and passes both
        /// to an object created from an assembly loaded from the startup folder. It logs the
        /// request and reply, and returns true only when the call returns a positive value and a
        /// non-empty message. GetAreaUsingInfo must have filled the grid first. A missing assembly
        /// or type throws out of this method.
        /// </summary>
        public bool m_thNewDeptBedInfo()
        {
            //医保登陆参数
            StringBuilder YBLoginValue = new StringBuilder(256);
            // This control XML is passed as the last argument of the interface call.
            YBLoginValue.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            YBLoginValue.Append("<control>");
            YBLoginValue.Append("<yab003>0000</yab003>"); //主机构编码
            YBLoginValue.Append("</control>");

            //上传数据
            StringBuilder StrSaveList = new StringBuilder(256);
            object strPtr_Retrun = new object();
            object Ins_Code = new object();
            object strPtr_Msg = new object();
            object otrPtr_Dllretn = new object();
            object otrPtr_Err = new object();
            string m_DiseaseList = string.Empty;
            string AllBedCounts = string.Empty;
            //获取床位的总数
            clsDclNurseUnitBedManage ihnb = new clsDclNurseUnitBedManage();
            ihnb.m_lngGetBedTotalNum(out AllBedCounts);
            StrSaveList.Clear();

            StrSaveList.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            StrSaveList.Append("<data>");
            DataTable DT_ALL = new DataTable();
            //获取医保数据代码
            Assembly MyAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
            dynamic Cx = MyAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsCtl_Common");
            DT_ALL = Cx.m_mthGetYiBaoCodeInfoByTypeEx("yke411");
            DT_ALL = Cx.m_mthGetYiBaoCodeInfoByTypeEx("YKE414");
            StrSaveList.Append("<datasetks>");
            // The bound of Count - 1 skips the last grid row, which is the totals row that
            // GetAreaUsingInfo appends. An empty grid gives a bound of -1 and an empty dataset.
            for (int k = 0; k < this.m_objViewer.m_dgvDetail.Rows.Count - 1; k++)
            {
                // Each row carries the ward code, the ward name, the logged-in employee name in
                // two fields, the ward's open-bed count and the current time as yyyy-MM-dd
                // HH:mm:ss.
                StrSaveList.Append("<row>");
                StrSaveList.Append("<yke414>" + "02010600" + "</yke414>");
                StrSaveList.Append("<yke506>" + m_objViewer.m_dgvDetail.Rows[k].Cells["AreaCode"].Value.ToString() + "</yke506>");
                StrSaveList.Append("<yke415>" + m_objViewer.m_dgvDetail.Rows[k].Cells["AreaName"].Value.ToString() + "</yke415>");
                StrSaveList.Append("<yke416>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "</yke416>");
                StrSaveList.Append("<yke417>" + m_objViewer.m_dgvDetail.Rows[k].Cells["OpenBeds"].Value.ToString() + "</yke417>");
                StrSaveList.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + " </aae011>");
                StrSaveList.Append("<aae036>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae036>");
                StrSaveList.Append("</row>");
            }
            StrSaveList.Append("</datasetks>");
            StrSaveList.Append("</data>");
            dynamic objInsPublic = MyAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsInsGYYBPublic");
            // The call is late-bound through dynamic, so a wrong member name or argument shape
            // fails only at run time. The ref objects receive the call's outputs, and only the
            // message is read afterwards.
            long Ints_hrdc510Fuc = objInsPublic.m_lngCallYBInfterfaceExt("100", StrSaveList.ToString(), ref strPtr_Retrun, ref Ins_Code, ref strPtr_Msg, ref otrPtr_Dllretn, ref otrPtr_Err, YBLoginValue.ToString());
            clsLogText myLog = new clsLogText();
            // The request and reply are written through LogError on every call, whether it
            // succeeded or not.
            myLog.LogError("科室信息上传记录:" + StrSaveList.ToString() + "\r\n 返回：" + strPtr_Msg.ToString());

            // Success needs both a positive return value and a non-empty message.
            if (Ints_hrdc510Fuc > 0 && strPtr_Msg != null && !string.IsNullOrEmpty(strPtr_Msg.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Mirrors m_thNewDeptBedInfo but passes "101" as the first argument. For each ward row it
        /// sends only the ward code, operator name and time, and it judges success the same way.
        /// </summary>
        public bool m_thStopDeptBedInfo()
        {
            //医保登陆参数
            StringBuilder YBLoginValue = new StringBuilder(256);
            YBLoginValue.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            YBLoginValue.Append("<control>");
            YBLoginValue.Append("<yab003>0000</yab003>"); //主机构编码
            YBLoginValue.Append("</control>");

            //上传数据
            StringBuilder StrSaveList = new StringBuilder(256);
            object strPtr_Retrun = new object();
            object Ins_Code = new object();
            object strPtr_Msg = new object();
            object otrPtr_Dllretn = new object();
            object otrPtr_Err = new object();
            string m_DiseaseList = string.Empty;
            string AllBedCounts = string.Empty;
            //获取床位的总数
            clsDclNurseUnitBedManage ihnb = new clsDclNurseUnitBedManage();
            ihnb.m_lngGetBedTotalNum(out AllBedCounts);
            StrSaveList.Clear();

            StrSaveList.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            StrSaveList.Append("<data>");
            DataTable DT_ALL = new DataTable();
            //获取医保数据代码
            Assembly MyAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
            dynamic Cx = MyAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsCtl_Common");
            DT_ALL = Cx.m_mthGetYiBaoCodeInfoByTypeEx("yke411");
            DT_ALL = Cx.m_mthGetYiBaoCodeInfoByTypeEx("YKE414");
            StrSaveList.Append("<datasetks>");
            // Again stops before the last row, so the totals row is not sent.
            for (int k = 0; k < this.m_objViewer.m_dgvDetail.Rows.Count - 1; k++)
            {
                StrSaveList.Append("<row>");
                StrSaveList.Append("<yke414>" + "02010600" + "</yke414>");
                StrSaveList.Append("<yke506>" + m_objViewer.m_dgvDetail.Rows[k].Cells["AreaCode"].Value.ToString() + "</yke506>");
                StrSaveList.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + " </aae011>");
                StrSaveList.Append("<aae036>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae036>");
                StrSaveList.Append("</row>");
            }           
            StrSaveList.Append("</datasetks>");
            StrSaveList.Append("</data>");
            dynamic objInsPublic = MyAssembly.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsInsGYYBPublic");
            // Same late-bound call as the method above, so missing members surface as run-time
            // exceptions.
            long Ints_hrdc510Fuc = objInsPublic.m_lngCallYBInfterfaceExt("101", StrSaveList.ToString(), ref strPtr_Retrun, ref Ins_Code, ref strPtr_Msg, ref otrPtr_Dllretn, ref otrPtr_Err, YBLoginValue.ToString());
            clsLogText myLog = new clsLogText();
            // Logged with the same prefix as the method above, so the two calls are told apart in
            // the log only by their XML content.
            myLog.LogError("科室信息上传记录:" + StrSaveList.ToString() + "\r\n 返回：" + strPtr_Msg.ToString());

            if (Ints_hrdc510Fuc > 0 && strPtr_Msg != null && !string.IsNullOrEmpty(strPtr_Msg.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
