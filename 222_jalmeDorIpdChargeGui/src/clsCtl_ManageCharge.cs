/*
 * Drives the inpatient charge-management form. It loads one patient's charge rows through
 * clsDcl_Charge, shows them in the dtItem grid, and lets the user split a fee class into covered
 * and self-paid records, edit discounts and print. Set_GUI_Apperance binds the form, and m_mthInit
 * then loads the lookup tables, the role permissions and the invoice-category lists that every
 * filter and split reads. m_mthFind and m_mthQueryCharge fill dtSource and dvSource, and
 * m_mthFilter narrows dvSource to one fee class and rebuilds the grid through m_mthFillData or
 * m_mthFillDataAll. The split methods read the grid's select, colje, colsl, colts and colxe cells
 * and send clsBihPreOrderDic lists back to the service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using jalmeDor;
using jalmeDor.Ipd.Charge.Assist;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Gui
{
    public class clsCtl_ManageCharge : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// The one service object for every read and write in this controller. Its methods return a
        /// long, and the discount, split and save paths treat a negative result as failure and show
        /// an error box.
        /// </summary>
        private clsDcl_Charge objSvc = new clsDcl_Charge();
        /// <summary>
        /// Set only by Set_GUI_Apperance. The init, query, filter, print and split methods all read
        /// controls through it, so they throw NullReferenceException if called before the form is
        /// bound.
        /// </summary>
        private frmManageCharge m_objViewer = null;

        /// <summary>
        /// Raw charge rows for the current patient, replaced by each m_mthQueryCharge call.
        /// m_mthGetDataSource reads its code columns, and m_mthPrintPrecential looks rows up in it
        /// by pchargeid_chr.
        /// </summary>
        internal DataTable dtSource = null;
        /// <summary>
        /// Read only by m_mthShowDiagItemTip, which treats a null or empty table as having no
        /// match.
        /// </summary>
        internal DataTable dtDiagSource = null;
        /// <summary>
        /// View over dtSource. m_mthQueryCharge limits it to pstatus_int = 1, m_mthFilter replaces
        /// its RowFilter with one fee class, and the fill methods overwrite its Sort, so its state
        /// carries over from one call to the next.
        /// </summary>
        internal DataView dvSource = null;
        /// <summary>
        /// View over the display table built by the last fill. The grid is bound to it, so grid
        /// rows map back to its DataRows through DataBoundItem.
        /// </summary>
        internal DataView dvMonitor = null;
        /// <summary>
        /// Lookup tables filled once in m_mthInit. GetEmpName, GetDeptName and GetCatName scan them
        /// row by row.
        /// </summary>
        private DataTable dtEmployee;
        private DataTable dtDept;
        private DataTable dtCat;
        /// <summary>
        /// Sort check boxes in a fixed order. m_mthSort walks them in this order, so the order also
        /// sets which checked column sorts first, and each box's Tag holds the column name used in
        /// the sort string.
        /// </summary>
        private ArrayList objChk;
        private clsCtl_Report objReport;

        DataTable m_dtbExecDept = null;
        /// <summary>
        /// Holds the filter the view had on entry to m_mthSetChargeItem, so each category clause is
        /// added to that filter rather than to the previous category's.
        /// </summary>
        private string m_strRowFilter = string.Empty;
        /// <summary>
        /// Area and date range of the current patient, copied in by m_mthClear. m_mthQueryCharge
        /// then overwrites the two dates with the picker values as yyyy-MM-dd text.
        /// </summary>
        private string CurrAreaID = "";
        private string CurrAreaName = "";
        private string CurrBeginDate = "";
        public string CurrEndDate = "";
        /// <summary>
        /// Default sort in DataView Sort syntax, used by the query and by every m_mthFilter branch.
        /// m_mthSort and m_mthAutoSelectMedince pass their own sort instead.
        /// </summary>
        internal string OrgSortStr = "chargeactive_dat asc";
        string ChargeNo = "";
        /// <summary>
        /// Role-based permissions set by m_mthGetNegativePurview. They start false, and that method
        /// only ever sets them true.
        /// </summary>
        private bool IsAllowPatchNegativeMed = false;
        private bool IsAllowPatchNegativeNoMed = false;
        /// <summary>
        /// Chooses which code the grid shows. 0 means itemopcode_chr when that value is non-empty,
        /// and any other value means itemcode_vchr. m_mthInit sets it from system setting 9008.
        /// </summary>
        int ItemCodeType = 1;
        string RoundingCode = "";
        string HjalririaName = "";
        /// <summary>
        /// m_mthEditPrecential refuses to open the discount dialog unless this flag is true.
        /// </summary>
        private bool m_blnIsAllowDiscount = false;
        private bool m_blnIsAllowSetOverDraft = false;

        string m_strLisOrderCateID = string.Empty;

        /// <summary>
        /// Invoice-category ID lists built in m_mthInit. Each m_mthFilter branch joins one of them
        /// into an OR filter and indexes its last element, so an empty list makes that index -1 and
        /// throws. The check, test and treatment lists stay null unless the form's bln_Flag is
        /// true.
        /// </summary>
        private List<string> bedInvcateArr = null;
        private List<string> MedinceInvcateArr = null;
        private List<string> calcInvcateArr = null;
        private List<string> lstOtherInvcateArr = null;
        private List<string> lstBursaryPayTypeIDArr = null;
        private List<string> lstJCInvcateArr = null;
        private List<string> lstJYInvcateArr = null;
        private List<string> lstZLInvcateArr = null;
        private List<string> lstQTInvcateArr = null;

        /// <summary>
        /// Creates the report helper used by every print method. The form itself is attached later
        /// through Set_GUI_Apperance.
        /// </summary>
        public clsCtl_ManageCharge()
        {
            objReport = new clsCtl_Report();
        }

        /// <summary>
        /// Runs the base class setup and then stores the form as frmManageCharge. The cast throws
        /// InvalidCastException for any other form type, and m_mthInit must come after this call.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmManageCharge)frmMDI_Child_Base_in;

        }
        /// <summary>
        /// Prepares the form once: lookup tables, sort boxes, permissions, display settings and the
        /// category lists. The category lists depend on each other, so the steps that remove IDs
        /// from hsInvcate must keep their order.
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.ucPatientInfo.m_mthSetRedraw();
            m_objViewer.ucPatientInfo.Status = Ipd.ValueObject.enmStartStatus.BIND;
            m_objViewer.dtItem.AutoGenerateColumns = false;
            // Fills the three lookup tables through ref. If they stay empty, GetEmpName,
            // GetDeptName and GetCatName return empty strings for every ID.
            objSvc.m_lngGetEmployee(ref this.dtEmployee);
            objSvc.m_lngGetDeptArea(ref this.dtDept, 2);
            objSvc.m_lngGetChargeItemCat(4, ref this.dtCat);
            objChk = new ArrayList();
            objChk.Add(m_objViewer.chkSortXmdm);
            objChk.Add(m_objViewer.chkSortFsrq);
            objChk.Add(m_objViewer.chkSortYzlx);
            objChk.Add(m_objViewer.chkSortYzh);
            objChk.Add(m_objViewer.chkSortSl);
            objChk.Add(m_objViewer.chkSortJe);
            objChk.Add(m_objViewer.chkSortBq);
            objChk.Add(m_objViewer.chkSortFyfl);
            objChk.Add(m_objViewer.chkSortQzrq);
            long lngRes = objSvc.m_lngGetLisOrderCateID(ref m_strLisOrderCateID);
            // The patient control is scoped to the logged-in employee, to inpatient department
            // rights and to every bed status before any search runs.
            m_objViewer.ucPatientInfo.EmployeeID = m_objViewer.LoginInfo.m_strEmpID;
            m_objViewer.ucPatientInfo.DeptRight = emuDeptRight.INPATIENT;
            m_objViewer.ucPatientInfo.BedStatus = emuBedStatus.Whole;
            // The default area is given to the patient control only when the global employee has
            // an in-department object. Otherwise the control keeps its own default.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept != null)
            {
                m_objViewer.ucPatientInfo.Parm_AreaID = m_objViewer.LoginInfo.m_strInpatientAreaID;
                m_objViewer.ucPatientInfo.Parm_AreaName = m_objViewer.LoginInfo.m_strInpatientAreaName;
            }
            //得到医师撤销权限
            m_mthGetNegativePurview();
            //初始化项目类型
            ItemCodeType = 0;
            // int.TryParse writes 0 to ItemCodeType when the setting is missing or not a number,
            // so that case behaves the same as a setting of 0.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9008", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out ItemCodeType);
            // With code type 0, the sort box for the code column sorts by itemopcode_chr, which
            // matches the value the fill methods put in colxmdm.
            if (ItemCodeType == 0)
            {
                m_objViewer.chkSortXmdm.Tag = "itemopcode_chr";
            }
            RoundingCode = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            HjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            //加入快捷键说明到主窗体
            clsIpdPublic.SetShortCutInfo(m_objViewer.MdiParent, 4, " F8键 … 直接查询病区");

            // Each parameter is a semicolon-separated list of invoice category IDs, which
            // m_lstGettoken turns into a List<string>.
            bedInvcateArr = clsBIHPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3015", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            MedinceInvcateArr = clsBIHPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3014", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            calcInvcateArr = clsBIHPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3016", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            lstBursaryPayTypeIDArr = clsBIHPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3013", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");

            // lstOtherInvcateArr becomes every category in hsInvcate except the bed, medicine and
            // diagnosis-fee ones. Example: categories A, B, C and D, with medicine A, diagnosis B
            // and bed C, leave only D.
            lstOtherInvcateArr = new List<string>();
            Dictionary<string, string> hsInvcate = new Dictionary<string, string>();
            // 初始化其它医保收费项目
            objSvc.m_lngGetChargeItemCat(ref hsInvcate, 4);

            lstOtherInvcateArr.AddRange(MedinceInvcateArr);
            lstOtherInvcateArr.AddRange(calcInvcateArr);
            lstOtherInvcateArr.AddRange(bedInvcateArr);
            int lstOtherInvcateCount = lstOtherInvcateArr.Count;
            for (int i = 0; i < lstOtherInvcateCount; i++)
            {
                if (hsInvcate.ContainsKey(lstOtherInvcateArr[i]))
                {
                    hsInvcate.Remove(lstOtherInvcateArr[i]);
                }
            }
            // The list first serves as the set of IDs to remove. It is then cleared and refilled
            // with the keys that are left.
            lstOtherInvcateArr.Clear();

            Dictionary<string, string>.KeyCollection hsKeys = hsInvcate.Keys;
            foreach (string str in hsKeys)
            {
                lstOtherInvcateArr.Add(str);
            }

            //初始化医保中定制的费用信息
            lstQTInvcateArr = new List<string>();
            // This runs only when bln_Flag is set, and the check, test and treatment lists come
            // from the form's strings. hsInvcate has already lost the medicine, diagnosis and bed
            // IDs, so lstQTInvcateArr ends up as every category outside all six lists. Example: A
            // to F, with medicine A, diagnosis B, bed C, check D, test E and no treatment IDs,
            // leaves F.
            if (m_objViewer.bln_Flag)
            {
                // 初始化医保中定制的费用信息
                lstJCInvcateArr = clsBIHPublic.m_lstGettoken(m_objViewer.str_jc, ";");
                lstJYInvcateArr = clsBIHPublic.m_lstGettoken(m_objViewer.str_jy, ";");
                lstZLInvcateArr = clsBIHPublic.m_lstGettoken(m_objViewer.str_zl, ";");

                lstQTInvcateArr.AddRange(lstJCInvcateArr);
                lstQTInvcateArr.AddRange(lstJYInvcateArr);
                lstQTInvcateArr.AddRange(lstZLInvcateArr);

                int lstQTInvcateCount = lstQTInvcateArr.Count;
                for (int i = 0; i < lstQTInvcateCount; i++)
                {
                    if (hsInvcate.ContainsKey(lstQTInvcateArr[i]))
                    {
                        hsInvcate.Remove(lstQTInvcateArr[i]);
                    }
                }
                lstQTInvcateArr.Clear();

                Dictionary<string, string>.KeyCollection hsKey = hsInvcate.Keys;
                foreach (string str in hsKey)
                {
                    lstQTInvcateArr.Add(str);
                }

                // Shows the check, test, treatment and other radio buttons and hides the plain
                // other-fee option.
                m_objViewer.radJC.Visible = true;
                m_objViewer.radJY.Visible = true;
                m_objViewer.radZL.Visible = true;
                m_objViewer.radQT.Visible = true;
                m_objViewer.rdoOtherInfo.Visible = false;
            }
        }

        /// <summary>
        /// Fills a six-slot array with one lookup table per grouping: order type, charge status,
        /// current area, exec area, create area and doctor. Each table starts with a 00 / 全部 row
        /// and then gets one row per distinct code in dtSource, in the order the codes first
        /// appear. The method returns without touching the array when its length is not six or no
        /// query has loaded dtSource yet.
        /// </summary>
        private void m_mthGetDataSource(ref DataTable[] p_dtbSourceArr)
        {
            if ((p_dtbSourceArr.Length != 6) || (this.dtSource == null))
            {
                return;
            }
            List<string> arlOrderExecType = new List<string>();
            p_dtbSourceArr[0] = new DataTable();
            DataColumn[] cols = new DataColumn[] { new DataColumn("orderexectype"), new DataColumn("orderexectypename") };
            p_dtbSourceArr[0].Columns.AddRange(cols);
            DataRow nRow = p_dtbSourceArr[0].NewRow();
            nRow["orderexectype"] = "00";
            nRow["orderexectypename"] = "全部";
            p_dtbSourceArr[0].Rows.Add(nRow);

            List<string> arlPStatus = new List<string>();
            p_dtbSourceArr[1] = new DataTable();
            cols = new DataColumn[] { new DataColumn("chargestatus"), new DataColumn("chargestatusname") };
            p_dtbSourceArr[1].Columns.AddRange(cols);
            nRow = p_dtbSourceArr[1].NewRow();
            nRow["chargestatus"] = "00";
            nRow["chargestatusname"] = "全部";
            p_dtbSourceArr[1].Rows.Add(nRow);

            List<string> arlCurrentArea = new List<string>();
            p_dtbSourceArr[2] = new DataTable();
            cols = new DataColumn[] { new DataColumn("currentareaid"), new DataColumn("currentarea") };
            p_dtbSourceArr[2].Columns.AddRange(cols);
            nRow = p_dtbSourceArr[2].NewRow();
            nRow["currentareaid"] = "00";
            nRow["currentarea"] = "全部";
            p_dtbSourceArr[2].Rows.Add(nRow);

            List<string> arlExecArea = new List<string>();
            p_dtbSourceArr[3] = new DataTable();
            cols = new DataColumn[] { new DataColumn("execareaid"), new DataColumn("execarea") };
            p_dtbSourceArr[3].Columns.AddRange(cols);
            nRow = p_dtbSourceArr[3].NewRow();
            nRow["execareaid"] = "00";
            nRow["execarea"] = "全部";
            p_dtbSourceArr[3].Rows.Add(nRow);

            List<string> arlCreateArea = new List<string>();
            p_dtbSourceArr[4] = new DataTable();
            cols = new DataColumn[] { new DataColumn("createareaid"), new DataColumn("createarea") };
            p_dtbSourceArr[4].Columns.AddRange(cols);
            nRow = p_dtbSourceArr[4].NewRow();
            nRow["createareaid"] = "00";
            nRow["createarea"] = "全部";
            p_dtbSourceArr[4].Rows.Add(nRow);

            List<string> arlCreateDoctor = new List<string>();
            p_dtbSourceArr[5] = new DataTable();
            cols = new DataColumn[] { new DataColumn("createdoctorid"), new DataColumn("createdoctor") };
            p_dtbSourceArr[5].Columns.AddRange(cols);
            nRow = p_dtbSourceArr[5].NewRow();
            nRow["createdoctorid"] = "00";
            nRow["createdoctor"] = "全部";
            p_dtbSourceArr[5].Rows.Add(nRow);

            //按分组查找SOURCE中数据
            int intCount = this.dtSource.Rows.Count;
            // Each group keeps its own list of codes already seen, so a code adds a row only on
            // its first appearance. Example: orderexectype_int values 1, 2, 1 give the rows 00 全部,
            // 1 长嘱 and 2 临嘱.
            for (int i = 0; i < intCount; i++)
            {
                DataRow drCur = this.dtSource.Rows[i];
                if (!(arlOrderExecType as List<string>).Contains(drCur["orderexectype_int"].ToString()))
                {
                    (arlOrderExecType as List<string>).Add(drCur["orderexectype_int"].ToString());
                    nRow = p_dtbSourceArr[0].NewRow();
                    nRow["orderexectype"] = drCur["orderexectype_int"];
                    nRow["orderexectypename"] = this.m_strGetOrderTypeName(drCur["orderexectype_int"].ToString());
                    p_dtbSourceArr[0].Rows.Add(nRow);
                }
                if (!(arlPStatus as List<string>).Contains(drCur["pstatus_int"].ToString()))
                {
                    (arlPStatus as List<string>).Add(drCur["pstatus_int"].ToString());
                    nRow = p_dtbSourceArr[1].NewRow();
                    nRow["chargestatus"] = drCur["pstatus_int"];
                    nRow["chargestatusname"] = this.m_strGetChargeStatusName(drCur["pstatus_int"].ToString());
                    p_dtbSourceArr[1].Rows.Add(nRow);
                }
                if (!(arlCurrentArea as List<string>).Contains(drCur["curareaid_chr"].ToString()))
                {
                    (arlCurrentArea as List<string>).Add(drCur["curareaid_chr"].ToString());
                    nRow = p_dtbSourceArr[2].NewRow();
                    nRow["currentareaid"] = drCur["curareaid_chr"];
                    // The current area name comes from the dtDept lookup and is empty when the ID
                    // is not there. The exec area, create area and doctor names are taken from the
                    // charge row itself.
                    nRow["currentarea"] = this.GetDeptName(drCur["curareaid_chr"].ToString());
                    p_dtbSourceArr[2].Rows.Add(nRow);
                }
                if (!(arlExecArea as List<string>).Contains(drCur["clacarea_chr"].ToString()))
                {
                    (arlExecArea as List<string>).Add(drCur["clacarea_chr"].ToString());
                    nRow = p_dtbSourceArr[3].NewRow();
                    nRow["execareaid"] = drCur["clacarea_chr"];
                    nRow["execarea"] = drCur["execarea"];
                    p_dtbSourceArr[3].Rows.Add(nRow);
                }
                if (!(arlCreateArea as List<string>).Contains(drCur["createarea_chr"].ToString()))
                {
                    (arlCreateArea as List<string>).Add(drCur["createarea_chr"].ToString());
                    nRow = p_dtbSourceArr[4].NewRow();
                    nRow["createareaid"] = drCur["createarea_chr"];
                    nRow["createarea"] = drCur["createarea"];
                    p_dtbSourceArr[4].Rows.Add(nRow);
                }
                if (!(arlCreateDoctor as List<string>).Contains(drCur["chargedoctorid_chr"].ToString()))
                {
                    (arlCreateDoctor as List<string>).Add(drCur["chargedoctorid_chr"].ToString());
                    nRow = p_dtbSourceArr[5].NewRow();
                    nRow["createdoctorid"] = drCur["chargedoctorid_chr"];
                    nRow["createdoctor"] = drCur["chargedoctor_vchr"];
                    p_dtbSourceArr[5].Rows.Add(nRow);
                }
            }
        }
        /// <summary>
        /// 得到医师撤销权限
        /// </summary>
        public void m_mthGetNegativePurview()
        {
            //后台操作
            string strEmplID = m_objViewer.LoginInfo.m_strEmpID;
            // Reads four semicolon-separated role ID lists from system parameters 0017, 0018, 3020
            // and 3021. Each permission flag is set when any of the employee's roles appears in
            // the matching list, so one matching role is enough.
            ArrayList arlMed = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0017", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            ArrayList arlNotMed = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0018", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            ArrayList arlDiscount = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3020", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            ArrayList arlOverDraft = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3021", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");

            DataTable dt_Temp;
            long lngRes = objSvc.m_lngGetEmpRole(strEmplID, out dt_Temp);
            // Role rows are read only when the role query returns a positive result. Otherwise all
            // four flags keep their earlier values.
            if (lngRes > 0)
            {
                for (int i = 0; i < dt_Temp.Rows.Count; i++)
                {
                    string strID = dt_Temp.Rows[i]["roleid_chr"].ToString();
                    if (arlMed.IndexOf(strID) >= 0)
                    {
                        IsAllowPatchNegativeMed = true;
                    }
                    if (arlNotMed.IndexOf(strID) >= 0)
                    {
                        IsAllowPatchNegativeNoMed = true;
                    }
                    if (arlDiscount.Contains(strID))
                    {
                        m_blnIsAllowDiscount = true;
                    }
                    if (arlOverDraft.Contains(strID))
                    {
                        m_blnIsAllowSetOverDraft = true;
                    }
                }
            }
        }
        /// <summary>
        /// 清除界面信息
        /// </summary>
        public void m_mthClear()
        {
            // Resets the form for a newly found patient. The date pickers go to the admission date
            // and the last fee date, and the tab and fee-class radio buttons return to their
            // defaults. m_mthFind calls this before m_mthQueryCharge, which then reads these
            // pickers.
            m_objViewer.lblFeeInfoSelected.Text = "";
            CurrAreaID = m_objViewer.ucPatientInfo.BihPatient_VO.AreaID;
            CurrAreaName = m_objViewer.ucPatientInfo.BihPatient_VO.AreaName;
            CurrBeginDate = m_objViewer.ucPatientInfo.BihPatient_VO.InHjalririaDate;
            CurrEndDate = m_objViewer.ucPatientInfo.MaxFeeDate;
            // InHjalririaDate and MaxFeeDate must be date strings Convert.ToDateTime can read, or a
            // FormatException is thrown.
            m_objViewer.dteStart.Value = Convert.ToDateTime(CurrBeginDate);
            m_objViewer.dteEnd.Value = Convert.ToDateTime(CurrEndDate);
            ChargeNo = "";
            m_objViewer.tabControl2.SelectedIndex = 0;
            m_objViewer.rdoBedInfo.Checked = false;
            m_objViewer.rdoDiagnosisInfo.Checked = false;
            m_objViewer.rdoMedinceInfo.Checked = false;
            m_objViewer.rdoOtherInfo.Checked = false;
        }
        /// <summary>
        ///获取医生姓名
        /// </summary>
        /// <param name="EmpID"></param>
        /// <returns></returns>
        public string GetEmpName(string EmpID)
        {
            // Returns the last name of the first employee whose trimmed ID equals EmpID, or an
            // empty string. Only the table value is trimmed, so an EmpID with surrounding spaces
            // finds nothing.
            string empName = "";
            for (int i = 0; i < dtEmployee.Rows.Count; i++)
            {
                if (EmpID == dtEmployee.Rows[i]["empid_chr"].ToString().Trim())
                {
                    empName = dtEmployee.Rows[i]["lastname_vchr"].ToString();
                    break;
                }
            }
            return empName;
        }
        /// <summary>
        /// 获取指定科室的名称
        /// </summary>
        /// <param name="DeptID"></param>
        /// <returns></returns>
        public string GetDeptName(string DeptID)
        {
            // Uses the same first-match linear lookup as GetEmpName, against dtDept. An unknown ID
            // gives an empty name, which m_mthGetDataSource then shows as a blank area.
            string deptName = "";
            for (int i = 0; i < dtDept.Rows.Count; i++)
            {
                if (DeptID == dtDept.Rows[i]["deptid_chr"].ToString().Trim())
                {
                    deptName = dtDept.Rows[i]["deptname_vchr"].ToString();
                    break;
                }
            }
            return deptName;
        }
        /// <summary>
        /// 获取费用类型名称
        /// </summary>
        /// <param name="TypeNo"></param>
        /// <returns></returns>
        public string GetCatName(string TypeNo)
        {
            // Looks a category ID up in dtCat. The fill methods call it twice per row, for
            // invcateid_chr and calccateid_chr, and an unknown ID shows as a blank cell.
            string TypeName = "";
            for (int i = 0; i < dtCat.Rows.Count; i++)
            {
                if (TypeNo == dtCat.Rows[i]["typeid_chr"].ToString().Trim())
                {
                    TypeName = dtCat.Rows[i]["typename_vchr"].ToString();
                    break;
                }
            }
            return TypeName;
        }
        /// <summary>
        ///快捷操作
        /// </summary>
        /// <param name="key"></param>
        public void m_mthShortCut(KeyEventArgs key)
        {
            // Any key pressed with Ctrl skips the function-key switch, so only Ctrl+F does
            // something. Ctrl+F5, for example, does nothing.
            if (key.Control)
            {
                if (key.KeyCode == Keys.F)
                {
                    m_mthFindItem();
                }
            }
            else
            {
                switch (key.KeyCode)
                {
                    //查找病人
                    case Keys.F3:
                        // F3 finds a patient, F5 reloads charges, F8 opens area selection and Esc
                        // closes the form. Other keys are ignored.
                        m_mthFind();
                        break;
                    //查询数据
                    case Keys.F5:
                        m_mthQueryCharge();
                        break;
                    //查询病区
                    case Keys.F8:
                        m_objViewer.ucPatientInfo.m_mthLoadArea();
                        break;
                    case Keys.Escape:
                        m_objViewer.Close();
                        break;
                }
            }
        }
        /// <summary>
        /// 查找病人
        /// </summary>
        public void m_mthFind()
        {
            // The patient control searches by the register ID chosen in the dialog. The form is
            // cleared and charges are queried only when that search changes the patient, and in
            // that order, because the query reads the date pickers that m_mthClear resets.
            frmCommonFind objSel = new frmCommonFind("查找病人资料", m_objViewer.ucPatientInfo.Status);
            if (objSel.ShowDialog() == DialogResult.OK)
            {
                m_objViewer.ucPatientInfo.m_mthFind(objSel.RegisterID, 3);
                if (m_objViewer.ucPatientInfo.IsChanged)
                {
                    this.m_mthClear();
                    //查询数据
                    this.m_mthQueryCharge();
                }
            }
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        public void m_mthQueryCharge()
        {
            // Nothing is queried without a register ID.
            string RegId = m_objViewer.ucPatientInfo.RegisterID.Trim();
            if (RegId == "")
            {
                return;
            }
            // Both dates are cut to the day and given the same time, so only calendar days are
            // compared. Equal days pass, and only a start day after the end day is rejected.
            if (Convert.ToDateTime(m_objViewer.dteStart.Value.ToString("yyyy-MM-dd") + " 00:00:01") > Convert.ToDateTime(m_objViewer.dteEnd.Value.ToString("yyyy-MM-dd") + " 00:00:01"))
            {
                System.Windows.Forms.MessageBox.Show("费用开始日期不能大于结束日期。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The finally block closes the wait animation even if the service call or the fill
                // throws.
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("findFILE.avi", "正在检索数据，请稍候...");
                //查询前清除已选项目的费用显示
                m_objViewer.lblFeeInfoSelected.Text = "";
                CurrBeginDate = m_objViewer.dteStart.Value.ToString("yyyy-MM-dd");
                CurrEndDate = m_objViewer.dteEnd.Value.ToString("yyyy-MM-dd");
                // The dates are sent as the yyyy-MM-dd text just stored in CurrBeginDate and
                // CurrEndDate, and the other arguments are fixed values.
                long lngRes = objSvc.m_lngGetFeeItemByActiveType(RegId, 999, null, "00", "00", CurrBeginDate, CurrEndDate, out dtSource);
                // A new view replaces the old one, so any fee-class filter from m_mthFilter is
                // dropped and only pstatus_int = 1 rows remain. The grid then shows them without
                // merging.
                dvSource = new DataView(dtSource);
                //过滤后项目
                dvSource.RowFilter = "pstatus_int = 1";

                m_mthFillDataAll(dvSource, OrgSortStr, m_objViewer.dtItem);
            }
            finally
            {
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
            }
        }

        /// <summary>
        /// Builds the display table with one grid row per source row in p_dvDsource, sorted by
        /// p_strSort, and binds it to p_dgvItem. Rows whose amount is zero are left out, and
        /// nothing is merged, unlike m_mthFillData. Every column is a string column, so later code
        /// converts cell text back to numbers.
        /// </summary>
        public void m_mthFillDataAll(DataView p_dvDsource, string p_strSort, DataGridView p_dgvItem)
        {
            //1、producing assemble table
            DataTable dtItem = new DataTable();
            dtItem.Columns.Add("select");
            dtItem.Columns.Add("serno");
            dtItem.Columns.Add("colrq");
            dtItem.Columns.Add("colxmdm");
            dtItem.Columns.Add("colxmmc");
            dtItem.Columns.Add("colsl");
            dtItem.Columns.Add("colts");
            dtItem.Columns.Add("colxe");
            dtItem.Columns.Add("coldj");
            dtItem.Columns.Add("colje");
            dtItem.Columns.Add("colscale");
            dtItem.Columns.Add("colfacttotal");
            dtItem.Columns.Add("colgg");
            dtItem.Columns.Add("coldw");
            dtItem.Columns.Add("colfpfl");
            dtItem.Columns.Add("colhsfl");
            dtItem.Columns.Add("colstatus");
            dtItem.Columns.Add("pchargeid_chr");
            dtItem.Columns.Add("unitprice_dec");
            dtItem.Columns.Add("precent_dec");
            dtItem.Columns.Add("patientid_chr");
            dtItem.Columns.Add("pstatus_int");
            dtItem.Columns.Add("amount_dec");
            dtItem.Columns.Add("chargeitemname_chr");
            dtItem.Columns.Add("colcfje");//新增拆分金额列

            // BeginLoadData suspends notifications and constraints while rows load. EndLoadData
            // below restores them before the table is bound.
            dtItem.BeginLoadData();
            // Setting Sort on the caller's view also changes that view for later callers.
            p_dvDsource.Sort = p_strSort;
            string p_strPcharge = "";
            string p_strItemid = "";
            DataRow p_drSource = null;
            decimal dclSum = 0;
            decimal dclSumMoney = 0;
            int p_intCount = p_dvDsource.Count;
            for (int i = 0; i < p_intCount; i++)
            {
                p_drSource = p_dvDsource[i].Row;
                p_strPcharge = p_drSource["pchargeid_chr"].ToString();
                p_strItemid = p_drSource["chargeitemid_chr"].ToString();
                dclSum = clsCommon.ConvertObjToDecimal(p_drSource["amount_dec"].ToString());
                // Row money is unit price times amount, rounded to two places. Example: price 12.5
                // and amount 3 give 37.50, and with precent_dec 20 the colfacttotal column shows
                // 7.50.
                dclSumMoney = clsCommon.Round((clsCommon.ConvertObjToDecimal(p_drSource["unitprice_dec"].ToString()) * clsCommon.ConvertObjToDecimal(p_drSource["amount_dec"].ToString())), 2);
                // A row with zero amount is skipped, but serno still uses the loop index, so the
                // numbers can have gaps. Amounts 2, 0 and 3 give serno 1 and 3.
                if (dclSum == 0)
                {
                    continue;
                }
                else
                {
                    // Values must follow the column order above. select starts as F, colts and
                    // colxe start blank for the user to type days and a limit, and colcfje starts
                    // at the full row money. colxmdm shows itemopcode_chr only when ItemCodeType
                    // is 0 and that value is non-empty, and otherwise falls back to itemcode_vchr.
                    dtItem.LoadDataRow(new object[] { "F",
                        Convert.ToString(i+1),
                        p_drSource["chargeactive_dat"].ToString().Trim()!="" ? Convert.ToDateTime(p_drSource["chargeactive_dat"].ToString()).ToString("yyyyMMdd") : "",
                        (ItemCodeType==0 && p_drSource["itemopcode_chr"].ToString().Trim() != "") ? p_drSource["itemopcode_chr"].ToString():p_drSource["itemcode_vchr"].ToString(),
                        p_drSource["chargeitemname_chr"].ToString().Trim(),
                        dclSum.ToString(),
                        "",
                        "",
                        p_drSource["unitprice_dec"].ToString(),
                        dclSumMoney.ToString("0.00"),
                        p_drSource["precent_dec"].ToString(),
                        ((dclSumMoney*clsCommon.ConvertObjToDecimal(p_drSource["precent_dec"]))/100).ToString("0.00"),
                        p_drSource["spec_vchr"].ToString().Trim(),
                        p_drSource["unit_vchr"].ToString(),
                        GetCatName(p_drSource["invcateid_chr"].ToString().Trim()),
                        GetCatName(p_drSource["calccateid_chr"].ToString().Trim()), 
                        m_strGetChargeStatusName(p_drSource["pstatus_int"].ToString()),
                        p_drSource["pchargeid_chr"].ToString(),
                        p_drSource["unitprice_dec"].ToString(),
                        p_drSource["precent_dec"].ToString(),
                        p_drSource["patientid_chr"].ToString(),
                        p_drSource["pstatus_int"].ToString(),
                        dclSum.ToString(),
                        p_drSource["chargeitemname_chr"].ToString(),
                        dclSumMoney.ToString("0.00")},
                        true);
                }
            }
            dtItem.EndLoadData();
            // Colouring runs after binding because it reads the grid's own rows and cells.
            dvMonitor = new DataView(dtItem);
            p_dgvItem.DataSource = dvMonitor;

            //设置颜色
            m_mthSetRowColor(p_dgvItem);
        }

        /// <summary>
        /// Builds the display table like m_mthFillDataAll, but merges rows first. A row with a
        /// non-empty pchargeidorg_chr is never shown itself; its amount and money are added to the
        /// row whose pchargeid_chr it names. With p_blIsUnite, rows with the same chargeitemid_chr
        /// are also folded into the first one seen. Unlike m_mthFillDataAll, this table has no
        /// chargeitemname_chr or colcfje column.
        /// </summary>
        public void m_mthFillData(DataView p_dvDsource, string p_strSort, DataGridView p_dgvItem, bool p_blIsUnite)
        {
            //1、producing assemble table
            DataTable dtItem = new DataTable();
            dtItem.Columns.Add("select");
            dtItem.Columns.Add("serno");
            dtItem.Columns.Add("colrq");
            dtItem.Columns.Add("colxmdm");
            dtItem.Columns.Add("colxmmc");
            dtItem.Columns.Add("colsl");
            dtItem.Columns.Add("colts");
            dtItem.Columns.Add("colxe");
            dtItem.Columns.Add("coldj");
            dtItem.Columns.Add("colje");
            dtItem.Columns.Add("colscale");
            dtItem.Columns.Add("colfacttotal");
            dtItem.Columns.Add("colgg");
            dtItem.Columns.Add("coldw");
            dtItem.Columns.Add("colfpfl");
            dtItem.Columns.Add("colhsfl");
            dtItem.Columns.Add("colstatus");
            dtItem.Columns.Add("pchargeid_chr");
            dtItem.Columns.Add("unitprice_dec");
            dtItem.Columns.Add("precent_dec");
            dtItem.Columns.Add("patientid_chr");
            dtItem.Columns.Add("pstatus_int");
            dtItem.Columns.Add("amount_dec");

            dtItem.BeginLoadData();
            p_dvDsource.Sort = p_strSort;
            string p_strPcharge = "";
            string p_strItemid = "";
            DataRow p_drSource = null;
            DataRow drOldSource = null;
            decimal dclSum = 0;
            decimal dclSumMoney = 0;
            // Both maps record a folded row's index against its lead row's index, so a folded row
            // is not shown again when the outer loop reaches it. The inner scan makes the work
            // grow with the square of the row count.
            Dictionary<int, int> dicUnite = new Dictionary<int, int>();
            Dictionary<int, int> dicUniteByItemCode = new Dictionary<int, int>();
            int p_intCount = p_dvDsource.Count;
            for (int i = 0; i < p_intCount; i++)
            {
                p_drSource = p_dvDsource[i].Row;
                // Skips rows already folded and any row that points to another charge, since those
                // only count inside their lead row.
                if (dicUnite.ContainsKey(i) || p_drSource["pchargeidorg_chr"].ToString() != "")
                    continue;
                if (dicUniteByItemCode.ContainsKey(i) && p_blIsUnite)
                    continue;
                p_strPcharge = p_drSource["pchargeid_chr"].ToString();
                p_strItemid = p_drSource["chargeitemid_chr"].ToString();
                dclSum = clsCommon.ConvertObjToDecimal(p_drSource["amount_dec"].ToString());
                dclSumMoney = clsCommon.Round((clsCommon.ConvertObjToDecimal(p_drSource["unitprice_dec"].ToString()) * clsCommon.ConvertObjToDecimal(p_drSource["amount_dec"].ToString())), 2);

                // Example with p_blIsUnite true: A is charge P1, item X, 2 × 10. B points to P1
                // with -1 × 10, and C is charge P3, item X, 1 × 10. Processing A folds in B and C,
                // giving amount 2 and money 20, and B and C are skipped later.
                for (int j = 0; j < p_intCount; j++)
                {
                    if (i == j)
                        continue;
                    drOldSource = p_dvDsource[j].Row;
                    if (drOldSource["pchargeidorg_chr"].ToString() == p_strPcharge)
                    {
                        dclSum += clsCommon.ConvertObjToDecimal(drOldSource["amount_dec"].ToString());
                        dclSumMoney += clsCommon.Round((clsCommon.ConvertObjToDecimal(drOldSource["unitprice_dec"].ToString()) * clsCommon.ConvertObjToDecimal(drOldSource["amount_dec"].ToString())), 2);
                        dicUnite.Add(j, i);
                    }
                    else if (drOldSource["chargeitemid_chr"].ToString() == p_strItemid)
                    {
                            if (p_blIsUnite && drOldSource["pchargeidorg_chr"].ToString() != p_strPcharge)
                            {
                                 dclSum += clsCommon.ConvertObjToDecimal(drOldSource["amount_dec"].ToString());
                                 dclSumMoney += clsCommon.Round((clsCommon.ConvertObjToDecimal(drOldSource["unitprice_dec"].ToString()) * clsCommon.ConvertObjToDecimal(drOldSource["amount_dec"].ToString())), 2);
                                 dicUniteByItemCode.Add(j, i);
                            }

                    }
                }
                // A merged total of zero drops the row, so a charge fully offset by its linked
                // rows, such as 2 and -2, does not appear.
                if (dclSum == 0)
                {
                    continue;
                }
                else
                {
                    // The shown row keeps the lead row's date, code, unit price and IDs. Only the
                    // amount and money carry the merged totals.
                    dtItem.LoadDataRow(new object[] { "F",
                        Convert.ToString(i+1),
                        p_drSource["chargeactive_dat"].ToString().Trim()!="" ? Convert.ToDateTime(p_drSource["chargeactive_dat"].ToString()).ToString("yyyyMMdd") : "",
                        (ItemCodeType==0 && p_drSource["itemopcode_chr"].ToString().Trim() != "") ? p_drSource["itemopcode_chr"].ToString():p_drSource["itemcode_vchr"].ToString(),
                        p_drSource["chargeitemname_chr"].ToString().Trim(),
                        dclSum.ToString(),
                        "",
                        "",
                        p_drSource["unitprice_dec"].ToString(),
                        dclSumMoney.ToString("0.00"),                        
                        p_drSource["precent_dec"].ToString(),
                        ((dclSumMoney*clsCommon.ConvertObjToDecimal(p_drSource["precent_dec"]))/100).ToString("0.00"),
                        p_drSource["spec_vchr"].ToString().Trim(),
                        p_drSource["unit_vchr"].ToString(),
                        GetCatName(p_drSource["invcateid_chr"].ToString().Trim()),
                        GetCatName(p_drSource["calccateid_chr"].ToString().Trim()), 
                        m_strGetChargeStatusName(p_drSource["pstatus_int"].ToString()),
                        p_drSource["pchargeid_chr"].ToString(),
                        p_drSource["unitprice_dec"].ToString(),
                        p_drSource["precent_dec"].ToString(),
                        p_drSource["patientid_chr"].ToString(),
                        p_drSource["pstatus_int"].ToString(),
                        dclSum.ToString()},
                        true);
                }
            }
            dtItem.EndLoadData();
            dvMonitor = new DataView(dtItem);
            p_dgvItem.DataSource = dvMonitor;
            //设置颜色
            m_mthSetRowColor(p_dgvItem);
        }

        /// <summary>
        /// 获取医嘱类型名
        /// </summary>
        /// <param name="p_strOrderType"></param>
        /// <returns></returns>
        private string m_strGetOrderTypeName(string p_strOrderType)
        {
            // Maps an order-type code to its display text. Any code not listed, such as 5, is
            // returned unchanged.
            string strRes = p_strOrderType;
            if (strRes == "0")
            {
                strRes = "加收";
            }
            else if (strRes == "1")
            {
                strRes = "长嘱";
            }
            else if (strRes == "2")
            {
                strRes = "临嘱";
            }
            else if (strRes == "3")
            {
                strRes = "补次";
            }
            else if (strRes == "4")
            {
                strRes = "出院带药";
            }
            else if (strRes == "8")
            {
                strRes = "直收";
            }
            else if (strRes == "9")
            {
                strRes = "补记帐";
            }
            else if (strRes == "7")
            {
                strRes = "补期帐";
            }
            return strRes;
        }
        /// <summary>
        /// 获取收费状态名
        /// </summary>
        /// <param name="p_strChargeStatus"></param>
        /// <returns></returns>
        private string m_strGetChargeStatusName(string p_strChargeStatus)
        {
            // Maps charge status 0, 1 and 2 to text. Other values, including 3, are returned as
            // they are.
            string strRes = p_strChargeStatus;
            if (strRes == "0")
            {
                strRes = "待确认";
            }
            else if (strRes == "1")
            {
                strRes = "未结";
            }
            else if (strRes == "2")
            {
                strRes = "已结";
            }
            return strRes;
        }
        /// <summary>
        /// 计算各类型的总费用并显示出来
        /// </summary>
        /// <param name="p_dvSource"></param>
        private void m_mthSetChargeItem(System.Data.DataView p_dtvSource)
        {
            // For each category in dtCat, narrows the view to that category and adds up price ×
            // amount × precent_dec / 100, rounding each row to two places before adding. Example:
            // 5 × 3 at 10 percent adds 1.50. Categories with no rows are skipped, but a category
            // whose rows sum to zero is still listed.
            if (dtCat != null && dtCat.Rows.Count > 0)
            {
                List<jalmeDor.Ipd.ValueObject.clsInvoiceCat_VO> lstCatItem = new List<clsInvoiceCat_VO>();
                int intCatCount = dtCat.Rows.Count;
                m_strRowFilter = p_dtvSource.RowFilter;
                for (int i = 0; i < intCatCount; i++)
                {
                    string p_strCatID = dtCat.Rows[i]["typeid_chr"].ToString().Trim();
                    decimal dclCatSum = 0;
                    if (string.IsNullOrEmpty(m_strRowFilter))
                    {
                        p_dtvSource.RowFilter = "invcateid_chr = '" + p_strCatID + "'";
                    }
                    else
                    {
                        // Each category clause is appended to the filter saved in m_strRowFilter,
                        // not to the current RowFilter, so clauses do not pile up across
                        // categories. When the loop ends, the view keeps the last category's
                        // filter.
                        p_dtvSource.RowFilter = m_strRowFilter + " and invcateid_chr = '" + p_strCatID + "'";
                    }
                    if (p_dtvSource.Count == 0)
                        continue;
                    foreach (System.Data.DataRowView drvItem in p_dtvSource)
                    {
                        dclCatSum += clsCommon.Round(clsCommon.ConvertObjToDecimal(drvItem["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(drvItem["amount_dec"]) * clsCommon.ConvertObjToDecimal(drvItem["precent_dec"]) / 100, 2);
                    }
                    clsInvoiceCat_VO objItem = new clsInvoiceCat_VO();
                    objItem.CatID = p_strCatID;
                    objItem.CatName = dtCat.Rows[i]["typename_vchr"].ToString().Trim();
                    objItem.CatSum = dclCatSum;
                    lstCatItem.Add(objItem);
                }
                // Numbers the categories from 1 and adds up all category sums. The total row takes
                // the next number after the last category.
                int intIndex = 1;
                decimal dclTotalSum = 0;
                int intCatCnt = lstCatItem.Count;
                for (int i = 0; i < intCatCnt; i++)
                {
                    clsInvoiceCat_VO objItem = lstCatItem[i];
                    ListViewItem lvItems = new ListViewItem(intIndex.ToString());
                    lvItems.SubItems.Add(objItem.CatName);
                    lvItems.SubItems.Add(objItem.CatSum.ToString("0.00"));
                    lvItems.Tag = objItem;
                    dclTotalSum += objItem.CatSum;
                    intIndex++;
                }
                if (intCatCnt > 0)
                {
                    ListViewItem lvItems1 = new ListViewItem(intIndex.ToString());
                    lvItems1.SubItems.Add("费用合计");
                    lvItems1.SubItems.Add(dclTotalSum.ToString("0.00"));
                    lvItems1.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// 设置费用分类
        /// </summary>
        /// <param name="p_dvSource"></param>
        public void m_mthGetInvoieType(DataView p_dvSource)
        {
            // Fills lvInvoiceCat with one item per category whose total in the current view is not
            // zero. Each row adds price × amount rounded to two places, without precent_dec, so
            // these totals are full money rather than a share. The list is cleared only after
            // every sum is computed, and each item's Tag holds its clsInvoiceCat_VO.
            string p_strRowFilter = p_dvSource.RowFilter;
            if (dtCat.Rows.Count > 0)
            {
                ArrayList p_objTypeArray = new ArrayList();
                for (int i = 0; i < dtCat.Rows.Count; i++)
                {
                    string strTypeID = dtCat.Rows[i]["typeid_chr"].ToString().Trim();
                    decimal p_dclTotalMoney = 0;
                    p_dvSource.RowFilter = p_strRowFilter + "and invcateid_chr = '" + strTypeID + "'";
                    foreach (System.Data.DataRowView objRow in p_dvSource)
                    {
                        p_dclTotalMoney += clsCommon.Round(clsCommon.ConvertObjToDecimal(objRow["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(objRow["amount_dec"]), 2);
                    }
                    // A category with a zero total, including one with no rows, gets no item.
                    if (p_dclTotalMoney == 0)
                        continue;
                    clsInvoiceCat_VO p_objTypeVP = new clsInvoiceCat_VO();
                    p_objTypeVP.CatID = strTypeID;
                    p_objTypeVP.CatName = dtCat.Rows[i]["typename_vchr"].ToString().Trim();
                    p_objTypeVP.CatSum = p_dclTotalMoney;
                    p_objTypeArray.Add(p_objTypeVP);
                }
                m_objViewer.lvInvoiceCat.Items.Clear();
                clsInvoiceCat_VO p_objTypeTP;
                for (int i = 0; i < p_objTypeArray.Count; i++)
                {
                    p_objTypeTP = (clsInvoiceCat_VO)p_objTypeArray[i];

                    System.Windows.Forms.ListViewItem Item_tmp = new System.Windows.Forms.ListViewItem();

                    // The item text puts the name and the total on two lines, and every item uses
                    // the same image index.
                    Item_tmp.Text = p_objTypeTP.CatName + "\r\n" + p_objTypeTP.CatSum.ToString("0.00");
                    Item_tmp.ImageIndex = 11;

                    Item_tmp.Tag = p_objTypeTP;
                    m_objViewer.lvInvoiceCat.Items.Add(Item_tmp);
                }
            }
        }
        /// <summary>
        /// 设置列表中行背景色
        /// </summary>
        /// <param name="p_dgvItem"></param>
        public void m_mthSetRowColor(DataGridView p_dgvItem)
        {
            // Marks rows with negative money in red, and gives every even-indexed row, starting
            // with the first, the shared custom background.
            int intItemCount = p_dgvItem.Rows.Count;
            for (int i = 0; i < intItemCount; i++)
            {
                if (clsCommon.ConvertObjToDecimal(p_dgvItem.Rows[i].Cells["colje"].Value) < 0)
                {
                    p_dgvItem.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
                //隔行换背景色
                if (System.Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                {
                    p_dgvItem.Rows[i].DefaultCellStyle.BackColor = clsIpdPublic.CustomBackColor;
                }
            }
        }
        /// <summary>
        /// 过滤查询数据
        /// </summary>
        /// <param name="Index"></param>
        public void m_mthFilter(int Index)
        {
            // Narrows dvSource to one fee class chosen by Index, shows or hides the split inputs
            // that class uses, and refills the grid. It does nothing before the first query has
            // created dvSource, and an Index that matches no branch changes nothing.
            if (dvSource == null)
            {
                return;
            }
            clsInvoiceCat_VO p_objTypeTP = new clsInvoiceCat_VO();
            if (Index == (int)Ipd.ValueObject.enmFeeType.床位费)
            {
                int intCount = bedInvcateArr.Count;
                string filter = "";
                // Joins the IDs with or. Example: bed IDs 01 and 02 give the filter
                // (invcateid_chr='01' or invcateid_chr='02')and pstatus_int = 1, which keeps the
                // status rule the query set.
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + bedInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + bedInvcateArr[intCount - 1].ToString() + "'";

                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                //按天数以及限额算拆分
                m_objViewer.dtItem.Columns["colts"].Visible = true;
                m_objViewer.dtItem.Columns["colxe"].Visible = true;
                m_objViewer.m_txtQuateMny.Enabled = false;
                m_objViewer.m_chkSplitFlag.Enabled = false;
                m_mthFillData(dvSource, OrgSortStr, m_objViewer.dtItem, true);
            }
            else if (Index == (int)Ipd.ValueObject.enmFeeType.药品费)
            {
                int intCount = MedinceInvcateArr.Count;
                string filter = "";
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + MedinceInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + MedinceInvcateArr[intCount - 1].ToString() + "'";
                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                //按限额算拆分
                m_objViewer.dtItem.Columns["colts"].Visible = false;
                m_objViewer.dtItem.Columns["colxe"].Visible = false;
                m_objViewer.m_txtQuateMny.Enabled = true;
                m_objViewer.m_chkSplitFlag.Enabled = true;
                m_mthFillDataAll(dvSource, OrgSortStr, m_objViewer.dtItem);
            }
            else if (Index == (int)Ipd.ValueObject.enmFeeType.诊金费)
            {
                int intCount = calcInvcateArr.Count;
                string filter = "";
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + calcInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + calcInvcateArr[intCount - 1].ToString() + "'";
                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                //按天数以及限额算拆分
                m_objViewer.dtItem.Columns["colts"].Visible = true;
                m_objViewer.dtItem.Columns["colxe"].Visible = true;
                m_objViewer.m_txtQuateMny.Enabled = false;
                m_objViewer.m_chkSplitFlag.Enabled = false;
                m_mthFillData(dvSource, OrgSortStr, m_objViewer.dtItem, true);
            }
            else if (Index == (int)Ipd.ValueObject.enmFeeType.其它费用)
            {
                int intCount = lstOtherInvcateArr.Count;
                string filter = "";
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + lstOtherInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + lstOtherInvcateArr[intCount - 1].ToString() + "'";
                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                // Other fees need no inputs, because m_mthSplitOther sends every shown row as it
                // is.
                m_objViewer.dtItem.Columns["colts"].Visible = false;
                m_objViewer.dtItem.Columns["colxe"].Visible = false;
                m_objViewer.m_txtQuateMny.Enabled = false;
                m_objViewer.m_chkSplitFlag.Enabled = false;
                m_mthFillDataAll(dvSource, OrgSortStr, m_objViewer.dtItem);
            }
            else if (Index == (int)Ipd.ValueObject.enmFeeType.检查费)
            {
                int intCount = lstJCInvcateArr.Count;
                string filter = "";
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + lstJCInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + lstJCInvcateArr[intCount - 1].ToString() + "'";
                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                //按限额算拆分
                m_objViewer.dtItem.Columns["colts"].Visible = false;
                m_objViewer.dtItem.Columns["colxe"].Visible = false;
                m_objViewer.m_txtQuateMny.Enabled = true;
                m_objViewer.m_chkSplitFlag.Enabled = true;
                m_mthFillDataAll(dvSource, OrgSortStr, m_objViewer.dtItem);
            }
            else if (Index == (int)Ipd.ValueObject.enmFeeType.检验费)
            {
                int intCount = lstJYInvcateArr.Count;
                string filter = "";
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + lstJYInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + lstJYInvcateArr[intCount - 1].ToString() + "'";
                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                //按限额算拆分
                m_objViewer.dtItem.Columns["colts"].Visible = false;
                m_objViewer.dtItem.Columns["colxe"].Visible = false;
                m_objViewer.m_txtQuateMny.Enabled = true;
                m_objViewer.m_chkSplitFlag.Enabled = true;
                m_mthFillDataAll(dvSource, OrgSortStr, m_objViewer.dtItem);
            }
            else if (Index == (int)Ipd.ValueObject.enmFeeType.治疗费)
            {
                int intCount = lstZLInvcateArr.Count;
                string filter = "";
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + lstZLInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + lstZLInvcateArr[intCount - 1].ToString() + "'";
                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                //按限额算拆分
                m_objViewer.dtItem.Columns["colts"].Visible = false;
                m_objViewer.dtItem.Columns["colxe"].Visible = false;
                m_objViewer.m_txtQuateMny.Enabled = true;
                m_objViewer.m_chkSplitFlag.Enabled = true;
                m_mthFillDataAll(dvSource, OrgSortStr, m_objViewer.dtItem);
            }
            else if (Index == (int)Ipd.ValueObject.enmFeeType.全部)
            {
                int intCount = lstQTInvcateArr.Count;
                string filter = "";
                for (int i = 0; i < intCount - 1; i++)
                {
                    filter += "invcateid_chr='" + lstQTInvcateArr[i].ToString() + "' or ";
                }
                filter += "invcateid_chr='" + lstQTInvcateArr[intCount - 1].ToString() + "'";
                dvSource.RowFilter = "(" + filter + ")and pstatus_int = 1";
                // The 全部 branch uses lstQTInvcateArr, the categories left after all six named
                // lists, and disables every split input, matching m_mthSplitQT.
                m_objViewer.dtItem.Columns["colts"].Visible = false;
                m_objViewer.dtItem.Columns["colxe"].Visible = false;
                m_objViewer.m_txtQuateMny.Enabled = false;
                m_objViewer.m_chkSplitFlag.Enabled = false;
                m_mthFillDataAll(dvSource, OrgSortStr, m_objViewer.dtItem);
            }

        }
        /// <summary>
        /// 排序
        /// </summary>
        public void m_mthSort()
        {
            // Rebuilds the grid from dvSource with the checked columns as sort keys, all in the
            // direction the radio buttons give. It runs only when the grid already has rows, and
            // it merges linked charges but not rows of the same item.
            if (m_objViewer.dtItem.Rows.Count > 0)
            {
                string m_strSortStr = "";
                string p_strSort = "";
                if (m_objViewer.rdoSortAsc.Checked)
                {
                    p_strSort = " Asc";
                }
                else if (m_objViewer.rdoSortDesc.Checked)
                {
                    p_strSort = " Desc";
                }
                // Example: two boxes with tags a and b checked and Desc chosen give 'a Desc, b
                // Desc, '. Trim drops the final space and Substring drops the final comma, leaving
                // 'a Desc, b Desc'. With no direction chosen the keys have no suffix, and DataView
                // sorts them ascending.
                for (int i = 0; i < objChk.Count; i++)
                {
                    CheckBox temp = objChk[i] as CheckBox;
                    if (temp.Checked)
                        m_strSortStr += temp.Tag.ToString() + p_strSort + ", ";
                }
                m_strSortStr = m_strSortStr.Trim();
                if (m_strSortStr.Length > 0)
                {
                    m_strSortStr = m_strSortStr.Substring(0, m_strSortStr.Length - 1);
                    m_mthFillData(dvSource, m_strSortStr, m_objViewer.dtItem, false);
                }
            }
        }
        /// <summary>
        /// 显示总额与自费金额
        /// </summary>
        public void m_mthShowSelectedMoney()
        {
            // Sums the selected grid rows. Total money is colsl × coldj rounded to two places, and
            // the self-pay part is the unrounded product × colscale / 100, rounded separately.
            // Example: 3 × 12.5 at scale 20 shows 自付: 7.50/37.50.
            decimal p_dclMoney = 0;
            decimal p_dclSelfMoney = 0;
            for (int i = 0; i < m_objViewer.dtItem.SelectedRows.Count; i++)
            {
                DataRow dr = ((DataRowView)m_objViewer.dtItem.SelectedRows[i].DataBoundItem).Row;
                decimal p_dclSum = clsCommon.ConvertObjToDecimal(dr["colsl"]) * clsCommon.ConvertObjToDecimal(dr["coldj"]);
                p_dclMoney += clsCommon.Round(p_dclSum, 2);

                p_dclSum = (p_dclSum * clsCommon.ConvertObjToDecimal(dr["colscale"])) / 100;
                p_dclSelfMoney += clsCommon.Round(p_dclSum, 2);
            }
            m_objViewer.lblFeeInfoSelected.Text = "自付: " + p_dclSelfMoney.ToString("0.00") + "/" + p_dclMoney.ToString("0.00");
        }
        public void m_mthItemSum()
        {
            if (m_objViewer.dtItem.Rows.Count == 0)
            {
                return;
            }
            // Opens the summary dialog modally with the grid and the patient's number, name, date
            // span and area. Nothing happens on an empty grid.
            frmQueryCharge_ItemSum objItemSum = new frmQueryCharge_ItemSum(m_objViewer.dtItem, 
                m_objViewer.ucPatientInfo.BihPatient_VO.Zyh, 
                m_objViewer.ucPatientInfo.BihPatient_VO.Name, 
                m_objViewer.dteStart.Value.ToString("yyyy-MM-dd") + " ~ " + m_objViewer.dteEnd.Value.ToString("yyyy-MM-dd"), 
                m_objViewer.ucPatientInfo.BihPatient_VO.AreaName);
            objItemSum.ShowDialog();
        }
        /// <summary>
        /// 打印费用明细
        /// </summary>
        public void m_mthPrintBillDet()
        {
            if (m_objViewer.dtItem.Rows.Count == 0)
            {
                return;
            }
            // The date span uses the Chinese year, month and day format, and the other values come
            // from the patient control.
            string p_strDateSpan = m_objViewer.dteStart.Value.ToString("yyyy年MM月dd日") + " 至 " + m_objViewer.dteEnd.Value.ToString("yyyy年MM月dd日");
            objReport.m_mthRptChargeDet(m_objViewer.dtItem,
                m_objViewer.ucPatientInfo.BihPatient_VO.AreaName,
                m_objViewer.ucPatientInfo.BihPatient_VO.Zyh,
                m_objViewer.ucPatientInfo.BihPatient_VO.Name,
                m_objViewer.ucPatientInfo.BihPatient_VO.Fee,
                1,
                p_strDateSpan, m_objViewer.ucPatientInfo.BihPatient_VO.HistoryBedNO);
        }
        /// <summary>
        /// 查找项目
        /// </summary>
        public void m_mthFindItem()
        {
            // Lets the user pick a grid row in a search dialog. On OK, all current selections are
            // cleared and the current cell moves to the first column of the returned row index.
            if (m_objViewer.dtItem.Rows.Count == 0)
            {
                return;
            }
            frmAidFindItem objFind = new frmAidFindItem(m_objViewer.dtItem, 1);
            if (objFind.ShowDialog() == DialogResult.OK)
            {
                foreach (DataGridViewRow dr in m_objViewer.dtItem.SelectedRows)
                {
                    dr.Selected = false;
                }
                m_objViewer.dtItem.CurrentCell = m_objViewer.dtItem.Rows[objFind.Row].Cells[0];
                m_objViewer.dtItem.Refresh();
            }
        }
        /// <summary>
        /// 得到项目对应的名称
        /// </summary>
        /// <param name="p_dr"></param>
        /// <returns></returns>
        public string m_mthShowDiagItemTip(DataRow p_dr)
        {
            // Finds the order name behind a charge row by searching dtDiagSource in three passes
            // with a fixed priority. Pass one takes orderflag #1 matched on orderexecid, pass two
            // #3 matched on pchargeid_chr, and pass three #2 matched on both orderid and
            // orderexecid. The first match writes the name into shortcut slot 3 of the MDI parent
            // and is returned. A pass with no match clears that slot, and an empty result means no
            // pass matched or the table was null or empty.
            if (dtDiagSource != null && dtDiagSource.Rows.Count > 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    string p_strFilter = "";
                    if (i == 0)
                    {
                        p_strFilter = "orderflag = '#1'";
                    }
                    else if (i == 1)
                    {
                        p_strFilter = "orderflag = '#3'";
                    }
                    else if (i == 2)
                    {
                        p_strFilter = "orderflag = '#2'";
                    }
                    bool p_blnIsCalculated = false;
                    // Each pass filters a fresh view, so dtDiagSource's default view is left as it
                    // was.
                    DataView p_dvSource = new DataView(dtDiagSource);
                    p_dvSource.RowFilter = p_strFilter;
                    for (int j = 0; j < p_dvSource.Count; j++)
                    {
                        DataRow dr = p_dvSource[j].Row;
                        if (i == 0)
                        {
                            if (dr["orderexecid"].ToString().Trim() == p_dr["orderexecid_chr"].ToString().Trim())
                            {
                                p_blnIsCalculated = true;
                            }
                        }
                        else if (i == 1)
                        {
                            if (dr["orderexecid"].ToString().Trim() == p_dr["pchargeid_chr"].ToString().Trim())
                            {
                                p_blnIsCalculated = true;
                            }
                        }
                        else if (i == 2)
                        {
                            if (dr["orderid"].ToString().Trim() == p_dr["orderid_chr"].ToString().Trim() && dr["orderexecid"].ToString().Trim() == p_dr["orderexecid_chr"].ToString().Trim())
                            {
                                p_blnIsCalculated = true;
                            }
                        }

                        if (p_blnIsCalculated)
                        {
                            //加入快捷键说明到主窗体
                            clsIpdPublic.SetShortCutInfo(m_objViewer.MdiParent, 3, " 诊疗项目 … " + dr["ordername"].ToString().Trim());
                            return dr["ordername"].ToString().Trim();
                        }
                    }
                    //加入快捷键说明到主窗体
                    clsIpdPublic.SetShortCutInfo(m_objViewer.MdiParent, 3, "");
                }
            }
            return "";
        }
        /// <summary>
        /// 打印发票
        /// </summary>
        public void m_mthPrintSbBill_CS(int Type)
        {
            // Prints from the grid's rows and passes Type to the report unchanged. An empty grid
            // prints nothing.
            if (m_objViewer.dtItem.Rows.Count == 0)
            {
                return;
            }
            objReport.m_mthRptSbBill_CS(m_objViewer.dtItem,
                m_objViewer.ucPatientInfo.BihPatient_VO.Zyh,
                m_objViewer.ucPatientInfo.BihPatient_VO.Name,
                m_objViewer.dteStart.Value.ToString("yyyy-MM-dd") + " ~ " + m_objViewer.dteEnd.Value.ToString("yyyy-MM-dd"),
                m_objViewer.LoginInfo.m_strEmpNo, Type);
        }
        /// <summary>
        /// The invoice number is upper-cased before the lookup, so lower-case input finds the same
        /// invoice.
        /// </summary>
        public void m_mthShowInvoiceEntry(string InvoiceNO)
        {
            objReport.m_mthRptInvoiceEntry(InvoiceNO.ToUpper());
        }

        /// <summary>
        /// 优惠项目
        /// </summary>
        public void m_mthEditPrecential()
        {
            // Edits discounts for the selected rows. It needs the discount permission and stops at
            // the first selected row whose status is 0 or 3. Otherwise it loads the rows' details
            // from the service, shows the edit dialog and, on OK, saves the new discounts and
            // reloads the patient.
            if (!m_blnIsAllowDiscount)
            {
                System.Windows.Forms.MessageBox.Show("对不起，你没有权限进行打折优惠。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int intSelCount = m_objViewer.dtItem.SelectedRows.Count;
            if (intSelCount < 1)
            {
                return;
            }
            DataRow p_dr = null;
            List<string> arlPChargeID = new List<string>(intSelCount);//处方编号数组
            // Maps each charge ID to its order name for the dialog. Dictionary.Add throws
            // ArgumentException if two selected rows share a charge ID.
            Dictionary<string, string> dicPChargeToolTip = new Dictionary<string, string>(intSelCount);//处方与诊疗项目的对应
            for (int i = 0; i < intSelCount; i++)
            {
                p_dr = ((DataRowView)m_objViewer.dtItem.SelectedRows[i].DataBoundItem).Row;
                string p_strPStatus = p_dr["pstatus_int"].ToString();
                // The check runs row by row, so one blocked row cancels the whole batch even if
                // earlier rows passed.
                if (p_strPStatus == "0")
                {
                    m_objViewer.Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("对不起，" + p_dr["chargeitemname_chr"].ToString().Trim() + "为待确认项目，不能优惠。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (p_strPStatus == "3")
                {
                    m_objViewer.Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("对不起，" + p_dr["chargeitemname_chr"].ToString().Trim() + "为已清项目，不能优惠。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                arlPChargeID.Add(p_dr["pchargeid_chr"].ToString());
                dicPChargeToolTip.Add(p_dr["pchargeid_chr"].ToString(), this.m_mthShowDiagItemTip(p_dr));
            }
            DataTable dtItem = null;
            // The service builds the detail table for the chosen charge IDs. A negative result or
            // a null table is reported as a failed lookup, and an empty table as nothing usable
            // found.
            long lngRes = objSvc.m_lngEditPreferential(arlPChargeID, ref dtItem);
            arlPChargeID = null;
            if (lngRes < 0 || dtItem == null)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "检索失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (dtItem.Rows.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "未能检索到有效数据，请重新选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            frmAidEditPreferential objItem = new frmAidEditPreferential(dtItem, dicPChargeToolTip);
            objItem.ShowDialog();
            System.Windows.Forms.DialogResult result = objItem.DialogResult;
            // Only OK from the dialog leads to saving. The dialog's m_glstPreOrder list carries
            // the edited discounts, which are saved under the logged-in employee's ID.
            if (result == DialogResult.OK)
            {
                m_objViewer.Cursor = Cursors.WaitCursor;
                lngRes = objSvc.m_lngUpdateNewDiscount(objItem.m_glstPreOrder, m_objViewer.LoginInfo.m_strEmpID);
                if (lngRes < 0)
                {
                    System.Windows.Forms.MessageBox.Show(m_objViewer, "更新数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    m_objViewer.Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(m_objViewer, "更新数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.Cursor = Cursors.WaitCursor;
                    //重新提取病人费用数据
                    m_objViewer.ucPatientInfo.m_mthShortCurFind();
                    m_objViewer.rdoBedInfo.Checked = false;
                    m_objViewer.rdoDiagnosisInfo.Checked = false;
                    m_objViewer.rdoMedinceInfo.Checked = false;
                    m_objViewer.rdoOtherInfo.Checked = false;
                    m_objViewer.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// 选中数据
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_dgvData"></param>
        public void m_mthSetect(int p_intType, DataGridView p_dgvData)
        {
            // Sets the select cell of every selected grid row to T when p_intType is 0, and to F
            // otherwise. Rows whose colscale text is exactly 100 are left alone. The comparison is
            // on text, so a value written as 100.00 would not be skipped.
            int p_intSelCount = p_dgvData.SelectedRows.Count;
            if (p_intSelCount < 1)
            {
                return;
            }
            if (p_intType == 0)
            {
                foreach (DataGridViewRow dgRow in p_dgvData.SelectedRows)
                {
                    if (dgRow.Cells["colscale"].Value.ToString() == "100")
                    {
                        continue;
                    }
                    dgRow.Cells["select"].Value = "T";
                }
            }
            else
            {
                foreach (DataGridViewRow dgRow in p_dgvData.SelectedRows)
                {
                    if (dgRow.Cells["colscale"].Value.ToString() == "100")
                    {
                        continue;
                    }
                    dgRow.Cells["select"].Value = "F";
                }
            }
        }
        /// <summary>
        /// 打印优惠信息
        /// </summary>
        public void m_mthPrintPrecential()
        {
            // Prints discount details for the charges now in the grid. For each grid row it finds
            // the dtSource rows with that pchargeid_chr and adds the charge ID if the first one
            // has discountflag 1. With no such charges it prints nothing. Otherwise it loads their
            // details, sorts them by discountdate and lastname_vchr, and sends them with the date
            // span and patient to the report.
            if (m_objViewer.dtItem.Rows.Count < 1)
            {
                return;
            }
            List<string> arlPChargeID = new List<string>();
            for (int i = 0; i < m_objViewer.dtItem.Rows.Count; i++)
            {
                DataRow p_dr = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                DataRow[] _drs = dtSource.Select("pchargeid_chr = '" + p_dr["pchargeid_chr"].ToString() + "'");
                if (_drs[0]["discountflag"] != DBNull.Value && _drs[0]["discountflag"].ToString() == "1")
                {
                    arlPChargeID.Add(_drs[0]["pchargeid_chr"].ToString());
                }
            }
            if (arlPChargeID.Count < 1)
            {
                return;
            }
            DataTable dtPreferential = null;
            long lngRes = objSvc.m_lngGetFeeItemByPCID(arlPChargeID, ref dtPreferential);
            // Select with an empty filter returns every row, ordered by the sort string.
            DataRow[] _drs2 = dtPreferential.Select("", "discountdate,lastname_vchr");
            dtPreferential.Dispose();
            dtPreferential = null;
            string p_strDateSpan = m_objViewer.dteStart.Value.ToString("yyyy年MM月dd日") + " 至 " + m_objViewer.dteEnd.Value.ToString("yyyy年MM月dd日");
            this.objReport.m_mthPrintPrecential(p_strDateSpan, m_objViewer.ucPatientInfo.BihPatient_VO, _drs2);

            arlPChargeID = null;
            _drs2 = null;
        }

        /// <summary>
        /// 自动选取药品
        /// </summary>
        public void m_mthAutoSelectMedince()
        {
            //请输入公费限额金额            
            if (m_objViewer.m_txtQuateMny.Text.Trim() == "")
            {
                // Before any selection, the quota text must be non-empty, non-zero and numeric,
                // and each failure shows a message and returns. With bln_Flag set, the empty-text
                // message is chosen from the checked radio buttons; without it, the medicine
                // message is used.
                string strMsg = string.Empty;
                if (m_objViewer.bln_Flag)
                {
                    if (m_objViewer.radJC.Checked)
                        strMsg = "请输入药品限定金额!";
                    if (m_objViewer.radJC.Checked)
                        strMsg = "请输入检查限定金额!";
                    if (m_objViewer.radJY.Checked)
                        strMsg = "请输入检验限定金额!";
                    if (m_objViewer.radZL.Checked)
                        strMsg = "请输入治疗限定金额!";
                }
                else
                {
                    strMsg = "请输入药费限定金额!";
                }
                System.Windows.Forms.MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.OK,
                             MessageBoxIcon.Information);
                m_objViewer.m_txtQuateMny.Text = "";
                return;
            }

            //请输入公费限额金额            
            if (clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text.Trim()) == 0)
            {
                System.Windows.Forms.MessageBox.Show("输入金额必须大于0!", "系统提示", MessageBoxButtons.OK,
                             MessageBoxIcon.Information);
                m_objViewer.m_txtQuateMny.Text = "";
                return;
            }

            //输入限额数字否法
            if (!Information.IsNumeric(m_objViewer.m_txtQuateMny.Text))
            {
                System.Windows.Forms.MessageBox.Show("输入金额否法,请重新输入!", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                m_objViewer.m_txtQuateMny.SelectAll();
                m_objViewer.m_txtQuateMny.Focus();
                return;
            }
            // Ticks rows up to the quota. The grid is first rebuilt with one row per charge, which
            // resets every select cell to F and every colcfje to the row money. For the SolriDor
            // hjalriria it is sorted by totalmoney_dec descending, otherwise by chargeitemname_chr
            // descending, and the walk below follows that order.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.SolriDor)
            {
                m_mthFillDataAll(this.dvSource, "totalmoney_dec Desc", m_objViewer.dtItem);
            }
            else
            {
                m_mthFillDataAll(this.dvSource, "chargeitemname_chr Desc", m_objViewer.dtItem);
            }
            //获取文本框中的限额费用数据
            decimal p_dmlQuotaMny = 0;
            p_dmlQuotaMny = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text);
            decimal p_dmlSMoney = 0;
            if (p_dmlQuotaMny == 0)
            {
                return;
            }
            int p_intRowCount = m_objViewer.dtItem.Rows.Count;
            DataGridViewRow dr = null;
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                // A row with a colscale of exactly 100 is never ticked.
                if (dr.Cells["colscale"].Value.ToString() == "100")
                {
                    continue;
                }
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.SolriDor)
                {
                    // For enmHjalriria.SolriDor, a row whose own money reaches the quota is ticked
                    // and the walk stops. Its colcfje is set to the running total plus the quota.
                    // With quota 100 and a first row of 120, colcfje becomes 100.
                    if (clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) - p_dmlQuotaMny >= 0)
                    {                        
                        p_dmlSMoney += p_dmlQuotaMny;
                        m_objViewer.dtItem.Rows[i].Cells["select"].Value = "T";
                        m_objViewer.dtItem.Rows[i].Cells["colcfje"].Value = p_dmlSMoney;
                        break;
                    }
                    else if (p_dmlSMoney + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) <= p_dmlQuotaMny)
                    {
                        // A row that still fits under the quota is ticked, and the walk goes on to
                        // the next row.
                        p_dmlSMoney += Convert.ToDecimal(dr.Cells["colje"].Value.ToString());
                        m_objViewer.dtItem.Rows[i].Cells["select"].Value = "T";
                    }
                    else if (p_dmlSMoney + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) > p_dmlQuotaMny)
                    {
                        // The first row that would go past the quota is also ticked and ends the
                        // walk, so the ticked total can exceed the quota. Example: quota 100 with
                        // rows 70 and then 50 ends with both ticked, 120 in all.
                        p_dmlSMoney+=Convert.ToDecimal(dr.Cells["colje"].Value.ToString());
                        m_objViewer.dtItem.Rows[i].Cells["select"].Value = "T";
                        break;
                    }
                }
                else
                {
                    // Other hjalririas tick a row only if it still fits, and later rows are still
                    // tried. Example: quota 100 and rows 60, 50, 30. 60 and 30 are ticked for 90,
                    // and 50 is left.
                    if (p_dmlSMoney + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) <= p_dmlQuotaMny)
                    {
                        p_dmlSMoney += Convert.ToDecimal(dr.Cells["colje"].Value.ToString());
                        m_objViewer.dtItem.Rows[i].Cells["select"].Value = "T";
                    }
                }
            }
        }

        /// <summary>
        /// Asks the service whether this patient already has split records in the given categories.
        /// The answer stays false if the service does not set it.
        /// </summary>
        public bool m_blCheckIsSplit(string p_strPatientID, List<string> p_lstInvcateArr)
        {
            bool p_blIsSplit = false;
            objSvc.m_lngCheckIsSplit(p_strPatientID, p_lstInvcateArr, ref p_blIsSplit);
            return p_blIsSplit;
        }

        /// <summary>
        /// 得到选中费用记录的总金额
        /// </summary>
        /// <param name="p_dmlSelectMny"></param>
        public void m_mthGetSelectMony(out decimal p_dmlSelectMny)
        {
            // Adds colje of every row whose select cell reads T. The total starts at zero, so an
            // empty grid or no ticks gives 0.
            p_dmlSelectMny = 0;
            int p_intRowCount = m_objViewer.dtItem.Rows.Count;
            DataGridViewRow dr = null;
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                if (dr.Cells["select"].Value.ToString() == "T")
                {
                    p_dmlSelectMny = p_dmlSelectMny + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                }
            }
        }

        /// <summary>
        /// 拆分药品
        /// </summary>
        /// <param name="p_dmlQuotaMny"></param>
        public void m_mthSplitMedince(decimal p_dmlQuotaMny)
        {
            // Sends the medicine split built from the tick marks. Every grid row is sent: ticked
            // rows in p_lstPre and the rest in p_lstNoPre, each with money and amount from the
            // grid and price and percent from the bound row. p_dmlQuotaMny is only checked for
            // being positive, and the split type below compares against the quota box text.
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // When the patient already has medicine splits, the user must confirm overwriting
            // them. No cancels before any row is read.
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, MedinceInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("药费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                // Each grid row is mapped back to its display-table row through DataBoundItem to
                // read the patient, charge ID, percent and unit price.
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                if (dr.Cells["select"].Value.ToString() == "T")
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());

                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }
            int p_intIsBasicType = -1;//拆分种类

            // Type 0 means the ticked money equals the quota or nothing was left unticked.
            // Otherwise the type is 1, with p_dmlNoMoney as the unused quota. Example: quota 100
            // with 60 and 30 ticked and 50 unticked gives type 1 and 10.
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            // The wait cursor stays on while the service writes, and the success path sets it back
            // to the default before its message.
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, MedinceInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 拆分药品
        /// </summary>
        /// <param name="p_dmlQuotaMny"></param>
        public void m_mthSplitMedince(decimal p_dmlQuotaMny, int p_intFlag)
        {
            // Has the same goal as the one-argument overload, but only ticked rows are considered,
            // and they are re-checked against p_dmlQuotaMny. Rows with colscale 100 or negative
            // money are skipped, and unticked rows are not sent at all.
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, MedinceInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("药费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                if (dr.Cells["select"].Value.ToString()=="F")
                {
                    continue;
                }
                if (dr.Cells["colscale"].Value.ToString() == "100" || System.Convert.ToDecimal(dr.Cells["colje"].Value.ToString()) < 0)
                {
                    continue;
                }
                // Ticked rows are taken greedily in grid order. A row joins p_lstPre only while
                // the running total stays within the quota, and otherwise goes to p_lstNoPre.
                // Example: quota 100 with ticked rows 60, 50 and 30 puts 60 and 30 in p_lstPre and
                // 50 in p_lstNoPre.
                if (p_dmlAllMoney + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) <= p_dmlQuotaMny)
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());

                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            // Rows are added only while the total stays within p_dmlQuotaMny, so this message
            // appears only when the quota box holds a smaller amount than that argument.
            if (p_dmlAllMoney > clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                System.Windows.Forms.MessageBox.Show("所选择费用金额大于公费限定金额,请重选择!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }

            int p_intIsBasicType = -1;//拆分种类
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, MedinceInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 拆分床位费
        /// </summary>
        /// <param name="p_dgvItem"></param>
        public void m_mthSplitBedFee(DataGridView p_dgvItem)
        {
            // Splits bed charges row by row, using the days in colts and the price limit in colxe.
            // EditedFormattedValue is read, so a value still being typed in a cell counts. A row
            // with days above zero must have a positive limit and no more days than its quantity,
            // and any failed check stops the whole split before the service is called.
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, bedInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("床位费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            decimal p_dclPrice = 0;
            decimal p_dclTotalPrice = 0;
            decimal p_dclDays = 0;
            decimal p_dclLimtPrice = 0;
            decimal p_dclSTotalPrice = 0;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objRecord = null;
            DataRow p_drSource = null;
            int p_intRowCount = p_dgvItem.RowCount;
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                p_drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                #region 变量
                string p_strDays = dr.Cells["colts"].EditedFormattedValue.ToString();
                string p_strXe = dr.Cells["colxe"].EditedFormattedValue.ToString();
                bool blDays = Decimal.TryParse(p_strDays, out p_dclDays);
                bool blXe = Decimal.TryParse(p_strXe, out p_dclLimtPrice);
                // p_dclTotalPrice holds the row's quantity from colsl, not money.
                p_dclTotalPrice = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                // Decimal.TryParse leaves 0 when parsing fails. A row with only a limit is
                // therefore treated as zero days and goes to lstNoPre, and a row with only days
                // fails the limit check.
                if (!blDays && !blXe)
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的数据!", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                    return;
                }
                #endregion

                if (p_dclDays > 0)
                {
                    if (p_dclLimtPrice <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("请输入有效床位费限定金额!", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                        return;
                    }
                    if (p_dclTotalPrice < p_dclDays)
                    {
                        System.Windows.Forms.MessageBox.Show("输入天数大于数量,请重新输入！", "系统提示", MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
                        return;
                    }

                    // Example: price 50, limit 30, quantity 10 and days 7 give three records. They
                    // are 7 at 30 with m_intIsMepay 1 and the row's own percent, 7 at 20 at 100
                    // percent with split flag 1, and 3 at 50 at 100 percent. Together they make 10
                    // × 50 = 500.
                    objRecord = new clsBihPreOrderDic();
                    objRecord.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objRecord.m_strPatientID = p_drSource["patientid_chr"].ToString();
                    objRecord.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                    objRecord.m_intPreferential = clsCommon.ConvertObjToDecimal(p_drSource["precent_dec"].ToString());
                    objRecord.m_dclAmount = p_dclDays;
                    p_dclPrice = clsCommon.ConvertObjToDecimal(p_drSource["unitprice_dec"].ToString());
                    objRecord.m_intIsMepay = 1;
                    // When the price is within the limit, the record keeps the full price and
                    // split flag 0, and no price-difference record is made.
                    if (p_dclPrice <= p_dclLimtPrice)
                    {
                        objRecord.m_dclPrice = p_dclPrice;//单价
                        objRecord.m_intSplitFlag = 0;
                    }
                    else
                    {
                        objRecord.m_dclPrice = p_dclLimtPrice;//单价
                        objRecord.m_intSplitFlag = 1;
                        clsBihPreOrderDic objTemp = new clsBihPreOrderDic();
                        objTemp.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                        objTemp.m_strPatientID = p_drSource["patientid_chr"].ToString();
                        objTemp.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                        objTemp.m_intPreferential = 100;
                        objTemp.m_dclAmount = p_dclDays;
                        objTemp.m_dclPrice = p_dclPrice - p_dclLimtPrice;//单价
                        objTemp.m_intIsMepay = 0;
                        objTemp.m_intSplitFlag = 1;
                        lstPre.Add(objTemp);
                    }
                    // Any quantity beyond the given days becomes a separate full-price record at
                    // 100 percent. When the days equal the quantity, no such record is made.
                    if (p_dclDays < p_dclTotalPrice)
                    {
                        clsBihPreOrderDic objTemp = new clsBihPreOrderDic();
                        objTemp.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                        objTemp.m_strPatientID = p_drSource["patientid_chr"].ToString();
                        objTemp.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                        objTemp.m_intPreferential = 100;
                        objTemp.m_dclAmount = p_dclTotalPrice - p_dclDays;
                        objTemp.m_dclPrice = p_dclPrice;//单价
                        objTemp.m_intIsMepay = 0;
                        objTemp.m_intSplitFlag = 0;
                        lstPre.Add(objTemp);
                    }
                    lstPre.Add(objRecord);
                }
                else
                {
                    // A row with zero days goes wholly to lstNoPre at 100 percent, with its grid
                    // money and full quantity.
                    objRecord = new clsBihPreOrderDic();
                    objRecord.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objRecord.m_strPatientID = p_drSource["patientid_chr"].ToString();
                    objRecord.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                    objRecord.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objRecord.m_intPreferential = 100;
                    objRecord.m_dclAmount = p_dclTotalPrice;
                    objRecord.m_dclPrice = clsCommon.ConvertObjToDecimal(p_drSource["unitprice_dec"].ToString());
                    objRecord.m_intIsMepay = 0;
                    objRecord.m_intSplitFlag = 0;
                    lstNoPre.Add(objRecord);
                }
            }
            // At least one row must have days above zero, otherwise nothing is sent.
            if (lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("请选择床位费明细,并输入限额！", "系统提示", MessageBoxButtons.OK,
                           MessageBoxIcon.Information);
                return;
            }
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitBed(lstPre, lstNoPre, p_dclSTotalPrice, p_strEmpID, bedInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        /// <summary>
        /// 拆分诊金
        /// </summary>       
        public void m_mthSplitDiagnosis(DataGridView p_dgvItem)
        {
            // Splits diagnosis fees with the same days and limit rules and record layout as
            // m_mthSplitBedFee, against the diagnosis categories. Unlike the bed split, it sends
            // the lists even when no row had days above zero.
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, calcInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("诊金费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = p_dgvItem.RowCount;
            decimal p_dclPrice = 0;
            decimal p_dclTotalPrice = 0;
            decimal p_dclDays = 0;
            decimal p_dclLimtPrice = 0;
            decimal p_dclSTotalPrice = 0;

            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic p_objRecord = null;
            DataRow p_drSource = null;
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                p_drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                #region 变量
                string p_strDays = dr.Cells["colts"].EditedFormattedValue.ToString();
                string p_strXe = dr.Cells["colxe"].EditedFormattedValue.ToString();
                bool blDays = Decimal.TryParse(p_strDays, out p_dclDays);
                bool blXe = Decimal.TryParse(p_strXe, out p_dclLimtPrice);
                p_dclTotalPrice = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                if (!blDays && !blXe)
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的数据!", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                    return;
                }
                #endregion

                if (p_dclDays > 0)
                {
                    if (p_dclLimtPrice <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("请输入有效的诊金费限定金额!", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                        return;
                    }
                    if (p_dclTotalPrice < p_dclDays)
                    {
                        System.Windows.Forms.MessageBox.Show("输入报销数量大于原数量,请重新输入！", "系统提示", MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
                        return;
                    }
                    p_objRecord = new clsBihPreOrderDic();
                    p_objRecord.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    p_objRecord.m_strPatientID = p_drSource["patientid_chr"].ToString();
                    p_objRecord.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                    p_objRecord.m_intPreferential = clsCommon.ConvertObjToDecimal(p_drSource["precent_dec"].ToString());
                    p_objRecord.m_dclAmount = p_dclDays;
                    p_dclPrice = clsCommon.ConvertObjToDecimal(p_drSource["unitprice_dec"].ToString());
                    p_objRecord.m_intIsMepay = 1;
                    if (p_dclPrice <= p_dclLimtPrice)
                    {
                        p_objRecord.m_dclPrice = p_dclPrice;//单价
                        p_objRecord.m_intSplitFlag = 0;
                    }
                    else
                    {
                        p_objRecord.m_dclPrice = p_dclLimtPrice;//单价
                        p_objRecord.m_intSplitFlag = 1;
                        clsBihPreOrderDic p_objTemp = new clsBihPreOrderDic();
                        p_objTemp.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                        p_objTemp.m_strPatientID = p_drSource["patientid_chr"].ToString();
                        p_objTemp.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                        p_objTemp.m_intPreferential = 100;
                        p_objTemp.m_dclAmount = p_dclDays;
                        p_objTemp.m_dclPrice = p_dclPrice - p_dclLimtPrice;//单价
                        p_objTemp.m_intIsMepay = 0;
                        p_objTemp.m_intSplitFlag = 1;
                        p_lstPre.Add(p_objTemp);
                    }
                    if (p_dclDays < p_dclTotalPrice)
                    {
                        clsBihPreOrderDic p_objTemp = new clsBihPreOrderDic();
                        p_objTemp.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                        p_objTemp.m_strPatientID = p_drSource["patientid_chr"].ToString();
                        p_objTemp.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                        p_objTemp.m_intPreferential = 100;
                        p_objTemp.m_dclAmount = p_dclTotalPrice - p_dclDays;
                        p_objTemp.m_dclPrice = p_dclPrice;//单价
                        p_objTemp.m_intIsMepay = 0;
                        p_objTemp.m_intSplitFlag = 0;
                        p_lstPre.Add(p_objTemp);
                    }
                    // p_lstPre gets the records in the same order as the bed split: the
                    // price-difference record, then the leftover-quantity record, then the record
                    // at the limit.
                    p_lstPre.Add(p_objRecord);
                }
                else
                {
                    p_objRecord = new clsBihPreOrderDic();
                    p_objRecord.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    p_objRecord.m_strPatientID = p_drSource["patientid_chr"].ToString();
                    p_objRecord.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                    p_objRecord.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    p_objRecord.m_intPreferential = 100;
                    p_objRecord.m_dclAmount = p_dclTotalPrice;
                    p_objRecord.m_dclPrice = clsCommon.ConvertObjToDecimal(p_drSource["unitprice_dec"].ToString());
                    p_objRecord.m_intIsMepay = 0;
                    p_objRecord.m_intSplitFlag = 0;
                    p_lstNoPre.Add(p_objRecord);
                }
            }

            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            // The diagnosis split goes through the same service call as the bed split and differs
            // only in the category list passed.
            long lngRes = objSvc.m_lngSplitBed(p_lstPre, p_lstNoPre, p_dclSTotalPrice, p_strEmpID, calcInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public void m_mthSplitOther()
        {

            // Saves every shown other-fee row as it is, with split flag 0 and its own percent.
            // Select marks are not read, and the user is asked before earlier splits are
            // overwritten.
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstOtherInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("费用已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }

            int p_intRowCount = m_objViewer.dtItem.RowCount;
            List<clsBihPreOrderDic> p_lstUpd = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic p_objRecord = null;
            DataRow p_drSource = null;
            DataGridViewRow dr = null;
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                p_drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                p_objRecord = new clsBihPreOrderDic();
                p_objRecord.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                p_objRecord.m_strPatientID = p_drSource["patientid_chr"].ToString();
                p_objRecord.m_strPChargeID = p_drSource["pchargeid_chr"].ToString();
                p_objRecord.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                p_objRecord.m_intPreferential = clsCommon.ConvertObjToDecimal(p_drSource["precent_dec"].ToString());
                p_objRecord.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                p_objRecord.m_dclPrice = clsCommon.ConvertObjToDecimal(p_drSource["unitprice_dec"].ToString());
                p_objRecord.m_intSplitFlag = 0;
                p_lstUpd.Add(p_objRecord);
            }

            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSaveOtherChargeInfo(p_lstUpd, p_strEmpID, lstOtherInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "保存数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "保存数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 拆分检查费
        /// </summary>
        /// <param name="p_dmlQuotaMny"></param>
        public void m_mthSplitJC(decimal p_dmlQuotaMny)
        {
            // Check-fee version of the one-argument medicine split. Every row is sent, ticked ones
            // in p_lstPre, through the same service method with lstJCInvcateArr as the category
            // list.
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstJCInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("检查费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                if (dr.Cells["select"].Value.ToString() == "T")
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());

                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }
            int p_intIsBasicType = -1;//拆分种类
            // Example: quota 200 with 120 and 80 ticked gives type 0 and no unused quota, whatever
            // is left unticked.
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, lstJCInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 拆分检查费
        /// </summary>
        /// <param name="p_dmlQuotaMny"></param>
        public void m_mthSplitJC(decimal p_dmlQuotaMny, int p_intFlag)
        {
            // Check-fee version of the two-argument medicine split. Only ticked rows with a
            // colscale other than 100 and non-negative money are used, fitted greedily under
            // p_dmlQuotaMny.
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstJCInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("检查费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                if (dr.Cells["select"].Value.ToString() == "F")
                {
                    continue;
                }
                if (dr.Cells["colscale"].Value.ToString() == "100" || System.Convert.ToDecimal(dr.Cells["colje"].Value.ToString()) < 0)
                {
                    continue;
                }
                // Example: quota 100 with ticked rows 40, 70 and 60. 40 fits, 70 would make 110
                // and goes to p_lstNoPre, and 60 brings the total to exactly 100, so with the same
                // quota in the box the type below is 0.
                if (p_dmlAllMoney + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) <= p_dmlQuotaMny)
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());

                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            if (p_dmlAllMoney > clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                System.Windows.Forms.MessageBox.Show("所选择费用金额大于公费限定金额,请重选择!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }

            int p_intIsBasicType = -1;//拆分种类
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, lstJCInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 拆分检验费
        /// </summary>
        /// <param name="p_dmlQuotaMny"></param>
        public void m_mthSplitJY(decimal p_dmlQuotaMny)
        {
            // Test-fee version of the one-argument medicine split, using lstJYInvcateArr. Every
            // grid row is sent.
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstJYInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("检验费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                if (dr.Cells["select"].Value.ToString() == "T")
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());

                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            // With no ticked rows the user is told to choose rows, and nothing is sent.
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }
            int p_intIsBasicType = -1;//拆分种类
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    // This applies only when some rows are unticked: the unused quota is the quota
                    // box value minus the ticked total, so quota 150 with 90 ticked gives 60.
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, lstJYInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 拆分检验费
        /// </summary>
        /// <param name="p_dmlQuotaMny"></param>
        public void m_mthSplitJY(decimal p_dmlQuotaMny, int p_intFlag)
        {
            // Test-fee version of the two-argument medicine split, using lstJYInvcateArr.
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstJYInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("检验费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                // Unticked rows are skipped before any other check, so they reach neither list.
                if (dr.Cells["select"].Value.ToString() == "F")
                {
                    continue;
                }
                if (dr.Cells["colscale"].Value.ToString() == "100" || System.Convert.ToDecimal(dr.Cells["colje"].Value.ToString()) < 0)
                {
                    continue;
                }
                if (p_dmlAllMoney + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) <= p_dmlQuotaMny)
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());

                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            if (p_dmlAllMoney > clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                System.Windows.Forms.MessageBox.Show("所选择费用金额大于公费限定金额,请重选择!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }

            int p_intIsBasicType = -1;//拆分种类
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, lstJYInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 拆分治疗费
        /// </summary>
        /// <param name="p_dmlQuotaMny"></param>
        public void m_mthSplitZL(decimal p_dmlQuotaMny)
        {
            // Treatment-fee version of the one-argument medicine split, using lstZLInvcateArr.
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstZLInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("治疗费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                if (dr.Cells["select"].Value.ToString() == "T")
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());

                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }

            int p_intIsBasicType = -1;//拆分种类
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, lstZLInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Treatment-fee version of the two-argument medicine split, using lstZLInvcateArr. Its
        /// overwrite prompt uses the wording 诊疗费.
        /// </summary>
        public void m_mthSplitZL(decimal p_dmlQuotaMny, int p_intFlag)
        {
            if (p_dmlQuotaMny <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的费用限额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstZLInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("诊疗费已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int p_intRowCount = m_objViewer.dtItem.RowCount;
            DataGridViewRow dr = null;
            List<clsBihPreOrderDic> p_lstPre = new List<clsBihPreOrderDic>();
            List<clsBihPreOrderDic> p_lstNoPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objPre = null;
            DataRow drSource = null;
            decimal p_dmlAllMoney = 0;//总选中金额
            decimal p_dmlNoMoney = 0;//未选中金额
            for (int i = 0; i < p_intRowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                if (dr.Cells["select"].Value.ToString() == "F")
                {
                    continue;
                }
                if (dr.Cells["colscale"].Value.ToString() == "100" || System.Convert.ToDecimal(dr.Cells["colje"].Value.ToString()) < 0)
                {
                    continue;
                }
                if (p_dmlAllMoney + clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString()) <= p_dmlQuotaMny)
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstPre.Add(objPre);
                    p_dmlAllMoney += clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                }
                else
                {
                    objPre = new clsBihPreOrderDic();
                    objPre.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                    objPre.m_strPatientID = drSource["patientid_chr"].ToString();
                    objPre.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                    objPre.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                    objPre.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                    objPre.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                    objPre.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                    p_lstNoPre.Add(objPre);
                }
            }
            // The loop keeps the total within the argument, so this stops the split only when the
            // quota box holds less than p_dmlQuotaMny.
            if (p_dmlAllMoney > clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                System.Windows.Forms.MessageBox.Show("所选择费用金额大于公费限定金额,请重选择!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (p_lstPre.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有选择拆分数据，请选择？", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }

            int p_intIsBasicType = -1;//拆分种类
            if (p_dmlAllMoney == clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text))
            {
                p_intIsBasicType = 0;
            }
            else
            {
                if (p_lstNoPre.Count == 0)
                {
                    p_intIsBasicType = 0;
                }
                else
                {
                    p_intIsBasicType = 1;
                    p_dmlNoMoney = clsCommon.ConvertObjToDecimal(m_objViewer.m_txtQuateMny.Text) - p_dmlAllMoney;
                }
            }
            m_objViewer.Cursor = Cursors.WaitCursor;
            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSplitMedince(p_lstPre, p_lstNoPre, p_dmlNoMoney, p_strEmpID, p_intIsBasicType, lstZLInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "拆分数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Saves every shown row for the 全部 class with split flag 0 and its own percent, using
        /// lstQTInvcateArr. Like m_mthSplitOther, it ignores select marks and asks before
        /// overwriting earlier splits.
        /// </summary>
        public void m_mthSplitQT()
        {
            if (m_blCheckIsSplit(m_objViewer.ucPatientInfo.BihPatient_VO.PatientID, lstQTInvcateArr))
            {
                if (System.Windows.Forms.MessageBox.Show("费用已经拆分，是否覆盖？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
            }
            int rowCount = m_objViewer.dtItem.RowCount;
            List<clsBihPreOrderDic> lstPre = new List<clsBihPreOrderDic>();
            clsBihPreOrderDic objRecord = null;
            DataRow drSource = null;
            DataGridViewRow dr = null;
            for (int i = 0; i < rowCount; i++)
            {
                dr = m_objViewer.dtItem.Rows[i];
                drSource = ((DataRowView)m_objViewer.dtItem.Rows[i].DataBoundItem).Row;
                objRecord = new clsBihPreOrderDic();
                objRecord.m_strRegisterId = m_objViewer.ucPatientInfo.RegisterID.Trim();
                objRecord.m_strPatientID = drSource["patientid_chr"].ToString();
                objRecord.m_strPChargeID = drSource["pchargeid_chr"].ToString();
                objRecord.m_dclSumMoney = clsCommon.ConvertObjToDecimal(dr.Cells["colje"].Value.ToString());
                objRecord.m_intPreferential = clsCommon.ConvertObjToDecimal(drSource["precent_dec"].ToString());
                objRecord.m_dclAmount = clsCommon.ConvertObjToDecimal(dr.Cells["colsl"].Value.ToString());
                objRecord.m_dclPrice = clsCommon.ConvertObjToDecimal(drSource["unitprice_dec"].ToString());
                objRecord.m_intSplitFlag = 0;
                lstPre.Add(objRecord);
            }

            string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = objSvc.m_lngSaveOtherChargeInfo(lstPre, p_strEmpID, lstQTInvcateArr);
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "保存数据出错！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                m_objViewer.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(m_objViewer, "保存数据完成！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
