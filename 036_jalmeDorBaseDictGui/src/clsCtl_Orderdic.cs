/*
 * Drives the treatment-item dictionary form. It searches items into the main grid and loads the
 * selected item into the edit controls, along with its linked charge items and execution
 * departments. It validates, saves, deletes, enables or stops items through clsDcl_Orderdic.
 * Selecting a row runs m_dtgOrderdic_m_evtCurrentCellChanged, which calls m_LoadDataInfo, then
 * m_Full, VoToTextBox and DataBind. m_strOrderdicID, p_intFlag, m_objOrderdicVO and
 * m_dtOrderdicChargeItem are shared between loading and m_Save, which compares the edited state
 * with what was loaded. Set_GUI_Apperance must run before any method that touches the form, and
 * m_mthInitView before SetTheCheckAndSampleView.
 */
#pragma warning disable
using System;using System.Data;using System.Collections.Generic;using System.Text;using System.Windows.Forms;using System.IO;using System.Collections;using System.Linq;using System.Drawing;using Sybase.DataWindow;using jalmeDor.Base.Control;using jalmeDor.Base.ObjectGenerator;using jalmeDor.Base.Gui;using jalmeDor.Base.Global.Info;using jalmeDor.Base.Global.Data;using jalmeDor.Base.ValueObject;using jalmeDor.Pub.Utility;using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Base.Dict.Gui {
    /// <summary>
    /// Holds the edit state for one frmOrderdic instance across its event handlers. The fields
    /// below are read and written by several methods in turn, so a handler that skips a step (for
    /// example saving without a prior load) works on whatever the last load left behind.
    /// </summary>
    public class clsCtl_Orderdic :clsController_Base { 
        #region 变量、说明、窗口对象声明
            /// <summary>
            /// m_htTempFreq and m_htTempDept are lookup caches that stay null until
            /// m_objGetFreqVoByFreqID or m_objGetDeptVoByDeptID first runs. m_objExecDeptForm
            /// carries the per-item execution department list, which m_LoadDataInfo fills,
            /// TextBoxToVo copies into the saved item and m_booInputValidate checks.
            /// </summary>
            public Hashtable m_htTempFreq=null; public Hashtable m_htTempDept=null;internal frmOrderdicExecDeptSetting m_objExecDeptForm;//诊疗项目执行科室设置
            /// <summary>
            /// Every database read and write in this controller goes through this one data-access
            /// object, created in the constructor.
            /// </summary>
            private clsDcl_Orderdic m_objManage;
            #region 变量声明
            public string m_strOperatorID = "";
            public string m_strOperatorName = "";   
            /// <summary>
            /// Empty means no item is current. m_Del, m_mthCompare and m_mthShowModifyHistory do
            /// nothing (or ask for a selection) while it is empty. TextBoxToVo writes it into the
            /// item being saved.
            /// </summary>
            private string m_strOrderdicID = "";//保存要编辑的项目信息ID
            private string m_strOrderdicName="";//保存要编辑的项目信息名称
            /// <summary>
            /// Public and not read anywhere in this controller.
            /// </summary>
            public string m_strReportID;
            #endregion

            #region 窗体变量声明
            /// <summary>
            /// Replaced with a new table on every m_Find. BindTheDataToVo sizes its result array
            /// from this field, so the table passed to it must be this same one.
            /// </summary>
            private DataTable m_dtOrderdic = new DataTable();//检索所有的诊疗项目
            /// <summary>
            /// Holds the charge rows as they were loaded for the current item. DataBind draws the
            /// charge grid from it, and m_mthCompareChargeItem treats it as the before-edit state
            /// when m_Save builds the change list. It must therefore not be reloaded between
            /// loading an item and saving it.
            /// </summary>
            private DataTable m_dtOrderdicChargeItem = new DataTable();//检索所有诊疗项目对应的收费项目
            /// <summary>
            /// Filled by the same call as the charge table. m_LoadDataInfo turns its rows into
            /// execution-department value objects, where a flag column of "2" yields flag 2 and
            /// anything else yields flag 1.
            /// </summary>
            private DataTable m_dtOrderdicChargeItem_ExecDept=new DataTable();//用药频率关联执行科室
            /// <summary>
            /// Also filled with the charge table. m_LoadDataInfo uses only its first row's
            /// deptid_chr as the form's deptid, which TextBoxToVo then saves as the item's OP
            /// execution department ID.
            /// </summary>
            private DataTable m_dtOrderdicOPExecDeptZY = new DataTable();//md_oprecipe_orderset_execdept表中的诊疗项目执行科室
            #endregion
            #region 变量暂存参数
            /// <summary>
            /// Set true at the start of m_Find and back to false after the grid is filled, so the
            /// form can tell a programmatic reload from a user action.
            /// </summary>
            public bool m_blLoad = false;
            /// <summary>
            /// Both flags are reset to false by m_SelectedIndexChanged. SetTheUIview hides the
            /// usage label and dosage-type box when either one is true.
            /// </summary>
            public bool m_blSample=false;
            public bool m_chkSample=false;
            /// <summary>
            /// Filled by m_mthInitView. SetTheCheckAndSampleView reads its category IDs without a
            /// null check, so m_mthInitView has to run before any item is shown or a category is
            /// picked.
            /// </summary>
            public clsSPECORDERCATE m_objSpecateVo;
            /// <summary>
            /// The item as it was loaded into the form. m_mthCompare diffs the edited values
            /// against it. It is null for a new item, and in that case no change list is produced.
            /// </summary>
            internal clsT_bse_bih_orderdic_VO m_objOrderdicVO = null;//将当前项目制作为vo，以便比较是否修改
            /// <summary>
            /// True only when system setting "1507" equals "1" for the current
            /// m_strHJALRIRIAID_CHR. When false, m_booInputValidate requires both outpatient and
            /// inpatient execution departments for 检查 and 检验 items.
            /// </summary>
            private bool m_blnAllowExeDeptEmpty = false;//是否允许执行科室为空
            #endregion

            /// <summary>
            /// 暂存operationtype标记
            /// </summary>
            internal int p_intFlag=1;
            #region 函数声明
            #region GUI界面设置
            /// <summary>
            /// Assigned only in Set_GUI_Apperance. Nearly every method here dereferences it, so it
            /// must be set before they run.
            /// </summary>
            private frmOrderdic m_objViewer;
			/// <summary>
			/// Creates the data-access object and the execution-department dialog once per
			/// controller. It reads the exec-department setting at construction time, so a change
			/// to setting "1507" takes effect only for controllers created afterwards.
			/// </summary>
			public clsCtl_Orderdic()
			{
				    m_objManage = new clsDcl_Orderdic();
                    m_objExecDeptForm = new frmOrderdicExecDeptSetting();
                    m_objExecDeptForm.Flag = 1;

                    //是否允许执行科室为空
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1507", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        this.m_blnAllowExeDeptEmpty = true;
            }

            /// <summary>
            /// Called by the base form framework with the child form; the direct cast throws
            /// InvalidCastException if the form is not a frmOrderdic.
            /// </summary>
            public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
            {
                base.Set_GUI_Apperance(frmMDI_Child_Base_in);
                m_objViewer = (frmOrderdic)frmMDI_Child_Base_in;
            }
            #endregion
            #region 点击新增按钮执行方法
            /// <summary>
            /// 点击新增按钮执行方法
            /// </summary>
            public void m_FullforNew()
            {
                // Switching to new-item mode first makes m_Save treat the next save as an insert
                // and run its duplicate checks.
                p_intFlag = 0;
                m_strOrderdicID = "";//取得编号
                m_strOrderdicName = "";
                // Dropping the loaded value object means m_mthCompare returns no change list for
                // this insert.
                m_objOrderdicVO = null;
                // Clears every edit control and the charge tables, so nothing from the previously
                // shown item leaks into the new one.
                m_Full();
                m_objViewer.m_txtNAME_CHR.Focus();

                // The execution-department dialog is reset before the new ID is known, so a failed
                // ID fetch still leaves it empty rather than pointing at the previous item.
                m_objExecDeptForm.OrderdicId = "";
                m_objExecDeptForm.OrderdicName = "";
                m_objExecDeptForm.LstOrderdicExecDeptVO = null;
                Inf_clsSvc_Orderdic_Update inf_clsSvc_Orderdic_Update = null;
                try
                {
                    string orderdicid = string.Empty;
                    //获取一个最大的id
                    inf_clsSvc_Orderdic_Update = clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Update>(); 
                    // The service returns the next item ID through the out parameter. That value
                    // becomes both this controller's m_strOrderdicID and the dialog's OrderdicId,
                    // so exec-department rows entered before saving already carry the new ID.
                    inf_clsSvc_Orderdic_Update.m_lngGetMaxOrdericID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out orderdicid);

                    // A null or empty result leaves m_strOrderdicID empty and only shows an error.
                    // The user can still type in the form, but m_Save will then send an empty ID.
                    if (orderdicid != null && orderdicid != string.Empty)
                    {
                        m_strOrderdicID = orderdicid;
                        m_objExecDeptForm.OrderdicId = orderdicid;
                    }
                    else
                    {
                        UCMessageBoxEx.Show(m_objViewer, "获取最大诊疗项目ID失败,请重新操作！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Service failures are only written to the log, not shown; m_strOrderdicID
                    // then stays empty as set above.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsSvc_Orderdic_Update)操作异常，" + ex.Message);
                } 
                finally
                {
                    // Only drops the local reference to the proxy; no close or dispose call is
                    // made here.
                    if (inf_clsSvc_Orderdic_Update != null)
                    {
                        inf_clsSvc_Orderdic_Update = null;
                    } 
                }

            }
            #endregion
            #region 清空窗体上控件显示的内容
            /// <summary>
            /// 清空窗体上控件显示的内容
            /// </summary>
            public void m_Full()
            {
                // Resets the edit panel to a blank state. It is called before loading an item,
                // before a new item and after a delete. Besides text boxes it clears the three
                // charge tables, empties the charge grid and restores the default control
                // visibility.
                m_objViewer.m_txtNAME_CHR.Clear();
                m_objViewer.m_txtDES_VCHR.Clear();
                m_objViewer.m_txtUSERCODE_CHR.Clear();
                m_objViewer.m_txtWBCODE_CHR.Clear();
                m_objViewer.m_txtPYCODE_CHR.Clear();
                m_objViewer.m_txbAreaName.Text = "";
                m_objViewer.m_txbAreaName.Tag = "";
                // Both value and text of the selector are reset, since TextBoxToVo reads them
                // separately for the category ID and name.
                m_objViewer.m_ctlORDERCATEID_CHR.SelectedValue = null;
                m_objViewer.m_ctlORDERCATEID_CHR.SelectedText = "";
                m_objViewer.m_lblChiefItemName.Text = "";
                m_objViewer.m_lblChiefItemName.Tag = "";
                // The charge count label shows 0 until DataBind recounts the rows.
                m_objViewer.m_lblRecordOrderdicCharge.Text = "0";

                m_objViewer.m_txtNULLITEMDOSAGEUNIT_CHR.Text = "";
                m_objViewer.m_txtNULLITEMUSEUNIT_CHR.Text = "";
                m_objViewer.m_txtDosageType.SelectedText = "";
                m_objViewer.m_txtDosageType.SelectedValue = "";

                // DataTable.Clear removes the rows but keeps the columns. A later
                // m_mthCompareChargeItem with no reload therefore sees an empty before-state and
                // reports every charge row as added.
                m_dtOrderdicChargeItem.Clear();
                m_dtOrderdicChargeItem_ExecDept.Clear();
                m_dtOrderdicOPExecDeptZY.Clear();//门诊、住院执行科室

                // The grid is left with no rows at all. DataBind adds the blank entry row, and
                // m_Save adds one itself when it finds the grid empty.
                m_objViewer.m_dtvOrderdicCharge.Rows.Clear();

                m_objViewer.m_txtCommName.Clear();
                m_objViewer.m_txtEngName.Clear();
                m_objViewer.m_txtAPPLYTYPEID.SelectedValue = "";
                m_objViewer.m_txtAPPLYTYPEID.SelectedText = "";
                // The visibility below is the default layout: apply type and part shown, LIS apply
                // unit and sample hidden. It matches what SetTheCheckAndSampleView sets for an
                // ordinary category.
                m_objViewer.m_txtAPPLYTYPEID.Visible = true;

                m_objViewer.m_txtLISAPPLYUNITID.SelectedValue = "";
                m_objViewer.m_txtLISAPPLYUNITID.Visible = false;
                m_objViewer.m_txtLISAPPLYUNITID.SelectedText = "";

                m_objViewer.m_lblCheck.Visible = true;
                m_objViewer.m_txtCheck.Visible = true;
                m_objViewer.m_txtCheck.SelectedValue = "";
                m_objViewer.m_txtCheck.SelectedText = "";
                m_objViewer.m_lblSample.Visible = false;
                m_objViewer.m_txtSample.SelectedValue = null;
                m_objViewer.m_txtSample.SelectedText = "";
                m_objViewer.m_txtSample.Visible = false;
                
                
                m_objViewer.m_txtExecuteFreq.SelectedValue = "";
                m_objViewer.m_txtExecuteFreq.SelectedText = "";

                // The default dosage text is "0" rather than empty. TextBoxToVo stores the text
                // as-is in m_strNULLITEMUSE_DEC.
                m_objViewer.m_txtUse.Text = "0";
                m_objViewer.m_txtUseUnit.Text = "";
                m_objViewer.m_chkNEWCHARGETYPE_INT.Checked = false;
                // TextBoxToVo copies SelectedIndex straight into m_intIsDedicated, so an untouched
                // new item is saved with -1.
                m_objViewer.cboIsDedicated.SelectedIndex = -1;                    
                m_objViewer.m_txtDeviceCatrgory.SelectedValue = "";
                m_objViewer.m_txtDeviceCatrgory.SelectedText = "";
            }
            #endregion

            #region 医嘱收费项目相关调用公共方法

            /// <summary>
            /// 初始化医嘱收费项目数据
            /// </summary>
            public void m_InitializationOrderdicCharge()
            {
                // The same fixed literal is passed for both the item ID and the OP exec-department
                // ID. Whatever rows come back are drawn by DataBind, which always ends the grid
                // with one blank entry row.
                m_objManage.m_lngGetOrderdicChargeByOrderdicID("@#$%$@!~*","@#$%$@!~*", out m_dtOrderdicChargeItem, out m_dtOrderdicChargeItem_ExecDept,out m_dtOrderdicOPExecDeptZY);
                DataBind();//绑定
            }
            /// <summary>
            /// 根据编码或名称查询相对应的收费项目
            /// </summary>
            /// <param name="strName">编码或名称</param>
            public void m_Loadm_lsvChargeItem(string strName)
            {     
                // The list is cleared before the query. A failed or empty search therefore leaves
                // it empty instead of showing the previous results.
                m_objViewer.m_lsvChargeItem.Items.Clear(); 
                DataTable dtb=new DataTable();
                        
                // The condition combo's SelectedIndex selects how strName is matched. A return
                // value of 0 or less, or a null table, ends the method with the list empty.
                if (m_objManage.m_lngGetChargeItemByName(strName,m_objViewer.m_cboCondition.SelectedIndex, out dtb) <= 0||dtb==null)
                {
                    return;
                }
               
                string chargeUnit= "";
                string SourceUnit = "";
                string IPUnit = "";
                string OPUnit = "";
                int SrcType=0;
                string SrcID="";
                int IPChargeFlag =0;

                //显示收费项目查询信息
                ListViewItem lviItem = null; 
                // Each result row becomes one list item. The column order of the sub-items is
                // fixed because m_lsvChargeItem_ItemActivate reads them by position.
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    lviItem = new ListViewItem(dtb.Rows[i]["ITEMCODE_VCHR"].ToString());                //编码
                    lviItem.SubItems.Add(dtb.Rows[i]["ITEMNAME_VCHR"].ToString());                      //名称
                    lviItem.SubItems.Add(dtb.Rows[i]["ITEMSPEC_VCHR"].ToString());                      //规格
                    lviItem.SubItems.Add(dtb.Rows[i]["MinPrice"].ToString());                           //单价
                    SourceUnit = dtb.Rows[i]["ITEMUNIT_CHR"].ToString().Trim();
                    OPUnit = dtb.Rows[i]["ITEMOPUNIT_CHR"].ToString().Trim();
                    IPUnit = dtb.Rows[i]["ItemIPUnit_Chr"].ToString().Trim();
                    // int.TryParse sets its out value to 0 when the text does not parse. A blank
                    // source type therefore counts as 0 and a blank IP flag counts as 0.
                    int.TryParse(dtb.Rows[i]["ITEMSRCTYPE_INT"].ToString().Trim(), out SrcType);
                    SrcID = dtb.Rows[i]["ITEMSRCID_VCHR"].ToString().Trim();
                    int.TryParse(dtb.Rows[i]["IPCHARGEFLG_INT"].ToString().Trim(), out IPChargeFlag);

                    // Picks the charge unit. With source type 1 and a non-blank source ID, IP flag
                    // 0 gives the OP unit and any other flag gives the IP unit; every other row
                    // keeps the item's own unit. Example: type 1, source "M01", flag 0 gives
                    // ITEMOPUNIT_CHR; type 0 gives ITEMUNIT_CHR.
                    if (SrcType == 1 && !SrcID.Trim().Equals(""))
                    { 
                        if (IPChargeFlag == 0)
                        {
                            chargeUnit = OPUnit;
                        }
                        else
                        {
                            chargeUnit = IPUnit;
                        }
                    }
                    else
                    {
                        chargeUnit = SourceUnit;
                    }                    
                    // Sub-item positions are 0 code, 1 name, 2 spec, 3 price, 4 charge unit, 5
                    // dosage unit and 6 dosage. Inserting a column here shifts every index used in
                    // m_lsvChargeItem_ItemActivate.
                    lviItem.SubItems.Add(chargeUnit);                                           //计价单位
                    lviItem.SubItems.Add(dtb.Rows[i]["DOSAGEUNIT_CHR"].ToString());                     //剂量单位
                    lviItem.SubItems.Add(dtb.Rows[i]["DOSAGE_DEC"].ToString());                         //剂量数
    
                    // The item ID travels in Tag; m_lsvChargeItem_ItemActivate reads it back as
                    // the charge item ID and for the duplicate check.
                    lviItem.Tag = dtb.Rows[i]["ITEMID_CHR"].ToString();
                    // Stopped charge items stay selectable but are drawn in red.
                    if (dtb.Rows[i]["IFSTOP_INT"].ToString().Trim() == "1")
                    {
                        lviItem.ForeColor = Color.Red;
                    }                                       
                    m_objViewer.m_lsvChargeItem.Items.Add(lviItem);
                }
            }

        #endregion
            
            #region 医嘱类型相关调用公共方法

            #region 添加医嘱类型
            /// <summary>
            /// Fills the search category combo with distinct category names. When the form supplies
            /// m_glsOrderCateID, only categories whose IDs are in that list are offered and the
            /// three extra entries are not added.
            /// </summary>
            public void m_InitializationOrderCate()
            {
                DataTable dtbOrderCate = null;
                clsDcl_AidOrdercate objOrdercate = new clsDcl_AidOrdercate();
                objOrdercate.m_lngGetAidOrderCate("", out dtbOrderCate);
                // The helper is disposed as soon as its one query returns; the table it produced
                // is still used below.
                objOrdercate.Dispose();
             
                IList lstOrders = new ArrayList();
                foreach (DataRow drw in dtbOrderCate.Rows)
                {
                    string OrderID = drw["name_chr"].ToString().Trim();
                    // Names are deduplicated, so two categories with the same name appear once.
                    // m_Find then passes the chosen name text to the query rather than an ID.
                    if (!lstOrders.Contains(OrderID))
                    {
                        if (m_objViewer.m_glsOrderCateID != null && m_objViewer.m_glsOrderCateID.Count > 0)
                        {
                            if (m_objViewer.m_glsOrderCateID.Contains(drw["ordercateid_chr"].ToString().Trim()))
                            {
                                lstOrders.Add(OrderID);
                            }
                        }
                        else
                        {
                            lstOrders.Add(OrderID);
                        }
                     
                    }
                }
                // Without a filter the list gets "全部" at the front and two search modes at the
                // end. Example: categories A and B give 全部, A, B, 执行科室, 含收费项目. m_Find recognises
                // those three strings and treats every other entry as a category name.
                if (m_objViewer.m_glsOrderCateID == null || m_objViewer.m_glsOrderCateID.Count < 1)

                {

                    lstOrders.Insert(0, "全部");

                    lstOrders.Add("执行科室");

                    lstOrders.Add("含收费项目");

                }

                m_objViewer.m_cobOrderCate.DataSource = lstOrders;
                // The first entry is preselected, which is "全部" when no filter is set.
                m_objViewer.m_cobOrderCate.SelectedIndex = 0;

            }
        #endregion
            #endregion

            #region 将一个诊疗项目的各对象信息显示在窗体的各控件中以便编辑操作,并将相关的收费项目信息显示在窗体相关控件中
            /// <summary>
            /// 当双击相应行时,将记录绑定至相应的编辑模块上
            /// </summary>
            /// <param name="m_objItem">诊疗项目的记录</param>
            private void m_LoadDataInfo(clsT_bse_bih_orderdic_VO m_objItem)
            {
                // The value object is stored before anything else so m_mthCompare can later diff
                // against it. A null item clears the form and stops here, leaving the
                // exec-department dialog and the form's deptid as they were.
                m_objOrderdicVO = m_objItem;
                m_Full();
                if (m_objItem == null)
                {
                    return;
                }
                               
                // VoToTextBox also sets m_strOrderdicID and m_strOrderdicName from the item.
                VoToTextBox(m_objItem);//对象信息显示在窗体的各控件中以便编辑操作 
                // Reloads all three charge and exec-department tables for this item, replacing the
                // tables m_Full just cleared. From now on m_dtOrderdicChargeItem is the
                // before-edit state for m_Save.
                m_objManage.m_lngGetOrderdicChargeByOrderdicID(m_objItem.m_strORDERDICID_CHR, m_objItem.m_strOPExecDeptID_chr, out m_dtOrderdicChargeItem, out m_dtOrderdicChargeItem_ExecDept, out m_dtOrderdicOPExecDeptZY);
                             
               
                DataBind();//绑定
                //窗体表格中行记录选中时,显示对应的收费项目信息

                List<clsT_bse_bih_orderdic_execdept_VO> lstExecDeptVO = new List<clsT_bse_bih_orderdic_execdept_VO>();
                // Each exec-department row becomes a value object. The flag column keeps only two
                // values: "2" becomes 2 and any other text, including blank, becomes 1.
                // m_booInputValidate reads flag 1 as outpatient and flag 2 as inpatient.
                if ((m_dtOrderdicChargeItem_ExecDept != null) &&(m_dtOrderdicChargeItem_ExecDept.Rows.Count > 0))
                {
                    foreach (DataRow drw in m_dtOrderdicChargeItem_ExecDept.Rows)
                    {
                        clsT_bse_bih_orderdic_execdept_VO execVO = new clsT_bse_bih_orderdic_execdept_VO();

                        execVO.m_strHjalririaId = drw["hjalririaid"].ToString().Trim();
                        execVO.m_strHjalririaName = drw["hjalririaname"].ToString().Trim();
                        execVO.m_strOrderdicId = drw["orderdicid"].ToString().Trim();
                        execVO.m_strOrderdicName = drw["orderdicname"].ToString().Trim();
                        execVO.m_strExecdeptId = drw["execdeptid"].ToString().Trim();
                        execVO.m_strExecdeptName = drw["execdeptname"].ToString().Trim();
                        execVO.m_intFlag = drw["flag"].ToString().Trim() == "2" ? 2 : 1;
                       
                        lstExecDeptVO.Add(execVO);
                    }
                }

                 //添加执行科室
                List<clsT_bse_bih_orderdic_execdept_VO> lstExecDeptZyVO = new List<clsT_bse_bih_orderdic_execdept_VO>();
                // These rows get the current item's ID but no name or flag. Only the first one's
                // ID is used below.
                if ((m_dtOrderdicOPExecDeptZY != null) && (m_dtOrderdicOPExecDeptZY.Rows.Count > 0))
                {
                    foreach (DataRow drw in m_dtOrderdicOPExecDeptZY.Rows)
                    {
                        clsT_bse_bih_orderdic_execdept_VO execVO = new clsT_bse_bih_orderdic_execdept_VO();
                        execVO.m_strOrderdicId = m_objItem.m_strORDERDICID_CHR.ToString().Trim();
                        execVO.m_strExecdeptId = drw["deptid_chr"].ToString().Trim();
                        execVO.m_strExecdeptName = drw["deptname_vchr"].ToString().Trim();

                        lstExecDeptZyVO.Add(execVO);
                    }
                }

                // The dialog receives this list object itself; edits made in the dialog are what
                // TextBoxToVo copies into the saved item.
                m_objExecDeptForm.OrderdicId = m_objItem.m_strORDERDICID_CHR;
                m_objExecDeptForm.OrderdicName = m_objItem.m_strNAME_CHR;
                m_objExecDeptForm.LstOrderdicExecDeptVO = lstExecDeptVO;
                // The first row's department becomes the form's deptid; with no rows it is set to
                // empty so the previous item's department is not saved with this one.
                if (lstExecDeptZyVO.Count > 0)
                {
                    m_objViewer.deptid = lstExecDeptZyVO[0].m_strExecdeptId.ToString();
                }
                else
                    m_objViewer.deptid = string.Empty;
            }
            #endregion

            #region 在DataGridView中查询特定的数据
            /// <summary>
            /// 当选择具体编号或名称时，将查询到的相应结果
            /// </summary>       
            public void m_Find()
            {
				// Runs a search with the current category, text and status filters, then rebuilds
				// the main grid and loads its first row.
				m_blLoad = true;
				m_objViewer.Cursor = Cursors.WaitCursor;

                string strOrderCate = "";
                string execDeptName = "";
                string chargeItemName = "";
                try
                {
                    // If the combo has no selected value, ToString throws and the empty catch
                    // keeps strOrderCate as "", which searches like "全部".
                    strOrderCate = m_objViewer.m_cobOrderCate.SelectedValue.ToString();
                    if (strOrderCate == "全部")
                    {
                        strOrderCate = "";
                    }
                    // For these two search modes the name box holds an execution-department name
                    // or a charge-item text instead of an item name, so it is copied into a
                    // separate trimmed variable.
                    if (strOrderCate == "执行科室")
                    {
                        execDeptName = m_objViewer.m_txtName.Text.Trim();
                    }
                    if (strOrderCate == "含收费项目")
                    {
                        chargeItemName = m_objViewer.m_txtName.Text.Trim();
                    }
                }
                catch { }

                //使用状态
                int useMark = 0;
               // Status filter from the radio buttons: all gives 1, rbut1 gives 2, rbut0 gives 3,
               // rbutMore gives 4. The checks run in that order, so a later checked button
               // overrides an earlier one, and no checked button leaves 0.
               if  (m_objViewer.rbutDisplayAll.Checked == true)
                    useMark = 1;
                if (m_objViewer.rbut1.Checked == true)
                    useMark = 2;
                if (m_objViewer.rbut0.Checked == true)
                    useMark = 3;
                if (m_objViewer.rbutMore.Checked == true)
                    useMark = 4;

				
                m_dtOrderdic = new DataTable();

                // Three query paths share the status, 50-row and stopped-item options. The
                // charge-item and exec-department modes pass their trimmed text, while the name
                // path passes the category plus the untrimmed, lower-cased name text.
                if (strOrderCate.CompareTo("含收费项目") == 0)
                {
                    m_objManage.m_lngGetOrderdicByChargeItemCode(chargeItemName, useMark, m_objViewer.m_chkOnly50.Checked, m_objViewer.m_chkStopItems.Checked, out m_dtOrderdic);
                }
                else if (strOrderCate != "执行科室")
                {
                    m_objManage.m_lngGetOrderdicByName(strOrderCate, m_objViewer.m_txtName.Text.ToLower(), useMark, m_objViewer.m_chkOnly50.Checked, m_objViewer.m_chkStopItems.Checked, out m_dtOrderdic);
                }
                else
                {
                    m_objManage.m_lngGetOrderdicByExedept(execDeptName, useMark, m_objViewer.m_chkOnly50.Checked, m_objViewer.m_chkStopItems.Checked, out m_dtOrderdic);
                }

                clsT_bse_bih_orderdic_VO[] m_objOrderDicArr;
                // The table is first turned into value objects and then into grid rows, so each
                // grid row's Tag holds its item's value object.
                BindTheDataToVo(out m_objOrderDicArr, m_dtOrderdic);
                BindTheDataToGridView(m_objOrderDicArr);
                m_objViewer.Cursor = Cursors.WaitCursor; 

                // The count label shows the grid's row count after binding.
                m_objViewer.m_lblRecord.Text =m_objViewer.m_dtvOrderdic.Rows.Count.ToString();

				m_blLoad = false;

				// Selecting row 0 and calling the form's cell-changed handler directly loads the
				// first result into the edit panel, since setting Selected alone may not raise
				// that event.
				if (m_objViewer.m_dtvOrderdic.RowCount > 0) 
				{
					m_objViewer.m_dtvOrderdic.Rows[0].Selected =true;
					m_objViewer.m_dtgOrderdic_m_evtCurrentCellChanged(null, null);
				}


            }

            /// <summary>
            /// Clears the grid and appends one row per item. After each Add the last row (RowCount
            /// - 1) is taken as the one to fill through the row overload below.
            /// </summary>
            public void BindTheDataToGridView(clsT_bse_bih_orderdic_VO[] m_objOrderDicArr)
            {
                m_objViewer.m_dtvOrderdic.Rows.Clear();
                int maxRows = 0;
                for (int i = 0; i < m_objOrderDicArr.Length; i++)
                {
                    m_objViewer.m_dtvOrderdic.Rows.Add();
                    maxRows = m_objViewer.m_dtvOrderdic.RowCount;
                    DataGridViewRow rowElement = m_objViewer.m_dtvOrderdic.Rows[maxRows - 1];

                    this.BindTheDataToGridView(rowElement, m_objOrderDicArr[i]);
                 }

            }
         

            /// <summary>
            /// Applies the same filter logic as m_Find but calls the "1" variants of the queries.
            /// The result goes to m_mthOutExcel for export; the grid and edit panel are left
            /// unchanged.
            /// </summary>
            public void m_Find1()
            {
                m_blLoad = true;
                m_objViewer.Cursor = Cursors.WaitCursor;

                string strOrderCate = "";
                string execDeptName = "";
                string chargeItemName = "";
                try
                {
                    strOrderCate = m_objViewer.m_cobOrderCate.SelectedValue.ToString();
                    if (strOrderCate == "全部")
                    {
                        strOrderCate = "";
                    }
                    if (strOrderCate == "执行科室")
                    {
                        execDeptName = m_objViewer.m_txtName.Text.Trim();
                    }
                    if (strOrderCate == "含收费项目")
                    {
                        chargeItemName = m_objViewer.m_txtName.Text.Trim();
                    }
                }
                catch { }

                //使用状态
                int useMark = 0;
                if (m_objViewer.rbutDisplayAll.Checked == true)
                    useMark = 1;
                if (m_objViewer.rbut1.Checked == true)
                    useMark = 2;
                if (m_objViewer.rbut0.Checked == true)
                    useMark = 3;
                if (m_objViewer.rbutMore.Checked == true)
                    useMark = 4;


                m_dtOrderdic = new DataTable();

                if (strOrderCate.CompareTo("含收费项目") == 0)//如果为"含收费项目"，则进行相应的查询 2008.10.13
                {
                    m_objManage.m_lngGetOrderdicByChargeItemCode1(chargeItemName, useMark, m_objViewer.m_chkOnly50.Checked, m_objViewer.m_chkStopItems.Checked, out m_dtOrderdic);
                }
                else if (strOrderCate != "执行科室")
                {
                    m_objManage.m_lngGetOrderdicByName1(strOrderCate, m_objViewer.m_txtName.Text.ToLower(), useMark, m_objViewer.m_chkOnly50.Checked, m_objViewer.m_chkStopItems.Checked, out m_dtOrderdic);
                }
                else
                {

                    m_objManage.m_lngGetOrderdicByExedept1(execDeptName, useMark, m_objViewer.m_chkOnly50.Checked, m_objViewer.m_chkStopItems.Checked, out m_dtOrderdic);
                }

                m_mthOutExcel(m_dtOrderdic);
            }
            /// <summary>
            /// Fills the "执行科室" column of each row from a per-item lookup, copies the table with
            /// cleaned column names and hands it to clsExcelExporter. The input table must contain
            /// the columns "诊疗名称ID" and "执行科室".
            /// </summary>
            public void m_mthOutExcel(DataTable p_dt)
            {
                foreach(DataRow drw in p_dt.Rows)
                {
                    DataTable dtb = null;
                    // One database call per exported row. When several departments come back, only
                    // the first row's name is written.
                    m_objManage.m_lngGetExecdept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, drw["诊疗名称ID"].ToString(), out dtb);
                    if (dtb.Rows.Count > 0)
                    {
                        drw["执行科室"] = dtb.Rows[0]["deptname_vchr"];
                    }
                }
                // The counter gives each export's table a distinct name: the first export builds
                // "Table1", the second "Table2", and so on for this controller's lifetime.
                intCount++;
                DataTable tb = new DataTable("Table" + intCount.ToString());
                string tmpstr0 = "";
                for (int i0 = 0; i0 < p_dt.Columns.Count; i0++)
                {
                    // Parentheses are stripped from column names before the export, so "金额(元)"
                    // becomes "金额元"; other characters are kept.
                    tmpstr0 = p_dt.Columns[i0].ColumnName.Replace("(", "");
                    tmpstr0 = tmpstr0.Replace(")", "");
                    tb.Columns.Add(tmpstr0, p_dt.Columns[i0].DataType);
                }

                DataRow dr = null;
                for (int i0 = 0; i0 < p_dt.Rows.Count; i0++)
                {
                    dr = tb.NewRow();

                    for (int i1 = 0; i1 < p_dt.Columns.Count; i1++)
                    {
                        // Values are copied by column index. This is valid because tb's columns
                        // were created in the same order as p_dt's.
                        dr[i1] = p_dt.Rows[i0][i1];
                    }
                    tb.Rows.Add(dr);
                }

                DataSet ds = new System.Data.DataSet();
                ds.Tables.Clear();
                ds.Tables.Add(tb);

                // The exporter reports success or failure as a bool, which decides which of the
                // two messages is shown.
                if(new clsExcelExporter() { DataSource = ds }.m_mthExport())
                {
                    UCMessageBoxEx.Show("导出数据成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    UCMessageBoxEx.Show("导出数据失败。", "系统提示",MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                ds.Tables.Clear();
                tb = null;
                ds = null;
            }
            #endregion
            /// <summary>
            /// Counter shared by all exports from this controller; see m_mthOutExcel.
            /// </summary>
            int intCount = 0;

            #region 将记录信息转换为在窗体控件上显示

            /// <summary>
            /// 将记录集绑定为表格模式
            /// </summary>
            /// <param name="row">Grid中的一行</param>      
            /// <param name="m_objOrderDic">记录集中的一笔数据</param>
            public void BindTheDataToGridView(DataGridViewRow row, clsT_bse_bih_orderdic_VO m_objOrderDic)
            {
                // Writes one item into a main-grid row by column name, so every name used here
                // must exist in the grid's columns.
                row.Cells["USERCODE_CHR"].Value = m_objOrderDic.m_strUSERCODE_CHR;
                row.Cells["ORDERDICID_CHR"].Value = m_objOrderDic.m_strORDERDICID_CHR;
                row.Cells["NAME_CHR"].Value = m_objOrderDic.m_strNAME_CHR;

                row.Cells["ordercate"].Value = m_objOrderDic.m_strOrderCate;
                row.Cells["item"].Value = m_objOrderDic.m_strItem;
                row.Cells["STATUS_INT"].Value = m_objOrderDic.m_STATUS_INT.ToString();

                row.Cells["des_vchr"].Value = m_objOrderDic.m_strDES_VCHR.ToString();
                row.Cells["wbcode_chr"].Value = m_objOrderDic.m_strWBCODE_CHR.ToString();
                row.Cells["pycode_chr"].Value = m_objOrderDic.m_strPYCODE_CHR.ToString();
                row.Cells["execdept_chr"].Value = m_objOrderDic.m_strExecdept.ToString();
                row.Cells["ordercateid_chr"].Value = m_objOrderDic.m_strORDERCATEID_CHR.ToString();
                row.Cells["nullitemdosageunit_chr"].Value = m_objOrderDic.m_strNULLITEMDOSAGEUNIT_CHR.ToString();
                row.Cells["nullitemuseunit_chr"].Value = m_objOrderDic.m_strNULLITEMUSEUNIT_CHR.ToString();
                
                row.Cells["sampleid_vchr"].Value = m_objOrderDic.m_strSAMPLEID_VCHR.ToString();
                row.Cells["partid_vchr"].Value = m_objOrderDic.m_strPARTNAME.ToString();
                row.Cells["commname_vchr"].Value = m_objOrderDic.m_strCOMMNAME_VCHR.ToString();
                        
                
                row.Cells["freqname_chr"].Value = m_objOrderDic.m_strFREQNAME_CHR.ToString();
                row.Cells["nullitemuse_dec"].Value = m_objOrderDic.m_strNULLITEMUSE_DEC.ToString();
                row.Cells["price"].Value = m_objOrderDic.m_strPrice.ToString();
                row.Cells["qtyint"].Value = m_objOrderDic.m_strQtyint.ToString();
                row.Cells["itemunit_chr"].Value = m_objOrderDic.m_strItmeunit.ToString();

                // Status 0 marks a stopped item and is drawn in red. m_StopItems toggles the
                // status and then re-runs this method on the row.
                if (m_objOrderDic.m_STATUS_INT == 0)
                {
                    row.DefaultCellStyle.ForeColor = Color.Red;
                }
                // The row keeps the value object itself. m_dtgOrderdic_m_evtCurrentCellChanged and
                // m_StopItems cast this Tag back, so the Tag must always be set here.
                row.Tag = m_objOrderDic;
            }

            /// <summary>
            /// 将记录集绑定为对象传输
            /// </summary>
            public void BindTheDataToVo(out clsT_bse_bih_orderdic_VO[] m_objOrderDicArr, DataTable dtbResult)
            {
                // The array length comes from m_dtOrderdic while the loop walks dtbResult. m_Find
                // passes m_dtOrderdic as dtbResult, so both counts are the same there. An empty
                // table returns a zero-length array.
                m_objOrderDicArr = new clsT_bse_bih_orderdic_VO[m_dtOrderdic.Rows.Count];
                if (m_dtOrderdic.Rows.Count <= 0)
                {
                    return;
                }
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    m_objOrderDicArr[i] = new clsT_bse_bih_orderdic_VO();

                    DataRow dra = dtbResult.Rows[i];
                    m_objOrderDicArr[i].m_strORDERDICID_CHR = dra["ORDERDICID_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strNAME_CHR = dra["NAME_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strDES_VCHR = dra["DES_VCHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strUSERCODE_CHR = dra["USERCODE_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strWBCODE_CHR = dra["WBCODE_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strPYCODE_CHR = dra["PYCODE_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strEXECDEPT_CHR = dra["EXECDEPT_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strORDERCATEID_CHR = dra["ORDERCATEID_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strITEMID_CHR = dra["ITEMID_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strNULLITEMDOSAGEUNIT_CHR = dra["NULLITEMDOSAGEUNIT_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strNULLITEMDOSETYPEID_CHR = dra["NULLITEMDOSETYPEID_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strExecdept = dra["Execdept"].ToString().Trim();
                    m_objOrderDicArr[i].m_strOrderCate = dra["OrderCate"].ToString().Trim();
                    m_objOrderDicArr[i].m_strItem = dra["Item"].ToString().Trim();
                    m_objOrderDicArr[i].m_strNullItemDosetypeName = dra["NullItemDosetypeName"].ToString().Trim();
                    m_objOrderDicArr[i].m_strSAMPLEID_VCHR = dra["SAMPLEID_VCHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strSAMPLE_NAME = dra["SAMPLE_NAME"].ToString().Trim();
                    m_objOrderDicArr[i].m_strPARTID = dra["PARTID_VCHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strPARTNAME = dra["PART_name"].ToString().Trim();

                    // STATUS_INT is parsed only when non-empty; a blank value leaves the value
                    // object's own default.
                    if (!dra["STATUS_INT"].ToString().Equals(""))
                    {
                        m_objOrderDicArr[i].m_STATUS_INT = int.Parse(dra["STATUS_INT"].ToString().Trim());
                    }

                    m_objOrderDicArr[i].m_strNULLITEMUSEUNIT_CHR = dra["NULLITEMUSEUNIT_CHR"].ToString().Trim();

                    m_objOrderDicArr[i].m_strCOMMNAME_VCHR = dra["COMMNAME_VCHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strPrice =dra["price"].ToString().Trim();
                    m_objOrderDicArr[i].m_strQtyint =dra["qtyint"].ToString().Trim();
                    m_objOrderDicArr[i].m_strItmeunit =dra["itemunit_chr"].ToString().Trim();

                    m_objOrderDicArr[i].m_strENGNAME_VCHR = dra["ENGNAME_VCHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strNULLITEMFREQID_VCHR = dra["NULLITEMFREQID_VCHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strFREQNAME_CHR = dra["FREQNAME_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strNULLITEMUSE_DEC =dra["NULLITEMUSE_DEC"].ToString().Trim();

                    m_objOrderDicArr[i].m_strLISAPPLYUNITID_CHR =dra["LISAPPLYUNITID_CHR"].ToString().Trim();
                    m_objOrderDicArr[i].m_strAPPLYTYPEID_CHR =dra["APPLYTYPEID_CHR"].ToString().Trim();
                
                    // Convert.ToInt32 on the trimmed text, so a blank NEWCHARGETYPE_INT throws a
                    // FormatException here.
                    m_objOrderDicArr[i].m_intNEWCHARGETYPE_INT=Convert.ToInt32(dra["NEWCHARGETYPE_INT"].ToString().Trim());

                    m_objOrderDicArr[i].m_strAPPLYTYPETEXT_CHR = dra["TYPETEXT"].ToString().Trim();

                    m_objOrderDicArr[i].m_strLISAPPLYUNITNAME = dra["APPLY_UNIT_NAME_VCHR"].ToString().Trim();

                    m_objOrderDicArr[i].m_strOPExecDeptID_chr = dra["opexecdeptid"].ToString().Trim();
                    m_objOrderDicArr[i].m_strOPExecDeptName_vchr = dra["opexecdeptname"].ToString().Trim();

                    // A blank isdedicated becomes -1, which VoToTextBox applies as SelectedIndex
                    // and so shows no selection; "1" becomes 1, selecting the second entry.
                    if (dra["isdedicated"].ToString().Trim() != "" && dra["isdedicated"] != null)
                    {
                        m_objOrderDicArr[i].m_intIsDedicated = Convert.ToInt32(dra["isdedicated"].ToString().Trim());
                    }
                    else
                    {
                        m_objOrderDicArr[i].m_intIsDedicated = -1;
                    }
                    m_objOrderDicArr[i].m_strLISTYPEID = dra["listypeid"].ToString().Trim();
                    // The order queries return no device category; it is kept only where a result carries it.
                    if (dtbResult.Columns.Contains("device_category_id_chr"))
                    {
                        m_objOrderDicArr[i].m_strOPDeviceCategoryID_chr = dra["device_category_id_chr"].ToString().Trim();
                        m_objOrderDicArr[i].m_strOPDeviceCategoryName_chr = dra["device_category_name_vchr"].ToString().Trim();
                    }
                }
               
            }
            #endregion

            #region 针对诊疗项目中相应的一笔记录删除操作
            /// <summary>
            /// 当删除时,从连接池中选择相应的值为删除语句的条件
            /// </summary>
            public void m_Del()
            {
                // Nothing is deleted unless an item is current.
                if (m_strOrderdicID.Trim() == "")
                {
                    return;
                }

                //判断删除诊疗项目是否有相对应收费项目 -->开始
                DataTable dtbOrderdicCharge = new DataTable();
                DataTable tmpdtbOrderdicChargeItem_ExecDept = new DataTable();
                DataTable tmpdtbOrderdicOPExecDeptZY = new DataTable();
                // Charge links are read first so the user is warned when the item still has linked
                // charge items.
                long lngRes = m_objManage.m_lngGetOrderdicChargeByOrderdicID(m_strOrderdicID, "@#$%$@!~*", out dtbOrderdicCharge, out tmpdtbOrderdicChargeItem_ExecDept, out tmpdtbOrderdicOPExecDeptZY);
                // Items with linked charges get a force-delete prompt and go through
                // m_lngDeleteOrderdic. Items without links get a plain confirmation naming the
                // item and go through m_lngDeleteOrderdicByOrderdicid. Answering No in either
                // prompt ends the method with nothing deleted.
                if (lngRes > 0 && dtbOrderdicCharge != null && dtbOrderdicCharge.Rows.Count > 0)
                {
                    if (UCMessageBoxEx.Show(m_objViewer, "存在关联收费项目，是否强制删除?", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        return;
                    }
                    lngRes = m_objManage.m_lngDeleteOrderdic(m_strOrderdicID);
                }
                else
                {
                    if (UCMessageBoxEx.Show("确定要删除诊疗项目：“" + m_strOrderdicName.Trim() + "”吗？", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    lngRes = m_objManage.m_lngDeleteOrderdicByOrderdicid(m_strOrderdicID);
                }
                //判断删除诊疗项目是否有相对应收费项目 -->结束

                if (lngRes > 0)
                {
                    // Only a positive result counts as success; the grid is then updated locally
                    // instead of re-running the search.
                    UCMessageBoxEx.Show(m_objViewer, "删除成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DelRow();
                    m_objViewer.m_txtName.Focus();
                }
                else
                {
                    UCMessageBoxEx.Show(m_objViewer, "删除失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
			
            /// <summary>
            /// 当删除成功后,删除GRID中的一行
            /// </summary>
            private void DelRow()
            {
                // The edit panel is cleared first; m_strOrderdicID is still set at this point and
                // is needed below to find the grid row.
                m_Full();//清空控件值

                if (m_strOrderdicID.Trim() == "")
                {
                    return;
                }
                for (int i = 0; i < m_objViewer.m_dtvOrderdic.RowCount; i++)
                {
                    // Rows are matched on the ORDERDICID_CHR cell. Removing them affects only the
                    // grid; the delete itself was done in m_Del.
                    if (m_strOrderdicID.Trim() == m_objViewer.m_dtvOrderdic.Rows[i].Cells["ORDERDICID_CHR"].Value.ToString().Trim())
                    {
                        m_objViewer.m_dtvOrderdic.Rows.Remove(m_objViewer.m_dtvOrderdic.Rows[i]);//移除，但不删除表中记录                      
                    }
                }
                // The ID and name are cleared so the deleted item can no longer be edited or
                // deleted again. The count label is then updated and the panel reloaded from
                // whatever row is now selected.
                m_strOrderdicID = "";
                m_strOrderdicName = "";  
                m_objViewer.m_lblRecord.Text = m_objViewer.m_dtvOrderdic.RowCount.ToString();
                m_dtgOrderdic_m_evtCurrentCellChanged();
            }
            #endregion
            internal void m_mthOpenTableColumnExtend()
            {
                string tableName = "t_bse_bih_orderdic";
                // Loads Base.TableColumnExtend.Gui.dll from the application's startup folder by
                // reflection and creates frmTabColumnExtendUsing with the table name, the current
                // item ID and false. Because the result is dynamic, Text and ShowDialog are
                // resolved at run time. A missing file or type throws.
                dynamic frmExtend = System.Activator.CreateInstance(System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Base.TableColumnExtend.Gui.dll").GetType("Base.TableColumnExtend.Gui.Viewer.frmTabColumnExtendUsing"), tableName, m_strOrderdicID,false);
                frmExtend.Text = (m_objViewer as Form).Text + " -- 扩展信息";
                frmExtend.ShowDialog();
            }
			#region 刷新事件
            /// <summary>
            /// 刷新操作
            /// </summary>
            public void m_Refurbish()
            {
                // Re-reads the selected row into the edit panel, discarding unsaved edits in the
                // controls.
                m_dtgOrderdic_m_evtCurrentCellChanged();
            }
            /// <summary>
            /// 表格行变换时,明细显示
            /// </summary>
            public void m_dtgOrderdic_m_evtCurrentCellChanged()
            {
                // Edit mode and an empty ID are set before the selection check. With no selected
                // row the method returns and the controller stays in edit mode with no current
                // item.
                p_intFlag = 1;

                m_strOrderdicID = "";
                if (m_objViewer.m_dtvOrderdic.SelectedRows.Count <= 0)
                {
                    return;
                }
                // The row Tag holds the value object set by BindTheDataToGridView; any other Tag
                // type makes this cast throw.
                m_strOrderdicID = ((clsT_bse_bih_orderdic_VO)m_objViewer.m_dtvOrderdic.SelectedRows[0].Tag).m_strORDERDICID_CHR;
                m_LoadDataInfo((clsT_bse_bih_orderdic_VO)m_objViewer.m_dtvOrderdic.SelectedRows[0].Tag);
            }

          
            #endregion
			#region 启用、停用
            /// <summary>
            /// 启停用项目
            /// </summary>
            public void m_StopItems()
            {
                // Toggles the current grid row's item between stopped and enabled. Every exception
                // in here is swallowed by the outer catch, so nothing is shown in that case.
                bool IsStopItems = false;
                try
                {
                    int intCurRow = m_objViewer.m_dtvOrderdic.CurrentRow.Index;
                    if (m_objViewer.m_dtvOrderdic.CurrentRow != null)
                    {
                        DataGridViewRow dr = m_objViewer.m_dtvOrderdic.CurrentRow;

                        if (dr.Tag is clsT_bse_bih_orderdic_VO)
                        {
                            clsT_bse_bih_orderdic_VO m_objOrderDic = (clsT_bse_bih_orderdic_VO)m_objViewer.m_dtvOrderdic.CurrentRow.Tag;

                            m_strOrderdicID = m_objOrderDic.m_strORDERDICID_CHR;

                            // IsStopItems is true when the item is currently stopped (status 0),
                            // and success then sets status 1 with the 启用 message. So true here
                            // asks the service to enable the item and false asks it to stop it.
                            if (m_objOrderDic.m_STATUS_INT == 0)
                            {
                                IsStopItems = true;
                            }
                            else
                            {
                                IsStopItems = false;
                            }

                            long lngRes = 0;
                            try
                            {
                                // The current login's employee ID is sent with the change. A
                                // service exception leaves lngRes at 0, which is reported as a
                                // failure below.
                                lngRes = m_objManage.m_lngStopItemsByOrderdicid(m_strOrderdicID, IsStopItems, m_objViewer.LoginInfo.m_strEmpID);  
                            }
                            catch
                            {
                            }
                            string strTipMessage = "";

                            if (lngRes > 0)//启/停用操作成功！
                            {
                                if (IsStopItems)
                                {
                                    strTipMessage = "启用诊疗项目成功！";                                    
                                    dr.DefaultCellStyle.ForeColor = Color.Black;
                                    // The in-memory value object is updated only on success, so
                                    // the status the grid shows stays in step with the database
                                    // result.
                                    m_objOrderDic.m_STATUS_INT = 1;
                                }
                                else
                                {
                                    strTipMessage = "停用诊疗项目成功！";
                                    dr.DefaultCellStyle.ForeColor = Color.Red;
                                    m_objOrderDic.m_STATUS_INT = 0;
                                }
                                UCMessageBoxEx.Show(m_objViewer, strTipMessage, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);//启/停用操作成功！
                            }
                            else
                            { 
                                //启/停用操作失败！
                                if (IsStopItems)
                                {
                                    strTipMessage = "启用诊疗项目失败！";
                                }
                                else
                                {
                                    strTipMessage = "停用诊疗项目失败！";
                                }
                                UCMessageBoxEx.Show(m_objViewer, strTipMessage, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            //刷新窗体的GRID
                            BindTheDataToGridView(dr, m_objOrderDic);
                        }
                    }
                }
                catch
                {
                }
            }
			#endregion

            #region 收费项目编辑模块事件

            #region 判断输入的关联项目自有的诊疗项目中的是否相同，如果相同进行提示
            /// <summary>
            /// 判断输入的关联项目自有的诊疗项目中的是否相同
            /// </summary>
            /// <param name="p_intRowIndex"></param>
            /// <param name="p_strItemId"></param>
            /// <returns></returns>
            public int m_intFindSameItem(int p_intRowIndex, string p_strItemId)
            {
                // Returns the index of the first charge-grid row other than p_intRowIndex whose
                // item ID equals p_strItemId, or -1 if there is none. EditedFormattedValue is used
                // so values still being edited are included in the check.
                int p_intReturn = -1;
                foreach (DataGridViewRow drx in m_objViewer.m_dtvOrderdicCharge.Rows)
                {
                    if (drx.Index != p_intRowIndex && drx.Cells["ITEMID_CHR"].EditedFormattedValue != null && drx.Cells["ITEMID_CHR"].EditedFormattedValue.ToString() == p_strItemId)
                    {
                        p_intReturn = drx.Index;
                        break;
                    }
                }
                return p_intReturn;
            }
            #endregion
            #region 选择收费项目

            /// <summary>
            /// 双击选择收费项目
            /// </summary>
            public void m_lsvChargeItem_ItemActivate()
            {
                // Copies the double-clicked search result into the current charge-grid row.
                if (m_objViewer.m_lsvChargeItem.SelectedItems.Count <= 0)
                {
                    return;
                }

                //获取当前行和从记录集中的改单元格的值
                int intRowIndex = m_objViewer.m_dtvOrderdicCharge.CurrentCell.RowIndex;
                string itemId = m_objViewer.m_lsvChargeItem.SelectedItems[0].Tag.ToString();

                //重复收费项目提示
                int reValue = m_intFindSameItem(intRowIndex, itemId);
                // A charge item already used on another row is refused; the message tells the user
                // to change that row's quantity instead of adding it again.
                if (reValue > -1)
                {
                    UCMessageBoxEx.Show(m_objViewer, "第" + reValue + "行已存在相同的收费项目，仍需要添加，请修改数量！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //选择关联项目。
                if (m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["IsChiefItem"].EditedFormattedValue != null)
                {
                    // The chief row cannot take a different charge item. Its name is restored from
                    // ChiefItemName and the method returns before any value is copied.
                    if (m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["IsChiefItem"].EditedFormattedValue.ToString().Trim()== "√")
                    {
                        UCMessageBoxEx.Show(m_objViewer, "主收费项目不可以编辑收费项！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ItemName"].Value = m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ChiefItemName"].Value;
                        m_objViewer.m_lblChiefItemName.Text = m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ItemName"].Value.ToString();
                        return;
                    }
                    else
                    {
                        // Any non-chief marker is cleared from the target row before new values
                        // are written.
                        m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["IsChiefItem"].Value = null;
                    }
                }

                //赋值
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ITEMID_CHR"].Value = itemId;                                               //收费项目ID
                // Values come from the search list's sub-items by position, in the order
                // m_Loadm_lsvChargeItem added them.
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ITEMCODE_VCHR"].Value = m_objViewer.m_lsvChargeItem.SelectedItems[0].SubItems[0].Text.Trim();      //项目编码
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ItemName"].Value = m_objViewer.m_lsvChargeItem.SelectedItems[0].SubItems[1].Text.Trim();         //项目名称
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ITEMSPEC_VCHR"].Value = m_objViewer.m_lsvChargeItem.SelectedItems[0].SubItems[2].Text.Trim();      //项目规格
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["MinPrice"].Value = m_objViewer.m_lsvChargeItem.SelectedItems[0].SubItems[3].Text.Trim();           //项目单价    
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["ITEMIPUNIT_CHR"].Value = m_objViewer.m_lsvChargeItem.SelectedItems[0].SubItems[4].Text.Trim();      //计价单位
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["DOSAGEUNIT_CHR"].Value = m_objViewer.m_lsvChargeItem.SelectedItems[0].SubItems[5].Text.Trim();      //剂量单位

                //清除数量。
                if (m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["QTY_INT"].Value != null)
                {
                    // The old quantity is cleared, so the user must enter a quantity for the new
                    // item. m_booAssociatedValidate rejects rows without one.
                    m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["QTY_INT"].Value = null;
                }

                //判断添加收费项目时附加诊疗类型名称是否存在，如果存在的话不赋值附加诊疗类型名称，如果不存在赋值附加诊疗类型名称
                if (m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["OrdericName"].Value==DBNull.Value && m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["type_int"].Value == DBNull.Value)
                {
                    m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["OrdericName"].Value = m_strOrderdicName;
                }
                // Every row chosen this way is typed as 1, with TypeName set to 领量单位.
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["type_int"].Value = 1; //领量单位
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["TypeName"].Value = "领量单位";
                m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["DOSAGE_DEC"].Value = m_objViewer.m_lsvChargeItem.SelectedItems[0].SubItems[6].Text.Trim();          //剂量数

                //隐藏下拉列表，并将显示信息输入到当前行中的指定的一列的文本框中
                m_objViewer.m_pnlChargeItem.Visible = false;  

                m_objViewer.m_dtvOrderdicCharge.m_blKeyEnter = false;
                m_objViewer.m_dtvOrderdicCharge.Focus();
                // Sends Right then Left to the focused grid, which moves the current cell one
                // column over and back to the same cell.
                SendKeys.Send("{RIGHT}");
                SendKeys.Send("{LEFT}");
            }
            #endregion

            #region 删除收费项目关联行
            /// <summary>
            /// 删除当前选定的收费项目关联行
            /// </summary>
            public void cmdDelOrderdicChargeItem_Click()
            { 
                // Removes the current charge-grid row after confirmation and keeps a blank entry
                // row at the end.
                int intRowIndex = 0; // 获取当前选定组合行号并删除行，空行不删除
                intRowIndex = m_objViewer.m_dtvOrderdicCharge.CurrentCell.RowIndex;
                // A chief row is protected only while the grid has more than one row and its last
                // row holds a name, chief value or quantity. Example: rows chief and blank entry
                // row allow the delete; rows chief and another item refuse it.
                if (m_objViewer.m_dtvOrderdicCharge.RowCount > 1 && m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["IsChiefItem"].Value != null && m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex].Cells["IsChiefItem"].Value.ToString().Trim() == "1")
                {
                    if (m_objViewer.m_dtvOrderdicCharge.Rows[m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Cells["ItemName"].Value != null || m_objViewer.m_dtvOrderdicCharge.Rows[m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Cells["IsChiefItem"].Value != null || m_objViewer.m_dtvOrderdicCharge.Rows[m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Cells["QTY_INT"].Value != null)
                    {
                        UCMessageBoxEx.Show(m_objViewer, "主收费项目不可以删除！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (UCMessageBoxEx.Show(m_objViewer, "是否确定删除此行关联？", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The row is removed from the grid only; the stored links change when m_Save runs.
                m_objViewer.m_dtvOrderdicCharge.Rows.Remove(m_objViewer.m_dtvOrderdicCharge.Rows[intRowIndex]);

                // After removal the grid always ends in an entry row. An empty grid gets a new row
                // numbered 1. A grid whose last row has a name, chief value and quantity gets one
                // more row, and both new rows start with 主项目.
                if (m_objViewer.m_dtvOrderdicCharge.RowCount <= 0)
                {
                    m_objViewer.m_dtvOrderdicCharge.Rows.Add();
                    m_objViewer.m_dtvOrderdicCharge[0, m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = m_objViewer.m_dtvOrderdicCharge.RowCount;
                    m_objViewer.m_dtvOrderdicCharge["USESCOPE_INT", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "主项目";
                }
                else if (m_objViewer.m_dtvOrderdicCharge.Rows[m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Cells["ItemName"].Value != null && m_objViewer.m_dtvOrderdicCharge.Rows[m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Cells["IsChiefItem"].Value != null && m_objViewer.m_dtvOrderdicCharge.Rows[m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Cells["QTY_INT"].Value != null)
                {
                    m_objViewer.m_dtvOrderdicCharge.Rows.Add();
                    m_objViewer.m_dtvOrderdicCharge[0, m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = m_objViewer.m_dtvOrderdicCharge.RowCount;
                    m_objViewer.m_dtvOrderdicCharge["USESCOPE_INT", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "主项目";
                }
                // Focus moves to the first column of the last row, the entry row.
                m_objViewer.m_dtvOrderdicCharge.CurrentCell = m_objViewer.m_dtvOrderdicCharge[0, m_objViewer.m_dtvOrderdicCharge.RowCount - 1];
                m_objViewer.m_dtvOrderdicCharge.Focus();
            }
            #endregion

            #region 显示收费项目信息
            /// <summary>
            /// 显示收费项目信息
            /// </summary> 
            private void DataBind()
            {
                // Rebuilds the charge grid from m_dtOrderdicChargeItem: one row per table row,
                // then the total amount, the stopped-item colouring, the count label and a final
                // blank entry row with default values.
                m_objViewer.m_dtvOrderdicCharge.Rows.Clear();

                string chargeUnit ="";
                string SourceUnit = "";
                string IPUnit = "";
                string OPUnit = "";
                int SrcType = 0;
                string SrcID = "";
                int IPChargeFlag = 0;

                string strItemIDtemp = "";
                if (m_dtOrderdicChargeItem.Rows.Count > 0)
                {
                    decimal SumMoney;
                    SumMoney = 0;                    
                    //数据绑定                    
                    DataRow dra = null;
                    // i holds the row count and j the index; grid row j is filled from table row
                    // j, so both stay in the same order.
                    for (int i = m_dtOrderdicChargeItem.Rows.Count, j = 0; j < i; j++)
                    {
                        dra = m_dtOrderdicChargeItem.Rows[j];

                        m_objViewer.m_dtvOrderdicCharge.Rows.Add();

                        // The NO column is 1-based.
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["NO"].Value = j + 1;//行号(序号)
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemName"].Value = dra["ItemName"].ToString().Trim();                    

                        // The table marks the chief item with the text "√", while the grid stores
                        // 1 or 0. m_booAssociatedValidate looks for "1" and SaveChargeToTable
                        // copies this value into m_strIsChiefItem. The chief item's name also goes
                        // into the chief label.
                        if (dra["IsChiefItem"].Equals("√"))
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["IsChiefItem"].Value = 1;//是否主项
                            m_objViewer.m_lblChiefItemName.Text = m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemName"].Value.ToString();
                        }
                        else
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["IsChiefItem"].Value = 0;//是否主项
                        }
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["QTY_INT"].Value = dra["qty_int"].ToString().Trim();                    //数量

                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ITEMCODE_VCHR"].Value = dra["itemcode_vchr"].ToString().Trim();      //项目编码
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ITEMSPEC_VCHR"].Value = dra["itemspec_vchr"].ToString().Trim();  //项目规格
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["MinPrice"].Value = dra["minprice"].ToString().Trim();              //项目单价    

                        SourceUnit = dra["itemunit_chr"].ToString().Trim();
                        OPUnit = dra["itemopunit_chr"].ToString().Trim();
                        IPUnit = dra["itemipunit_chr"].ToString().Trim();
                        int.TryParse(dra["itemsrctype_int"].ToString().Trim(), out SrcType);
                        SrcID = dra["itemsrcid_vchr"].ToString().Trim();
                        int.TryParse(dra["ipchargeflg_int"].ToString().Trim(),out IPChargeFlag);


                        // Same charge-unit rule as in m_Loadm_lsvChargeItem: source type 1 with a
                        // source ID uses the OP unit for IP flag 0 and the IP unit otherwise;
                        // every other row uses the item's own unit.
                        if (SrcType == 1 && !SrcID.Trim().Equals(""))
                        {
                            

                            if (IPChargeFlag == 0)
                            {
                                chargeUnit = OPUnit;
                            }
                            else
                            {
                                chargeUnit = IPUnit;
                            }
                        }
                        else
                        {
                            chargeUnit = SourceUnit;
                        }

                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ITEMIPUNIT_CHR"].Value = chargeUnit;  //计价单位
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["DOSAGEUNIT_CHR"].Value = dra["dosageunit_chr"].ToString().Trim();   //剂量单位

                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["TypeName"].Value = dra["typename"].ToString().Trim();               //类型名称
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ITEMID_CHR"].Value = dra["itemid_chr"].ToString().Trim();           //项目ID 
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["OrdericName"].Value = dra["ordericname"].ToString().Trim();        //类型名称    
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["type_int"].Value = dra["type_int"].ToString().Trim();                // 类型ID     

                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["DOSAGE_DEC"].Value = dra["dosage_dec"].ToString().Trim();           //剂量数

                        // The continue-frequency ID is kept in its own cell for saving, and its
                        // name is looked up for display. m_objGetFreqVoByFreqID returns an empty
                        // value object for unknown IDs rather than null, so the name cell then
                        // gets the empty object's name.
                        strItemIDtemp = dra["continuefreqid_chr"].ToString().Trim();
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["CONTINUEFREQID_CHR"].Value = strItemIDtemp;
                        if (!strItemIDtemp.Equals(""))
                        {
                            clsBaseAIDRecipeFreq VO = m_objGetFreqVoByFreqID(strItemIDtemp);
                            if (VO != null)
                            {
                                m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["CONTINUEFREQName_CHR"].Value = VO.m_strFreqName;
                            }
                        }
                        else
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["CONTINUEFREQName_CHR"].Value = strItemIDtemp;
                        }
                        // Line amount = quantity × minimum price; text that fails to parse gives
                        // 0. Example: qty "2" and minprice "3.50" give 7.0, which is also added to
                        // SumMoney.
                        double itemPriceAdd = 0;
                        try
                        {
                            itemPriceAdd = (double.Parse(dra["qty_int"].ToString().Trim()) * double.Parse(dra["minprice"].ToString().Trim()));
                        }
                        catch
                        {
                            itemPriceAdd = 0;
                        }

                        SumMoney = SumMoney + Convert.ToDecimal(itemPriceAdd);
                        m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["priceAdd"].Value = itemPriceAdd;
                        // usescope_int 0 shows 主项目 and 1 shows 所有项目; other values leave the cell
                        // blank. The chief row is then forced to 主项目 and made read-only.
                        if (dra["usescope_int"].ToString().Trim().Equals("0"))
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["USESCOPE_INT"].Value = "主项目";
                        }
                        else if (dra["usescope_int"].ToString().Trim().Equals("1"))
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["USESCOPE_INT"].Value = "所有项目";
                        }
                        if (dra["ischiefitem"].Equals("√"))
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["USESCOPE_INT"].Value = "主项目";
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["USESCOPE_INT"].ReadOnly = true;
                        }
                        // continueusetype_int 0 shows 连续用 and 1 shows 首次用. SaveChargeToTable maps
                        // these texts back to 0 and 1.
                        if (dra["continueusetype_int"].ToString().Trim().Equals("0"))
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["CONTINUEUSETYPE_INT"].Value = "连续用";
                        }
                        else if (dra["continueusetype_int"].ToString().Trim().Equals("1"))
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["CONTINUEUSETYPE_INT"].Value = "首次用";
                        }

                        //默认附加标识---开始
                        if (dra["plusflag_int"].ToString().Trim() == "0")
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemPlusFlag"].Value = "否";
                        }
                        else
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemPlusFlag"].Value = "是";
                        }
                        //默认附加标识---结束

                        //默认执行科室---开始
                        if (dra["executeflag_int"].ToString().Trim() == "0")
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemExecuteFlag"].Value = "执行科室";
                        }
                        else if (dra["executeflag_int"].ToString().Trim() == "1")
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemExecuteFlag"].Value = "开单科室";
                        }
                        else
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemExecuteFlag"].Value = "指定科室";
                        }
                        // The DataRow indexer yields DBNull.Value rather than null for missing
                        // data, and DBNull converts to an empty string, so a row without a
                        // department shows an empty cell.
                        if (dra["execdept"] != null)
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemExecuteDept"].Value = dra["execdept"].ToString();
                        }
                        //默认执行科室---结束

                        //确认生效---开始
                        if (dra["inureflag_int"].ToString().Trim() == "0")
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemInureFlag"].Value = "执行生效";
                        }
                        else
                        {
                            m_objViewer.m_dtvOrderdicCharge.Rows[j].Cells["ItemInureFlag"].Value = "确认生效";
                        }
                        //确认生效---结束

                    }
                    // Tag keeps the decimal total for later arithmetic, and Text shows it with two
                    // decimals, for example 7 → "7.00".
                    m_objViewer.lblSumMoney.Tag = SumMoney;//暂存汇总金额，不带中文
                    m_objViewer.lblSumMoney.Text = SumMoney.ToString("0.00");//汇总金额

                    //停用的收费项目标色--开始
                    if (m_dtOrderdicChargeItem != null)
                    {
                        // Stopped charge items are coloured by index. This works because grid row
                        // i was built from table row i after the grid was cleared.
                        for (int i = 0; i < m_dtOrderdicChargeItem.Rows.Count; i++)
                        {
                            if (m_dtOrderdicChargeItem.Rows[i]["ifstop_int"].ToString().Trim() == "1")
                            {
                                m_objViewer.m_dtvOrderdicCharge.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(31, 110, 189);
                            }
                        }
                    }
                    //停用的收费项目标色--结束

                }

                // The count is taken before the blank entry row is added, so it counts only real
                // charge rows.
                m_objViewer.m_lblRecordOrderdicCharge.Text = m_objViewer.m_dtvOrderdicCharge.RowCount.ToString();//共几条

                //默认加空行--开始
                m_objViewer.m_pnlChargeItem.Visible = false;
                // The blank entry row gets the defaults SaveChargeToTable maps to code 0
                // everywhere: 主项目, 连续用, 否, 执行科室 and 执行生效. m_Save leaves this row out when it is
                // still empty.
                m_objViewer.m_dtvOrderdicCharge.Rows.Add();
                m_objViewer.m_dtvOrderdicCharge[0, m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = m_objViewer.m_dtvOrderdicCharge.RowCount.ToString();
                m_objViewer.m_dtvOrderdicCharge["USESCOPE_INT", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "主项目";
                m_objViewer.m_dtvOrderdicCharge["CONTINUEUSETYPE_INT", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "连续用";


                //默认--开始
                m_objViewer.m_dtvOrderdicCharge["ItemPlusFlag", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "否";
                m_objViewer.m_dtvOrderdicCharge["ItemExecuteFlag", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "执行科室";
                m_objViewer.m_dtvOrderdicCharge["ItemInureFlag", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "执行生效";
                //默认--结束
                m_objViewer.m_dtvOrderdicCharge.CurrentCell = m_objViewer.m_dtvOrderdicCharge[2, m_objViewer.m_dtvOrderdicCharge.RowCount - 1];
                //默认加空行--结束
            }
            #endregion

            #region 执行保存操作，即新增或修改
            /// <summary>
            /// 执行保存操作，即新增或修改
            /// </summary>
            public void m_Save()
            {
                // Saves the edit panel and charge grid as a new item (p_intFlag 0) or as an update
                // to the current one.
                if (m_objViewer.m_dtvOrderdicCharge.Rows.Count <= 0)
                {
                    m_objViewer.m_dtvOrderdicCharge.Rows.Add();
                    m_objViewer.m_dtvOrderdicCharge[0, m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = m_objViewer.m_dtvOrderdicCharge.RowCount;
                    m_objViewer.m_dtvOrderdicCharge["USESCOPE_INT", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value = "主项目";
                }
                // rowLeng drops the last grid row when it has no item ID, no chief marker (null or
                // "0") and no quantity. Example: two charge rows plus the blank entry row give
                // rowLeng 2. Only the first rowLeng rows are validated and saved.
                int rowLeng = m_objViewer.m_dtvOrderdicCharge.RowCount;
                if (m_objViewer.m_dtvOrderdicCharge["ITEMID_CHR", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value == null)
                {
                    if (m_objViewer.m_dtvOrderdicCharge["IsChiefItem", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value == null || m_objViewer.m_dtvOrderdicCharge["IsChiefItem", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value.ToString() == "0")
                    { 
                       if (m_objViewer.m_dtvOrderdicCharge["QTY_INT", m_objViewer.m_dtvOrderdicCharge.RowCount - 1].Value == null)
                       {
                           rowLeng = m_objViewer.m_dtvOrderdicCharge.RowCount - 1;
                       }
                    }
                }                    
                // Form fields are checked before the charge rows; each check shows its own message
                // and stops the save.
                if (!m_booInputValidate())
                {
                    return ;
                }           
                //关联检验--开始                
                if (!m_booAssociatedValidate(rowLeng))
                {
                    return;
                }
                //关联检验--结束            
                ////得到添加的数据进行更新
                clsT_bse_bih_orderdic_VO m_objOldOrderdic = new clsT_bse_bih_orderdic_VO();
                // Builds the item to save from the controls, using m_strOrderdicID as its ID.
                TextBoxToVo(out m_objOldOrderdic);
                
                // One charge value object is created per counted grid row, and each is tagged with
                // the item ID before SaveChargeToTable fills it.
                clsT_aid_bih_orderdic_charge_VO[] m_objItem = new clsT_aid_bih_orderdic_charge_VO[rowLeng];
                for (int j = 0; j < m_objItem.Length; j++)
                {
                    m_objItem[j] = new clsT_aid_bih_orderdic_charge_VO();
                    m_objItem[j].m_strORDERDICID_CHR = m_objOldOrderdic.m_strORDERDICID_CHR;
                }
                //将数据赋值
                SaveChargeToTable(ref m_objItem);

                //操作
                long lngInner = 0;
                long lngRes = 0;
                // For a new item, existing items whose trimmed name equals the entered name
                // trigger a prompt. Any answer other than No continues the save; No ends it.
                if (p_intFlag == 0)
                {
                    lngInner = 1;
                    clsT_bse_bih_orderdic_VO[] m_objAll = null;
                    lngRes = m_objManage.m_lngGetOrderdicByName(m_objViewer.m_txtNAME_CHR.Text.Trim(), out m_objAll);//查询同名项目
                    if (lngRes > 0 && m_objAll != null && m_objAll.Length > 0)
                    {
                        for (int i = 0; i < m_objAll.Length; i++)
                        {
                            if (m_objViewer.m_txtNAME_CHR.Text.Trim() == m_objAll[i].m_strNAME_CHR.Trim())
                            {
                                string tipMessage = "诊疗项目：“" + m_objAll[i].m_strNAME_CHR.Trim() + "”已经存在！\n是否确定新增此诊疗项目？";                                
                                if (UCMessageBoxEx.Show(m_objViewer, tipMessage,"提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                                { 
                                    break;
                                }
                                return; 
                            }
                        }
                    }
                }

                #region 防止用户编码重复
                // The code check reuses the name query with the user code as input; any exact
                // trimmed code match stops the save without asking.
                if (p_intFlag == 0)
                {
                    lngInner = 1;
                    clsT_bse_bih_orderdic_VO[] m_objAll = null;
                    lngRes = m_objManage.m_lngGetOrderdicByName(m_objViewer.m_txtUSERCODE_CHR.Text.Trim(), out m_objAll);//查询同编码项目
                    if (lngRes > 0 && m_objAll != null && m_objAll.Length > 0)
                    {
                        for (int i = 0; i < m_objAll.Length; i++)
                        {
                            if (m_objViewer.m_txtUSERCODE_CHR.Text.Trim() == m_objAll[i].m_strUSERCODE_CHR.Trim())
                            {
                                string tipMessage = "有重复项目编码，请重新输入！";
                                MessageBox.Show(tipMessage,"提示");                                
                                return;
                            }
                        }
                    }
                }
                #endregion

                //检查时,检查的结果是否为空
                if (m_objViewer.m_txtCheck.Enabled )
                {
                if (string.IsNullOrEmpty(m_objViewer.m_txtCheck.Text) && m_objViewer.m_ctlORDERCATEID_CHR.Text.Contains("检查"))
                {
                  UCMessageBoxEx.Show("检查项目的部位不能为空，如非检查项目请用‘-’代替","提示",(string)null);
                  return; 
                }
                }
               

                try
                {
                        //比较编辑前后医嘱项目是否有修改
                        clsModifyOrderdic[] objModifyArr = null;
                        // The change list is built before the save call and passed with it. Any
                        // exception in either step is reported as a failed save.
                        m_mthCompare(m_objItem, m_objOldOrderdic, out objModifyArr);
                        lngRes = m_objManage.m_lngSaveOrderdicChargeItem2(m_objItem, ref m_objOldOrderdic, objModifyArr, m_objViewer.LoginInfo.m_strEmpID, p_intFlag);
                }
                catch
                {
                        lngRes = 0;
                }      
                
                if (lngRes > 0)
                {
                    UCMessageBoxEx.Show(m_objViewer, "保存成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After inserting a new item, a grid row is appended for it and the form's
                    // new-item handler starts another blank entry. After an update, the current
                    // row gets the new value object in its Tag and is redrawn.
                    if (lngInner == 1)
                    {
                        int rowIndex = m_objViewer.m_dtvOrderdic.Rows.Add();
                        DataGridViewRow rowElement = m_objViewer.m_dtvOrderdic.Rows[rowIndex];
                        this.BindTheDataToGridView(rowElement, m_objOldOrderdic);
                        lngInner = 0;
                        m_objViewer.cmdNew_Click(null,null);//点击新增按钮
                    }
                    else
                    {
                        if (m_objViewer.m_dtvOrderdic.CurrentRow != null)
                        {
                            DataGridViewRow row = m_objViewer.m_dtvOrderdic.CurrentRow;

                            row.Tag = m_objOldOrderdic;

                            this.BindTheDataToGridView(row, m_objOldOrderdic);
                        }
                    }

                    // Reloads the edit panel from whichever grid row is selected, through the
                    // cell-changed handler.
                    m_Refurbish();

                }
                else
                {
                    UCMessageBoxEx.Show(m_objViewer, "添加失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }           
            }
            #endregion
            
            #region 对比诊疗项目是否有修改
            /// <summary>
            /// Returns a null array when there is no current ID or no loaded value object, as for a
            /// new item. Otherwise it collects item-level changes and then charge-item changes, and
            /// returns null again when nothing changed.
            /// </summary>
            private void m_mthCompare(clsT_aid_bih_orderdic_charge_VO[] p_objNewChargeArr, clsT_bse_bih_orderdic_VO p_objNewOrderdic,out clsModifyOrderdic[] p_objModifyOrderdicArr)
            {
                p_objModifyOrderdicArr = null;
                if (string.IsNullOrEmpty(m_strOrderdicID) || m_objOrderdicVO == null)
                {
                    return;
                }

                //比较编辑之前的诊疗项目和编辑之后的诊疗项目
                List<clsModifyOrderdic> lstModify = new List<clsModifyOrderdic>();
                m_mthCompareOrderdic(m_objOrderdicVO, p_objNewOrderdic, ref lstModify);
                m_mthCompareChargeItem(p_objNewChargeArr, ref lstModify);
                if (lstModify.Count > 0)
                {
                    p_objModifyOrderdicArr = lstModify.ToArray();
                }
            }

            /// <summary>
            /// Each differing field adds a type 1 entry with text "label: old-&gt;new". Fields are
            /// compared as strings, so a null and an empty string count as different.
            /// </summary>
            private void m_mthCompareOrderdic(clsT_bse_bih_orderdic_VO p_objOldOrderdic, clsT_bse_bih_orderdic_VO p_objNewOrderdic, ref List<clsModifyOrderdic> p_lstModify)
            {
                if (p_objOldOrderdic.m_strNAME_CHR != p_objNewOrderdic.m_strNAME_CHR)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "诊疗项目名称: " + p_objOldOrderdic.m_strNAME_CHR + "->" + p_objNewOrderdic.m_strNAME_CHR;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strOrderCate != p_objNewOrderdic.m_strOrderCate)
                {
                    clsModifyOrderdic objsss1 = new clsModifyOrderdic();
                    objsss1.m_intType = 1;
                    objsss1.m_strModifyContext = "诊疗项目类型: " + p_objOldOrderdic.m_strOrderCate + "->" + p_objNewOrderdic.m_strOrderCate;
                    p_lstModify.Add(objsss1);
                }
                if (p_objOldOrderdic.m_strUSERCODE_CHR != p_objNewOrderdic.m_strUSERCODE_CHR)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "用户编码: " + p_objOldOrderdic.m_strUSERCODE_CHR + "->" + p_objNewOrderdic.m_strUSERCODE_CHR;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strAPPLYTYPETEXT_CHR != p_objNewOrderdic.m_strAPPLYTYPETEXT_CHR)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "申请单元: " + p_objOldOrderdic.m_strAPPLYTYPETEXT_CHR + "->" + p_objNewOrderdic.m_strAPPLYTYPETEXT_CHR;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strPARTNAME != p_objNewOrderdic.m_strPARTNAME)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "部 位: " + p_objOldOrderdic.m_strPARTNAME + "->" + p_objNewOrderdic.m_strPARTNAME;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strNULLITEMUSE_DEC != p_objNewOrderdic.m_strNULLITEMUSE_DEC)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "默认用量: " + p_objOldOrderdic.m_strNULLITEMUSE_DEC + "->" + p_objNewOrderdic.m_strNULLITEMUSE_DEC;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strNULLITEMUSEUNIT_CHR != p_objNewOrderdic.m_strNULLITEMUSEUNIT_CHR)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "用量单位: " + p_objOldOrderdic.m_strNULLITEMUSEUNIT_CHR + "->" + p_objNewOrderdic.m_strNULLITEMUSEUNIT_CHR;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strOPExecDeptName_vchr != p_objNewOrderdic.m_strOPExecDeptName_vchr)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "执行科室: " + p_objOldOrderdic.m_strOPExecDeptName_vchr + "->" + p_objNewOrderdic.m_strOPExecDeptName_vchr;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strNullItemDosetypeName != p_objNewOrderdic.m_strNullItemDosetypeName)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "默认用法: " + p_objOldOrderdic.m_strNullItemDosetypeName + "->" + p_objNewOrderdic.m_strNullItemDosetypeName;
                    p_lstModify.Add(objsss);
                }
                if (p_objOldOrderdic.m_strFREQNAME_CHR != p_objNewOrderdic.m_strFREQNAME_CHR)
                {
                    clsModifyOrderdic objsss = new clsModifyOrderdic();
                    objsss.m_intType = 1;
                    objsss.m_strModifyContext = "默认频率: " + p_objOldOrderdic.m_strFREQNAME_CHR + "->" + p_objNewOrderdic.m_strFREQNAME_CHR;
                    p_lstModify.Add(objsss);
                }
            }

            /// <summary>
            /// Builds charge-level entries: type 2 for an added charge item, 3 for a removed one
            /// and 4 for one changed field of a kept one. With both sides empty it adds nothing;
            /// with no old rows every new row is added; with no new rows every old row is removed.
            /// </summary>
            private void m_mthCompareChargeItem(clsT_aid_bih_orderdic_charge_VO[] p_objNewChargeArr,ref List<clsModifyOrderdic> p_lstModify)
            {
                if ((m_dtOrderdicChargeItem == null || m_dtOrderdicChargeItem.Rows.Count == 0) && p_objNewChargeArr.Length == 0)
                {
                    return;
                }
                int newLength = p_objNewChargeArr.Length;

                if (m_dtOrderdicChargeItem == null || m_dtOrderdicChargeItem.Rows.Count == 0)
                {
                    clsModifyOrderdic objsss = null;
                    for (int i = 0; i < newLength; i++)
                    {
                        objsss = new clsModifyOrderdic();
                        objsss.m_intType = 2;
                        objsss.m_strChargeItemID = p_objNewChargeArr[i].m_strITEMID_CHR;
                        p_lstModify.Add(objsss);
                    }
                    return;
                }
                int oldLength = m_dtOrderdicChargeItem.Rows.Count;

                //新的收费项目数据为空
                if (p_objNewChargeArr.Length == 0)
                {
                    clsModifyOrderdic objsss = null;
                    for (int i = 0; i < oldLength; i++)
                    {
                        objsss = new clsModifyOrderdic();
                        objsss.m_intType = 3;
                        objsss.m_strChargeItemID = m_dtOrderdicChargeItem.Rows[i]["itemid_chr"].ToString();
                        p_lstModify.Add(objsss);
                    }
                    return;
                }

                // For each old row the new rows are scanned. A matching item ID marks the old row
                // as kept and its fields are compared. A new ID that is absent from the whole old
                // table is recorded as added, and newItem skips repeats of it within the scan for
                // the current old row.
                for (int i = 0; i < oldLength; i++)
                {
                    DataRow dra = m_dtOrderdicChargeItem.Rows[i];
                    string strItemID = dra["itemid_chr"].ToString();                    
                    string newItemID = string.Empty;

                    int intFlag = 0;

                    List<string> newItem = new List<string>();

                    for (int j = 0; j < newLength; j++)
                    {
                        clsT_aid_bih_orderdic_charge_VO objRecord = p_objNewChargeArr[j];
                        newItemID = objRecord.m_strITEMID_CHR;
                        if (newItem.Contains(newItemID))
                        {
                            continue;
                        }
                        if (strItemID == newItemID)
                        {
                            intFlag = 1;

                            //比较主收费项目
                            string ischief = objRecord.m_strIsChiefItem == "0" ? "×" : "√";
                            if (ischief != dra["ischiefitem"].ToString())
                            {
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "主收费项目: " + dra["ischiefitem"].ToString() + "->" + ischief;
                                p_lstModify.Add(objsss);
                            }

                            //比较数量
                            if (objRecord.m_intQTY_INT.ToString() != dra["qty_int"].ToString())
                            {
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "数 量: " + dra["qty_int"].ToString() + "->" + objRecord.m_intQTY_INT.ToString();
                                p_lstModify.Add(objsss);
                            }

                            //比较续用类型
                            if (objRecord.m_intCONTINUEUSETYPE_INT.ToString() != dra["continueusetype_int"].ToString())
                            {
                                // Only values 0 and 1 exist here, so the old label is written as
                                // the opposite of the new one.
                                string strContinueusetype = objRecord.m_intCONTINUEUSETYPE_INT == 0 ? "连续用" : "首次用";
                                string oldContinueusetype = objRecord.m_intCONTINUEUSETYPE_INT == 0 ? "首次用" : "连续用";
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "续用类型: " + oldContinueusetype + "->" + strContinueusetype;
                                p_lstModify.Add(objsss);
                            }

                            //比较使用范围
                            if (objRecord.m_intUSESCOPE_INT.ToString() != dra["usescope_int"].ToString())
                            {
                                string strUSESCOPE = objRecord.m_intUSESCOPE_INT == 0 ? "主项目" : "所有项目";
                                string oldUSESCOPE = objRecord.m_intUSESCOPE_INT == 0 ? "所有项目" : "主项目";
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "使用范围: " + oldUSESCOPE + "->" + strUSESCOPE;
                                p_lstModify.Add(objsss);
                            }

                            //比较续用频率
                            string strItemIDtemp = dra["continuefreqid_chr"].ToString().Trim();
                            if (objRecord.m_strCONTINUEFREQID_CHR != strItemIDtemp)
                            {
                                string strContinuefreq="";
                                // Both frequency IDs are turned into names for the change text; an
                                // unknown ID gives the empty value object's name.
                                clsBaseAIDRecipeFreq VO = m_objGetFreqVoByFreqID(strItemIDtemp);
                                if (VO != null)
                                {
                                    strContinuefreq = VO.m_strFreqName;
                                }
                                string oldContinuefreq = "";
                                VO = m_objGetFreqVoByFreqID(objRecord.m_strCONTINUEFREQID_CHR);
                                if (VO != null)
                                {
                                    oldContinuefreq = VO.m_strFreqName;
                                }
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "续用频率: " + strContinuefreq + "->" + oldContinuefreq;
                                p_lstModify.Add(objsss);
                            }

                            //比较附加标志
                            if (objRecord.m_strPlusFlag != dra["plusflag_int"].ToString())
                            {
                                string strPlusFlag = objRecord.m_strPlusFlag == "0" ? "否" : "是";
                                string oldPlusFlag = objRecord.m_strPlusFlag == "0" ? "是" : "否";
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "附加标志: " + oldPlusFlag + "->" + strPlusFlag;
                                p_lstModify.Add(objsss);
                            }

                            //比较费用归属
                            if (objRecord.m_strExecuteFlag != dra["executeflag_int"].ToString())
                            {
                                // The flag codes map as in DataBind: "0" 执行科室, "1" 开单科室, anything
                                // else 指定科室; the old and new codes are each mapped separately.
                                string strExecuteFlag = "";
                                string oldExecuteFlag = "";
                                if (objRecord.m_strExecuteFlag=="0")
                                {
                                    strExecuteFlag="执行科室";
                                }
                                else if (objRecord.m_strExecuteFlag=="1")
                                {
                                    strExecuteFlag = "开单科室";
                                }
                                else
                                {
                                    strExecuteFlag = "指定科室"; 
                                }
                                if (dra["executeflag_int"].ToString() == "0")
                                {
                                    oldExecuteFlag = "执行科室";
                                }
                                else if (dra["executeflag_int"].ToString() == "1")
                                {
                                    oldExecuteFlag = "开单科室";
                                }
                                else
                                {
                                   oldExecuteFlag = "指定科室"; 
                                }
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "费用归属: " + oldExecuteFlag + "->" + strExecuteFlag;
                                p_lstModify.Add(objsss);
                            }

                            //比较执行科室
                            string strExecuteDept = string.Empty;
                            // A DBNull department in the old row is compared as an empty string,
                            // so an empty new department name counts as unchanged.
                            if (dra["execdept"] != DBNull.Value)
                            {
                                strExecuteDept = dra["execdept"].ToString();
                            }
                            if (objRecord.m_strExecuteDeptName != strExecuteDept)
                            {
                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "执行科室: " + strExecuteDept + "->" + objRecord.m_strExecuteDeptName;
                                p_lstModify.Add(objsss);
                            }

                            //比较生效方式
                            if (objRecord.m_strInureFlag != dra["inureflag_int"].ToString())
                            {
                                // Like the continue-use type, only two states exist, so the old
                                // label is the opposite of the new one.
                                string inureFlag = objRecord.m_strInureFlag == "0" ? "执行生效" : "确认生效";
                                string oldInureFlag = objRecord.m_strInureFlag == "0" ? "确认生效" : "执行生效";

                                clsModifyOrderdic objsss = new clsModifyOrderdic();
                                objsss.m_intType = 4;
                                objsss.m_strChargeItemID = newItemID;
                                objsss.m_strModifyContext = "生效类型: " + oldInureFlag + "->" + inureFlag;
                                p_lstModify.Add(objsss);
                            }
                        }
                        else if (m_dtOrderdicChargeItem.Select("itemid_chr = '" + (newItemID ?? "").Replace("'", "''") + "'").Length == 0)
                        {//新增的收费项目
                            clsModifyOrderdic objsss = new clsModifyOrderdic();
                            objsss.m_intType = 2;
                            objsss.m_strChargeItemID = newItemID;
                            p_lstModify.Add(objsss);
                            newItem.Add(newItemID);
                        }
                    }
                    //删除的收费项目
                    if (intFlag == 0)
                    {
                        clsModifyOrderdic objsss = new clsModifyOrderdic();
                        objsss.m_intType = 3;
                        objsss.m_strChargeItemID = strItemID;
                        p_lstModify.Add(objsss);
                    }
                }
            }
            #endregion
           
            #region 值增加

            /// <summary>
            /// 将诊疗收费项目编辑框中的值转移正规的集合中
            /// </summary>
            /// <param name="objItem"></param>
            private void SaveChargeToTable(ref clsT_aid_bih_orderdic_charge_VO[] objItem)
            {
                // Copies the first objItem.Length grid rows into the charge value objects, turning
                // the display texts back into the codes DataBind turned into text.
                for (int i = 0; i < objItem.Length; i++)
                {
                    if (m_objViewer.m_dtvOrderdicCharge["ITEMID_CHR", i].Value ==null)
                    {
                        objItem[i].m_strITEMID_CHR = "";
                    }
                    else
                    {
                        objItem[i].m_strITEMID_CHR = m_objViewer.m_dtvOrderdicCharge["ITEMID_CHR", i].Value.ToString();
                    }

                    //数量
                    if (m_objViewer.m_dtvOrderdicCharge["QTY_INT", i].Value != null)
                    {
                        // The quantity is parsed with decimal.Parse; a null cell leaves the value
                        // object's default.
                        objItem[i].m_intQTY_INT = decimal.Parse(m_objViewer.m_dtvOrderdicCharge["QTY_INT", i].Value.ToString());
                    }
                    if (m_objViewer.m_dtvOrderdicCharge["TYPE_INT", i].Value != null)
                    {
                        objItem[i].m_intTYPE_INT = int.Parse(m_objViewer.m_dtvOrderdicCharge["TYPE_INT", i].Value.ToString());
                    }
                    //其它标记
                    if (m_objViewer.m_dtvOrderdicCharge["IsChiefItem", i].Value == null)
                    {
                        // A missing chief value is stored as "0"; otherwise the grid's 1 or 0 is
                        // stored as text.
                        objItem[i].m_strIsChiefItem = "0";
                    }
                    else
                    {
                        objItem[i].m_strIsChiefItem = m_objViewer.m_dtvOrderdicCharge["IsChiefItem", i].Value.ToString();
                    }

                    //使用范围
                    if (m_objViewer.m_dtvOrderdicCharge["USESCOPE_INT", i].Value == null)
                    {
                        objItem[i].m_intUSESCOPE_INT = 0;
                    }
                    else if (m_objViewer.m_dtvOrderdicCharge["USESCOPE_INT", i].Value.ToString().Equals("主项目"))
                    {
                        objItem[i].m_intUSESCOPE_INT = 0;
                    }
                    else if (m_objViewer.m_dtvOrderdicCharge["USESCOPE_INT", i].Value.ToString().Equals("所有项目"))
                    {
                        objItem[i].m_intUSESCOPE_INT = 1;
                    }

                    //续费类型
                    if (m_objViewer.m_dtvOrderdicCharge["CONTINUEUSETYPE_INT", i].Value == null)
                    {
                        // Null and 连续用 store 0 and 首次用 stores 1.
                        objItem[i].m_intCONTINUEUSETYPE_INT = 0;
                    }
                    else if (m_objViewer.m_dtvOrderdicCharge["CONTINUEUSETYPE_INT", i].Value.ToString().Equals("连续用"))
                    {
                        objItem[i].m_intCONTINUEUSETYPE_INT = 0;
                    }
                    else if (m_objViewer.m_dtvOrderdicCharge["CONTINUEUSETYPE_INT", i].Value.ToString().Equals("首次用"))
                    {
                        objItem[i].m_intCONTINUEUSETYPE_INT = 1;
                    }
                    if (m_objViewer.m_dtvOrderdicCharge["CONTINUEFREQID_CHR", i].Value != null)
                    {
                        objItem[i].m_strCONTINUEFREQID_CHR = m_objViewer.m_dtvOrderdicCharge["CONTINUEFREQID_CHR", i].Value.ToString();
                    }
                    else
                    {
                        objItem[i].m_strCONTINUEFREQID_CHR = "";
                    }

                    //默认附加标志---开始
                    if (m_objViewer.m_dtvOrderdicCharge["ItemPlusFlag", i].Value.ToString() == "是")
                    {
                        objItem[i].m_strPlusFlag = "1";
                    }
                    else
                    {
                        objItem[i].m_strPlusFlag = "0";
                    }
                    //默认附加标志---结束

                    //默认执行科室---开始
                    if (m_objViewer.m_dtvOrderdicCharge["ItemExecuteFlag", i].Value.ToString() == "执行科室")
                    {
                        objItem[i].m_strExecuteFlag = "0";
                    }
                    else if (m_objViewer.m_dtvOrderdicCharge["ItemExecuteFlag", i].Value.ToString() == "开单科室")
                    {
                        objItem[i].m_strExecuteFlag = "1";
                    }
                    else
                    {
                        objItem[i].m_strExecuteFlag = "2";
                    }

                    // The department name is resolved to an ID through m_lviDeptIdArr, whose items
                    // keep the name in sub-item 1 and the ID in sub-item 2. If several items share
                    // the name, the last match wins. An unknown name leaves the ID unset but still
                    // stores the name.
                    if (m_objViewer.m_dtvOrderdicCharge["ItemExecuteDept", i] != null)
                    {
                        ListViewItem lviItem = new ListViewItem();
                        int maxLength = m_objViewer.m_lviDeptIdArr.Count;
                        if (m_objViewer.m_dtvOrderdicCharge["ItemExecuteDept", i].Value != null)
                        {
                            for (int j = 0; j < maxLength; j++)
                            {
                                lviItem = m_objViewer.m_lviDeptIdArr[j];
                                if (lviItem.SubItems[1].Text == m_objViewer.m_dtvOrderdicCharge["ItemExecuteDept", i].Value.ToString())
                                {
                                    objItem[i].m_strExecuteDeptId = lviItem.SubItems[2].Text;//执行科室ID
                                }
                            }
                            objItem[i].m_strExecuteDeptName = m_objViewer.m_dtvOrderdicCharge["ItemExecuteDept", i].Value.ToString();//执行科室Name
                        }
                    }
                    //默认执行科室---结束

                    //确认生效---开始
                    if (m_objViewer.m_dtvOrderdicCharge["ItemInureFlag", i].Value.ToString() == "执行生效")
                    {
                        objItem[i].m_strInureFlag = "0";
                    }
                    else
                    {
                        objItem[i].m_strInureFlag = "1";
                    }
                    //确认生效---结束
                }
            }

            /// <summary>
            /// 将编码对象值转换为窗体上显示的控件
            /// </summary>
            /// <param name="objResult">编码对象</param>
            private void VoToTextBox(clsT_bse_bih_orderdic_VO objResult)
            {               
                // Shows one item in the edit controls. It also sets m_strOrderdicID and
                // m_strOrderdicName, which m_lsvChargeItem_ItemActivate later writes into new
                // charge rows.
                if (objResult == null)
                {
                    return;
                }
                m_strOrderdicID = objResult.m_strORDERDICID_CHR;
                m_strOrderdicName = objResult.m_strNAME_CHR;
                m_objViewer.m_txtNAME_CHR.Text = objResult.m_strNAME_CHR;
                m_objViewer.m_txtDES_VCHR.Text = objResult.m_strDES_VCHR;
                m_objViewer.m_txtUSERCODE_CHR.Text = objResult.m_strUSERCODE_CHR;
                m_objViewer.m_txtWBCODE_CHR.Text = objResult.m_strWBCODE_CHR;
                m_objViewer.m_txtPYCODE_CHR.Text = objResult.m_strPYCODE_CHR;
                m_objViewer.m_txbAreaName.Text = objResult.m_strExecdept;
                m_objViewer.m_txbAreaName.Tag = objResult.m_strEXECDEPT_CHR;
                m_objViewer.m_ctlORDERCATEID_CHR.SelectedText = objResult.m_strOrderCate;
                m_objViewer.m_ctlORDERCATEID_CHR.SelectedValue = objResult.m_strORDERCATEID_CHR;
                m_objViewer.m_lblChiefItemName.Text = objResult.m_strItem;
                m_objViewer.m_lblChiefItemName.Tag= objResult.m_strITEMID_CHR;               

                //默认数量---开始
                m_objViewer.m_txtNULLITEMDOSAGEUNIT_CHR.Text = objResult.m_strNULLITEMDOSAGEUNIT_CHR;
                m_objViewer.m_txtNULLITEMUSEUNIT_CHR.Text = objResult.m_strNULLITEMUSEUNIT_CHR;
                m_objViewer.m_txtDosageType.SelectedText = objResult.m_strNullItemDosetypeName;
                m_objViewer.m_txtDosageType.SelectedValue = objResult.m_strNULLITEMDOSETYPEID_CHR;
                //默认数量---结束

                m_objViewer.m_txtSample.SelectedText = objResult.m_strSAMPLE_NAME.Trim();
                m_objViewer.m_txtSample.SelectedValue = objResult.m_strSAMPLEID_VCHR.Trim();

                m_objViewer.m_txtCheck.SelectedText = objResult.m_strPARTNAME.Trim();
                m_objViewer.m_txtCheck.SelectedValue = objResult.m_strPARTID.Trim();

                m_objViewer.m_txtLISAPPLYUNITID.SelectedText = objResult.m_strLISAPPLYUNITNAME.Trim();
                m_objViewer.m_txtLISAPPLYUNITID.SelectedValue = objResult.m_strLISAPPLYUNITID_CHR.Trim();

                m_objViewer.m_txtAPPLYTYPEID.SelectedText = objResult.m_strAPPLYTYPETEXT_CHR.Trim();
                m_objViewer.m_txtAPPLYTYPEID.SelectedValue = objResult.m_strAPPLYTYPEID_CHR.Trim();


                // The category layout runs after the selectors have been filled. For categories
                // routed to its first branch it blanks the LIS apply unit and the sample text
                // again.
                SetTheCheckAndSampleView(objResult.m_strORDERCATEID_CHR);
                m_objViewer.m_txtEngName.Text = objResult.m_strENGNAME_VCHR;
                m_objViewer.m_txtCommName.Text = objResult.m_strCOMMNAME_VCHR;

                //字典级用法默认频率
                m_objViewer.m_txtExecuteFreq.SelectedValue = objResult.m_strNULLITEMFREQID_VCHR;
                m_objViewer.m_txtExecuteFreq.SelectedText = objResult.m_strFREQNAME_CHR;

                m_objViewer.m_txtUse.Text = objResult.m_strNULLITEMUSE_DEC;
                m_objViewer.m_txtUseUnit.Text = objResult.m_strNULLITEMUSEUNIT_CHR;

                // m_intIsDedicated is used directly as the combo index, so -1 shows no selection.
                m_objViewer.cboIsDedicated.SelectedIndex = objResult.m_intIsDedicated;
             
                //默认新收费类型 start
                if (objResult.m_intNEWCHARGETYPE_INT == 0)
                {
                    m_objViewer.m_chkNEWCHARGETYPE_INT.Checked = false;
                }
                else
                {
                    m_objViewer.m_chkNEWCHARGETYPE_INT.Checked = true;
                }
                //默认新收费类型 end
                m_objViewer.m_cboLisType.Text = "";
                
                    // Only LIS type IDs "5" and "6" have a label; any other ID leaves the combo
                    // text empty.
                    if (objResult.m_strLISTYPEID == "5")
                    {
                        m_objViewer.m_cboLisType.Text = "粪便";
                    }
                
                
                    if (objResult.m_strLISTYPEID == "6")
                    { 
                        m_objViewer.m_cboLisType.Text = "尿液";
                    }


                //设备类别ID
                    m_objViewer.m_txtDeviceCatrgory.SelectedValue = objResult.m_strOPDeviceCategoryID_chr;
                    m_objViewer.m_txtDeviceCatrgory.SelectedText = objResult.m_strOPDeviceCategoryName_chr;
            }

            /// <summary>
            /// 将窗体中的信息信息组合为一个类中的对象
            /// </summary>
            /// <param name="objItem">编码对象</param>
            private void TextBoxToVo(out clsT_bse_bih_orderdic_VO objItem)
            {
               
                // Builds a fresh value object from the controls, with m_strOrderdicID as its ID.
                // Selector pairs are saved only when both ID and text are present; otherwise both
                // are stored as empty strings.
                objItem = new clsT_bse_bih_orderdic_VO();
                objItem.m_strORDERDICID_CHR = m_strOrderdicID;
                objItem.m_strNAME_CHR = m_objViewer.m_txtNAME_CHR.Text.Trim();
                objItem.m_strDES_VCHR = m_objViewer.m_txtDES_VCHR.Text.Trim();
                objItem.m_strUSERCODE_CHR = m_objViewer.m_txtUSERCODE_CHR.Text.Trim();
                objItem.m_strWBCODE_CHR = m_objViewer.m_txtWBCODE_CHR.Text.Trim();
                objItem.m_strPYCODE_CHR = m_objViewer.m_txtPYCODE_CHR.Text.Trim();
                objItem.m_intIsDedicated = m_objViewer.cboIsDedicated.SelectedIndex;
                // The LIS type ID is set only for the two labelled texts; any other text leaves
                // the value object's default.
                if (m_objViewer.m_cboLisType.Text == "尿液")
                {
                    objItem.m_strLISTYPEID = "6";
                }
                if (m_objViewer.m_cboLisType.Text == "粪便")
                {
                    objItem.m_strLISTYPEID = "5";
                }
                // The execution department is taken from its text box, or blanked when the box is empty.
                if (m_objViewer.m_txbAreaName.Text.Trim() == "")
                {
                    objItem.m_strEXECDEPT_CHR = "";
                }
                else
                {
                    objItem.m_strEXECDEPT_CHR = Convert.ToString(m_objViewer.m_txbAreaName.Tag);
                    objItem.m_strExecdept = m_objViewer.m_txbAreaName.Text.Trim();
                }
                // The category is taken as shown; m_booInputValidate has already rejected an empty
                // ID or text.
                objItem.m_strORDERCATEID_CHR = m_objViewer.m_ctlORDERCATEID_CHR.SelectedValue;
                objItem.m_strOrderCate = m_objViewer.m_ctlORDERCATEID_CHR.SelectedText;
                // The chief item fields are copied only when the chief label has a Tag; m_Full
                // sets that Tag to "".
                if (m_objViewer.m_lblChiefItemName.Tag != null)
                {
                    objItem.m_strITEMID_CHR = m_objViewer.m_lblChiefItemName.Tag.ToString();
                    objItem.m_strItem = m_objViewer.m_lblChiefItemName.Text.ToString();
                }
                //默认数量---开始
                objItem.m_strNULLITEMDOSAGEUNIT_CHR = m_objViewer.m_txtNULLITEMDOSAGEUNIT_CHR.Text.Trim();
                objItem.m_strNULLITEMUSEUNIT_CHR = m_objViewer.m_txtNULLITEMUSEUNIT_CHR.Text.Trim();
                // The dosage type is kept only when both its text and its value are non-empty.
                if (m_objViewer.m_txtDosageType.SelectedText.Trim() != "")
                {
                    if (m_objViewer.m_txtDosageType.SelectedValue != "")
                    {
                        objItem.m_strNULLITEMDOSETYPEID_CHR = m_objViewer.m_txtDosageType.SelectedValue;
                        objItem.m_strNullItemDosetypeName = m_objViewer.m_txtDosageType.SelectedText;
                    }
                    else
                    {
                        objItem.m_strNULLITEMDOSETYPEID_CHR = "";
                        objItem.m_strNullItemDosetypeName = "";
                    }
                }
                else
                {
                    objItem.m_strNULLITEMDOSETYPEID_CHR = "";
                    objItem.m_strNullItemDosetypeName = "";
                }
                //默认数量---结束

                if (m_objViewer.m_txtSample.SelectedValue != "" && m_objViewer.m_txtSample.SelectedText != "")
                {
                    objItem.m_strSAMPLEID_VCHR = m_objViewer.m_txtSample.SelectedValue;
                    objItem.m_strSAMPLE_NAME = m_objViewer.m_txtSample.SelectedText;

                }
                else
                {
                    objItem.m_strSAMPLEID_VCHR = "";
                    objItem.m_strSAMPLE_NAME = "";
                }

                if (m_objViewer.m_txtCheck.SelectedValue != "" && m_objViewer.m_txtCheck.SelectedText != "")
                {
                    objItem.m_strPARTID = m_objViewer.m_txtCheck.SelectedValue;
                    objItem.m_strPARTNAME = m_objViewer.m_txtCheck.SelectedText;

                }
                else
                {
                    objItem.m_strPARTID = "";
                    objItem.m_strPARTNAME = "";
                }

                if (m_objViewer.m_txtAPPLYTYPEID.SelectedValue != "" && m_objViewer.m_txtAPPLYTYPEID.SelectedText != "")
                {
                    objItem.m_strAPPLYTYPEID_CHR = m_objViewer.m_txtAPPLYTYPEID.SelectedValue;
                    objItem.m_strAPPLYTYPETEXT_CHR = m_objViewer.m_txtAPPLYTYPEID.SelectedText;

                }
                else
                {
                    objItem.m_strAPPLYTYPEID_CHR = "";
                    objItem.m_strAPPLYTYPETEXT_CHR = "";
                }


                if (m_objViewer.m_txtLISAPPLYUNITID.SelectedValue != "" && m_objViewer.m_txtLISAPPLYUNITID.SelectedText != "")
                {
                    objItem.m_strLISAPPLYUNITID_CHR = m_objViewer.m_txtLISAPPLYUNITID.SelectedValue;
                    objItem.m_strLISAPPLYUNITNAME = m_objViewer.m_txtLISAPPLYUNITID.SelectedText;          
                }
                else
                {
                    objItem.m_strLISAPPLYUNITID_CHR = "";
                    objItem.m_strLISAPPLYUNITNAME = "";
                }
                objItem.m_strENGNAME_VCHR = m_objViewer.m_txtEngName.Text;
                objItem.m_strCOMMNAME_VCHR = m_objViewer.m_txtCommName.Text.Trim();

                if (m_objViewer.m_txtExecuteFreq.SelectedValue != "" && m_objViewer.m_txtExecuteFreq.SelectedText != "")
                {
                    objItem.m_strNULLITEMFREQID_VCHR = m_objViewer.m_txtExecuteFreq.SelectedValue;
                    objItem.m_strFREQNAME_CHR =m_objViewer.m_txtExecuteFreq.SelectedText;
                }
                else
                {
                    objItem.m_strNULLITEMFREQID_VCHR = "";
                    objItem.m_strFREQNAME_CHR = "";
                }
                

                // Dosage amount and unit are stored as typed, with no trimming or numeric check.
                objItem.m_strNULLITEMUSE_DEC = m_objViewer.m_txtUse.Text;
                objItem.m_strNULLITEMUSEUNIT_CHR = m_objViewer.m_txtUseUnit.Text;

                //默认新收费 start
                if (!m_objViewer.m_chkNEWCHARGETYPE_INT.Checked)
                {
                    objItem.m_intNEWCHARGETYPE_INT = 0;
                }
                else
                {
                    objItem.m_intNEWCHARGETYPE_INT = 1;
                }
                //默认新收费 end

                #region 增加诊疗项目的科室对应
                objItem.m_lstOrderdicExecDeptVO = new List<clsT_bse_bih_orderdic_execdept_VO>();
                if (m_objExecDeptForm.LstOrderdicExecDeptVO != null)
                {
                    foreach (clsT_bse_bih_orderdic_execdept_VO execDeptVO in m_objExecDeptForm.LstOrderdicExecDeptVO)
                    {
                        objItem.m_lstOrderdicExecDeptVO.Add(execDeptVO);
                    }
                }
                #endregion

                // The OP execution department saved is the form's deptid, set by m_LoadDataInfo
                // from the first row of the OP exec-department table.
                objItem.m_strOPExecDeptID_chr =m_objViewer.deptid ;
                //设备类别ID
                if (m_objViewer.m_txtDeviceCatrgory.SelectedText.Trim() != "")
                {
                    if (m_objViewer.m_txtDeviceCatrgory.SelectedValue != "")
                    {
                        objItem.m_strOPDeviceCategoryID_chr = m_objViewer.m_txtDeviceCatrgory.SelectedValue;
                        objItem.m_strOPDeviceCategoryName_chr = m_objViewer.m_txtDeviceCatrgory.SelectedText;
                    }
                    else
                    {
                        objItem.m_strOPDeviceCategoryID_chr = "";
                        objItem.m_strOPDeviceCategoryName_chr = "";
                    }
                }
                else
                {
                    objItem.m_strOPDeviceCategoryID_chr = "";
                    objItem.m_strOPDeviceCategoryName_chr = "";
                }

            }
            #endregion
            #region 传入值信息校验
            /// <summary>
            /// 对传入的字符进行验证，确定是否符合规定
            /// </summary>
            private bool m_booInputValidate()
            {           
                // Checks run in order and the first failure shows a message, focuses the offending
                // control and returns false.
                if (m_objViewer.m_txtNAME_CHR.Text.Trim() == "")
                {
                    UCMessageBoxEx.Show(m_objViewer, "项目名称不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                    m_objViewer.m_txtNAME_CHR.Focus();
                    return false;
                }
                if (m_objViewer.m_txtUSERCODE_CHR.Text.Trim() == "")
                {
                    UCMessageBoxEx.Show(m_objViewer, "用户编码不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                    m_objViewer.m_txtUSERCODE_CHR.Focus();
                    return false;
                }
                if (m_objViewer.m_ctlORDERCATEID_CHR.SelectedValue == "" || m_objViewer.m_ctlORDERCATEID_CHR.SelectedText == "")
                {
                    UCMessageBoxEx.Show(m_objViewer, "医嘱类型不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                    m_objViewer.m_ctlORDERCATEID_CHR.Focus();
                    return false;
                }


                //增加一个限制：检验、检查类型的诊疗项目的门诊、住院执行科室必须有1项。
                if (this.m_blnAllowExeDeptEmpty == false)
                {
                    // Unless empty departments are allowed, 检查 and 检验 items need at least one flag
                    // 1 (outpatient) entry and one flag 2 (inpatient) entry with a non-blank
                    // department ID. A null list gives a count of 0 in the first check and returns
                    // there, before the second check reads the list directly.
                    if (m_objViewer.m_ctlORDERCATEID_CHR.SelectedText == "检查" || m_objViewer.m_ctlORDERCATEID_CHR.SelectedText == "检验")
                    {
                        if ((m_objExecDeptForm.LstOrderdicExecDeptVO ?? new List<clsT_bse_bih_orderdic_execdept_VO>()).Where(d => d.m_intFlag == 1 && !string.IsNullOrWhiteSpace(d.m_strExecdeptId)).Count() <= 0)
                        {
                            System.Windows.Forms.MessageBox.Show(m_objViewer, "检验、检查类型的诊疗项目中，门诊执行科室不能为空！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_objViewer.btnExecDept.Focus();
                            return false;
                        }
                        if (m_objExecDeptForm.LstOrderdicExecDeptVO.Where(d => d.m_intFlag == 2 && !string.IsNullOrWhiteSpace(d.m_strExecdeptId)).Count() <= 0)
                        {
                            System.Windows.Forms.MessageBox.Show(m_objViewer, "检验、检查类型的诊疗项目中，住院执行科室不能为空！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_objViewer.btnZyExecDept.Focus();
                            return false;
                        }
                    }
                }

                // 检验 items need a LIS apply unit and a sample, while 检查 items need an apply type
                // and a part. Categories are matched by their exact display text.
                if (m_objViewer.m_ctlORDERCATEID_CHR.SelectedText == "检验")
                {
                    if (string.IsNullOrEmpty(m_objViewer.m_txtLISAPPLYUNITID.SelectedValue))
                    {
                        System.Windows.Forms.MessageBox.Show(m_objViewer, "检验、检查类型的诊疗项目中，申请单元不能为空！如非检验（查）项目，请用‘-’或者‘/’代替", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.m_txtLISAPPLYUNITID.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(m_objViewer.m_txtSample.SelectedValue))
                    {
                        System.Windows.Forms.MessageBox.Show(m_objViewer, "检验类型的诊疗项目中，样本不能为空！如非检验（查）项目，请用‘-’或者‘/’代替", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.m_txtSample.Focus();
                        return false;
                    }
                }
                if (m_objViewer.m_ctlORDERCATEID_CHR.SelectedText == "检查")
                {
                    if (string.IsNullOrEmpty(m_objViewer.m_txtAPPLYTYPEID.SelectedValue))
                    {
                        System.Windows.Forms.MessageBox.Show(m_objViewer, "检验、检查类型的诊疗项目中，申请单元不能为空！如非检验（查）项目，请用‘-’或者‘/’代替", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.m_txtAPPLYTYPEID.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(m_objViewer.m_txtCheck.SelectedValue))
                    {
                        System.Windows.Forms.MessageBox.Show(m_objViewer, "检查类型的诊疗项目中，部位不能为空！如非检验（查）项目，请用‘-’或者‘/’代替", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objViewer.m_txtCheck.Focus();
                        return false;
                    }
                }

                return true;
            }
            #endregion

            #region  关联收费项目信息校验函数
            /// <summary>
            /// 对传入的关联收费项目信息由面板赋值给相应的表进行再校验
            /// </summary>
            private bool m_booAssociatedValidate(int rowLeng)
            {
                // Checks only the first rowLeng charge rows. First a chief row must exist, then
                // every row must have an item, a positive quantity and a type. Finally every 指定科室
                // row must name a known department. All problems are gathered into one message.
                if (m_objViewer.m_dtvOrderdicCharge.RowCount<=0)
                {
                    return true;
                }

                // The loop stops at the first row whose chief value is "1". It fails only when it
                // reaches the last counted row with a non-null value other than "1". Example:
                // chief values 0,1 pass; 0,0 fail at the second row.
                for (int i = 0; i < rowLeng; i++)
                {
                    if (m_objViewer.m_dtvOrderdicCharge["IsChiefItem", i].Value != null)
                    {
                        if (m_objViewer.m_dtvOrderdicCharge["IsChiefItem", i].Value.ToString().Equals("1"))
                        {
                            break;
                        }
                        else if (i == rowLeng - 1)
                        {
                            UCMessageBoxEx.Show(m_objViewer, "没有设置主收费项目！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                } 

                string strErrorInformation = "";
                string errorString = "";
                string strErrorDept = "";
                // Missing fields are listed per row with a 1-based row number, for example "第2行：缺少
                // 数量".
                for (int i = 0; i < rowLeng; i++)//判断缺少那些相关的输入值
                {
                    errorString = "";
                    if (m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["ITEMID_CHR"].Value == null || m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["ITEMID_CHR"].Value.ToString() ==string.Empty)
                    {
                        errorString = errorString + " 收费项目 ";
                    }                  
                    if (m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["QTY_INT"].Value == null || m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["QTY_INT"].Value.ToString() == string.Empty)
                    {
                        errorString = errorString + " 数量 ";
                    }
                    else   //判断数量是否大于0
                    {
                        try
                        {
                            if (double.Parse(m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["QTY_INT"].Value.ToString()) <= 0)
                            {
                                strErrorInformation = strErrorInformation + "第" + (i + 1).ToString() + "行： 数量必须大于0";
                            }
                        }
                        catch
                        { }
                    }
                    if (m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["TYPE_INT"].Value == null || m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["TYPE_INT"].Value.ToString() == string.Empty)
                    {
                        errorString = errorString + " 类型 ";
                    }
                    if (errorString != string.Empty)
                    {
                        strErrorInformation = strErrorInformation + "第" + (i + 1).ToString() + "行：缺少 " + errorString + "\n";
                    }
                }
                #region 指定科室校验
                // Rows set to 指定科室 need a department, and its name must be present in
                // m_lviDeptIdArr; the lookup uses name in sub-item 1 and ID in sub-item 2 as in
                // SaveChargeToTable.
                for(int i=0;i<rowLeng;i++)
                {
                        if (m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["ItemExecuteFlag"].Value.ToString() == "指定科室" && m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["ItemExecuteDept"].Value == null)
                        {
                            strErrorDept = strErrorDept + "第" + (i + 1).ToString() + "行：  指定科室不能为空! \n";
                        }
                        if (m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["ItemExecuteFlag"].Value.ToString() == "指定科室" && m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["ItemExecuteDept"].Value!=null)
                        {
                            string strReturnID="";
                            for (int k = 0; k < m_objViewer.m_lviDeptIdArr.Count; k++)
                            {
                                //查询执行科室中有没有这个科室名称
                                ListViewItem lviItem = m_objViewer.m_lviDeptIdArr[k];
                                if (lviItem.SubItems[1].Text == m_objViewer.m_dtvOrderdicCharge["ItemExecuteDept",i].Value.ToString())
                                {
                                    strReturnID=lviItem.SubItems[2].Text;//执行科室ID
                                }
                            }
                            if (strReturnID == "")
                            {
                                strErrorDept = strErrorDept + "第" + (i + 1).ToString() + "行：  指定科室不不存在! \n";
                            }
                        }
                }
                if (strErrorDept != string.Empty)
                {
                    strErrorInformation = strErrorInformation + strErrorDept;
                }
                #endregion

                // All collected errors are shown at once and the save is refused.
                if (strErrorInformation != string.Empty)
                {
                    UCMessageBoxEx.Show(m_objViewer, strErrorInformation, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            #endregion
            #endregion
            #endregion
        #endregion

        #region 诊疗医嘱类型查询功能调用

        /// <summary>
        /// 根据编码或名称查询相对应的医嘱类型
        /// </summary>
        /// <param name="strFindCode">编码或名称</param>
        /// <param name="lvwList">ListView控件名称</param>
        public void m_FindORDERCATE(string strFindCode, ListView lvwList)       {
            // Fills lvwList with categories matching strFindCode: code as text, name as sub-item
            // and ID in Tag. The form's m_glsOrderCateID list, when it has entries, limits which
            // category IDs are shown.
            lvwList.Items.Clear();
            DataTable dtbOrderCate = null;
            clsDcl_AidOrdercate objOrdercate = new clsDcl_AidOrdercate();
            objOrdercate.m_lngGetAidOrderCate(strFindCode, out dtbOrderCate);
            objOrdercate.Dispose();
          
            ListViewItem lviItem = null;
            for (int i = 0; i < dtbOrderCate.Rows.Count; i++)
            {
                //根据传值过来的允许显示的医嘱分类ID集合控制显示的医嘱分类
                if (m_objViewer.m_glsOrderCateID != null && m_objViewer.m_glsOrderCateID.Count > 0)
                {
                    if (m_objViewer.m_glsOrderCateID.Contains(dtbOrderCate.Rows[i]["ordercateid_chr"].ToString()))
                    {
                        lviItem = null;
                        lviItem = new ListViewItem(dtbOrderCate.Rows[i]["USERCODE_VCHR"].ToString().Trim());
                        lviItem.SubItems.Add(dtbOrderCate.Rows[i]["name_chr"].ToString());
                        lviItem.Tag = dtbOrderCate.Rows[i]["ordercateid_chr"].ToString();
                        lvwList.Items.Add(lviItem);
                    }
                }
                else
                {
                    lviItem = null;
                    lviItem = new ListViewItem(dtbOrderCate.Rows[i]["USERCODE_VCHR"].ToString().Trim());
                    lviItem.SubItems.Add(dtbOrderCate.Rows[i]["name_chr"].ToString());
                    lviItem.Tag = dtbOrderCate.Rows[i]["ordercateid_chr"].ToString();
                    lvwList.Items.Add(lviItem);
                }     
            }
        }

        /// <summary>
        /// 初始化医嘱类型LISTVIEW
        /// </summary>
        /// <param name="lvwList">ListView控件名称</param>
        ///
        public void m_InitListViewORDERCATE(ListView lvwList)
        {
            // The 160-pixel width fits the two 50 and 100 pixel columns added here.
            lvwList.Width = 160;
            lvwList.HeaderStyle = ColumnHeaderStyle.Clickable;
            lvwList.Columns.Add("号码", 50, System.Windows.Forms.HorizontalAlignment.Center);
            lvwList.Columns.Add("类型名称", 100, System.Windows.Forms.HorizontalAlignment.Center);
        }
        /// <summary>
        /// 医嘱类型选择发生变化时重新设置相关检查、样本等相关属性是否可编辑
        /// </summary>
        ///  
        public void m_SelectItemORDERCATE()
        {
            // Reapplies the category-dependent layout for the category just chosen.
            this.SetTheCheckAndSampleView(m_objViewer.m_ctlORDERCATEID_CHR.SelectedValue);
        }

        private void SetTheCheckAndSampleView(string m_strOrderCateID)
        {
            #region 医嘱类型ID赋值
            //匹配医嘱类型ID赋值
            ArrayList m_arrlstSpecate = new ArrayList();
            // The special category IDs come from m_objSpecateVo, loaded by m_mthInitView.
            // ArrayList.Contains compares strings by value.
            m_arrlstSpecate.Add(m_objSpecateVo.m_strEATDICCATE);     //饮食类
            m_arrlstSpecate.Add(m_objSpecateVo.m_strEATDICCATE);     //饮食类
            m_arrlstSpecate.Add(m_objSpecateVo.m_strNURSECATE);               //护理类
            m_arrlstSpecate.Add(m_objSpecateVo.m_strORDERCATEID_LEAVE_CHR);  //离院类
            m_arrlstSpecate.Add(m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR);//药品类
            m_arrlstSpecate.Add(m_objSpecateVo.m_strORDERCATEID_TRANSFER_CHR);//转科类
            m_arrlstSpecate.Add(m_objSpecateVo.m_strORDERCATEID_LIS_CHR); //检验类
            #endregion

            // Three layouts. An empty ID, or a non-special category whose text is not 文字医嘱,
            // enables apply type and part and hides sample and LIS unit. A non-special 文字医嘱
            // category shows the same controls but disables apply type. Special categories disable
            // both, and only the LIS category switches to sample and LIS unit.
            if (string.IsNullOrEmpty(m_strOrderCateID) || ((!m_arrlstSpecate.Contains(m_strOrderCateID)) && m_objViewer.m_ctlORDERCATEID_CHR.SelectedText != "文字医嘱"))
            {
                m_objViewer.m_txtAPPLYTYPEID.Enabled = true;
                m_objViewer.m_txtCheck.Enabled = true;
                
                m_objViewer.m_txtCheck.Visible = true;                
                m_objViewer.m_txtAPPLYTYPEID.Visible = true;

                m_objViewer.m_lblCheck.Visible = true;
                m_objViewer.m_lblSample.Visible = false;
                m_objViewer.m_txtSample.Visible = false;

                m_objViewer.m_txtLISAPPLYUNITID.Visible = false;
                m_objViewer.m_txtLISAPPLYUNITID.SelectedText = "";
                m_objViewer.m_txtLISAPPLYUNITID.SelectedValue = "";
                
                m_objViewer.m_txtSample.Text = "";                        
            }
            else if (string.IsNullOrEmpty(m_strOrderCateID) || ((!m_arrlstSpecate.Contains(m_strOrderCateID)) && m_objViewer.m_ctlORDERCATEID_CHR.SelectedText == "文字医嘱"))
            {
                m_objViewer.m_txtAPPLYTYPEID.Enabled = false;
                m_objViewer.m_txtCheck.Visible = true;
                m_objViewer.m_txtAPPLYTYPEID.Visible = true;

                m_objViewer.m_lblCheck.Visible = true;
                m_objViewer.m_lblSample.Visible = false;
                m_objViewer.m_txtSample.Visible = false;


                m_objViewer.m_txtLISAPPLYUNITID.SelectedText = "";
                m_objViewer.m_txtLISAPPLYUNITID.SelectedValue = "";
                m_objViewer.m_txtSample.Text = "";    
            }
            else
            {
                //非普通医嘱项目，检查和申请单元和样本置为不可用
                m_objViewer.m_txtAPPLYTYPEID.Enabled = false;
                m_objViewer.m_txtCheck.Enabled = false;
                //检验
                if (m_strOrderCateID == m_objSpecateVo.m_strORDERCATEID_LIS_CHR && m_objViewer.m_ctlORDERCATEID_CHR.SelectedText != "文字医嘱")
                {
                    //检查和申请单元隐藏，样本显示                   
                    m_objViewer.m_txtAPPLYTYPEID.Visible = false;
                    m_objViewer.m_lblCheck.Visible = false;
                    m_objViewer.m_txtCheck.Visible = false;

                    m_objViewer.m_txtLISAPPLYUNITID.Visible = true;                          
                    m_objViewer.m_lblSample.Visible = true;
                    m_objViewer.m_txtSample.Visible = true;

                    m_objViewer.m_txtAPPLYTYPEID.SelectedValue = "";
                    m_objViewer.m_txtAPPLYTYPEID.SelectedText = "";

                    m_objViewer.m_txtCheck.SelectedValue = "";
                    m_objViewer.m_txtCheck.SelectedText = "";

                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.XA_CONFIG)
                    {
                        m_objViewer.m_cboLisType.Visible = true;
                    }
                   
                }
                else if (m_strOrderCateID == m_objSpecateVo.m_strORDERCATEID_LIS_CHR && m_objViewer.m_ctlORDERCATEID_CHR.SelectedText == "文字医嘱")
                {
                    //检查和申请单元隐藏，样本显示  
                    m_objViewer.m_txtAPPLYTYPEID.Visible = false;
                    m_objViewer.m_lblCheck.Visible = false;
                    m_objViewer.m_txtCheck.Visible = false;

                    m_objViewer.m_lblSample.Visible = true;
                    m_objViewer.m_txtSample.Visible = true;

                    m_objViewer.m_txtAPPLYTYPEID.SelectedValue = "";
                    m_objViewer.m_txtAPPLYTYPEID.SelectedText = "";

                    m_objViewer.m_txtCheck.SelectedValue = "";
                    m_objViewer.m_txtCheck.SelectedText = "";
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.XA_CONFIG)
                    {
                        m_objViewer.m_cboLisType.Visible = true;
                    }
                   
                }
            }
        }

        /// <summary>
        /// Builds the pinyin and wubi codes from the item name, adding the common name when it
        /// differs. Example: name "A" and common name "B" give the source "AB"; identical names are
        /// used once. Blank input leaves both codes unchanged, and any failure shows an error
        /// message.
        /// </summary>
        internal void m_lngGetpywb()
        {
            try
            {
                string p_strid = "";
                if (m_objViewer.m_txtNAME_CHR.Text.Trim() == m_objViewer.m_txtCommName.Text.Trim())
                {
                    p_strid = m_objViewer.m_txtNAME_CHR.Text.Trim();
                }
                else
                {
                    p_strid = m_objViewer.m_txtNAME_CHR.Text.Trim() + m_objViewer.m_txtCommName.Text.Trim();
                }
               
                if (p_strid.Trim().Equals(""))
                {
                    return;
                }
                 //创建拼音码、五笔码类
                clsCreateChinaCode objCreateChinaCode=new clsCreateChinaCode();
                m_objViewer.m_txtPYCODE_CHR.Text = objCreateChinaCode.m_strCreateChinaPinyinCode(p_strid);
                m_objViewer.m_txtWBCODE_CHR.Text = objCreateChinaCode.m_strCreateChinaWubiCode(p_strid);
              
            }
            catch
            {
                UCMessageBoxEx.Show("生成生成五笔码/拼音码出错，请不要用英文字母", "演示平台", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets both sample flags and reapplies the usage visibility, which therefore always ends
        /// with the usage controls visible.
        /// </summary>
        internal void m_SelectedIndexChanged()
        {
            m_chkSample = false;
            m_blSample = false;
            SetTheUIview();
        }

        /// <summary>
        /// Starts from visible and hides the usage label and dosage-type box when either sample
        /// flag is true.
        /// </summary>
        private void SetTheUIview()
        {
            m_objViewer.m_lblUsage.Visible = true;
            m_objViewer.m_txtDosageType.Visible = true;

            if (m_blSample)
            {
                m_objViewer.m_lblUsage.Visible = false;
                m_objViewer.m_txtDosageType.Visible = false;
            }
            if (m_chkSample)
            {
                m_objViewer.m_lblUsage.Visible = false;
                m_objViewer.m_txtDosageType.Visible = false;
            }
        }

        #endregion

        #region 初始化界面资料获取(主要用药依据)

        /// <summary>
        /// Loads the special category IDs and binds each lookup selector to its table: value
        /// column, display column and filter columns. A column added with width 0 is a filter
        /// column of zero width. Its columns are added each time it runs, so it is meant to run
        /// once per form.
        /// </summary>
        internal void m_mthInitView()
        {
            // Must come first, because SetTheCheckAndSampleView reads m_objSpecateVo.
            m_objManage.m_lngAddGetSPECORDERCATE(out m_objSpecateVo);
            DataTable dataBind = null;
            m_objManage.m_lngGetAidOrderCate(out dataBind);
            if (dataBind != null)
            {
                m_objViewer.m_ctlORDERCATEID_CHR.ValueMember = "ordercateid_chr";
                m_objViewer.m_ctlORDERCATEID_CHR.DisplayMember = "name_chr";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("ordercateid_chr", "ID", 0);
                m_objViewer.m_ctlORDERCATEID_CHR.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("usercode_vchr", "编码", 80);
                m_objViewer.m_ctlORDERCATEID_CHR.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("name_chr", "用法", 120);
                m_objViewer.m_ctlORDERCATEID_CHR.Columns.Add(column);
                m_objViewer.m_ctlORDERCATEID_CHR.DataSource = dataBind;
            }

            //加载剂型
            DataTable dtbTypeBind = null;
            m_objManage.m_lngGetUsageType(out dtbTypeBind);
            if (dtbTypeBind != null)
            {
                m_objViewer.m_txtDosageType.ValueMember = "usageid_chr";
                m_objViewer.m_txtDosageType.DisplayMember = "usagename_vchr";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("usageid_chr", "ID", 0);
                m_objViewer.m_txtDosageType.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("usercode_chr", "编码", 80);
                m_objViewer.m_txtDosageType.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("usagename_vchr", "用法", 120);
                m_objViewer.m_txtDosageType.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 0);
                m_objViewer.m_txtDosageType.Columns.Add(column);
                m_objViewer.m_txtDosageType.DataSource = dtbTypeBind;
            }
            //加载频率
            DataTable dtbFrequenceBind = null;
            m_objManage.m_lngGetFreq(out dtbFrequenceBind);
            if (dtbTypeBind != null)
            {
                m_objViewer.m_txtExecuteFreq.ValueMember = "freqid_chr";
                m_objViewer.m_txtExecuteFreq.DisplayMember = "freqname_chr";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("freqid_chr", "ID", 0);
                m_objViewer.m_txtExecuteFreq.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("usercode_chr", "编码", 80);
                m_objViewer.m_txtExecuteFreq.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("freqname_chr", "频率", 120);
                m_objViewer.m_txtExecuteFreq.Columns.Add(column);
                // The execution frequency and continue frequency selectors share the same
                // frequency table.
                m_objViewer.m_txtExecuteFreq.DataSource = dtbFrequenceBind;

                //续用频率
                m_objViewer.m_txtContinueFreq.ValueMember = "freqid_chr";
                m_objViewer.m_txtContinueFreq.DisplayMember = "freqname_chr";
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("freqid_chr", "ID", 0);
                m_objViewer.m_txtContinueFreq.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("usercode_chr", "编码", 80);
                m_objViewer.m_txtContinueFreq.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("freqname_chr", "频率", 120);
                m_objViewer.m_txtContinueFreq.Columns.Add(column);
                m_objViewer.m_txtContinueFreq.DataSource = dtbFrequenceBind;
            }

            //加载执行科室
            DataTable dtbExcuteDept = null;
            m_objManage.m_lngGetDeptInfo(out dtbExcuteDept);
            if (dtbExcuteDept != null)
            {

                m_objViewer.m_txtParallelismDept.ValueMember = "deptid";
                m_objViewer.m_txtParallelismDept.DisplayMember = "deptname";

                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid", "ID", 0);
                m_objViewer.m_txtParallelismDept.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptcode", "编码", 80);
                m_objViewer.m_txtParallelismDept.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname", "科室", 120);
                m_objViewer.m_txtParallelismDept.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音码", 0);
                m_objViewer.m_txtParallelismDept.Columns.Add(column);
                m_objViewer.m_txtParallelismDept.DataSource = dtbExcuteDept;

                //执行科室ID的集合
                m_objViewer.m_lviDeptIdArr = new List<ListViewItem>();
                ListViewItem lviItem = null;
                for (int i = 0; i < dtbExcuteDept.Rows.Count; i++)
                {
                    lviItem = new ListViewItem();
                    lviItem.SubItems.Add(dtbExcuteDept.Rows[i]["deptname"].ToString());
                    lviItem.SubItems.Add(dtbExcuteDept.Rows[i]["deptid"].ToString());
                    lviItem.Tag = dtbExcuteDept.Rows[i]["deptid"].ToString();
                    m_objViewer.m_lviDeptIdArr.Add(lviItem);
                }

            }

            //申请单元
            DataTable dtCheckType = null;
            m_objManage.m_lngGetCheckType(out dtCheckType);
            if (dtbTypeBind != null)
            {
                m_objViewer.m_txtAPPLYTYPEID.ValueMember = "typeid";
                m_objViewer.m_txtAPPLYTYPEID.DisplayMember = "typetext";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("typeid", "ID", 0);
                m_objViewer.m_txtAPPLYTYPEID.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("typetext", "申请单元", 120);
                m_objViewer.m_txtAPPLYTYPEID.Columns.Add(column);
                m_objViewer.m_txtAPPLYTYPEID.DataSource = dtCheckType;
            }


            DataTable dtCheckPart = null;
            m_objManage.m_lngGetCheckPart(out dtCheckPart);
            if (dtbTypeBind != null)
            {
                m_objViewer.m_txtCheck.ValueMember = "partid";
                m_objViewer.m_txtCheck.DisplayMember = "partname";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("partid", "ID", 0);
                m_objViewer.m_txtCheck.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("assistcode_chr", "编码", 80);
                m_objViewer.m_txtCheck.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("partname", "部位", 120);
                m_objViewer.m_txtCheck.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 0);
                m_objViewer.m_txtCheck.Columns.Add(column);
                m_objViewer.m_txtCheck.DataSource = dtCheckPart;
            }


            DataTable dtLisType = null;
            m_objManage.m_lngGetLisType(out dtLisType);
            if (dtbTypeBind != null)
            {
                m_objViewer.m_txtLISAPPLYUNITID.ValueMember = "apply_unit_id_chr";
                m_objViewer.m_txtLISAPPLYUNITID.DisplayMember = "apply_unit_name_vchr";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("apply_unit_id_chr", "ID", 0);
                m_objViewer.m_txtLISAPPLYUNITID.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("apply_unit_name_vchr", "申请单元", 120);
                m_objViewer.m_txtLISAPPLYUNITID.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("py_code_chr", "拼音码", 80);
                m_objViewer.m_txtLISAPPLYUNITID.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("wb_code_chr", "五笔码", 0);
                m_objViewer.m_txtLISAPPLYUNITID.Columns.Add(column);
                m_objViewer.m_txtLISAPPLYUNITID.DataSource = dtLisType;
            }


            DataTable dtLisSample = null;
            m_objManage.m_lngGetLisSample(out dtLisSample);
            if (dtbTypeBind != null)
            {
                m_objViewer.m_txtSample.ValueMember = "sample_type_id_chr";
                m_objViewer.m_txtSample.DisplayMember = "sample_type_desc_vchr";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("sample_type_id_chr", "ID", 0);
                m_objViewer.m_txtSample.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("sample_type_desc_vchr", "样本", 120);
                m_objViewer.m_txtSample.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "编码", 80);
                m_objViewer.m_txtSample.Columns.Add(column);
                m_objViewer.m_txtSample.DataSource = dtLisSample;

            }


            //设备类别
            DataTable dtDevice = null;
            m_objManage.m_lngGetDeviceCategory(out dtDevice);
            if (dtbTypeBind != null)
            {
                m_objViewer.m_txtDeviceCatrgory.ValueMember = "device_category_id_chr";
                m_objViewer.m_txtDeviceCatrgory.DisplayMember = "device_category_name_vchr";
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("device_category_id_chr", "ID", 0);
                m_objViewer.m_txtDeviceCatrgory.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("device_category_name_vchr", "仪器类别", 80);
                m_objViewer.m_txtDeviceCatrgory.Columns.Add(column);
                m_objViewer.m_txtDeviceCatrgory.DataSource = dtDevice;

            }
          
        }

        #endregion

        #region 算数金额

        /// <summary>
        /// Recomputes the total from every row's priceAdd cell, skipping null cells, and stores it
        /// like DataBind does: decimal in Tag, two-decimal text in Text.
        /// </summary>
        internal void m_mthSumMoney()
        {
            int rowLen = m_objViewer.m_dtvOrderdicCharge.Rows.Count;
            decimal MoneyAll = 0;
            for (int i = 0; i < rowLen; i++)
            {
                if (m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["priceAdd"].Value != null)
                {
                    MoneyAll = MoneyAll + Convert.ToDecimal(m_objViewer.m_dtvOrderdicCharge.Rows[i].Cells["priceAdd"].Value);
                }
            }
            m_objViewer.lblSumMoney.Tag = MoneyAll;//暂存汇总金额，不带中文
            m_objViewer.lblSumMoney.Text = MoneyAll.ToString("0.00");
        }

        #endregion

        #region 显示修改历史
        /// <summary>
        /// 显示修改历史
        /// </summary>
        internal void m_mthShowModifyHistory()
        {
            // Needs a current item. Its modify history is rendered through the DataWindow object
            // d_bih_orderdichistory from the ipd.charge library, sorted and grouped, and shown in
            // a print dialog. An empty or failed query shows 没有修改记录 instead.
            if (string.IsNullOrEmpty(m_strOrderdicID))
            {
                UCMessageBoxEx.Show("请选定诊疗项目", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataTable dtb = null;
            if (m_objManage.m_lngGetModifyOrderdicHistory(m_strOrderdicID, out dtb) > 0 && dtb != null && dtb.Rows.Count > 0)
            {
                DataStore ds = new DataStore();
                ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
                ds.DataWindowObject = "d_bih_orderdichistory";
                ds.Retrieve(dtb);
                ds.Sort();
                ds.CalculateGroups();

                frmPrintDialog printDial = new frmPrintDialog(ds);
                printDial.ShowDialog();
            }
            else
            {
                UCMessageBoxEx.Show("没有修改记录", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        #endregion
     

        /// <summary>
        /// 根据用药频率ID获取用药频率VO
        /// </summary>
        /// <param name="m_strExecFreqID">切割后的用药频率ID</param>
        /// <returns></returns>
        public clsBaseAIDRecipeFreq m_objGetFreqVoByFreqID(string m_strExecFreqID)
        {
            // Builds the frequency cache on first use from every frequency, keyed by frequency ID.
            // Hashtable.Add throws if two frequencies share an ID.
            if (m_htTempFreq == null)
            {
                m_htTempFreq = new Hashtable();
                clsBaseAIDRecipeFreq[] objTempFreq;
                m_objManage.m_lngGetRecipeFreq("",out objTempFreq);
                for (int i = 0; i < objTempFreq.Length; i++)
                {
                    m_htTempFreq.Add(objTempFreq[i].m_strFreqID, objTempFreq[i]);
                }
            }
            // The Hashtable indexer returns null for a missing key, which is replaced by a new
            // empty value object. Callers therefore always get an object back and must not use
            // null to detect an unknown ID.
            clsBaseAIDRecipeFreq objFreqVO = (clsBaseAIDRecipeFreq)m_htTempFreq[m_strExecFreqID];
            if (objFreqVO == null)
            {
                objFreqVO = new clsBaseAIDRecipeFreq();
            }
            return objFreqVO;
        }

        /// <summary>
        /// 根据执行科室名称获取执行科室VO
        /// </summary>
        /// <param name="m_strExecDeptName">执行科室名称</param>
        /// <returns></returns>
        public clsDepart_VO m_objGetDeptVoByDeptID(string m_strExecDeptName)
        {
            // The department cache is built once and keyed by department ID, but the lookup takes
            // a name. The name is first turned into an ID through m_lviDeptIdArr, with the last
            // match winning. An unknown name searches for "" and returns a new empty value object.
            if (m_htTempDept == null)
            {
                m_htTempDept = new Hashtable();
                clsDepart_VO[] objTempDept;
                m_objManage.m_lngGetDeptInfo(out objTempDept);
                for (int i = 0; i < objTempDept.Length; i++)
                {
                    m_htTempDept.Add(objTempDept[i].m_strDEPTID_CHR, objTempDept[i]);
                }
            }

            string strDeptId = "";//获取对应科室的ID,不触发原LISTVIEW的点击事件
            for (int i = 0; i < m_objViewer.m_lviDeptIdArr.Count; i++)
            {
                ListViewItem lviItem = m_objViewer.m_lviDeptIdArr[i];
                if (lviItem.SubItems[1].Text == m_strExecDeptName)
                {
                    strDeptId = lviItem.SubItems[2].Text;//执行科室ID
                }
            }

            clsDepart_VO objDeptVo = (clsDepart_VO)m_htTempDept[strDeptId];
            if (objDeptVo == null)
            {
                objDeptVo = new clsDepart_VO();
            }
            return objDeptVo;
        }

    }
}
