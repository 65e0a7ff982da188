/*
 * Runs a ward bed board and the clinical pathway of the selected patient for a frmCpManager form.
 * It loads the wards the user may see, lists the chosen ward's beds as icons filtered in memory by
 * department and bed type, and for a selected patient loads the pathway, its stages and each
 * stage's orders, treatments, nursing and record tasks into a second list. Selection state lives
 * in instance fields (m_strAreaID, m_strRegisterId, m_strCpId, m_intNowNode, m_intAllNode): the
 * loading methods set it, and the stage actions, satisfaction save, form print and drop-out read
 * it. Set_GUI_Apperance must run before any other method, because every method reaches the
 * controls through m_objViewer. Service calls create a proxy through clsServiceProxyFactory and
 * drop the reference in finally, and several actions load other assemblies from the startup folder
 * at run time and call them through dynamic or reflection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using jalmeDor;

namespace jalmeDor
{
    using Excel = Microsoft.Office.Interop.Excel;
    namespace Cp.Opr.Gui
    {
        /// <summary>
        /// Holds the ward, patient, pathway and stage selection between user actions. The stage
        /// actions check m_strRegisterId, m_strCpId and m_intNowNode before they do anything, so
        /// m_mthInitFrm must have loaded the patient first.
        /// </summary>
        public class clsCtl_CpManager : jalmeDor.Base.Gui.clsController_Base
        {
            #region 字段

            /// <summary>
            /// Ward id of the first selected row in m_lsvDept, set in
            /// m_mthDeptSelectedIndexChanged. It is the key for the bed query, the ward id passed
            /// to custom forms, and the department id handed to the pathway entry form.
            /// </summary>
            internal string m_strAreaID = "";
            /// <summary>
            /// Pathway id of the loaded patient, read from the first pathway row in m_mthInitFrm.
            /// An empty value means no pathway is loaded, and the print, drop-out, next-stage and
            /// stage entry actions then stop early.
            /// </summary>
            public string m_strCpId = string.Empty;
            /// <summary>
            /// Registration id of the selected bed's patient. Most actions read it again from the
            /// bed item's Tag before use, so it follows the current selection rather than the last
            /// load.
            /// </summary>
            public string m_strRegisterId = string.Empty;
            /// <summary>
            /// Inpatient number of the loaded patient, set in m_mthInitFrm and passed to the stage
            /// order generator opened by m_mthNextNode.
            /// </summary>
            public string m_strInPatientId = string.Empty;
            public string m_strHosFlag = string.Empty;
            /// <summary>
            /// Employee id of the logged-in user, cached by m_mthInit. It keys the ward list and is
            /// recorded as the doctor on drop-out, stage advance and pathway entry.
            /// </summary>
            public string m_strEmpId = string.Empty;
            /// <summary>
            /// Satisfaction text fetched for the patient in m_mthInitFrm. m_mthGetSatisfaction
            /// later maps it to a combo index.
            /// </summary>
            public string m_strSatisfaction = string.Empty;

            /// <summary>
            /// Every bed of the current ward from the last successful bed query. m_mthShowBedVO
            /// filters this cached list, so changing the department or bed-type filter needs no new
            /// service call.
            /// </summary>
            private List<jalmeDor.Ipd.ValueObject.clsBedManageVO> m_glsBedManageVO;
            /// <summary>
            /// Number of beds shown and number of those shown as empty. m_mthShowBedVO resets both
            /// on each pass, counts shown beds itself and leaves the empty count to m_mthFillItme.
            /// </summary>
            private int m_intBedCount; //病床
            private int m_intBedEmptyCount; //病床

            private bool p_blnPretect;

            /// <summary>
            /// Per-stage tables from m_lngCpGetAllInfoByNode, keyed by stage number. m_mthInitFrm
            /// clears it before refilling, because Dictionary.Add throws when the same stage key is
            /// added a second time.
            /// </summary>
            public System.Collections.Generic.Dictionary<int, DataTable> Dictionary = new System.Collections.Generic.Dictionary<int, DataTable>();
            /// <summary>
            /// Total stage count of the loaded pathway, parsed from cpnodecount_int. It sizes the
            /// stage list, and m_mthNextNode compares it with m_intNowNode to stop at the last
            /// stage.
            /// </summary>
            public int m_intAllNode = 0;      //路径节点个数
            /// <summary>
            /// One-based number of the patient's current stage. A list index i stands for stage i +
            /// 1, so the stage actions compare the selected index with m_intNowNode - 1.
            /// </summary>
            public int m_intNowNode = 0;
            /// <summary>
            /// The managed form. It stays null until Set_GUI_Apperance runs, and every other method
            /// reads controls through it.
            /// </summary>
            private frmCpManager m_objViewer = null;

            #endregion
            #region 构造方法
            public clsCtl_CpManager()
            {
            }
            #endregion

            #region 设置界面外观
            /// <summary>
            /// The base call runs first so the shared setup happens before the form is cast. A form
            /// of any type other than frmCpManager makes the cast throw InvalidCastException.
            /// </summary>
            public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
            {
                base.Set_GUI_Apperance(frmMDI_Child_Base_in);
                m_objViewer = (frmCpManager)frmMDI_Child_Base_in;
            }

            #endregion

            #region 加载
            /// <summary>
            /// Fills the department picker with all departments of the current hjalriria and trims
            /// the menu for nursing staff. When the service call fails the error is only logged,
            /// dtbAllDept stays null and the picker is left unbound.
            /// </summary>
            public void m_mthInit()
            {
                DataTable dtbAllDept = null;
                // Cached here because the ward query and later service records read m_strEmpId
                // rather than the global login object.
                m_strEmpId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    {
                        // The return code is not checked; only whether the out table came back
                        // non-null decides if the picker is bound.
                        clsCpBLL_Svc.m_lngGetAllArea(out dtbAllDept, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
                catch (Exception ero)
                {
                    Pub.Utility.clsLogText lobjLogText = new Pub.Utility.clsLogText();
                    lobjLogText.LogError("连接中间件clsCpSupported_Svc)操作异常，" + ero.Message);
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
                //加载科室下拉列表框
                if (dtbAllDept != null)
                {
                    // Four filter columns: id with width 0, then code, pinyin code and name at
                    // widths 50, 60 and 120. The id column is also the ValueMember, so
                    // SelectedValue returns deptid_chr.
                    Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] aryFilterColumn_Archive = new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]
                    {
                        new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0)
                        , new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50)
                        , new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60)
                        , new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门", 120)
                    };
                    this.m_objViewer.m_txtDeptName.Columns.AddRange(aryFilterColumn_Archive);
                    this.m_objViewer.m_txtDeptName.ValueMember = "deptid_chr";
                    this.m_objViewer.m_txtDeptName.DisplayMember = "deptname_vchr";
                    this.m_objViewer.m_txtDeptName.DataSource = dtbAllDept;
                    this.m_objViewer.m_txtDeptName.IsEnterShow = true;
                    // Only the local reference is cleared; the picker keeps the table as its
                    // DataSource.
                    dtbAllDept = null;
                }

                // When the technical rank contains one of the two nursing rank words, only the
                // nurse work entry stays in the menu and the variation, stage order and doctor
                // work items are hidden. For any other rank the items keep the visibility the form
                // gives them.
                string TechnicalRank = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strTechnicalRank;
                if (TechnicalRank.Contains("护师") || TechnicalRank.Contains("护士"))
                {
                    this.m_objViewer.toolsmNurseMark.Visible = true;
                    this.m_objViewer.toolsmVariaEntry.Visible = false;
                    this.m_objViewer.toolsmNodeOrder.Visible = false;
                    this.m_objViewer.toolsmCureMark.Visible = false;
                }
            }

            #endregion

            #region 病床信息
            /// <summary>
            /// Lists the wards the current employee may see, selects one and loads its beds. The
            /// ward chosen is the one whose id equals the form's m_strDEPTID_CHR, or the first ward
            /// when that value is empty. m_mthDeptSelectedIndexChanged then does the loading.
            /// </summary>
            public void m_FillDepartListView()
            {
                this.m_objViewer.m_lsvDept.Items.Clear();

                Ipd.ValueObject.clsAreaInfoVO[] dataStruct = null;
                long result = -1;
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    {


                        result = clsCpBLL_Svc.m_lngGetAreaList(m_strEmpId, out dataStruct, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
                catch (Exception ero)
                {
                    Pub.Utility.clsLogText lobjLogText = new Pub.Utility.clsLogText();
                    lobjLogText.LogError("连接中间件clsCpSupported_Svc)操作异常，" + ero.Message);
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
                // A positive result is treated as success. With zero or a negative result the list
                // stays empty and the selection step below is skipped.
                if (result > 0)
                {

                    int i = 0;
                    // Builds all items first and adds them in one AddRange. Each Tag keeps the
                    // clsAreaInfoVO so the selection code can read the ward id back.
                    ListViewItem[] lvia = new ListViewItem[dataStruct.Length];
                    ListViewItem lvi;
                    foreach (Ipd.ValueObject.clsAreaInfoVO stu in dataStruct)
                    {
                        lvi = new ListViewItem(stu.m_strCODE_VCHR);
                        lvi.SubItems.Add(stu.m_strDEPTNAME_VCHR);
                        lvi.Tag = stu;
                        lvia[i] = lvi;
                        i++;
                    }
                    this.m_objViewer.m_lsvDept.Items.AddRange(lvia);
                }

                if (this.m_objViewer.m_lsvDept.Items.Count > 0)
                {
                    // When a preferred ward is set but no row matches, nothing is selected, and
                    // the load that follows only toggles the cursor.
                    if (this.m_objViewer.m_strDEPTID_CHR != "")
                    {
                        for (int i = 0; i < this.m_objViewer.m_lsvDept.Items.Count; i++)
                        {
                            Ipd.ValueObject.clsAreaInfoVO clsIAMBll_VO = (Ipd.ValueObject.clsAreaInfoVO)this.m_objViewer.m_lsvDept.Items[i].Tag;
                            if (clsIAMBll_VO.m_strDEPTID_CHR == this.m_objViewer.m_strDEPTID_CHR)
                            {
                                // Every matching row is selected and the loop keeps going. When
                                // several match, later code reads only SelectedItems[0].
                                this.m_objViewer.m_lsvDept.Items[i].Selected = true;
                            }
                        }

                    }
                    else
                    {
                        this.m_objViewer.m_lsvDept.Items[0].Selected = true;

                    }
                    //获取病床信息

                    m_mthDeptSelectedIndexChanged();
                }
            }

            /// <summary>
            /// Loads the first selected ward. It stores the ward id, shows the ward name, rebuilds
            /// the department filter for that ward and then reloads its beds. With no ward selected
            /// it only switches the cursor.
            /// </summary>
            public void m_mthDeptSelectedIndexChanged()
            {
                this.m_objViewer.Cursor = Cursors.WaitCursor;

                if (this.m_objViewer.m_lsvDept.SelectedItems.Count > 0)
                {
                    Ipd.ValueObject.clsAreaInfoVO clsIAMBll_VO = (Ipd.ValueObject.clsAreaInfoVO)this.m_objViewer.m_lsvDept.SelectedItems[0].Tag;
                    // Must be set before m_mthGetBidInfoByArearID runs, because that method reads
                    // m_strAreaID as its query key rather than taking a parameter.
                    m_strAreaID = clsIAMBll_VO.m_strDEPTID_CHR;

                    this.m_objViewer.m_lblPatientArea.Text = clsIAMBll_VO.m_strDEPTNAME_VCHR;

                    //解放科室下拉列表框
                    m_mthGetShortDeptList();

                    // Runs after the department filter has been reset to "%", so the first bed
                    // view of a ward shows every department. If the filter rebuild returned early,
                    // the previous filter value still applies.
                    m_mthGetBidInfoByArearID();

                }
                this.m_objViewer.Cursor = Cursors.Default;
            }

            #region 解放科室下拉列表框

            /// <summary>
            /// 解放科室下拉列表框
            /// </summary>
            public void m_mthGetShortDeptList()
            {
                // Rebuilds the department picker for the selected ward. It puts a leading "全部" row
                // with id "%" first, then each related department whose flag is "0". It reads
                // SelectedItems[0] directly, so a ward must be selected when it is called.
                Ipd.ValueObject.clsDeptBaseInfoVO[] objClass = null;
                Ipd.ValueObject.clsAreaInfoVO clsIAMBll_VO = (Ipd.ValueObject.clsAreaInfoVO)this.m_objViewer.m_lsvDept.SelectedItems[0].Tag;
                //获取该科室信息（当前科室和当前科室的关联科室）
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;
                Int64 lngRes = 0;
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    {
                        lngRes = clsCpBLL_Svc.m_lngGetShortDeptList(clsIAMBll_VO.m_strDEPTID_CHR, out objClass, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
                catch (Exception ero)
                {

                    Pub.Utility.clsLogText lobjLogText = new Pub.Utility.clsLogText();
                    lobjLogText.LogError("连接中间件clsCpSupported_Svc)操作异常，" + ero.Message);
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
                // Only a negative result aborts, leaving the old picker in place. A zero result
                // with no departments still installs a list that holds just the "全部" row.
                if (lngRes < 0)
                {
                    return;
                }
                DataTable dtbDeptMultipleInfo = new DataTable();
                dtbDeptMultipleInfo.Columns.Add("DeptNo");
                dtbDeptMultipleInfo.Columns.Add("flag");
                dtbDeptMultipleInfo.Columns.Add("code_vchr");
                dtbDeptMultipleInfo.Columns.Add("deptid_chr");
                dtbDeptMultipleInfo.Columns.Add("deptname_vchr");
                dtbDeptMultipleInfo.Columns.Add("pycode_chr");
                dtbDeptMultipleInfo.Columns.Add("wbcode_chr");

                DataRow dr = null; ;
                dr = dtbDeptMultipleInfo.NewRow();
                // The "全部" row takes DeptNo 0 and id "%". "%" is the value m_mthShowBedVO treats
                // as no department filter.
                dr["DeptNo"] = 0;
                dr["flag"] = "";
                dr["code_vchr"] = "%";
                dr["deptid_chr"] = "%";
                dr["deptname_vchr"] = "全部";
                dr["pycode_chr"] = "";
                dr["wbcode_chr"] = "";
                dtbDeptMultipleInfo.Rows.Add(dr);

                if (objClass != null && objClass.Length > 0)
                {
                    // The loop runs 1-based, so DeptNo keeps each department's position in the
                    // service array even when rows are skipped. For example, if only the second
                    // and fourth entries have flag "0", the rows get DeptNo 2 and 4.
                    for (int i = 1; i <= objClass.Length; i++)
                    {
                        if (objClass[i - 1].m_strFlag.ToString().Trim() == "0")
                        {
                            dr = dtbDeptMultipleInfo.NewRow();
                            dr["DeptNo"] = i;
                            dr["flag"] = objClass[i - 1].m_strFlag.ToString().Trim();
                            dr["code_vchr"] = objClass[i - 1].m_strCode_vchr.ToString().Trim();
                            dr["deptid_chr"] = objClass[i - 1].m_strDeptId_chr.ToString().Trim();
                            dr["deptname_vchr"] = objClass[i - 1].m_strDeptName_vchr.ToString().Trim();
                            dr["pycode_chr"] = objClass[i - 1].m_strPYCode_chr.ToString().Trim();
                            dr["wbcode_chr"] = objClass[i - 1].m_strWBCode_chr.ToString().Trim();
                            dtbDeptMultipleInfo.Rows.Add(dr);
                        }
                    }
                }

                if (dtbDeptMultipleInfo != null)
                {
                    // Clears the columns added by m_mthInit or by a previous ward before the same
                    // four are added again.
                    this.m_objViewer.m_txtDeptName.Columns.Clear();
                    Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] aryFilterColumn_Archive = new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]
                    {
                             new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","部门ID", 0),
                             new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编号", 50),
                             new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码", 60),
                             new Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","部门", 120)
                    };
                    this.m_objViewer.m_txtDeptName.Columns.AddRange(aryFilterColumn_Archive);
                    this.m_objViewer.m_txtDeptName.ValueMember = "deptid_chr";
                    this.m_objViewer.m_txtDeptName.DisplayMember = "deptname_vchr";
                    this.m_objViewer.m_txtDeptName.DataSource = dtbDeptMultipleInfo;
                    this.m_objViewer.m_txtDeptName.IsEnterShow = true;
                    // Selects the "全部" row, so m_mthShowBedVO starts without a department filter.
                    this.m_objViewer.m_txtDeptName.SelectedValue = "%";
                }
            }

            #endregion
            #region 解放病床信息方法
            /// <summary>
            /// 病床信息
            /// </summary>
            public void m_mthGetBidInfoByArearID()
            {
                // Fetches the beds of m_strAreaID into m_glsBedManageVO and redraws them through
                // m_mthShowBedVO. On failure or an empty result it shows an error box; the list is
                // already cleared, and the cache still holds the previous ward's beds.
                this.m_objViewer.m_lsvBedInfo.Items.Clear();

                jalmeDor.Ipd.ValueObject.clsBedManageVO[] objClass = null;

                long intResult = 0;

                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    {
                        intResult = clsCpBLL_Svc.m_lngGetBedInfoByArearID(m_strAreaID, out objClass, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
                catch (Exception ero)
                {
                    Pub.Utility.clsLogText lobjLogText = new Pub.Utility.clsLogText();
                    lobjLogText.LogError("连接中间件clsHISBeInHjalririaNoTransation_Svc)操作异常，" + ero.Message);
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
                if (intResult > 0)
                {
                    // Copies the array into the cache list, which replaces the previous ward's
                    // beds.
                    m_glsBedManageVO = new List<jalmeDor.Ipd.ValueObject.clsBedManageVO>(objClass);

                    // Index 0 matches none of the sex or hide branches in m_mthShowBedVO, so every
                    // bed of the chosen department is shown.
                    this.m_objViewer.m_cboBedType.SelectedIndex = 0;

                    m_mthShowBedVO();
                }
                else
                {
                    MessageBox.Show("获取床位信息失败！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Redraws the bed list from the cached m_glsBedManageVO using the department picker
            /// and the bed-type combo, then writes the shown and empty counts to the labels.
            /// BeginUpdate and EndUpdate sit in try/finally, so EndUpdate still runs on the early
            /// return and on exceptions.
            /// </summary>
            internal void m_mthShowBedVO()
            {
                // An empty picker value is treated like "%", meaning no department filter.
                string strDeptID = this.m_objViewer.m_txtDeptName.SelectedValue;
                if (String.IsNullOrEmpty(strDeptID))
                {
                    strDeptID = "%";
                }
                // Bed-type index: 1 keeps male beds, 2 keeps female beds, 4 hides every bed, and
                // any other index, 0 and 3 included, applies no sex filter.
                int intIndex = this.m_objViewer.m_cboBedType.SelectedIndex;

                try
                {
                    this.m_objViewer.m_lsvBedInfo.BeginUpdate();
                    this.m_objViewer.m_lsvBedInfo.Items.Clear();
                    if (m_glsBedManageVO == null || m_glsBedManageVO.Count <= 0)
                    {
                        return;
                    }
                    // The counters are reset only after the empty-cache check, so with no beds the
                    // labels keep the text of the previous pass.
                    m_intBedCount = 0;
                    m_intBedEmptyCount = 0;
                    foreach (jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp in m_glsBedManageVO)
                    {
                        // Filters on the bed's own department m_strDefaultDeptId, not on the
                        // patient's current department.
                        if (strDeptID != "%")
                        {
                            if (doOrderTemp.m_strDefaultDeptId != strDeptID)
                            {
                                continue;
                            }
                        }
                        // Compares the bed record's m_strSEX_CHR as text, so a bed whose value is
                        // neither of the two accepted values is hidden under both sex filters.
                        if (intIndex == 1)
                        {
                            if (doOrderTemp.m_strSEX_CHR != "男")
                            {
                                continue;
                            }
                        }
                        else if (intIndex == 2)
                        {
                            if (doOrderTemp.m_strSEX_CHR != "女")
                            {
                                continue;
                            }
                        }
                        else if (intIndex == 4)
                        {
                            continue;
                        }

                        ListViewItem lviTemp = null;
                        // Status "2" or "6" marks an occupied bed; its label shows the bed code
                        // and the patient name. Any other status shows only the code.
                        if (doOrderTemp.m_strSTATUS_INT == "2" || doOrderTemp.m_strSTATUS_INT == "6")
                        {
                            lviTemp = new ListViewItem(doOrderTemp.m_strCODE_CHR + " " + doOrderTemp.m_strNAME_VCHR);
                        }
                        else
                        {
                            lviTemp = new ListViewItem(doOrderTemp.m_strCODE_CHR);
                        }

                        // Adds 18 blank subitems, giving subitems 0 to 18, so m_mthFillItme can
                        // write by index up to 18 without going out of range.
                        for (int intCounter = 1; intCounter <= 18; intCounter++)
                        {
                            lviTemp.SubItems.Add("");
                        }

                        this.m_mthFillItme(lviTemp, doOrderTemp);

                        this.m_objViewer.m_lsvBedInfo.Items.Add(lviTemp);
                        // Counts every bed that passes the filters, occupied or not.
                        m_intBedCount++;
                    }
                    this.m_objViewer.m_lblBedNumber.Text = m_intBedCount.ToString();
                    this.m_objViewer.m_lblEmptyBedNumber.Text = m_intBedEmptyCount.ToString();
                }
                catch (Exception ero)
                {
                    // Any exception during the redraw is shown in a message box. Items added
                    // before the failure stay in the list.
                    MessageBox.Show(ero.Message, "床位管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    this.m_objViewer.m_lsvBedInfo.EndUpdate();

                }
            }

            /// <summary>
            /// Writes one bed into its list item: fixed columns, icon, tooltip, back colour and
            /// Tag. Occupied beds (status "2" or "6") get patient columns 2 to 17 and a state-based
            /// icon. Every other bed gets icon 0, and all of them except status "4" raise
            /// m_intBedEmptyCount.
            /// </summary>
            private void m_mthFillItme(ListViewItem lviTemp, jalmeDor.Ipd.ValueObject.clsBedManageVO bedManageVO)
            {
                lviTemp.ToolTipText = "当前床位信息：\r\n";
                lviTemp.ToolTipText += " 床　　号：" + bedManageVO.m_strCODE_CHR + "\r\n";

                // Subitems 1, 13 and 18 are written for every bed: bed code, bed fee item with its
                // rate, and the raw status code.
                lviTemp.SubItems[1].Text = bedManageVO.m_strCODE_CHR;
                lviTemp.SubItems[13].Text = bedManageVO.m_strITEMNAME_VCHR + " " + bedManageVO.m_strRATE_MNY + "(元)";
                lviTemp.SubItems[18].Text = bedManageVO.m_strSTATUS_INT;
                //病床为使用，病人为预住院状态或出院结算状态
                if (bedManageVO.m_strSTATUS_INT == "2" || bedManageVO.m_strSTATUS_INT == "6")
                {
                    // Appends the doctor in parentheses and the leave or pre-discharge suffix on a
                    // new line, for example "12 X" becomes "12 X\r\n(Y)(请假)". The "(" added here
                    // is the marker that m_mthInitFrm and m_saveInfo test to tell a patient bed
                    // from an empty one.
                    lviTemp.Text = lviTemp.Text + "\r\n" + "(" + bedManageVO.m_strMAINDOC + ")" + m_intPatientStatus(bedManageVO.m_strPSTATUS_INT);
                    lviTemp.SubItems[2].Text = bedManageVO.m_strINPATIENTID_CHR;
                    lviTemp.SubItems[3].Text = bedManageVO.m_strNAME_VCHR + m_intPatientStatus(bedManageVO.m_strPSTATUS_INT);
                    lviTemp.SubItems[4].Text = bedManageVO.m_strSEX_CHR;
                    // TryParse replaces the DateTime.Now seed. When the admission date parses, the
                    // age is worked out at admission from the birth date; otherwise the column
                    // reads "未知年龄".
                    DateTime dtmCurr = DateTime.Now;
                    if (DateTime.TryParse(bedManageVO.m_strINPATIENT_DAT, out dtmCurr))
                    {
                        lviTemp.SubItems[5].Text = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(bedManageVO.m_strBIRTH_DAT, dtmCurr, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                    else
                    {
                        lviTemp.SubItems[5].Text = "未知年龄";
                    }
                    lviTemp.SubItems[6].Text = strGetState(bedManageVO.m_strSTATE_INT);
                    lviTemp.SubItems[7].Text = bedManageVO.m_strMAINDOC;
                    lviTemp.SubItems[8].Text = bedManageVO.m_strICD10DIAGTEXT_VCHR;
                    lviTemp.SubItems[9].Text = bedManageVO.m_strINPATIENT_DAT;
                    lviTemp.SubItems[10].Text = bedManageVO.m_strPAYTYPENAME_VCHR;
                    lviTemp.SubItems[11].Text = bedManageVO.m_strNURSECATE;
                    lviTemp.SubItems[12].Text = bedManageVO.m_strEATDICCATE;
                    lviTemp.SubItems[14].Text = bedManageVO.m_strCurrentDeptId;
                    lviTemp.SubItems[15].Text = bedManageVO.m_strCurrentDeptName;
                    lviTemp.SubItems[16].Text = bedManageVO.m_strDefaultDeptId;
                    lviTemp.SubItems[17].Text = bedManageVO.m_strDefaultDeptName;


                    if (bedManageVO.m_strINTERNALFLAG_INT == "2")
                    {
                        p_blnPretect = true;
                    }
                    //用病人的状态计算显示的图标 使用中
                    lviTemp.ImageIndex = intDisplayImageIndex(bedManageVO.m_strSTATE_INT, bedManageVO.m_strSEX_CHR, bedManageVO.m_intNurseClass);
                    // The tooltip lists the patient details line by line, each ending in "\r\n"
                    // except the last department line.
                    lviTemp.ToolTipText += " 住 院 号：" + bedManageVO.m_strINPATIENTID_CHR + "\r\n";
                    lviTemp.ToolTipText += " 病人姓名：" + bedManageVO.m_strNAME_VCHR + m_intPatientStatus(bedManageVO.m_strPSTATUS_INT) + "\r\n";
                    lviTemp.ToolTipText += " 病人性别：" + bedManageVO.m_strSEX_CHR + "\r\n";
                    lviTemp.ToolTipText += " 病人年龄：" + lviTemp.SubItems[5].Text + "\r\n";
                    lviTemp.ToolTipText += " 病情状态：" + strGetState(bedManageVO.m_strSTATE_INT) + "\r\n";
                    lviTemp.ToolTipText += " 主治医生：" + bedManageVO.m_strMAINDOC + "\r\n";
                    lviTemp.ToolTipText += " 门诊医生：" + bedManageVO.m_strMZDoctor + "\r\n";
                    lviTemp.ToolTipText += " 病人当前科室：" + bedManageVO.m_strCurrentDeptName + "\r\n";
                    lviTemp.ToolTipText += " 门诊诊断：" + bedManageVO.m_strMZDIAGNOSEID_CHR + "\r\n";
                    lviTemp.ToolTipText += " 入院时间：" + bedManageVO.m_strINPATIENT_DAT + "\r\n";
                    lviTemp.ToolTipText += " 费用类别：" + bedManageVO.m_strPAYTYPENAME_VCHR + "\r\n";
                    lviTemp.ToolTipText += " 护理级别：" + bedManageVO.m_strNURSECATE + "\r\n";
                    lviTemp.ToolTipText += " 饮食类型：" + bedManageVO.m_strEATDICCATE + "\r\n";
                    lviTemp.ToolTipText += " 床 位 费：" + bedManageVO.m_strITEMNAME_VCHR + " " + bedManageVO.m_strRATE_MNY + "(元)" + "\r\n";
                    lviTemp.ToolTipText += " 空 调 费：" + bedManageVO.m_strAIRCHARGEITEM + " " + bedManageVO.m_strAIRRATE_MNY + "(元)" + "\r\n";
                    lviTemp.ToolTipText += " 床位所属科室：" + bedManageVO.m_strDefaultDeptName;
                    // Back colour follows m_intCpStatus: 0 paints the bed red, 1 or -1 paints it
                    // green-yellow, and any other value keeps the default colour.
                    if (bedManageVO.m_intCpStatus == 0)
                    {
                        lviTemp.BackColor = Color.Red;
                    }
                    else if (bedManageVO.m_intCpStatus == 1 || bedManageVO.m_intCpStatus == -1)
                    {
                        lviTemp.BackColor = Color.GreenYellow;
                    }
                    // The VO is kept on the item. m_mthInitFrm, m_saveInfo, the drop-out and stage
                    // actions and the report launchers all read registration and inpatient ids
                    // from this Tag.
                    lviTemp.Tag = bedManageVO;
                }
                else
                {
                    // Status "4" beds show the m_strWRAPBED text with "包床" in parentheses and are
                    // not counted as empty.
                    if (bedManageVO.m_strSTATUS_INT == "4")//包床
                    {
                        lviTemp.Text = lviTemp.Text + "\n" + "(" + bedManageVO.m_strWRAPBED + "包床" + ")";
                        lviTemp.ToolTipText += " 病床状态: 包床\r\n";
                    }
                    else
                    {
                        lviTemp.ToolTipText += " 病床状态: 空床\r\n";
                        // Every bed that is not occupied and not status "4" is counted as empty.
                        m_intBedEmptyCount++;
                    }
                    // All unoccupied beds share icon 0, whatever their sex or nurse class.
                    lviTemp.ImageIndex = 0;
                    lviTemp.ToolTipText += " 病床性别: " + bedManageVO.m_strSEXNAME + "\r\n";
                    lviTemp.ToolTipText += " 病床性质: " + bedManageVO.m_strCATEGORYNAME + "\r\n";
                    lviTemp.ToolTipText += " 床 位 费：" + bedManageVO.m_strITEMNAME_VCHR + " " + bedManageVO.m_strRATE_MNY + "(元)" + "\r\n";
                    lviTemp.ToolTipText += " 空 调 费：" + bedManageVO.m_strAIRCHARGEITEM + " " + bedManageVO.m_strAIRRATE_MNY + "(元)" + "\r\n";
                    lviTemp.ToolTipText += " 床位所属科室：" + bedManageVO.m_strDefaultDeptName;
                    lviTemp.Tag = bedManageVO;
                }
            }

            /// <summary>
            /// 显示病床图片
            /// </summary>
            /// <param name="Status">病床状态</param>
            /// <param name="Sex">性别</param>
            /// <param name="p_intNurseClass">护理等级</param>
            private int intDisplayImageIndex(string Status, string Sex, int p_intNurseClass)
            {

                // Chooses an icon from the illness state code, sex and nurse class. Sex "女" uses
                // 16 to 30 and any other sex uses 1 to 15, so each female icon is the male one
                // plus 15. Nurse class 2, 3, 0, other and 1 pick the triples starting at 1, 4, 7,
                // 10 and 13, and state "2", "1" and "3" add 0, 1 and 2. For example, state "1",
                // female, class 3 gives 4 + 1 + 15 = 20. Any state other than "1" to "3" gives 0.
                if (Status == "3") 
                {
                    if (Sex == "女")
                    {

                        if (p_intNurseClass == 0)
                        {
                            return 24;
                        }
                        else if (p_intNurseClass == 3)
                        {
                            return 21;
                        }
                        else if (p_intNurseClass == 2)
                        {
                            return 18;
                        }
                        else if (p_intNurseClass == 1)
                        {
                            return 30;
                        }
                        else
                        {
                            return 27;
                        }

                    }
                    else
                    {
                        if (p_intNurseClass == 0)
                        {
                            return 9;
                        }
                        else if (p_intNurseClass == 3)
                        {
                            return 6;
                        }
                        else if (p_intNurseClass == 2)
                        {
                            return 3;
                        }
                        else if (p_intNurseClass == 1)
                        {
                            return 15;
                        }
                        else
                        {
                            return 12;
                        }
                    }


                }
                else if (Status == "2")
                {
                    if (Sex == "女")
                    {
                        if (p_intNurseClass == 0)
                        {
                            return 22;
                        }
                        else if (p_intNurseClass == 3)
                        {
                            return 19;
                        }
                        else if (p_intNurseClass == 2)
                        {
                            return 16;
                        }
                        else if (p_intNurseClass == 1)
                        {
                            return 28;
                        }
                        else
                        {
                            return 25;
                        }
                    }
                    else
                    {
                        if (p_intNurseClass == 0)
                        {
                            return 7;
                        }
                        else if (p_intNurseClass == 3)
                        {
                            return 4;
                        }
                        else if (p_intNurseClass == 2)
                        {
                            return 1;
                        }
                        else if (p_intNurseClass == 1)
                        {
                            return 13;
                        }
                        else
                        {
                            return 10;
                        }
                    }
                }
                else if (Status == "1")
                {
                    if (Sex == "女")
                    {
                        if (p_intNurseClass == 0)
                        {
                            return 23;
                        }
                        else if (p_intNurseClass == 3)
                        {
                            return 20;
                        }
                        else if (p_intNurseClass == 2)
                        {
                            return 17;
                        }
                        else if (p_intNurseClass == 1)
                        {
                            return 29;
                        }
                        else
                        {
                            return 26;
                        }
                    }
                    else
                    {
                        if (p_intNurseClass == 0)
                        {
                            return 8;
                        }
                        else if (p_intNurseClass == 3)
                        {
                            return 5;
                        }
                        else if (p_intNurseClass == 2)
                        {
                            return 2;
                        }
                        else if (p_intNurseClass == 1)
                        {
                            return 14;
                        }
                        else
                        {
                            return 11;
                        }
                    }
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// 显示病情状态
            /// </summary>
            private string strGetState(string p_strState)
            {
                // Maps the illness state code "1", "2" or "3" to its label; any other code, null
                // included, gives an empty string, so the column and tooltip line stay blank.
                switch (p_strState)
                {
                    case "1":
                        return "危";
                    case "2":
                        return "急";
                    case "3":
                        return "普通";
                    default:
                        return "";
                }
            }

            /// <summary>
            /// 获取病人状态
            /// </summary>
            private string m_intPatientStatus(string p_strFlag)
            {
                // Returns a text suffix, not a number: "2" gives "(预出院)", "4" gives "(请假)", and
                // any other code gives "". The suffix is appended to the patient name in the
                // label, column 3 and the tooltip.
                switch (p_strFlag)
                {
                    case "2":
                        return "(预出院)";
                    case "4":
                        return "(请假)";
                    default:
                        return "";

                }
            }
            #endregion
            #endregion

            #region 当前临床路径
            /// <summary>
            /// Loads the selected bed's patient pathway into the labels and lsvCpProcess, and sets
            /// m_strCpId, m_intAllNode and m_intNowNode for the stage actions. It acts only when
            /// the focused item's text contains "(", the marker m_mthFillItme adds to occupied and
            /// wrapped beds. With no pathway the display is blanked and m_strCpId stays empty.
            /// </summary>
            public void m_mthInitFrm()
            {
                if (m_objViewer.m_lsvBedInfo.SelectedItems.Count <= 0)
                {
                    return;
                }
                if (m_objViewer.m_lsvBedInfo.FocusedItem.Text.Contains("("))
                {
                    jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
                    // Registration and inpatient ids are stored before any service call, so they
                    // follow the selection even when the pathway load fails.
                    m_strRegisterId = doOrderTemp.m_strREGISTERID_CHR;
                    m_strInPatientId = doOrderTemp.m_strINPATIENTID_CHR;
                if (doOrderTemp.m_strNAME_VCHR != "")
                {
                    this.m_objViewer.lblSelectedPat.Text = doOrderTemp.m_strCODE_CHR + "床 + " + doOrderTemp.m_strNAME_VCHR + " + " + m_strInPatientId;
                }
                else
                {
                    this.m_objViewer.lblSelectedPat.Text = "所选病人";
                }
                long result = -1;

                // Display and m_strCpId are reset before loading, so a failed or empty load leaves
                // no earlier patient's pathway on screen or in state.
                this.m_objViewer.lblCpName.Text = "";
                this.m_objViewer.lblIcd.Text = "";
                this.m_objViewer.lblCpDiag.Text = "";
                this.m_objViewer.lsvCpProcess.Items.Clear();
                m_strCpId = string.Empty;

                DataTable dtOrderInfo = null;
                DataTable dtbVaritionInfo = null;
                DataTable dtbNurseWorkInfo = null;
                DataTable dtPatientCpInfo = null;
                DataTable dtCpInfo = null;
                DataTable dtPatientNodeInfo = null;
                DataTable dtbVariationEntryInfo = null;

                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    {
                        // One call returns seven tables: pathway definition, patient pathway,
                        // orders, treatments, nursing work, patient stages and record entries, all
                        // filtered below by stage number.
                        result = clsCpBLL_Svc.m_lngCpGetAllInfoByRegisterId(this.m_strRegisterId, out dtCpInfo, out dtPatientCpInfo, out dtOrderInfo, out dtbVaritionInfo, out dtbNurseWorkInfo, out dtPatientNodeInfo, out dtbVariationEntryInfo, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        Cp.ValueObject.clsCpDict_VO clsCpDictVO = new Cp.ValueObject.clsCpDict_VO();

                        this.m_strSatisfaction = string.Empty;
                        result = clsCpBLL_Svc.m_lngCpGetSatiscation(this.m_strRegisterId, out this.m_strSatisfaction, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }

                    // With no pathway row or no patient pathway table, the display is blanked and
                    // the satisfaction combo is set to -1 before returning; finally still drops
                    // the proxy.
                    if (dtCpInfo == null || dtCpInfo.Rows.Count <= 0 || dtPatientCpInfo == null)
                    {
                        this.m_objViewer.lblCpName.Text = "";
                        this.m_objViewer.lblIcd.Text = "";
                        this.m_objViewer.lblCpDiag.Text = "";
                        this.m_objViewer.lsvCpProcess.Items.Clear();
                        this.m_objViewer.m_cboSatisfaction.SelectedIndex = -1;
                        m_strCpId = string.Empty;
                        return;
                    }
                    // Only the first pathway row is used for the id, name, ICD code, diagnosis and
                    // stage count.
                    m_strCpId = dtCpInfo.Rows[0]["cpid_vchr"].ToString();
                    this.m_objViewer.lblCpName.Text = dtCpInfo.Rows[0]["cpname_vchr"].ToString();
                    this.m_objViewer.lblIcd.Text = dtCpInfo.Rows[0]["icdcode_vchr"].ToString();
                    this.m_objViewer.lblCpDiag.Text = dtCpInfo.Rows[0]["diagnose_vchr"].ToString();

                    //获取临床路径节点总数
                    int.TryParse(dtCpInfo.Rows[0]["cpnodecount_int"].ToString(), out m_intAllNode);
                    //获取病人当前所在节点
                    if (result > 0 && dtPatientCpInfo != null && dtPatientCpInfo.Rows.Count > 0)
                    {
                        // TryParse writes 0 when node_int is not a number. The stage actions treat
                        // m_intNowNode 0 as no current stage and return.
                        int.TryParse(dtPatientCpInfo.Rows[0]["node_int"].ToString(), out m_intNowNode);
                    }
                    else
                    {
                        // With no patient stage row the patient is taken to be at stage 1.
                        m_intNowNode = 1;
                    }


                    // Builds one stage item per stage number from 1 to m_intAllNode, each at its
                    // stage's place. A stage with no row in dtPatientNodeInfo is left as a blank
                    // item, so the list index always equals the stage number minus one.
                    if (result > 0 && dtPatientNodeInfo != null && dtPatientNodeInfo.Rows.Count > 0 && m_intAllNode > 0)
                    {
                        // One slot per stage. A slot left null here is filled with a blank item
                        // after the loop.
                        ListViewItem[] lviArray = new ListViewItem[m_intAllNode];

                        DataTable dt = null;
                        DataView view = null;
                        DataTable dataStruct = null;

                        for (int i = 0; i < m_intAllNode; i++)
                        {
                            // The same DefaultView is refiltered for each table and stage. ToTable
                            // copies the matching rows, so changing RowFilter on the next step
                            // does not affect the table already taken; for stage 3 the filter
                            // reads "node_int = '3'".
                            view = dtPatientNodeInfo.DefaultView;
                            view.RowFilter = "node_int = '" + (i + 1).ToString() + "'";
                            dataStruct = view.ToTable();
                            if (dataStruct != null && dataStruct.Rows.Count > 0)
                            {
                                // The first matching stage row supplies the item text; extra rows
                                // for the same stage are ignored.
                                ListViewItem lvi = new ListViewItem(dataStruct.Rows[0]["nodedec_vchr"].ToString());
                                string strOrder = "医嘱：\r\n";

                                view = dtOrderInfo.DefaultView;
                                view.RowFilter = "ordernodeno_int = '" + (i + 1).ToString() + "'";
                                dt = view.ToTable();
                                string strOrderLong = string.Empty;
                                string strOrderTemp = string.Empty;

                                // Each order row adds a blank subitem and, by executetype_int, a
                                // line under long-term orders ("1") or temporary orders ("2"),
                                // formatted as name, dose with unit, then frequency. Rows of other
                                // types add only the subitem.
                                for (int intCounter = 0; intCounter < dt.Rows.Count; intCounter++)
                                {
                                    lvi.SubItems.Add("");

                                    if (dt.Rows[intCounter]["executetype_int"].ToString() == "1")
                                    {

                                        strOrderLong += "   " + dt.Rows[intCounter]["name_vchr"].ToString() + " " + dt.Rows[intCounter]["use_dec"].ToString() + dt.Rows[intCounter]["useunit_chr"].ToString() + " " + dt.Rows[intCounter]["freqname_chr"].ToString() + "\r\n";
                                    }
                                    else if (dt.Rows[intCounter]["executetype_int"].ToString() == "2")
                                    {
                                        strOrderTemp += "   " + dt.Rows[intCounter]["name_vchr"].ToString() + " " + dt.Rows[intCounter]["use_dec"].ToString() + dt.Rows[intCounter]["useunit_chr"].ToString() + " " + dt.Rows[intCounter]["freqname_chr"].ToString() + "\r\n";
                                    }
                                }
                                // A group heading is added only when the group has lines, so a
                                // stage with one long-term order reads "医嘱：\r\n 长嘱：\r\n   <line>"
                                // and has no temporary heading.
                                if (strOrderLong != "") 
                                {
                                    strOrderLong = " 长嘱：" + "\r\n" + strOrderLong;
                                }

                                if (strOrderTemp != "")
                                {
                                    strOrderTemp = " 临嘱：" + "\r\n" + strOrderTemp;
                                }
                                strOrder += strOrderLong + strOrderTemp;
                                string strTreatment = "诊疗：\r\n";

                                // Treatment lines come from dtbVaritionInfo rows whose
                                // treatnodeno_int matches the stage, one indented treatments_vchr
                                // per row.
                                view = dtbVaritionInfo.DefaultView;
                                view.RowFilter = "treatnodeno_int = '" + (i + 1).ToString() + "'";
                                dt = view.ToTable();
                                for (int intCounter = 0; intCounter < dt.Rows.Count; intCounter++)
                                {
                                    strTreatment = strTreatment + "   " + dt.Rows[intCounter]["treatments_vchr"].ToString() + "\r\n";
                                }

                                string strNurse = "护理：\r\n";

                                view = dtbNurseWorkInfo.DefaultView;
                                view.RowFilter = "nursenodeno_int = '" + (i + 1).ToString() + "'";
                                dt = view.ToTable();
                                for (int intCounter = 0; intCounter < dt.Rows.Count; intCounter++)
                                {
                                    strNurse = strNurse + "   " + dt.Rows[intCounter]["nurse_vchr"].ToString() + "\r\n";
                                }

                                int intControlEMR = 0;
                                // The system setting under key "1153" is read again for each
                                // stage. A non-numeric value makes Convert.ToInt32 throw, which
                                // the outer catch turns into the generic failure message.
                                intControlEMR = Convert.ToInt32(Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1153", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));

                                string strPhysicalEMR = "";
                                string strNurseEMR = "";
                                string strSan = "";
                                // Setting 0 shows record tasks for every stage; any other value
                                // shows them only for the current stage, and other stages get no
                                // record sections at all.
                                if (intControlEMR == 0 || (intControlEMR != 0 && m_intNowNode == i + 1))
                                {
                                    strPhysicalEMR = "病历：\r\n";

                                    // Record rows are split by emrtype_int: "0" goes to medical
                                    // records, "1" to nursing forms and "2" to the three-measure
                                    // chart. Each heading is present whenever the section is
                                    // shown, even when empty.
                                    view = dtbVariationEntryInfo.DefaultView;
                                    view.RowFilter = "emrnodeno_int = '" + (i + 1).ToString() + "'";
                                    dt = view.ToTable();
                                    strNurseEMR = "护理表单：\r\n";
                                    strSan = "三测表：\r\n";
                                    for (int intCounter = 0; intCounter < dt.Rows.Count; intCounter++)
                                    {
                                        if (dt.Rows[intCounter]["emrtype_int"].ToString().Trim() == "0")
                                        {
                                            strPhysicalEMR = strPhysicalEMR + "   " + dt.Rows[intCounter]["emrname_vchr"].ToString() + "\r\n";
                                        }
                                        else if (dt.Rows[intCounter]["emrtype_int"].ToString().Trim() == "1")
                                        {
                                            strNurseEMR = strNurseEMR + "   " + dt.Rows[intCounter]["emrname_vchr"].ToString() + "\r\n";
                                        }
                                        else if (dt.Rows[intCounter]["emrtype_int"].ToString().Trim() == "2")
                                        {
                                            strSan = strSan + "   " + dt.Rows[intCounter]["emrname_vchr"].ToString() + "\r\n";
                                        }
                                    }

                                }
                                // The icon marks the stage's place against the current stage: 0
                                // before it, 1 at it, 2 after it. With m_intNowNode 3, indices 0
                                // and 1 get 0, index 2 gets 1, and index 3 onward gets 2.
                                if (i < m_intNowNode - 1)
                                {
                                    this.m_mthFillItme(lvi, strTreatment + strOrder + strNurse + strPhysicalEMR + strNurseEMR + strSan, 0);
                                }
                                if (i == m_intNowNode - 1)
                                {
                                    this.m_mthFillItme(lvi, strTreatment + strOrder + strNurse + strPhysicalEMR + strNurseEMR + strSan, 1);
                                }
                                if (i > m_intNowNode - 1)
                                {
                                    this.m_mthFillItme(lvi, strTreatment + strOrder + strNurse + strPhysicalEMR + strNurseEMR + strSan, 2);
                                }

                                // The Tag holds the one-based stage number. m_mthNodeGenerate
                                // compares it with m_intNowNode, and the Dictionary refill below
                                // uses it as the key.
                                lvi.Tag = i + 1;
                                lviArray[i] = lvi;
                            }
                        }
                        // Fills the slots of stages with no row with blank items, because a null
                        // entry would fail in AddRange. These blank items have a null Tag.
                        for (int i = 0; i < lviArray.Length; i++)
                        {
                            if (lviArray[i] == null)
                            {
                                lviArray[i] = new ListViewItem();
                            }
                        }
                        this.m_objViewer.lsvCpProcess.BeginUpdate();
                        this.m_objViewer.lsvCpProcess.Items.AddRange(lviArray);
                        this.m_objViewer.lsvCpProcess.EndUpdate();
                    }

                    // Refills the per-stage tables for every item with a numeric Tag; blank filler
                    // items have a null Tag and are skipped. When the list was not rebuilt it is
                    // empty, so the dictionary ends up empty too.
                    Dictionary.Clear();
                    foreach (ListViewItem lvinode in m_objViewer.lsvCpProcess.Items)
                    {
                        if (!string.IsNullOrWhiteSpace(m_strCpId) && lvinode.Tag != null)
                        {
                            int lvinodeid = 0;
                            bool chang = int.TryParse(lvinode.Tag.ToString(), out lvinodeid);
                            if (chang)
                            {
                                m_mthInitEmrInfo(m_strCpId, lvinodeid);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a bad setting value or a missing column, shows one
                    // generic message. Labels already filled stay as they are.
                    MessageBox.Show("初始化临床路径信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
            }
            }
            #endregion

            #region 获取满意度

            /// <summary>
            /// 获取满意度
            /// </summary>
            public void m_mthGetSatisfaction()
            {
                // Maps m_strSatisfaction to the combo: empty gives index 0 and the four ratings
                // give 1 to 4 in order. Any other text leaves the current selection, so calling
                // this before m_mthInitFrm selects 0 from the field's initial empty value.
                switch (this.m_strSatisfaction.Trim())
                {
                    case "":
                        this.m_objViewer.m_cboSatisfaction.SelectedIndex = 0;
                        break;

                    case "非常满意":
                        this.m_objViewer.m_cboSatisfaction.SelectedIndex = 1;
                        break;

                    case "满意":
                        this.m_objViewer.m_cboSatisfaction.SelectedIndex = 2;
                        break;

                    case "一般":
                        this.m_objViewer.m_cboSatisfaction.SelectedIndex = 3;
                        break;

                    case "不满意":
                        this.m_objViewer.m_cboSatisfaction.SelectedIndex = 4;
                        break;

                    default:
                        
                        break;
                }

            }

            #endregion

            #region 保存回访满意度信息
            /// <summary>
            /// Saves the combo text as the satisfaction of the selected bed's patient. The
            /// registration id comes from the bed's Tag at save time, not from the last pathway
            /// load.
            /// </summary>
            internal void m_saveInfo()
            {
                if (this.m_objViewer.m_lsvBedInfo.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请先选择病人", "iCare提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                try
                {
                    Cp.ValueObject.clsCpDict_VO clsCpValueObject = new Cp.ValueObject.clsCpDict_VO();
                    // The combo text is stored as typed or selected, trimmed, not as an index.
                    clsCpValueObject.m_strSatisfaction = m_objViewer.m_cboSatisfaction.Text.Trim();

                    jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
                    m_strRegisterId = doOrderTemp.m_strREGISTERID_CHR;
                    Int64 result = 0;
                    global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    {
                        result = clsCpBLL_Svc.m_lngSaveSatisfaction(objPrincipal, this.m_strRegisterId, clsCpValueObject, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    // Success is reported only when the service returns a positive value and the
                    // focused bed's text holds the "(" patient marker; in every other case the
                    // failure box about empty beds is shown.
                    if (result > 0 && m_objViewer.m_lsvBedInfo.FocusedItem.Text.Contains("("))
                    {
                        MessageBox.Show("保存成功！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else 
                    {
                        MessageBox.Show("保存失败，请不要选择空床位！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ero)
                {
                    // Exceptions from the proxy, the Tag cast or the save call are shown as their
                    // message.
                    MessageBox.Show(ero.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            #endregion

            #region 为listview添加图标
            /// <summary>
            /// Sets the stage icon and appends the stage text to the tooltip. The text is appended,
            /// not set, so it relies on m_mthInitFrm giving it a new item each time.
            /// </summary>
            public void m_mthFillItme(ListViewItem lvi, string str, int intImageIndex)
            {
                lvi.ImageIndex = intImageIndex;
                lvi.ToolTipText += str;
            }
            #endregion
            #region 打印临床表单
            /// <summary>
            /// Builds and previews the printed pathway form for m_strRegisterId and m_strCpId, and
            /// returns silently when either is empty. It fetches planned and executed tables,
            /// builds one text block per stage for treatments, order classes, nursing and
            /// variations with a mark before each line, places the stages three per row in the
            /// "d_cp_form" DataWindow, fills the patient header and shows a print dialog.
            /// </summary>
            public void m_mthCpReportPrint2()
            {
                if (m_strRegisterId == "" || m_strCpId == "")
                {
                    return;
                }
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;

                DataTable dtPatientInfo = null;
                DataTable dtCpInfo = null;
                DataTable dtNode = null;
                DataTable dtOrderClass = null;
                DataTable dtOrder = null;
                DataTable dtNurse = null;
                DataTable dtCure = null;
                DataTable dtVariationEntry = null;
                DataTable dtWorkingState = null;
                DataTable dtExecuteNurse = null;
                DataTable dtExecuteCure = null;
                DataTable dtExecuteOrder = null;
                DataTable dtCpOrder = null;
                DataTable dtCpVariation = null;
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    {
                        // The first call gives patient, pathway, orders, work state, record
                        // entries and stage names. The second gives the planned order classes,
                        // treatments and nursing for every stage. The branch below then fetches
                        // what was actually executed.
                        clsCpBLL_Svc.m_lngGetCpAndPatientInfoForReport(m_strRegisterId, m_strCpId, out dtPatientInfo, out dtCpInfo, out dtOrder, out dtWorkingState, out dtVariationEntry, out dtNode, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        clsCpBLL_Svc.m_lngGetCpExecuteOrderAll(m_strRegisterId, m_strCpId, out dtOrderClass, out dtCure, out dtNurse, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        ///不同的医院执行的接口不同
                        if (Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.Dalvaria)
                        {
                            clsCpBLL_Svc.m_lngGetCpExecuteOrder3y(m_strRegisterId, m_strCpId, out dtCpOrder, out dtExecuteCure, out dtExecuteNurse, out dtCpVariation, out dtExecuteOrder, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            
                        }
                        else
                        {
                            clsCpBLL_Svc.m_lngGetCpExecuteOrder(m_strRegisterId, m_strCpId, out dtCpOrder, out dtExecuteCure, out dtExecuteNurse, out dtCpVariation, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        }
                    }
                }
                catch (Exception ero)
                {
                    // A failed fetch shows its message and stops before any layout work; finally
                    // still runs.
                    MessageBox.Show("初始化临床路径数据失败：" + ero.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
                bool blnOrder;
                bool blnNurseWork;
                bool blnCureWork;
                int intType = this.m_objViewer.m_intType;
                // Turns m_intType into three tick flags used only by the non-Dalvaria branch below:
                // 0 or an unknown value gives none, 1 gives order, 2 gives nurse, 3 gives order
                // and nurse, 4 gives all three. blnOrder pre-ticks treatment lines, blnNurseWork
                // pre-ticks nursing lines and blnCureWork pre-ticks order-class lines.
                switch (intType)
                {
                    case 0:
                        blnOrder = false;
                        blnNurseWork = false;
                        blnCureWork = false;
                        break;
                    case 1:
                        blnOrder = true;
                        blnNurseWork = false;
                        blnCureWork = false;
                        break;
                    case 2:
                        blnOrder = false;
                        blnNurseWork = true;
                        blnCureWork = false;
                        break;
                    case 3:
                        blnOrder = true;
                        blnNurseWork = true;
                        blnCureWork = false;
                        break;
                    case 4:
                        blnOrder = true;
                        blnNurseWork = true;
                        blnCureWork = true;
                        break;
                    default:
                        blnOrder = false;
                        blnNurseWork = false;
                        blnCureWork = false;
                        break;
                }
                // intNodeCount drives the non-Dalvaria loop and the number of printed rows;
                // intCureMax drives only the Dalvaria loop.
                int intNodeCount = 0;
                int intCureMax = 0;
                DataView view = null;
                if (dtCpInfo != null && dtCpInfo.Rows.Count > 0)
                {

                    int.TryParse(dtCpInfo.Rows[0]["cpnodecount_int"].ToString(), out intNodeCount);
                    List<string> strOrder = new List<string>();
                    List<string> strOrderClass = new List<string>();
                    List<string> strNurseWork = new List<string>();
                    List<string> strVariation = new List<string>();
                    List<string> dotorName = new List<string>();//医师签名
                    List<string> nurseName = new List<string>();//护士签名

                    DataRow dr1 = null;
                    string order = string.Empty;
                    string doctorNames = string.Empty;
                    string nurseNames = string.Empty;
                    // Line marks used below: " " not done, "√" executed, "○" an order class
                    // matched by an order with retroactive_int "1", and "⊙" before each order with
                    // retroactive_int 2.
                    string isSelect = " ";
                    #region 指定医院需要显示医生与执行人姓名
                    // The Dalvaria branch ignores the m_intType pre-tick flags and also collects a
                    // doctor and a nurse name per stage for the signature columns.
                    if ((Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.Dalvaria))
                    {
                        // Stage count for this branch comes from the first cell of dtExecuteOrder,
                        // not from cpnodecount_int.
                        intCureMax = Convert.ToInt32(dtExecuteOrder.Rows[0][0].ToString());
                        for (int i = 1; i <= intCureMax; i++)
                        {
                            order = "";
                            doctorNames = ""; ;
                            isSelect = " ";
                            // For each planned treatment of stage i, the executed treatments of
                            // that stage are scanned for the same text. A match marks the line "√"
                            // and stops the scan, for example "√<treatment>\r\n".
                            for (int j = 0; j < dtCure.Rows.Count; j++)
                            {
                                dr1 = dtCure.Rows[j];
                                if (dr1["treatnodeno_int"].ToString() == i.ToString())
                                {
                                    view = new DataView(dtExecuteCure);
                                    view.RowFilter = "curenodeno_int=" + i.ToString();

                                    if (view.Count > 0)
                                    {
                                        for (int index = 0; index < view.Count; index++)
                                        {
                                            if (dr1["treatments_vchr"].ToString() == view[index]["cure_vchr"].ToString())
                                            {
                                                isSelect = "√";
                                                break;
                                            }
                                            else
                                            {
                                                isSelect = " ";
                                                if (view[index]["lastname_vchr"].ToString() != "" || view[index]["lastname_vchr"] != null)
                                                {
                                                    // On a mismatch the signer name is taken from the
                                                    // stage's first executed row, view[0], not from the
                                                    // row just compared.
                                                    doctorNames = view[0]["lastname_vchr"].ToString();
                                                }
                                                else 
                                                {
                                                    doctorNames = "";
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        isSelect = " ";
                                    }


                                    order = order + isSelect + dr1["treatments_vchr"].ToString() + "\r\n";
                                }
                            }
                            // One entry is added per stage even when it is empty, so list index k
                            // always holds stage k + 1 for the three-per-row layout.
                            strOrder.Add(order);
                            dotorName.Add(doctorNames);
                            //classorder
                            order = "";
                            dr1 = null;
                            isSelect = " ";
                            for (int j = 0; j < dtOrderClass.Rows.Count; j++)
                            {
                                dr1 = dtOrderClass.Rows[j];
                                if (dr1["ordernodeno_int"].ToString() == i.ToString())
                                {
                                    #region MyRegion
                                    // Executed orders of the stage, without retroactive 2, are
                                    // matched by class name. A match marks "○" when
                                    // retroactive_int is "1" and "√" otherwise.
                                    view = new DataView(dtCpOrder);
                                    view.RowFilter = " retroactive_int <> 2 and ordernodeno_int =" + i;

                                    if (view.Count > 0)
                                    {
                                        for (int index = 0; index < view.Count; index++)
                                        {
                                            if (dr1["classname_chr"].ToString() == view[index]["classname_chr"].ToString() && view[index]["ordernodeno_int"].ToString() == i.ToString())
                                            {
                                                if (view[index]["retroactive_int"].ToString() == "1")
                                                {
                                                    isSelect = "○";
                                                    break;
                                                }
                                                else
                                                {
                                                    isSelect = "√";
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                isSelect = " ";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        isSelect = " ";
                                    }
                                    #endregion
                                    order = order + isSelect + dr1["classname_chr"].ToString() + "\r\n";
                                }
                            }

                            // Orders with retroactive_int 2 are listed after the planned classes,
                            // each prefixed "⊙", whether or not they were planned.
                            view = new DataView(dtCpOrder);
                            view.RowFilter = " retroactive_int = 2 and ordernodeno_int =" + i;

                            if (view.Count > 0)
                            {
                                for (int index = 0; index < view.Count; index++)
                                {
                                    order = order + "⊙" + view[index]["classname_chr"].ToString() + "\r\n";
                                }
                            }
                            strOrderClass.Add(order);

                            //nursework
                            order = "";
                            doctorNames = "";
                            dr1 = null;
                            isSelect = " ";
                            for (int j = 0; j < dtNurse.Rows.Count; j++)
                            {
                                dr1 = dtNurse.Rows[j];
                                if (dr1["nursenodeno_int"].ToString() == i.ToString())
                                {
                                    // Nursing lines follow the treatment rule, matching nurse_vchr
                                    // between planned and executed rows of the stage, and keep a
                                    // signer name for the nurse column.
                                    view = new DataView(dtExecuteNurse);
                                    view.RowFilter = "nursenodeno_int=" + i;

                                    if (view.Count > 0)
                                    {
                                        for (int index = 0; index < view.Count; index++)
                                        {
                                            if (dr1["nurse_vchr"].ToString() == view[index]["nurse_vchr"].ToString())
                                            {
                                                isSelect = "√";
                                                break;
                                            }
                                            else
                                            {
                                                isSelect = " ";
                                                if (view[index]["lastname_vchr"].ToString() != "" || view[index]["lastname_vchr"] != null)
                                                {
                                                    doctorNames = view[0]["lastname_vchr"].ToString();
                                                }
                                                else
                                                {
                                                    doctorNames = "";
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        isSelect = "";
                                    }
                                    order = order + isSelect + dr1["nurse_vchr"].ToString() + "\r\n";
                                }
                            }
                            strNurseWork.Add(order);
                            nurseName.Add(doctorNames);
                            //variation
                            order = "";
                            dr1 = null;
                            isSelect = " ";
                            // A stage with variation rows gets the "有" box ticked, the first row's
                            // result in brackets and numbered reasons, for example two rows give
                            // "1.<reason>\r\n2.<reason>\r\n". A stage without rows gets the "无"
                            // box ticked.
                            if ((dtCpVariation != null) && (dtCpVariation.Rows.Count > 0))
                            {
                                //判断当前节点是否发生变异
                                view = null;
                                view = new DataView(dtCpVariation);
                                view.RowFilter = "cpnode_int =" + i;
                                if (view.Count > 0)
                                {

                                    dr1 = view[0].Row;
                                    order = " 无  √有【" + dr1["variationresult"].ToString().Trim() + "】，原因：\r\n";
                                    for (int index = 0; index < view.Count; index++)
                                    {
                                        dr1 = view[index].Row;
                                        // intType is reused here as the reason counter; the three
                                        // tick flags were taken from it earlier, so they do not
                                        // change.
                                        intType = index + 1;
                                        isSelect = intType.ToString() + ".";
                                        order = order + isSelect + dr1["variatype_vchr"].ToString().Trim() + "\r\n";
                                    }
                                }
                                else
                                {
                                    order = "√无   有，原因：\r\n";
                                }
                            }
                            else
                            {
                                order = "√无   有，原因：\r\n";

                            }
                            strVariation.Add(order);
                        }
                    }
                    #endregion
                    #region 其他医院执行
                    else 
                    {
                        // Other hjalririas build exactly one entry per stage, from 1 to
                        // intNodeCount.
                        for (int i = 1; i <= intNodeCount; i++)
                        {
                            //cure
                            order = "";
                            isSelect = " ";
                            // Same matching as the Dalvaria branch, but when no executed row
                            // matches, or the stage has no executed rows, the line is ticked if
                            // blnOrder is set. Because each mismatch overwrites isSelect, the
                            // result for a planned line comes from the last executed row compared.
                            for (int j = 0; j < dtCure.Rows.Count; j++)
                            {
                                dr1 = dtCure.Rows[j];
                                if (dr1["treatnodeno_int"].ToString() == i.ToString())
                                {
                                    view = new DataView(dtExecuteCure);
                                    view.RowFilter = "curenodeno_int=" + i.ToString();

                                    if (view.Count > 0)
                                    {
                                        for (int index = 0; index < view.Count; index++)
                                        {
                                            if (dr1["treatments_vchr"].ToString() == view[index]["cure_vchr"].ToString())
                                            {
                                                isSelect = "√";
                                                break;
                                            }
                                            else
                                            {
                                                if (blnOrder)
                                                {
                                                    isSelect = "√";
                                                }
                                                else
                                                {
                                                    isSelect = " ";
                                                }
                                            }
                                        }
                                    }
                                    else if (blnOrder)
                                    {
                                        isSelect = "√";
                                    }
                                    else
                                    {
                                        isSelect = " ";
                                    }
                                    order = order + isSelect + dr1["treatments_vchr"].ToString() + "\r\n";
                                }
                            }
                            strOrder.Add(order);

                            //classorder
                            order = "";
                            dr1 = null;
                            isSelect = " ";
                            for (int j = 0; j < dtOrderClass.Rows.Count; j++)
                            {
                                dr1 = dtOrderClass.Rows[j];
                                if (dr1["ordernodeno_int"].ToString() == i.ToString())
                                {
                                    #region MyRegion
                                    // Order classes use the same "○" and "√" matching as the
                                    // Dalvaria branch, with blnCureWork deciding the mark when
                                    // nothing matches.
                                    view = new DataView(dtCpOrder);
                                    view.RowFilter = " retroactive_int <> 2 and ordernodeno_int =" + i;

                                    if (view.Count > 0)
                                    {
                                        for (int index = 0; index < view.Count; index++)
                                        {
                                            if (dr1["classname_chr"].ToString() == view[index]["classname_chr"].ToString() && view[index]["ordernodeno_int"].ToString() == i.ToString())
                                            {
                                                if (view[index]["retroactive_int"].ToString() == "1")
                                                {
                                                    isSelect = "○";
                                                    break;
                                                }
                                                else
                                                {
                                                    isSelect = "√";
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (blnCureWork)
                                                {
                                                    isSelect = "√";
                                                }
                                                else
                                                {
                                                    isSelect = " ";
                                                }
                                            }
                                        }
                                    }
                                    else if (blnCureWork)
                                    {
                                        isSelect = "√";
                                    }
                                    else
                                    {
                                        isSelect = " ";
                                    }

                                    #endregion
                                    order = order + isSelect + dr1["classname_chr"].ToString() + "\r\n";
                                }
                            }

                            view = new DataView(dtCpOrder);
                            view.RowFilter = " retroactive_int = 2 and ordernodeno_int =" + i;

                            if (view.Count > 0)
                            {
                                for (int index = 0; index < view.Count; index++)
                                {
                                    order = order + "⊙" + view[index]["classname_chr"].ToString() + "\r\n";
                                }
                            }

                            strOrderClass.Add(order);

                            //nursework
                            order = "";
                            dr1 = null;
                            isSelect = " ";
                            for (int j = 0; j < dtNurse.Rows.Count; j++)
                            {
                                dr1 = dtNurse.Rows[j];
                                if (dr1["nursenodeno_int"].ToString() == i.ToString())
                                {
                                    // Nursing lines use blnNurseWork as the fallback tick, with "
                                    // " when the flag is off.
                                    view = new DataView(dtExecuteNurse);
                                    view.RowFilter = "nursenodeno_int=" + i;

                                    if (view.Count > 0)
                                    {
                                        for (int index = 0; index < view.Count; index++)
                                        {
                                            if (dr1["nurse_vchr"].ToString() == view[index]["nurse_vchr"].ToString())
                                            {
                                                isSelect = "√";
                                                break;
                                            }
                                            else
                                            {
                                                if (blnNurseWork)
                                                {
                                                    isSelect = "√";
                                                }
                                                else
                                                {
                                                    isSelect = " ";
                                                }


                                            }
                                        }
                                    }
                                    else if (blnNurseWork)
                                    {
                                        isSelect = "√";
                                    }
                                    else
                                    {
                                        isSelect = " ";
                                    }
                                    order = order + isSelect + dr1["nurse_vchr"].ToString() + "\r\n";
                                }
                            }
                            strNurseWork.Add(order);

                            //variation
                            order = "";
                            dr1 = null;
                            isSelect = " ";
                            // Variations are written exactly as in the Dalvaria branch, one entry
                            // per stage.
                            if ((dtCpVariation != null) && (dtCpVariation.Rows.Count > 0))
                            {
                                //判断当前节点是否发生变异
                                view = null;
                                view = new DataView(dtCpVariation);
                                view.RowFilter = "cpnode_int =" + i;
                                if (view.Count > 0)
                                {

                                    dr1 = view[0].Row;
                                    order = " 无  √有【" + dr1["variationresult"].ToString().Trim() + "】，原因：\r\n";
                                    for (int index = 0; index < view.Count; index++)
                                    {
                                        dr1 = view[index].Row;
                                        intType = index + 1;
                                        isSelect = intType.ToString() + ".";
                                        order = order + isSelect + dr1["variatype_vchr"].ToString().Trim() + "\r\n";
                                    }
                                }
                                else
                                {
                                    order = "√无   有，原因：\r\n";
                                }
                            }
                            else
                            {
                                order = "√无   有，原因：\r\n";

                            }
                            strVariation.Add(order);
                        }
                    }
                    #endregion
                    //大模板打印
                    Sybase.DataWindow.DataStore dw = new Sybase.DataWindow.DataStore();
                    // The report layout is the "d_cp_form" object from the library path resolved
                    // for "cp.rpt".
                    dw.LibraryList = Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("cp.rpt");
                    dw.DataWindowObject = "d_cp_form";
                    // Stages are laid out three per row, so the row count is the stage count
                    // divided by 3 and rounded up: 7 stages give ceil(2.33) = 3 rows. Entry k goes
                    // to row k / 3 and column k % 3 + 1, so entry 4 lands in row 1, column
                    // "node2".
                    for (int j = 0; j < Math.Ceiling(intNodeCount / 3.0f); j++)
                    {
                        int intRow = dw.InsertRow(0);
                        // Stage names are placed in dtNode row order, not looked up by stage
                        // number.
                        for (int k = 0; k < dtNode.Rows.Count; k++)
                        {
                            if ((k / 3) == j)
                            {
                                if ((k % 3) == 0)
                                {
                                    dw.SetItemString(intRow, "node1", dtNode.Rows[k]["nodedec_vchr"].ToString());
                                }
                                else if ((k % 3) == 1)
                                {
                                    dw.SetItemString(intRow, "node2", dtNode.Rows[k]["nodedec_vchr"].ToString());
                                }
                                else if ((k % 3) == 2)
                                {
                                    dw.SetItemString(intRow, "node3", dtNode.Rows[k]["nodedec_vchr"].ToString());
                                }
                            }
                        }
                        for (int k = 0; k < strOrder.Count; k++)
                        {
                            // Treatment, order-class, nursing and variation lists are placed with
                            // the same k / 3 and k % 3 rule, so their stages line up under the
                            // stage names when each list holds one entry per stage.
                            if ((k / 3) == j)
                            {
                                if ((k % 3) == 0)
                                {
                                    dw.SetItemString(intRow, "treat1", strOrder[k].ToString());
                                }
                                else if ((k % 3) == 1)
                                {
                                    dw.SetItemString(intRow, "treat2", strOrder[k].ToString());
                                }
                                else if ((k % 3) == 2)
                                {
                                    dw.SetItemString(intRow, "treat3", strOrder[k].ToString());
                                }
                            }
                        }
                        // Doctor and nurse name columns are filled only in the Dalvaria hjalriria
                        // setting. Elsewhere those lists stay empty.
                        if ((Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.Dalvaria))
                        {
                            for (int k = 0; k < dotorName.Count; k++)
                            {
                                if ((k / 3) == j)
                                {
                                    if ((k % 3) == 0)
                                    {
                                        dw.SetItemString(intRow, "doctorname1", dotorName[k].ToString());

                                    }
                                    else if ((k % 3) == 1)
                                    {
                                        dw.SetItemString(intRow, "doctorname2", dotorName[k].ToString());
                                    }
                                    else if ((k % 3) == 2)
                                    {
                                        dw.SetItemString(intRow, "doctorname3", dotorName[k].ToString());
                                    }
                                }
                            }

                        }
                        for (int k = 0; k < strOrderClass.Count; k++)
                        {
                            if ((k / 3) == j)
                            {
                                if ((k % 3) == 0)
                                {
                                    dw.SetItemString(intRow, "order1", strOrderClass[k].ToString());
                                }
                                else if ((k % 3) == 1)
                                {
                                    dw.SetItemString(intRow, "order2", strOrderClass[k].ToString());
                                }
                                else if ((k % 3) == 2)
                                {
                                    dw.SetItemString(intRow, "order3", strOrderClass[k].ToString());
                                }
                            }
                        }
                        for (int k = 0; k < strNurseWork.Count; k++)
                        {
                            if ((k / 3) == j)
                            {
                                if ((k % 3) == 0)
                                {
                                    dw.SetItemString(intRow, "nurse1", strNurseWork[k].ToString());
                                }
                                else if ((k % 3) == 1)
                                {
                                    dw.SetItemString(intRow, "nurse2", strNurseWork[k].ToString());
                                }
                                else if ((k % 3) == 2)
                                {
                                    dw.SetItemString(intRow, "nurse3", strNurseWork[k].ToString());
                                }
                            }
                        }
                        if ((Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.Dalvaria))
                        {
                            for (int k = 0; k < nurseName.Count; k++)
                            {
                                if ((k / 3) == j)
                                {
                                    if ((k % 3) == 0)
                                    {
                                        dw.SetItemString(intRow, "nursename1", nurseName[k].ToString());
                                    }
                                    else if ((k % 3) == 1)
                                    {
                                        dw.SetItemString(intRow, "nursename2", nurseName[k].ToString());
                                    }
                                    else if ((k % 3) == 2)
                                    {
                                        dw.SetItemString(intRow, "nursename3", nurseName[k].ToString());
                                    }
                                }
                            }

                        }

                        for (int k = 0; k < strVariation.Count; k++)
                        {
                            if ((k / 3) == j)
                            {
                                if ((k % 3) == 0)
                                {
                                    dw.SetItemString(intRow, "variant1", strVariation[k].ToString());
                                }
                                else if ((k % 3) == 1)
                                {
                                    dw.SetItemString(intRow, "variant2", strVariation[k].ToString());
                                }
                                else if ((k % 3) == 2)
                                {
                                    dw.SetItemString(intRow, "variant3", strVariation[k].ToString());
                                }
                            }
                        }
                    }
                    // Header fields are set through Modify text expressions. Age is worked out at
                    // the admission date, and the discharge date is written only when the column
                    // is not empty.
                    if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
                    {
                        dw.Modify("t_brxm.text = '" + dtPatientInfo.Rows[0]["lastname_vchr"].ToString() + "'");
                        dw.Modify("t_xb.text = '" + dtPatientInfo.Rows[0]["sex_chr"].ToString() + "'");
                        dw.Modify("t_nl.text = '" + jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(dtPatientInfo.Rows[0]["birth_dat"].ToString(), Convert.ToDateTime(dtPatientInfo.Rows[0]["inpatient_dat"].ToString()), Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                        dw.Modify("t_mzh.text = '" + dtPatientInfo.Rows[0]["patientcardid_chr"].ToString() + "'");
                        dw.Modify("t_zyh.text = '" + dtPatientInfo.Rows[0]["inpatientid_chr"].ToString() + "'");

                        dw.Modify("t_ryrq.text = '" + Convert.ToDateTime(dtPatientInfo.Rows[0]["inpatient_dat"].ToString()).ToShortDateString() + "'");

                        if (dtPatientInfo.Rows[0]["outhjalriria_dat"].ToString() != "")
                        {
                            dw.Modify("t_cyrq.text = '" + Convert.ToDateTime(dtPatientInfo.Rows[0]["outhjalriria_dat"].ToString()).ToShortDateString() + "'");
                        }
                        // Title is the pathway name followed by "临床路径表单", and the standard stay
                        // reads as "<min>-<max> 天".
                        dw.Modify("t_title.text = '" + dtCpInfo.Rows[0]["cpname_vchr"].ToString() + "临床路径表单'");
                        dw.Modify("t_sydx.text = '" + dtCpInfo.Rows[0]["suittarget_vchr"].ToString() + "'");
                        dw.Modify("t_bzzyr.text = '" + dtCpInfo.Rows[0]["minday_int"].ToString() + "-" + dtCpInfo.Rows[0]["maxday_int"].ToString() + " 天'");
                        try
                        {
                            dw.Modify("t_ks.text = '" + dtCpInfo.Rows[0]["deptname_vchr"].ToString() + "'");

                        }
                        catch (Exception ero)
                        {
                            // A failure setting the department text is written to the console and
                            // the preview still opens.
                            Console.Write(ero.Message);
                        }
                    }
                    // The report is made read-only before it is handed to the print preview
                    // dialog.
                    dw.Modify("DataWindow.ReadOnly='yes'");
                    Pub.PrintPreview.frmPrintDialog frm = new Pub.PrintPreview.frmPrintDialog(dw);
                    frm.ShowDialog();
                }

                else
                {
                    // Reached when no pathway row came back, even though m_strCpId was set before.
                    MessageBox.Show("病人没有进入该临床路径！");
                }
                }
            #endregion
            #region  退出病人当前临床路径
            /// <summary>
            /// Confirms, then opens frmDropOutReason with the registration, pathway and doctor ids.
            /// When that dialog returns OK, the pathway display is cleared and the patient's bed
            /// item is removed from the bed list. With no selection or no loaded pathway it does
            /// nothing.
            /// </summary>
            public void m_mthDropOutCp()
            {
                if (m_objViewer.m_lsvBedInfo.SelectedItems.Count <= 0)
                {
                    return;
                }
                // The registration id is re-read from the selected bed, but the pathway id is
                // still the one m_mthInitFrm loaded.
                jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
                m_strRegisterId = doOrderTemp.m_strREGISTERID_CHR;
                if (m_strRegisterId == "" || m_strCpId == "")
                {
                    return;
                }
                if (MessageBox.Show("确定退出此临床路径！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    frmDropOutReason dropOutReason = new frmDropOutReason();
                    dropOutReason.m_strRegisterId = m_strRegisterId;
                    dropOutReason.m_strCpId = m_strCpId;
                    dropOutReason.m_strDoctorId = m_strEmpId;
                    if (dropOutReason.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.lblCpDiag.Text = "";
                        m_objViewer.lblCpName.Text = "";
                        m_objViewer.lblIcd.Text = "";
                        m_objViewer.lsvCpProcess.Items.Clear();
                        m_objViewer.m_lsvBedInfo.Items.Remove(m_objViewer.m_lsvBedInfo.SelectedItems[0]);
                        MessageBox.Show("退出临床路径成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);

                    }
                }



            }

            #endregion
            #region 进入下一节点方法
            /// <summary>
            /// Moves the patient to the next stage. It stops at the last stage, lists unexecuted
            /// orders for information, asks for confirmation, warns and opens the generator when
            /// the current stage still has ungenerated orders, and then records the new stage. On
            /// success it reloads through m_mthInitFrm so m_intNowNode comes from the server again.
            /// </summary>
            public void m_mthNextNode()
            {
                if (m_objViewer.m_lsvBedInfo.SelectedItems.Count <= 0)
                {
                    return;
                }

                jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
                m_strRegisterId = doOrderTemp.m_strREGISTERID_CHR;
                if (m_strRegisterId == "" || m_strCpId == "")
                {
                    return;
                }
                // Only an exact match stops here: with 5 stages and m_intNowNode 5 the user is
                // told it is the last stage.
                if (m_intNowNode == m_intAllNode)
                {
                    MessageBox.Show("当前已是最后一个节点！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                global::Cp.Opr.Svc.Inf_clsCpOprDalvariaSupported_Svc clsCpBLL_Svc = null;
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOprDalvariaSupported_Svc>();
                    DataTable m_dtCheckOrder = new DataTable();

                    clsCpBLL_Svc.m_lngGetOrderStatus(m_strRegisterId, out m_dtCheckOrder, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    string NotExecuteOrder = "";
                    int flag = 0;
                    DataRow dr = null;
                    DataRow olddr = null;
                    for (int j = 0; j < m_dtCheckOrder.Rows.Count; j++)
                    {
                        dr = m_dtCheckOrder.Rows[j];
                        // Orders with status 0, 1, 5 or 7 count as unexecuted.
                        if (dr["Status_Int"].ToString().Trim() == "0" || dr["Status_Int"].ToString().Trim() == "1" || dr["Status_Int"].ToString().Trim() == "5" || dr["Status_Int"].ToString().Trim() == "7")
                        {
                            // Rows are grouped by stage against the row just before them, so rows
                            // (1,A), (1,B), (2,C) read "第1节A、B\r\n第2节C". This relies on the
                            // service returning rows ordered by stage.
                            if (flag == 0)
                            {
                                NotExecuteOrder = "第" + dr["CPNODENO_INT"].ToString().Trim() + "节" + dr["NameSpec"].ToString().Trim();
                            }
                            else
                            {
                                olddr = m_dtCheckOrder.Rows[j - 1];
                                if (dr["CPNODENO_INT"].ToString().Trim() != olddr["CPNODENO_INT"].ToString().Trim())
                                {
                                    NotExecuteOrder = NotExecuteOrder + "\r\n" + "第" + dr["CPNODENO_INT"].ToString().Trim() + "节" + dr["NameSpec"].ToString().Trim();
                                }
                                else
                                {
                                    NotExecuteOrder = NotExecuteOrder + "、" + dr["NameSpec"].ToString().Trim();
                                }
                            }
                            flag = 1;
                        }
                    }
                    if (NotExecuteOrder.Trim() != "")
                    {
                        // The list is for information only; advancing is not blocked by unexecuted
                        // orders.
                        MessageBox.Show("该病人临床路径未执行医嘱为：" + NotExecuteOrder);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
                // Answering No is the only way to cancel; the message states that the move cannot
                // be undone.
                if (MessageBox.Show("治疗过程进入下一节点后，不能退回上一节点，请确认是否进入下一节点！", "临床路径系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                try
                {
                    clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOprDalvariaSupported_Svc>();
                    DataTable dtbOrderInfo = new DataTable();
                    // Checks the current stage, not the next one, for orders not yet generated.
                    bool blnNoGenerate = clsCpBLL_Svc.m_blnNoGenerateOrderNode(m_strRegisterId, m_strCpId, m_intNowNode, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (blnNoGenerate)
                    {
                        MessageBox.Show("该病人还有没有生成的医嘱，请注意生成医嘱！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        //进入临床路径节点提床中生成
                        frmNodeOrderGenerate_Dalvaria frmNodeOrderGenerate = new frmNodeOrderGenerate_Dalvaria(m_strCpId, m_intNowNode, m_strRegisterId, m_strInPatientId,1);
                        frmNodeOrderGenerate.frmParent = m_objViewer;
                        // Show is modeless, so the stage record below is written without waiting
                        // for the generator form to close.
                        frmNodeOrderGenerate.Show();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (clsCpBLL_Svc != null)
                    {
                        clsCpBLL_Svc = null;
                    }
                }
                // The new process record carries the next stage number, m_intNowNode + 1, now flag
                // 0, the current doctor and the time from clsGetCurrentTime.
                jalmeDor.Cp.ValueObject.clsCpExecuteProcess_VO objClass = new jalmeDor.Cp.ValueObject.clsCpExecuteProcess_VO();
                objClass.strRegsiterId = m_strRegisterId;
                objClass.strCpId = m_strCpId;
                objClass.strDoctorId = m_strEmpId;
                objClass.intCpNode = m_intNowNode + 1;
                objClass.intNowFlag = 0;
                Base.Global.Info.clsGetCurrentTime clsCurrentTime = new Base.Global.Info.clsGetCurrentTime();
                objClass.dtmCpIndate = clsCurrentTime.m_dtmDateTimeNow();

                global::Cp.Opr.Svc.Inf_clsCpRequired_Svc clsCpRequired_Svc = null;
                try
                {
                    clsCpRequired_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
                    Int64 lngRes = clsCpRequired_Svc.m_lngInsertCpExecuteProcess(objClass, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("该病人已进入下一节点，请注意生成医嘱！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        // Reloading updates m_intNowNode, the stage icons and the per-stage
                        // tables. A zero or negative result skips the message and the reload.
                        m_mthInitFrm();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (clsCpRequired_Svc != null)
                    {
                        clsCpRequired_Svc = null;
                    }
                }
            }
            #endregion
            #region 生成当前节点医嘱
            /// <summary>
            /// Opens the order generator for the current stage only. It needs a selected bed, a
            /// loaded pathway and a selected stage item whose Tag equals m_intNowNode.
            /// </summary>
            public void m_mthNodeGenerate()
            {
                if (m_objViewer.m_lsvBedInfo.SelectedItems.Count <= 0)
                {
                    return;
                }

                jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
                m_strRegisterId = doOrderTemp.m_strREGISTERID_CHR;
                if (m_strRegisterId == "" || m_strCpId == "")
                {
                    return;
                }
                // Blank filler items have a null Tag and are rejected here.
                if (m_objViewer.lsvCpProcess.SelectedItems.Count <= 0 || m_objViewer.lsvCpProcess.SelectedItems[0].Tag == null)
                {
                    return;
                }
                // The stage number is compared as text, so Tag 3 matches m_intNowNode 3.
                if (m_intNowNode.ToString() != m_objViewer.lsvCpProcess.SelectedItems[0].Tag.ToString())
                {
                    MessageBox.Show("该节点不是病人当前所在节点，不允许生成该节点医嘱！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                //进入临床路径节点提床中生成
                frmNodeOrderGenerate frmNodeOrderGenerate = new frmNodeOrderGenerate(m_strRegisterId, m_strCpId, m_intNowNode);
                if (frmNodeOrderGenerate.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("该节点生成医嘱成功！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }


            }
            #endregion
            #region 变异录入方法
            /// <summary>
            /// Opens variation entry for the selected stage, passing both the current stage and the
            /// selected stage, which is index + 1.
            /// </summary>
            public void m_mthVariationEntry()
            {
                if (m_objViewer.lsvCpProcess.SelectedItems.Count <= 0)
                {
                    return;
                }

                // Index i stands for stage i + 1. With m_intNowNode 2, indices 0 and 1 are
                // accepted and later stages are refused with a message.
                if (m_objViewer.lsvCpProcess.SelectedIndices[0] > m_intNowNode - 1)
                {
                    MessageBox.Show("不能对未执行过的节点录入变异信息！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                // This check comes after the stage check, so with no pathway loaded (m_intNowNode
                // 0) any selected index above -1 gets the future-stage message first.
                if (m_strRegisterId == "" || m_strCpId == "" || m_intNowNode == 0)
                {
                    return;
                }
                frmVariationEntry frmVariationEntry = new frmVariationEntry(m_strRegisterId, m_strCpId, m_intNowNode, m_objViewer.lsvCpProcess.SelectedIndices[0] + 1);
                frmVariationEntry.ShowDialog();
            }
            #endregion
            #region 护师工作登记方法
            /// <summary>
            /// Opens the nurse work sign-off for a stage already reached, using the same
            /// index-to-stage rule as variation entry.
            /// </summary>
            public void m_mthNurseWorkMark()
            {
                if (m_objViewer.lsvCpProcess.SelectedItems.Count <= 0)
                {
                    return;
                }

                if (m_objViewer.lsvCpProcess.SelectedIndices[0] > m_intNowNode - 1)
                {
                    MessageBox.Show("不能对未执行过的节点进行护理工作签名！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (m_strRegisterId == "" || m_strCpId == "" || m_intNowNode == 0)
                {
                    return;
                }
                frmCpNurseMark frmCpNurseMark = new frmCpNurseMark(m_strRegisterId, m_strCpId, m_intNowNode, m_objViewer.lsvCpProcess.SelectedIndices[0] + 1);
                frmCpNurseMark.ShowDialog();
            }
            #endregion
            #region 医师工作登记
            /// <summary>
            /// Opens the doctor work sign-off for a stage already reached; index i of lsvCpProcess
            /// is stage i + 1.
            /// </summary>
            public void m_mthCureWorkMark()
            {
                if (m_objViewer.lsvCpProcess.SelectedItems.Count <= 0)
                {
                    return;
                }

                if (m_objViewer.lsvCpProcess.SelectedIndices[0] > m_intNowNode - 1)
                {
                    MessageBox.Show("不能对未执行过的节点进行诊疗工作签名！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (m_strRegisterId == "" || m_strCpId == "" || m_intNowNode == 0)
                {
                    return;
                }
                frmCpCureMark frmCpCureMark = new frmCpCureMark(m_strRegisterId, m_strCpId, m_intNowNode, m_objViewer.lsvCpProcess.SelectedIndices[0] + 1);
                frmCpCureMark.ShowDialog();
            }
            #endregion
            #region 工作登记情况查询
            /// <summary>
            /// Opens the work state query for a stage already reached, passing the current stage
            /// and the selected stage number.
            /// </summary>
            public void m_mthWorkStae()
            {
                if (m_objViewer.lsvCpProcess.SelectedItems.Count <= 0)
                {
                    return;
                }

                if (m_objViewer.lsvCpProcess.SelectedIndices[0] > m_intNowNode - 1)
                {
                    MessageBox.Show("不能对未执行过的节点查询诊疗工作和护理工作情况！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (m_strRegisterId == "" || m_strCpId == "" || m_intNowNode == 0)
                {
                    return;
                }
                frmWorkingState frmWorkingState = new frmWorkingState(m_strRegisterId, m_strCpId, m_intNowNode, m_objViewer.lsvCpProcess.SelectedIndices[0] + 1);
                frmWorkingState.ShowDialog();
            }
            #endregion

            #region 费用查询
            /// <summary>
            /// Opens the charge query of another assembly for the selected bed's registration and
            /// inpatient number, as an MDI child of the manager form's parent.
            /// </summary>
            public void m_mthAcctQuery()
            {
                if (this.m_objViewer.m_lsvBedInfo.SelectedItems.Count > 0)
                {
                    // Items built by m_mthShowBedVO always have 19 subitems, so this test passes
                    // for every bed, empty ones included.
                    if (this.m_objViewer.m_lsvBedInfo.SelectedItems[0].SubItems.Count > 6)
                    {
                        dynamic obj = null;
                        System.Reflection.Assembly asb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Charge.Gui.dll");
                        // The form is created through reflection with the registration id as its
                        // only constructor argument; the inpatient number and Show_MDI_Child are
                        // reached through dynamic, so a missing member fails only at run time.
                        obj = asb.CreateInstance("jalmeDor.Ipd.Charge.Gui.frmQueryCharge", true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { (((jalmeDor.Ipd.ValueObject.clsBedManageVO)this.m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag).m_strREGISTERID_CHR) }, null, null);
                        obj.m_strInpatientNO = ((jalmeDor.Ipd.ValueObject.clsBedManageVO)this.m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag).m_strINPATIENTID_CHR;
                        obj.Show_MDI_Child(m_objViewer.ParentForm);
                    }
                }
            }
            #endregion

            #region 导出Excel
            /// <summary>
            /// 导出为Excel
            /// </summary>
            public void ExportToExcel()
            {
                // Writes dtTable to a new Excel workbook through COM interop, saves a copy to the
                // chosen .xls path, then quits Excel and releases the COM object. Nothing happens
                // unless the save dialog returns OK with a file name.
                DataTable dtTable = new DataTable();
                Excel.Application excel = new Excel.ApplicationClass();
                if (excel == null)
                {
                    MessageBox.Show("无法创建Excel对象，可能您的电脑未安装Excel");
                    return;
                }
                SaveFileDialog saveDig = new SaveFileDialog();
                saveDig.Filter = "Excel|*.xls";
                saveDig.Title = "导出为Excel文件";
                if (saveDig.ShowDialog() == DialogResult.OK && saveDig.FileName != "")
                {
                    Excel.Workbooks wbs = excel.Workbooks;
                    Excel.Workbook wb = wbs.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
                    Excel.Range range = null;
                    Int64 countAll = (Int64)dtTable.Rows.Count;
                    Int64 currentCount = 0;
                    string strFileName = saveDig.FileName;
                    for (int i = 0; i < dtTable.Columns.Count; i++)
                    {
                        // Excel cells are 1-based: column i goes to Cells[1, i + 1] as a bold,
                        // centred, bordered header, and data row i goes to row i + 2 below it.
                        ws.Cells[1, i + 1] = dtTable.Columns[i].ColumnName;
                        range = (Excel.Range)ws.Cells[1, i + 1];
                        range.Font.Bold = true;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, null);

                    }
                    for (int i = 0; i < dtTable.DefaultView.Count; i++)
                    {
                        for (int j = 0; j < dtTable.Columns.Count; j++)
                        {
                            ws.Cells[i + 2, j + 1] = dtTable.DefaultView[i][j];
                            range = (Excel.Range)ws.Cells[i + 2, j + 1];
                            range.Font.Size = 9;
                            range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, null);
                            // AutoFit runs for each cell written, resizing the whole column every
                            // time.
                            range.EntireColumn.AutoFit();
                        }
                        currentCount += 1;
                        float sng = (float)(100 * currentCount) / (float)countAll;
                        // Pumps window messages after each row so the form keeps painting during a
                        // long export.
                        Application.DoEvents();
                    }
                    // range is the last cell written, so the inner border weights apply to that
                    // cell.
                    if (range != null)
                    {
                        range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = Excel.XlBorderWeight.xlThin;
                        if (dtTable.Columns.Count > 1)
                        {
                            range.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = Excel.XlBorderWeight.xlThin;
                        }
                    }

                    try
                    {
                        // Marking the workbook saved and writing with SaveCopyAs keeps Excel from
                        // prompting about unsaved changes when it quits.
                        wb.Saved = true;
                        wb.SaveCopyAs(strFileName);

                    }
                    catch (Exception ero)
                    {
                        MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ero.Message);
                        return;
                    }
                    wbs.Close();
                    if (excel != null)
                    {
                        excel.Workbooks.Close();                        //关闭Excel
                        excel.Quit();                                   //退出Excel
                        int generation = System.GC.GetGeneration(excel); //回收Excel
                        // Releases the COM reference and collects the generation that held it, so
                        // the Excel process can end once Quit has run.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                        excel = null;
                        System.GC.Collect(generation);

                    }
                    System.GC.Collect();//强制垃圾回收。
                    // Picks the EXCEL process with the latest StartTime, starting from
                    // DateTime.MinValue so the first process always wins the first comparison, and
                    // kills it unless it has already exited.
                    Process[] existingProcessList = Process.GetProcessesByName("EXCEL");
                    DateTime dtmBeginTime = new DateTime();
                    int intProcessID = 0;//最新启动的进程标识
                    for (int i = 0; i < existingProcessList.Length; ++i)
                    {
                        //取得最后一次启动进程的起始时间
                        if (dtmBeginTime < existingProcessList[i].StartTime)
                        {
                            dtmBeginTime = existingProcessList[i].StartTime;
                            intProcessID = i;
                        }
                    }
                    //有的时候系统虽然没有Excel进程，但实际上有退出的Excel进程，很奇怪，只好对这种情况下进行判断
                    if (existingProcessList.Length > 0 && !existingProcessList[intProcessID].HasExited)
                    {
                        existingProcessList[intProcessID].Kill();
                    }
                    MessageBox.Show("导出成功!");
                }
            }

            #endregion
            #region 加载护理文件的内容
            /// <summary>
            /// 加载护理文件的内容
            /// </summary>
            /// <param name="p_strCpId"></param>
            /// <param name="m_intNowNodeId"></param>
            internal void m_mthInitEmrInfo(string p_strCpId, int m_intNowNodeId)
            {
                // Loads one stage's table from clsDcl_CpDomainControl and stores it under the
                // stage number. An empty id or stage 0 adds nothing, and a stage that is already
                // present makes Add throw.
                if (p_strCpId != "" && (p_strCpId != null) && (m_intNowNodeId != 0))
                {
                    clsDcl_CpDomainControl clsCpControl = new clsDcl_CpDomainControl();
                    DataTable cpdt = new System.Data.DataTable();
                    clsCpControl.m_lngCpGetAllInfoByNode(p_strCpId, m_intNowNodeId, out cpdt);
                    Dictionary.Add(m_intNowNodeId, cpdt);
                }
            }
            #endregion

            #region 临床路径体温单记录
            #region 记录体温单
            //记录体温单
            internal void CustomForm_Click(object sender, EventArgs e)
            {
                // Menu handler for a custom record form. The clicked item's Tag must hold a
                // clsCpEmrDic_VO, otherwise nothing happens. The form is opened through
                // Pub.CustomForm.Gui.dll for the selected bed's patient.
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;                   //获取传入数据
                Cp.ValueObject.clsCpEmrDic_VO cpinfo = tsmi.Tag as Cp.ValueObject.clsCpEmrDic_VO;    //临床路径
                if (null == cpinfo)
                {
                    return;
                }

                //记录临床路径体温单信息
                try
                {
                    System.Reflection.Assembly m_asb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Pub.CustomForm.Gui.dll");//dll文件路径及其名称
                    dynamic obj = m_asb.CreateInstance("jalmeDor.Pub.CustomForm.Gui.clsDataMethod");
                    // Any failure, including no selected bed or a missing assembly, is swallowed
                    // inside the try, so the click simply does nothing.
                    jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
                    Base.Global.Data.clsGlobalPatientBaseInfo_VO obgPatient = new Base.Global.Data.clsGlobalPatientBaseInfo_VO();    //病人
                    obgPatient.m_strRegisterID = doOrderTemp.m_strREGISTERID_CHR; //登记ID
                    obgPatient.m_strInPatientID = doOrderTemp.m_strINPATIENTID_CHR; //住院号
                    obgPatient.m_strAreaID = m_strAreaID; //病区ID
                    // The department sent is the bed's own department, while the area is the ward
                    // selected in m_lsvDept.
                    obgPatient.m_strDeptID = doOrderTemp.m_strDefaultDeptId; //科室ID
                    obj.m_mthShowCustomFormForExternal(cpinfo.m_strId, cpinfo.m_strName, obgPatient);

                }
                catch (Exception) 
                {
                }
            }
            #endregion
            #region 记录临床路径体温单
            //记录临床路径体温单
            internal void TempChat_Click(object sender, EventArgs e)
            {
                // Menu handler for the pathway temperature chart. It reads the chart id from the
                // clicked item's Tag and passes it with the selected patient's registration id to
                // a method of Pub.TempCharTool.Gui.dll.
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;                   //获取传入数据
                Cp.ValueObject.clsCpEmrDic_VO cpinfo = tsmi.Tag as Cp.ValueObject.clsCpEmrDic_VO;    //临床路径
                if (null == cpinfo)
                {
                    return;
                }
                try
                {
                    //获取病人登记号
                    jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
                    // Also overwrites m_strRegisterId with the selected bed's patient as a side
                    // effect.
                    m_strRegisterId = doOrderTemp.m_strREGISTERID_CHR;

                    System.Reflection.Assembly m_asb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Pub.TempCharTool.Gui.dll");
                    Type mytype = m_asb.GetType("jalmeDor.Pub.TempCharTool.Gui.TempChatPublicMethod");
                    System.Reflection.MethodInfo forminclude = mytype.GetMethod("OpenTempChatByID");          
                    // Invoke is given null as its target, so it works only because
                    // OpenTempChatByID is found and called as a static method; any failure is
                    // swallowed below.
                    forminclude.Invoke(null, new object[] { cpinfo.m_strId, m_strRegisterId });
                }
                catch (Exception) 
                {
                }
            }
			#endregion
			#endregion

			#region 病人界面信息
			/// <summary>
			/// Shows the report viewer of Base.PatientReport.Gui.dll, modal, for the selected bed's
			/// patient card and inpatient number. Beds without a patient card number do nothing.
			/// </summary>
			public void m_mthShowPatientReport()
			{
				if (m_objViewer.m_lsvBedInfo.SelectedItems.Count < 1)
				{ return; }
				jalmeDor.Ipd.ValueObject.clsBedManageVO m_objPatient = (jalmeDor.Ipd.ValueObject.clsBedManageVO)m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
				if (m_objPatient.m_strPatientCard == "")
				{
					return;
				}

				System.Reflection.Assembly m_asb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Base.PatientReport.Gui.dll");
				dynamic myClass = m_asb.CreateInstance("jalmeDor.Base.PatientReport.Gui.frmShowReports", true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { m_objPatient.m_strPatientCard,m_objPatient.m_strINPATIENTID_CHR }, null, null);
				myClass.ShowDialog();
			}
			#endregion

			#region 临床路径表单输出
			/// <summary>
			/// 临床路径报表打印
			/// </summary>
			public void m_mthCpReportPrint()
			{
                // Without a loaded pathway, the user is told and frmCpReportPrint opens with the
                // form's m_intType for a manual lookup; otherwise the form is printed directly
                // through m_mthCpReportPrint2.
                if (m_strCpId == "" || m_strCpId == null)
                {
                    MessageBox.Show("当前病人未进入临床路径，请输入已进入临床路径的病人住院号！");
                    frmCpReportPrint frm = new frmCpReportPrint();
                    frm.m_intType = m_objViewer.m_intType;
                    frm.ShowDialog();
                    return;

                }
                else
                {
                    m_mthCpReportPrint2();
                }
			}
			#endregion

			#region 入径管理
			/// <summary>
			/// 入径管理维护
			/// </summary>
			public void m_mthCpInFromManageForm()
			{
				// Starts pathway entry for the patient whose registration id was last stored. It
				// first asks the service whether the patient is already on a pathway; a failed
				// check is swallowed and leaves blnJudge false, so entry goes ahead.
				if (m_strRegisterId == "")
				{
					return;
				}
				global::Cp.Opr.Svc.Inf_clsCpSupported_Svc clsCpBLL_Svc = null;

				bool blnJudge = false;
				try
				{
					clsCpBLL_Svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
					{                blnJudge = clsCpBLL_Svc.m_blnJudgePatientInCp(m_strRegisterId, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
						// Returning here still runs the finally block that drops the proxy.
						if (blnJudge)
						{
							MessageBox.Show("该病人已经在临床路径中！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
							return;
						}
					}
				}
				catch (Exception)
				{

				}
				finally
				{
					if (clsCpBLL_Svc != null)
					{
						clsCpBLL_Svc = null;
					}
				}

                // The entry form needs a selected bed; the registration id sent is the stored
                // field, not the one in the selected bed's Tag.
                if (this.m_objViewer.m_lsvBedInfo.SelectedItems.Count > 0)
				{
					jalmeDor.Ipd.ValueObject.clsBedManageVO doOrderTemp = (jalmeDor.Ipd.ValueObject.clsBedManageVO)this.m_objViewer.m_lsvBedInfo.SelectedItems[0].Tag;
					frmCpListForManagerFormIn frmView = new frmCpListForManagerFormIn();
					frmView.m_strRegisterID = m_strRegisterId;
					frmView.m_strPatientID = "";
					frmView.m_strOprName = "";
					frmView.m_strDoctorID = m_strEmpId;
					// The ward id from m_lsvDept is sent as the department of the new pathway
					// record.
					frmView.m_strDeptID = m_strAreaID;
					if (frmView.ShowDialog() == DialogResult.OK)
					{
						// After a confirmed entry the pathway is reloaded, and the bed is painted
						// red, the same colour m_mthFillItme gives a bed whose m_intCpStatus is 0.
						m_mthInitFrm();
                        this.m_objViewer.m_lsvBedInfo.SelectedItems[0].BackColor = Color.Red;
					}

				}
			}
			#endregion
		}
            }
        }
