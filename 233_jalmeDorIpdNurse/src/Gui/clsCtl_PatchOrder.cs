/*
 * Drives a supplementary dispensing (补发) screen. Set_GUI_Apperance binds the frmPatchOrder form,
 * and m_mthInit loads the order-category rules and system settings. LoadOrderList then fetches the
 * patient's orders through clsDcl_PatchOrder and renders them row by row into m_dtvOrder, merging
 * adjacent rows of the same recipe number and colouring them by status. m_mthGetPutInfo fills
 * dgvPatch with one order's dispensing records. m_mthEdit and m_mthAddItem mark those rows with
 * new quantities through cell tags, and m_mthSend validates the marked rows, expands each into
 * requests for every order sharing the recipe number, and submits them in one call. Quantities
 * come from m_mthReCalGet, and preparation types are cached in m_dtnMedType across calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
	/// <summary>
	/// Controller paired with frmPatchOrder. Most methods reach the form through m_objViewer, so
	/// Set_GUI_Apperance must run before them, and m_mthInit must run before loading or editing
	/// orders.
	/// </summary>
	public class clsCtl_PatchOrder : clsController_Base
	{
		/// <summary>
		/// Holds the special IDs (m_strCONFREQID_CHR, m_strMID_MEDICINE_CHR, m_strFREQID_CHR) that
		/// row rendering, row merging and quantity calculation compare against. It is filled by
		/// m_mthInit or m_LoadGetSPECORDERCATE and is dereferenced without null checks.
		/// </summary>
		public clsSPECORDERCATE m_objSpecateVo;

		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			// The cast throws InvalidCastException if the form is not a frmPatchOrder; every grid
			// and patient-control access in this class goes through the stored viewer.
			this.m_objViewer = (frmPatchOrder)frmMDI_Child_Base_in;
		}

		/// <summary>
		/// Orders from the last LoadOrderList call; reset to null before each query so a lookup
		/// that returns nothing leaves no stale array behind.
		/// </summary>
		public clsBIHOrder[] arrOrder;

		private clsDcl_PatchOrder m_objSvc;

		/// <summary>
		/// Display rules per order category, keyed by category ID; m_mthInit replaces the whole
		/// dictionary. Rows whose category is not found here render with their dosage, usage,
		/// frequency, attach and quantity cells blank.
		/// </summary>
		public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = new Dictionary<string, clsT_aid_bih_ordercate_VO>();

		/// <summary>
		/// Department IDs from system parameter 3050, passed with the register ID to
		/// GetOrderByRegisterId.
		/// </summary>
		internal List<string> m_glstMedDept;

		/// <summary>
		/// Look-back window in hours from setting 1116; zero means the dispensing query spans from
		/// the admission date to the end of today.
		/// </summary>
		private int m_intLimitPutTime;

		/// <summary>
		/// Cache of medicine preparation types keyed by order dictionary ID, shared by m_mthEdit
		/// and m_mthSend. Only non-null lookups are stored, so a missing type is queried again on
		/// every use.
		/// </summary>
		internal Dictionary<string, clsMEDICINEPREPTYPE_VO> m_dtnMedType = new Dictionary<string, clsMEDICINEPREPTYPE_VO>();

		/// <summary>
		/// Dispensing department ID from parameter 3051; m_mthSend redirects requests to it and
		/// m_mthAddItem splits it on ';' into a list.
		/// </summary>
		private string m_strPutDetpID = "";

		private frmPatchOrder m_objViewer = null;

		public clsCtl_PatchOrder()
		{
			this.m_objSvc = new clsDcl_PatchOrder();
		}

		/// <summary>
		/// Rebuilds the order grid for the patient shown in ucPatient; with no register ID both
		/// grids are simply left empty. Relies on m_mthInit having filled m_glstMedDept,
		/// m_htOrderCate and m_objSpecateVo.
		/// </summary>
		public void LoadOrderList()
		{
			this.m_objViewer.Cursor = Cursors.WaitCursor;
			this.arrOrder = null;
			this.m_objViewer.m_dtvOrder.Rows.Clear();
			// dgvPatch is cleared too, so dispensing rows from an earlier selection do not stay
			// visible under a freshly loaded order list.
			this.m_objViewer.dgvPatch.Rows.Clear();
			if (this.m_objViewer.ucPatient.RegisterID != null && this.m_objViewer.ucPatient.RegisterID != "")
			{
				long returnValue = this.m_objSvc.GetOrderByRegisterId(this.m_objViewer.ucPatient.RegisterID, this.m_glstMedDept, out this.arrOrder);
				if (returnValue > 0 && this.arrOrder != null && this.arrOrder.Length != 0)
				{
				}
				// A non-empty result is not required here: an empty array still goes through
				// binding, which just clears the grid.
				if (returnValue > 0 && this.arrOrder != null)
				{
					this.BindTheOrderList(this.arrOrder);
				}
			}
			if (this.m_objViewer.m_dtvOrder.RowCount > 0)
			{
				// Puts the current cell in column 1 of the last row, which selects the last
				// rendered order.
				this.m_objViewer.m_dtvOrder.CurrentCell = this.m_objViewer.m_dtvOrder[1, this.m_objViewer.m_dtvOrder.RowCount - 1];
			}
			this.m_objViewer.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Adds one row per order that passes m_mthRefreshTheOrderList. Rows are numbered 1, 2, 3
		/// by grid position rather than array index, so filtered-out orders leave no gaps. Merging
		/// and colouring run only after all rows exist, because they compare each row with the one
		/// above it.
		/// </summary>
		internal void BindTheOrderList(clsBIHOrder[] arrOrder)
		{
            this.m_objViewer.m_dtvOrder.Rows.Clear();
            int intNo = 0;
            for (int i = 0; i < arrOrder.Length; i++)
            {
                if (this.m_mthRefreshTheOrderList(arrOrder[i]) == false)
                {
                    continue;
                }
                this.m_objViewer.m_dtvOrder.Rows.Add();

                DataGridViewRow objRow = this.m_objViewer.m_dtvOrder.Rows[this.m_objViewer.m_dtvOrder.RowCount - 1];
                intNo = this.m_objViewer.m_dtvOrder.RowCount;
                this.m_objGetDataViewRow(arrOrder[i], objRow, intNo);
            }
            m_mthRefreshSameReqNoColor();
        }

        /// <summary>
        /// ANDs four flags; sfYEKS and sfYXTJS are never changed from true. Both helpers return
        /// true for every order because their selectors are fixed at 0, so every order is shown.
        /// </summary>
        internal bool m_mthRefreshTheOrderList(clsBIHOrder order)
        {
            //显示所有医嘱


            bool isTakeTheOrder = false;
            bool sfYX = true;
            bool sfZCXS = true;
            bool sfYEKS = true;
            bool sfYXTJS = true;
            sfYX = this.m_blGetState(order);
            sfZCXS = this.m_blGetExecuteType(order);

            if (sfYX && sfZCXS && sfYEKS && sfYXTJS)
            {
                isTakeTheOrder = true;
            }
            else
            {
                isTakeTheOrder = false;
            }
            return isTakeTheOrder;

        }

        /// <summary>
        /// The selector i is fixed at 0, so only the first case runs and every order is accepted.
        /// The other cases would match IPGZCQ, IPGZLS or IPGZLSCYDY execute types.
        /// </summary>
        private bool m_blGetExecuteType(clsBIHOrder order)
        {
            bool isTake = false;
            int i = 0;
            switch (i)
            {
                case 0: //全部
                    isTake = true;
                    break;
                case 1: //长期医嘱
                    if (order.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZCQ)
                    {
                        isTake = true;
                    }
                    break;
                case 2: //临时医嘱
                    if (order.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLS)
                    {
                        isTake = true;
                    }
                    break;
                case 3: //出带医嘱
                    if (order.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY)
                    {
                        isTake = true;
                    }
                    break;
            }
            return isTake;
        }

        /// <summary>
        /// Same pattern with the selector fixed at 0. In the other cases, 1 to 3 test raw
        /// execute-type values and 6 to 11 test single status codes: 0 新开, 1 提交, 5 转抄, 2 执行, -1 作废,
        /// 7 退回. These match the labels written by m_objGetDataViewRow.
        /// </summary>
        private bool m_blGetState(clsBIHOrder order)
        {
            bool isTake = false;
            int i = 0;
            switch (i)
            {
                case 0://全部
                    isTake = true;
                    break;
                case 1://长嘱
                    if (order.m_intExecuteType == 1)
                    {
                        isTake = true;
                    }
                    break;
                case 2://临嘱
                    if (order.m_intExecuteType == 2)
                    {
                        isTake = true;
                    }
                    break;
                case 3://带药医嘱
                    if (order.m_intExecuteType == 3)
                    {
                        isTake = true;
                    }
                    break;
                case 4://有效医嘱
                    // Because && binds tighter than ||, statuses 0 and 1 pass regardless of stop
                    // date. The stop-date test applies only to long-term orders outside statuses
                    // 3, -1 and 6. A stop date of DateTime.MinValue counts as not stopped.
                    if ((order.m_intStatus == 0 || order.m_intStatus == 1)
                        || (order.m_intExecuteType == 1 && order.m_intStatus != 3 && order.m_intStatus != -1 && order.m_intStatus != 6)
                        && (order.m_dtStopdate > System.DateTime.Now || order.m_dtStopdate == DateTime.MinValue))
                    {
                        isTake = true;
                    }
                    break;
                case 5://无效医嘱
                    // Long-term orders count as invalid when stopped (3), audit-stopped (6) or
                    // past a real stop date; MinValue is treated as no stop date here too.
                    if (order.m_intExecuteType == 1 && (order.m_intStatus == 6 || order.m_intStatus == 3 || (order.m_dtStopdate < System.DateTime.Now && order.m_dtStopdate != DateTime.MinValue)))
                    {
                        isTake = true;
                    }
                    break;
                case 6://新开
                    if (order.m_intStatus == 0)
                    {
                        isTake = true;
                    }
                    break;
                case 7://提交
                    if (order.m_intStatus == 1)
                    {
                        isTake = true;
                    }
                    break;
                case 8://转抄
                    if (order.m_intStatus == 5)
                    {
                        isTake = true;
                    }
                    break;
                case 9://执行
                    if (order.m_intStatus == 2)
                    {
                        isTake = true;
                    }
                    break;
                case 10://作废
                    if (order.m_intStatus == -1)
                    {
                        isTake = true;
                    }
                    break;
                case 11://退回
                    if (order.m_intStatus == 7)
                    {
                        isTake = true;
                    }
                    break;
            }
            return isTake;

        }

        /// <summary>
        /// Fills one order-grid row, pulling per-category display switches from m_htOrderCate and
        /// special IDs from m_objSpecateVo. The name cell is assembled late from the dosage, usage
        /// and frequency cells written earlier, so every path must set those cells first. The order
        /// is stored in objRow.Tag, which merging, colouring, editing and sending all read back.
        /// </summary>
        public void m_objGetDataViewRow(clsBIHOrder objOrder, DataGridViewRow objRow, int m_intNo)
        {
            decimal PackQTY;
            PackQTY = new decimal(0);
            objRow.Cells["dtv_NO"].Value = m_intNo;
            //获取医嘱显示类型;

            clsT_aid_bih_ordercate_VO objOrderCate = null;
            if (m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))
            {
                objOrderCate = this.m_htOrderCate[objOrder.m_strOrderDicCateID];
            }
            // An order with no known category and a positive m_intTYPE_INT gets only its name,
            // aligned bottom-centre, plus its Tag. All other cells stay unset and the method
            // returns early.
            if (objOrderCate == null && objOrder.m_intTYPE_INT > 0)
            {
                objRow.Cells["dtv_Name"].Value = objOrder.m_strName.ToString();
                objRow.Cells["dtv_Name"].Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                objRow.Tag = objOrder;
                return;
            }

            //如果是长期医嘱
            if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZCQ)
            {
                // The recipe number gets a leading space and is shown only for long-term orders.
                // m_mthRefreshSameReqNoColor later blanks it on follow-on rows of the same recipe.
                objRow.Cells["dtv_RecipeNo"].Value = " " + objOrder.m_intRecipenNo2.ToString();
            }
            // Part name takes priority over sample name, and with both IDs blank the method cell
            // is left as it is. Trim needs both IDs to be non-null.
            if (objOrder.m_strPARTID_VCHR.Trim().Equals("") == false)
            {
                objRow.Cells["dtv_method"].Value = objOrder.m_strPARTNAME_VCHR;
            }
            else if (objOrder.m_strSAMPLEID_VCHR.Trim().Equals("") == false)
            {
                objRow.Cells["dtv_method"].Value = objOrder.m_strSAMPLEName_VCHR;
            }
            // DateTime.Parse throws on a null or non-date audit timestamp, so that string must
            // hold a parseable date for every order that reaches this line.
            objRow.Cells["confirm_dat"].Value = this.DateTimeToCutYearDateString(System.DateTime.Parse(objOrder.m_strASSESSORFOREXEC_DAT));
            objRow.Cells["dtv_StartDate"].Value = this.DateTimeToString(objOrder.m_dtExecutedate);
            objRow.Cells["dtv_Stoper"].Value = objOrder.m_strStoper;
            objRow.Cells["ASSESSORFORSTOP_CHR"].Value = objOrder.m_strASSESSORFORSTOP_CHR;
            objRow.Cells["dtv_FinishDate"].Value = this.DateTimeToCutYearDateString(objOrder.m_dtFinishDate);
            objRow.Cells["dtv_REMARK"].Value = objOrder.m_strREMARK_VCHR;
            // Rate type 0 shows 否, 1 shows 是 and 2 shows blank; any other value leaves the cell
            // untouched.
            switch (objOrder.m_intRateType)
            {
                case 0:
                    objRow.Cells["RATETYPE_INT"].Value = "否";
                    break;
                case 1:
                    objRow.Cells["RATETYPE_INT"].Value = "是";
                    break;
                case 2:
                    objRow.Cells["RATETYPE_INT"].Value = "";
                    break;
            }
            objRow.Cells["ASSESSORFOREXEC_CHR"].Value = objOrder.m_strASSESSORFOREXEC_CHR;
            objRow.Cells["CREATEDATE_DAT"].Value = this.DateTimeToString(objOrder.m_dtCreatedate);
            objRow.Cells["m_dtPOSTDATE_DAT"].Value = this.DateTimeToCutYearDateString(objOrder.m_dtPostdate);
            objRow.Cells["m_dtStartDate"].Value = this.DateTimeToCutYearDateString(objOrder.m_dtStartDate);
            //显示字段设置
            string ss = "";
            // Skin-test suffix applies only when m_intISNEEDFEEL is 1: FEEL 1 gives AST(-) and
            // FEEL 2 gives AST(+). FEEL 0 or any other value adds nothing.
            if (objOrder.m_intISNEEDFEEL == 1)
            {
                switch (objOrder.m_intFEEL_INT)
                {
                    case 0:
                        ss = string.Empty;
                        break;
                    case 1:
                        ss = " AST(-) ";
                        break;
                    case 2:
                        ss = " AST(+) ";
                        break;
                }
            }
            if (objOrderCate != null)
            {
                // Writes the category view name onto the order object itself, and the
                // viewname_vchr cell reads it from there further down.
                objOrder.m_strOrderDicCateName = objOrderCate.m_strVIEWNAME_VCHR;
                // Dosage is shown only when all three conditions hold: the order's frequency
                // differs from the special CONFREQID, the category enables dosage display, and the
                // dosage is positive. For example, 0.5 with unit g renders as 0.5g with no space.
                if (!objOrder.m_strExecFreqID.Trim().Equals(this.m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
                {
                    if (objOrderCate.m_intDOSAGEVIEWTYPE == 1)
                    {
                        if (objOrder.m_dmlDosage > 0)
                        {
                            objRow.Cells["dtv_Dosage"].Value = objOrder.m_dmlDosage.ToString() + objOrder.m_strDosageUnit;
                        }
                        else
                        {
                            objRow.Cells["dtv_Dosage"].Value = "";
                        }
                    }
                    else
                    {
                        objRow.Cells["dtv_Dosage"].Value = "";
                    }
                }
                else
                {
                    objRow.Cells["dtv_Dosage"].Value = "";
                }

                // Usage follows the same CONFREQID exclusion first, then the category's usage
                // switch.
                if (!objOrder.m_strExecFreqID.Trim().Equals(this.m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
                {
                    if (objOrderCate.m_intUSAGEVIEWTYPE == 1)
                    {
                        objRow.Cells["dtv_UseType"].Value = objOrder.m_strDosetypeName;
                    }
                    else
                    {
                        objRow.Cells["dtv_UseType"].Value = "";
                    }
                }
                else
                {
                    objRow.Cells["dtv_UseType"].Value = "";
                }
                // Long-term orders show frequency if the category enables it or the order has
                // CHARGE_INT 1. Other execute types depend on CHARGE_INT alone.
                if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZCQ)
                {
                    if (objOrderCate.m_intExecuFrenquenceType == 1)
                    {
                        objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                    }
                    else
                    {
                        if (objOrder.m_intCHARGE_INT == 1)
                        {
                            objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                        }
                        else
                        {
                            objRow.Cells["dtv_Freq"].Value = "";
                        }
                    }
                }
                else
                {
                    if (objOrder.m_intCHARGE_INT == 1)
                    {
                        objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                    }
                    else
                    {
                        objRow.Cells["dtv_Freq"].Value = "";
                    }
                }

                // Attach times feed PackQTY, an extra quantity added to m_dmlGet in the total
                // cell. For example, one-use 2 with attach times 3 gives 6, so a get of 10 totals
                // 16. Without the category switch the extra is 0.
                if (objOrderCate.m_intAPPENDVIEWTYPE_INT == 1)
                {
                    objRow.Cells["ATTACHTIMES_INT"].Value = objOrder.m_intATTACHTIMES_INT;
                    PackQTY = objOrder.m_dmlOneUse * objOrder.m_intATTACHTIMES_INT;
                }
                else
                {
                    objRow.Cells["ATTACHTIMES_INT"].Value = "";
                    PackQTY = 0;
                }

                // The get quantity is shown with a space before its unit, and only when it is
                // positive and enabled by the category.
                if (objOrderCate.m_intQTYVIEWTYPE_INT == 1)
                {
                    if (objOrder.m_dmlGet > 0)
                    {
                        objRow.Cells["dtv_Get"].Value = objOrder.m_dmlGet.ToString() + " " + objOrder.m_strGetunit;
                    }
                    else
                    {
                        objRow.Cells["dtv_Get"].Value = "";
                    }
                }
                else
                {
                    objRow.Cells["dtv_Get"].Value = "";
                }
            }
            else
            {
                // With no category, the five cells are set to empty strings so the name
                // concatenation below can call ToString on them.
                objRow.Cells["dtv_Dosage"].Value = "";
                objRow.Cells["dtv_Freq"].Value = "";
                objRow.Cells["dtv_UseType"].Value = "";
                objRow.Cells["ATTACHTIMES_INT"].Value = "";
                objRow.Cells["dtv_Get"].Value = "";
            }


            String OUTGETMEDDAYS = "";
            // Orders in the MID_MEDICINE category count days with 服: 7 days and a total of 16 give
            // 7服共16 followed by the unit. This branch does not write dtv_OUTGETMEDDAYS_INT.
            if (objOrder.m_strOrderDicCateID.Equals(this.m_objSpecateVo.m_strMID_MEDICINE_CHR))
            {
                objRow.Cells["dtv_sum"].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "服共" + System.Convert.ToString(objOrder.m_dmlGet + PackQTY) + objOrder.m_strGetunit;
                OUTGETMEDDAYS = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "服";
            }
            else
            {
                // Discharge-medicine orders use 天 for the same day count. All other orders show
                // only 共 and the total, with an empty day suffix.
                if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY)
                {
                    objRow.Cells["dtv_sum"].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天共" + System.Convert.ToString(objOrder.m_dmlGet + PackQTY) + objOrder.m_strGetunit;
                    OUTGETMEDDAYS = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天";
                }
                else
                {
                    objRow.Cells["dtv_sum"].Value ="共"+ System.Convert.ToString(objOrder.m_dmlGet + PackQTY) + objOrder.m_strGetunit;
                    OUTGETMEDDAYS = "";
                }
                objRow.Cells["dtv_OUTGETMEDDAYS_INT"].Value = OUTGETMEDDAYS;
            }

            // Builds the display name from the cells already written, so it reflects the category
            // and frequency rules above: name, dosage, usage, frequency, skin-test text, then day
            // count.
            objRow.Cells["dtv_Name"].Value = objOrder.m_strName + " " + objRow.Cells["dtv_Dosage"].Value.ToString()
                                            + " " + objRow.Cells["dtv_UseType"].Value.ToString()
                                            + " " + objRow.Cells["dtv_Freq"].Value.ToString() + ss + " " + OUTGETMEDDAYS;
            if (objOrderCate != null)
            {
                // Rows whose category view name is 文字医嘱 are indented by three spaces.
                if (objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim() == "文字医嘱")
                {
                    objRow.Cells["dtv_Name"].Value = "   " + objRow.Cells["dtv_Name"].Value.ToString();
                }
            }
            objRow.Cells["ZalranexTypeName"].Value = objOrder.m_strZalranexTypeName;
            objRow.Cells["dtv_DOCTOR_VCHR"].Value = objOrder.m_strDOCTOR_VCHR;
            objRow.Cells["dtv_CREATEAREA_Name"].Value = objOrder.m_strCREATEAREA_Name;
            objRow.Cells["dtv_DELETERNAME_VCHR"].Value = objOrder.m_strDELETERNAME_VCHR;
            objRow.Cells["dtv_DELETE_DAT"].Value = objOrder.m_strDELETE_DAT;
            objRow.Cells["dtv_ChangedID"].Value = objOrder.m_strChangedName_CHR;
            objRow.Cells["dtv_ChangedDate"].Value = this.DateTimeToString(objOrder.m_dtChanged_DAT);
            // Execute type label: IPGZCQ gives 长期, IPGZLS gives 临时, IPGZLSCYDY gives 带药, and
            // anything else is blank.
            if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZCQ)
            {
                objRow.Cells["dtv_ExecuteType"].Value = "长期";
            }
            else if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLS)
            {
                objRow.Cells["dtv_ExecuteType"].Value = "临时";
            }
            else if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY)
            {
                objRow.Cells["dtv_ExecuteType"].Value = "带药";
            }
            else
            {
                objRow.Cells["dtv_ExecuteType"].Value = "";
            }
            objRow.Cells["viewname_vchr"].Value = objOrder.m_strOrderDicCateName.ToString().Trim();
            // Status codes map to the same labels m_blGetState filters on; 4 重整 has no filter case
            // there.
            switch (objOrder.m_intStatus)
            {
                case -1:
                    objRow.Cells["STATUS_INT"].Value = "作废";
                    break;
                case 0:
                    objRow.Cells["STATUS_INT"].Value = "新开";
                    break;
                case 1:
                    objRow.Cells["STATUS_INT"].Value = "提交";
                    break;
                case 2:
                    objRow.Cells["STATUS_INT"].Value = "执行";
                    break;
                case 3:
                    objRow.Cells["STATUS_INT"].Value = "停止";
                    break;
                case 4:
                    objRow.Cells["STATUS_INT"].Value = "重整";
                    break;
                case 5:
                    objRow.Cells["STATUS_INT"].Value = "转抄";
                    break;
                case 6:
                    objRow.Cells["STATUS_INT"].Value = "审核停止";
                    break;
                case 7:
                    objRow.Cells["STATUS_INT"].Value = "退回";
                    break;
                default:
                    objRow.Cells["STATUS_INT"].Value = "";
                    break;
            }

            objRow.Cells["CREATOR_CHR"].Value = objOrder.m_strCreator;
            objRow.Cells["dtv_Executor"].Value = objOrder.m_strExecutor;
            // The Tag is set last; the merge and colour passes cast every row's Tag to
            // clsBIHOrder.
            objRow.Tag = objOrder;
        }
        /// <summary>
        /// Variant of m_mthRefreshSameReqNoColor that blanks usage on every follow-on row and
        /// rebuilds the name from name, dosage and skin-test text only. It colours stopped or
        /// executed orders red and gives voided orders no colour.
        /// </summary>
        public void m_mthRefreshSameReqNoColor2() 
        {
            // Starts at 1 so each row is compared with the one above; a grid of 0 or 1 rows skips
            // the loop.
            for (int i = 1; i < this.m_objViewer.m_dtvOrder.Rows.Count; i++)
            {
                clsBIHOrder prevorder = (clsBIHOrder)this.m_objViewer.m_dtvOrder.Rows[i - 1].Tag;
                // Despite its name, preRow is the current row i; the previous row is only read
                // through its Tag.
                DataGridViewRow preRow = this.m_objViewer.m_dtvOrder.Rows[i];
                if (prevorder.m_intRecipenNo == ((clsBIHOrder)this.m_objViewer.m_dtvOrder.Rows[i].Tag).m_intRecipenNo)
                {
                    preRow.Cells["dtv_RecipeNo"].Value = "";
                    preRow.Cells["dtv_ExecuteType"].Value = "";
                    preRow.Cells["m_dtPOSTDATE_DAT"].Value = "";
                    preRow.Cells["CREATOR_CHR"].Value = "";
                    preRow.Cells["ASSESSORFOREXEC_CHR"].Value = "";
                    preRow.Cells["dtv_UseType"].Value = "";

                    preRow.Cells["dtv_Freq"].Value = "";
                    preRow.Cells["dtv_FinishDate"].Value = "";
                    preRow.Cells["dtv_Stoper"].Value = "";
                    preRow.Cells["ATTACHTIMES_INT"].Value = "";
                    preRow.Cells["STATUS_INT"].Value = "";
                    preRow.Cells["dtv_StartDate"].Value = "";
                    preRow.Cells["dtv_Executor"].Value = "";
                    preRow.Cells["dtv_DELETE_DAT"].Value = "";
                    preRow.Cells["dtv_DELETE_DAT"].Value = "";

                    preRow.Cells["dtv_DELETERNAME_VCHR"].Value = "";
                    string ss = "";
                    if (((clsBIHOrder)preRow.Tag).m_intISNEEDFEEL == 1)
                    {
                        switch (((clsBIHOrder)preRow.Tag).m_intFEEL_INT)
                        {
                            case 0:
                                ss = string.Empty;
                                break;
                            case 1:
                                ss = " AST(-) ";
                                break;
                            case 2:
                                ss = " AST(+) ";
                                break;
                        }
                    }
                    preRow.Cells["dtv_Name"].Value = ((clsBIHOrder)preRow.Tag).m_strName + " " + preRow.Cells["dtv_Dosage"].Value.ToString() + "  " + ss;
                }


                if ((prevorder.m_intStatus == 3)
                    || (prevorder.m_intStatus == 6)
                    || (prevorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLS && prevorder.m_intStatus == 2)
                    || (prevorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY && prevorder.m_intStatus == 2))
                {
                    this.m_objViewer.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
            //取最后一行医嘱的状态
            if (this.m_objViewer.m_dtvOrder.RowCount > 0)
            {
                clsBIHOrder objorder = (clsBIHOrder)this.m_objViewer.m_dtvOrder.Rows[this.m_objViewer.m_dtvOrder.RowCount - 1].Tag;
                if ((objorder.m_intStatus == 3)
                    || (objorder.m_intStatus == 6)
                    || (objorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLS && objorder.m_intStatus == 2)
                    || (objorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY && objorder.m_intStatus == 2))
                {
                    this.m_objViewer.m_dtvOrder.Rows[this.m_objViewer.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Runs after binding. For each pair of adjacent rows with the same m_intRecipenNo, it
        /// blanks the shared columns on the lower row so a recipe group reads as one block, then
        /// colours rows by the status in their Tags. Comparisons use Tag objects, not cell text, so
        /// blanking one row does not affect the next comparison. Only consecutive rows merge, so
        /// grouping depends on the order the service returned.
        /// </summary>
        public void m_mthRefreshSameReqNoColor()
        {
            for (int i = 1; i < this.m_objViewer.m_dtvOrder.Rows.Count; i++)
            {
                clsBIHOrder prevorder = (clsBIHOrder)this.m_objViewer.m_dtvOrder.Rows[i - 1].Tag;
                DataGridViewRow preRow = this.m_objViewer.m_dtvOrder.Rows[i];
                if (prevorder.m_intRecipenNo == ((clsBIHOrder)this.m_objViewer.m_dtvOrder.Rows[i].Tag).m_intRecipenNo)
                {
                    preRow.Cells["dtv_RecipeNo"].Value = "";
                    preRow.Cells["dtv_ExecuteType"].Value = "";
                    preRow.Cells["m_dtPOSTDATE_DAT"].Value = "";
                    preRow.Cells["CREATOR_CHR"].Value = "";
                    preRow.Cells["ASSESSORFOREXEC_CHR"].Value = "";
                    // MID_MEDICINE follow-on rows keep their usage text and lose their remark;
                    // other follow-on rows lose their usage.
                    if (this.m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim().Equals(((clsBIHOrder)preRow.Tag).m_strOrderDicCateID))
                    {
                        preRow.Cells["dtv_UseType"].Value = ((clsBIHOrder)preRow.Tag).m_strDosetypeName;
                        preRow.Cells["dtv_REMARK"].Value = "";

                    }
                    else
                    {
                        preRow.Cells["dtv_UseType"].Value = "";
                    }
                    preRow.Cells["dtv_Freq"].Value = "";
                    preRow.Cells["dtv_FinishDate"].Value = "";
                    preRow.Cells["dtv_Stoper"].Value = "";
                    preRow.Cells["ATTACHTIMES_INT"].Value = "";
                    preRow.Cells["STATUS_INT"].Value = "";
                    preRow.Cells["dtv_StartDate"].Value = "";
                    preRow.Cells["dtv_Executor"].Value = "";
                    preRow.Cells["dtv_DELETE_DAT"].Value = "";
                    preRow.Cells["dtv_DELETE_DAT"].Value = "";

                    preRow.Cells["dtv_DELETERNAME_VCHR"].Value = "";
                    string ss = "";
                    if (((clsBIHOrder)preRow.Tag).m_intISNEEDFEEL == 1)
                    {
                        switch (((clsBIHOrder)preRow.Tag).m_intFEEL_INT)
                        {
                            case 0:
                                ss = string.Empty;
                                break;
                            case 1:
                                ss = " AST(-) ";
                                break;
                            case 2:
                                ss = " AST(+) ";
                                break;
                        }
                    }
                    // Rebuilds the follow-on name without frequency or day text. dtv_Dosage must
                    // hold a non-null value here, and m_objGetDataViewRow sets one on every path
                    // that does not return early.
                    preRow.Cells["dtv_Name"].Value = ((clsBIHOrder)preRow.Tag).m_strName + " " + preRow.Cells["dtv_Dosage"].Value.ToString() + "  " + preRow.Cells["dtv_UseType"].Value.ToString() + " " + ss;
                }

                // Red marks stopped (3) or audit-stopped (6) orders, and temporary or discharge
                // orders already executed (2). Voided (-1) rows get FromArgb(255, 100, 255). The
                // loop colours row i-1, so the last row is handled after it.
                if ((prevorder.m_intStatus == 3)
                    || (prevorder.m_intStatus == 6)
                    || (prevorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLS && prevorder.m_intStatus == 2)
                    || (prevorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY && prevorder.m_intStatus == 2))
                {
                    this.m_objViewer.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
                else if (prevorder.m_intStatus == -1)
                {
                    this.m_objViewer.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 100, 255);
                }
            }
            //取最后一行医嘱的状态
            if (this.m_objViewer.m_dtvOrder.RowCount > 0)
            {
                clsBIHOrder objorder = (clsBIHOrder)this.m_objViewer.m_dtvOrder.Rows[this.m_objViewer.m_dtvOrder.RowCount - 1].Tag;
                if ((objorder.m_intStatus == 3)
                    || (objorder.m_intStatus == 6)
                    || (objorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLS && objorder.m_intStatus == 2)
                    || (objorder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY && objorder.m_intStatus == 2))
                {
                    this.m_objViewer.m_dtvOrder.Rows[this.m_objViewer.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
                else if (objorder.m_intStatus == -1)
                {
                    this.m_objViewer.m_dtvOrder.Rows[this.m_objViewer.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 100, 255);
                }
            }
        }
        /// <summary>
        /// Alternate row renderer with a fixed height of 20. It omits the confirm date and the
        /// PackQTY extra. For execute type 3 the total is get times days, so 2 times 7 gives 7天共14
        /// plus the unit, and the day cell shows the days; other types leave both cells blank. The
        /// display name ends with the skin-test text and has no day count.
        /// </summary>
        public void m_objGetDataViewRow2(clsBIHOrder objOrder, DataGridViewRow objRow, int m_intNo)
        {

            objRow.Height = 20;
            objRow.Cells["dtv_NO"].Value = m_intNo;
            //获取医嘱显示类型;

            clsT_aid_bih_ordercate_VO objOrderCate = null;
            if (m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))
            {
                objOrderCate = this.m_htOrderCate[objOrder.m_strOrderDicCateID];
            }
            if (objOrderCate == null && objOrder.m_intTYPE_INT > 0)
            {
                objRow.Cells["dtv_Name"].Value = objOrder.m_strName.ToString();
                objRow.Cells["dtv_Name"].Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                objRow.Tag = objOrder;
                return;
            }

            //如果是长期医嘱
            if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZCQ)
            {
                objRow.Cells["dtv_RecipeNo"].Value = " " + objOrder.m_intRecipenNo2.ToString();
            }
            if (objOrder.m_strPARTID_VCHR.Trim().Equals("") == false)
            {
                objRow.Cells["dtv_method"].Value = objOrder.m_strPARTNAME_VCHR;
            }
            else if (objOrder.m_strSAMPLEID_VCHR.Trim().Equals("") == false)
            {
                objRow.Cells["dtv_method"].Value = objOrder.m_strSAMPLEName_VCHR;
            }
            if (objOrder.m_intExecuteType == 3)
            {
                objRow.Cells["dtv_sum"].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天共" + System.Convert.ToString(objOrder.m_dmlGet * objOrder.m_intOUTGETMEDDAYS_INT) + objOrder.m_strGetunit;

            }
            else
            {
                objRow.Cells["dtv_sum"].Value = "";
            }
            objRow.Cells["dtv_StartDate"].Value = this.DateTimeToString(objOrder.m_dtExecutedate);
            objRow.Cells["dtv_Stoper"].Value = objOrder.m_strStoper;
            objRow.Cells["ASSESSORFORSTOP_CHR"].Value = objOrder.m_strASSESSORFORSTOP_CHR;
            objRow.Cells["dtv_FinishDate"].Value = this.DateTimeToCutYearDateString(objOrder.m_dtFinishDate);
            objRow.Cells["dtv_REMARK"].Value = objOrder.m_strREMARK_VCHR;
            switch (objOrder.m_intRateType)
            {
                case 0:
                    objRow.Cells["RATETYPE_INT"].Value = "否";
                    break;
                case 1:
                    objRow.Cells["RATETYPE_INT"].Value = "是";
                    break;
                case 2:
                    objRow.Cells["RATETYPE_INT"].Value = "";
                    break;
            }
            objRow.Cells["ASSESSORFOREXEC_CHR"].Value = objOrder.m_strASSESSORFOREXEC_CHR;
            objRow.Cells["CREATEDATE_DAT"].Value = this.DateTimeToString(objOrder.m_dtCreatedate);
            objRow.Cells["m_dtPOSTDATE_DAT"].Value = this.DateTimeToCutYearDateString(objOrder.m_dtPostdate);
            objRow.Cells["m_dtStartDate"].Value = this.DateTimeToCutYearDateString(objOrder.m_dtStartDate);
            //显示字段设置
            string ss = "";
            if (objOrder.m_intISNEEDFEEL == 1)
            {
                switch (objOrder.m_intFEEL_INT)
                {
                    case 0:
                        ss = string.Empty;
                        break;
                    case 1:
                        ss = " AST(-) ";
                        break;
                    case 2:
                        ss = " AST(+) ";
                        break;
                }
            }
            if (objOrderCate != null)
            {
                objOrder.m_strOrderDicCateName = objOrderCate.m_strVIEWNAME_VCHR;
                if (!objOrder.m_strExecFreqID.Trim().Equals(this.m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
                {
                    if (objOrderCate.m_intDOSAGEVIEWTYPE == 1)
                    {
                        if (objOrder.m_dmlDosage > 0)
                        {
                            objRow.Cells["dtv_Dosage"].Value = objOrder.m_dmlDosage.ToString() + objOrder.m_strDosageUnit;
                        }
                        else
                        {
                            objRow.Cells["dtv_Dosage"].Value = "";
                        }
                    }
                    else
                    {
                        objRow.Cells["dtv_Dosage"].Value = "";
                    }
                }
                else
                {
                    objRow.Cells["dtv_Dosage"].Value = "";
                }

                if (!objOrder.m_strExecFreqID.Trim().Equals(this.m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
                {
                    if (objOrderCate.m_intUSAGEVIEWTYPE == 1)
                    {
                        objRow.Cells["dtv_UseType"].Value = objOrder.m_strDosetypeName;
                    }
                    else
                    {
                        objRow.Cells["dtv_UseType"].Value = "";
                    }
                }
                else
                {
                    objRow.Cells["dtv_UseType"].Value = "";
                }
                if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZCQ)
                {
                    if (objOrderCate.m_intExecuFrenquenceType == 1)
                    {
                        objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                    }
                    else
                    {
                        if (objOrder.m_intCHARGE_INT == 1)
                        {
                            objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                        }
                        else
                        {
                            objRow.Cells["dtv_Freq"].Value = "";
                        }
                    }
                }
                else
                {
                    if (objOrder.m_intCHARGE_INT == 1)
                    {
                        objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                    }
                    else
                    {
                        objRow.Cells["dtv_Freq"].Value = "";
                    }
                }

                if (objOrderCate.m_intAPPENDVIEWTYPE_INT == 1)
                {
                    objRow.Cells["ATTACHTIMES_INT"].Value = objOrder.m_intATTACHTIMES_INT;
                }
                else
                {
                    objRow.Cells["ATTACHTIMES_INT"].Value = "";
                }

                if (objOrderCate.m_intQTYVIEWTYPE_INT == 1)
                {
                    if (objOrder.m_dmlGet > 0)
                    {
                        objRow.Cells["dtv_Get"].Value = objOrder.m_dmlGet.ToString() + " " + objOrder.m_strGetunit;
                    }
                    else
                    {
                        objRow.Cells["dtv_Get"].Value = "";
                    }
                }
                else
                {
                    objRow.Cells["dtv_Get"].Value = "";
                }
            }
            else
            {
                objRow.Cells["dtv_Dosage"].Value = "";
                objRow.Cells["dtv_Freq"].Value = "";
                objRow.Cells["dtv_UseType"].Value = "";
                objRow.Cells["ATTACHTIMES_INT"].Value = "";
                objRow.Cells["dtv_Get"].Value = "";
            }

            objRow.Cells["dtv_Name"].Value = objOrder.m_strName + " " + objRow.Cells["dtv_Dosage"].Value.ToString()
                                            + " " + objRow.Cells["dtv_UseType"].Value.ToString()
                                            + " " + objRow.Cells["dtv_Freq"].Value.ToString() + ss;
            if (objOrderCate != null)
            {
                if (objOrderCate.m_strVIEWNAME_VCHR.ToString().Trim() == "文字医嘱")
                {
                    objRow.Cells["dtv_Name"].Value = "   " + objRow.Cells["dtv_Name"].Value.ToString();
                }
            }
            objRow.Cells["ZalranexTypeName"].Value = objOrder.m_strZalranexTypeName;
            objRow.Cells["dtv_DOCTOR_VCHR"].Value = objOrder.m_strDOCTOR_VCHR;
            objRow.Cells["dtv_CREATEAREA_Name"].Value = objOrder.m_strCREATEAREA_Name;
            objRow.Cells["dtv_DELETERNAME_VCHR"].Value = objOrder.m_strDELETERNAME_VCHR;
            objRow.Cells["dtv_DELETE_DAT"].Value = objOrder.m_strDELETE_DAT;
            objRow.Cells["dtv_ChangedID"].Value = objOrder.m_strChangedName_CHR;
            objRow.Cells["dtv_ChangedDate"].Value = this.DateTimeToString(objOrder.m_dtChanged_DAT);
            if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZCQ)
            {
                objRow.Cells["dtv_ExecuteType"].Value = "长期";
            }
            else if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLS)
            {
                objRow.Cells["dtv_ExecuteType"].Value = "临时";
            }
            else if (objOrder.m_intExecuteType == (int)emuBIHOrderExecuteType.IPGZLSCYDY)
            {
                objRow.Cells["dtv_ExecuteType"].Value = "带药";
            }
            else
            {
                objRow.Cells["dtv_ExecuteType"].Value = "";
            }
            if (objOrder.m_intExecuteType == 3)
            {
                objRow.Cells["dtv_OUTGETMEDDAYS_INT"].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天";
            }
            else
            {
                objRow.Cells["dtv_OUTGETMEDDAYS_INT"].Value = "";
            }
            objRow.Cells["viewname_vchr"].Value = objOrder.m_strOrderDicCateName.ToString().Trim();
            switch (objOrder.m_intStatus)
            {
                case -1:
                    objRow.Cells["STATUS_INT"].Value = "作废";
                    break;
                case 0:
                    objRow.Cells["STATUS_INT"].Value = "新开";
                    break;
                case 1:
                    objRow.Cells["STATUS_INT"].Value = "提交";
                    break;
                case 2:
                    objRow.Cells["STATUS_INT"].Value = "执行";
                    break;
                case 3:
                    objRow.Cells["STATUS_INT"].Value = "停止";
                    break;
                case 4:
                    objRow.Cells["STATUS_INT"].Value = "重整";
                    break;
                case 5:
                    objRow.Cells["STATUS_INT"].Value = "转抄";
                    break;
                case 6:
                    objRow.Cells["STATUS_INT"].Value = "审核停止";
                    break;
                case 7:
                    objRow.Cells["STATUS_INT"].Value = "退回";
                    break;
                default:
                    objRow.Cells["STATUS_INT"].Value = "";
                    break;
            }

            objRow.Cells["CREATOR_CHR"].Value = objOrder.m_strCreator;
            objRow.Cells["dtv_Executor"].Value = objOrder.m_strExecutor;
            objRow.Tag = objOrder;

        }

        //剔除重复项
        private void DelItems(ref clsT_aid_bih_ordercate_VO[] p_objItemArr)
        {
            // Keeps the first occurrence of each view name in input order, then replaces the
            // caller's array through ref with new VOs carrying only m_strVIEWNAME_VCHR; every
            // other field of the originals is dropped. For example, names A, B, A give a
            // two-element array A, B.
            ArrayList arrTmp = new ArrayList();
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (!arrTmp.Contains(p_objItemArr[i].m_strVIEWNAME_VCHR))
                {
                    arrTmp.Add(p_objItemArr[i].m_strVIEWNAME_VCHR);
                }
            }
            p_objItemArr = new clsT_aid_bih_ordercate_VO[arrTmp.Count];
            for (int j = 0; j < arrTmp.Count; j++)
            {
                p_objItemArr[j] = new clsT_aid_bih_ordercate_VO();
                p_objItemArr[j].m_strVIEWNAME_VCHR = arrTmp[j].ToString();
            }
        }

        /// <summary>
        /// This helper and DateTimeToShortDateString both return yy-MM-dd HH:mm. All three date
        /// helpers map any time on DateTime.MinValue's date to an empty string, so unset dates show
        /// blank.
        /// </summary>
        private string DateTimeToString(DateTime dtValue)
        {
            if (dtValue.Date == DateTime.MinValue) return "";
            return dtValue.ToString("yy-MM-dd HH:mm");
        }

        private string DateTimeToShortDateString(DateTime dtValue)
        {
            if (dtValue.Date == DateTime.MinValue) return "";
            return dtValue.ToString("yy-MM-dd HH:mm");
        }

        /// <summary>
        /// Same blank rule, but the year is dropped: MM-dd HH:mm.
        /// </summary>
        private string DateTimeToCutYearDateString(DateTime dtValue)
        {
            if (dtValue.Date == DateTime.MinValue) return "";
            return dtValue.ToString("MM-dd HH:mm");
        }

        /// <summary>
        /// Reloads m_objSpecateVo alone; the service return code is ignored.
        /// </summary>
        private void m_LoadGetSPECORDERCATE()
        {
            long returnValue = 0;
            returnValue = this.m_objSvc.m_lngGetSpecorderCateBySp(out m_objSpecateVo);
        }

        /// <summary>
        /// Must run after Set_GUI_Apperance and before LoadOrderList. A duplicate category ID makes
        /// Dictionary.Add throw, and a null category array throws on Length. int.Parse throws if
        /// setting 1116 or 1024 is not an integer.
        /// </summary>
        public void m_mthInit()
        {
            long lngRes = m_objSvc.m_lngGetSpecorderCateBySp(out m_objSpecateVo);
            clsT_aid_bih_ordercate_VO[] objItemArr = null;
            lngRes = m_objSvc.m_lngGetAidOrderCate(out objItemArr);
            
            m_htOrderCate = new Dictionary<string, clsT_aid_bih_ordercate_VO>(objItemArr.Length);
            for (int i = 0; i < objItemArr.Length; i++)
            {
                m_htOrderCate.Add(objItemArr[i].m_strORDERCATEID_CHR, objItemArr[i]);
            }
            // Departments come from parameter 3050 for the ID in m_OblGlobalHjalriria, passed with
            // ';' to m_glsGettokenNoBlank.
            m_glstMedDept = clsBIHPublic.m_glsGettokenNoBlank(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3050", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
			// Restricts the patient picker to the user's own departments and to the logged-in
			// employee.
			this.m_objViewer.ucPatient.DeptRight = emuDeptRight.OnlyMyDept;
			this.m_objViewer.ucPatient.EmployeeID = this.m_objViewer.LoginInfo.m_strEmpID;
			this.m_intLimitPutTime = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1116", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
			// Setting 1024 selects the piece-quantity formula in m_mthReCalGet: 0 scales the
			// dosage before rounding, and any other value rounds each dose first.
			this.m_objViewer.m_intTypePControl = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
			this.m_strPutDetpID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3051", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
		}

		/// <summary>
		/// Fills dgvPatch with one order's dispensing records over a time window. Each record is
		/// paired with any existing supplementary record from dicPatient, looked up by order-exec
		/// ID.
		/// </summary>
		public void m_mthGetPutInfo(string p_strOrderID, string p_strRegID)
		{
			this.m_objViewer.Cursor = Cursors.WaitCursor;
			this.m_objViewer.dgvPatch.Rows.Clear();
			List<clsPatchOrder_VO> lstPatient = null;
			Dictionary<string, clsPatchOrder_VO> dicPatient = null;
			// Default window runs from the admission date to 23:59:59 of today on the local clock.
			DateTime dtmStartTime = Convert.ToDateTime(this.m_objViewer.ucPatient.BihPatient_VO.InHjalririaDate);
			DateTime dtmEndTime = DateTime.Parse((DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59"));
			// A non-zero limit anchors the end at 23:59:59 of the database's current day and
			// starts the window that many hours earlier; 72 gives a start at 23:59:59 three days
			// before.
			if (this.m_intLimitPutTime != 0)
			{
				clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
				dtmEndTime = DateTime.Parse((objCurrentTime.m_dtmDateTimeNowFromDB().ToString("yyyy-MM-dd") + " 23:59:59"));
				dtmStartTime = dtmEndTime.AddHours((double)(this.m_intLimitPutTime * -1));
			}
			long lngRes = this.m_objSvc.m_lngGetPutInfo(p_strOrderID, dtmStartTime, dtmEndTime, out lstPatient, out dicPatient);
			string[] strs = null;
			int i = 0;
			if (lstPatient == null || lstPatient.Count < 0)
			{
				this.m_objViewer.Cursor = Cursors.Default;
				return;
			}
			for (int j = 0; j < lstPatient.Count; j++)
			{
				i = 0;
				// Eleven columns in grid order: row number, put status, execute-type label,
				// medicine, exec date, department, unit price, amount, total, then the existing
				// supplementary amount and its put status. The last two stay null when there is no
				// existing record.
				strs = new string[11];
				strs[i++] = Convert.ToString((j + 1));
				strs[i++] = this.m_strGetPutStatus(lstPatient[j].m_intIsPut);
				// Execute type 1 gives 长嘱, 2 gives 临嘱, 3 gives 补次, 4 gives 出院带药, and any other
				// value gives 补发.
				if (lstPatient[j].m_intExecType == 1)
				{
					strs[i++] = "长嘱";
				}
				else if (lstPatient[j].m_intExecType == 2)
				{
					strs[i++] = "临嘱";
				}
				else if (lstPatient[j].m_intExecType == 3)
				{
					strs[i++] = "补次";
				}
				else if (lstPatient[j].m_intExecType == 4)
				{
					strs[i++] = "出院带药";
				}
				else
				{
					strs[i++] = "补发";
				}
				strs[i++] = lstPatient[j].m_strMedName;
				strs[i++] = lstPatient[j].m_dtmExecDate.ToString("yyyy-MM-dd");
				strs[i++] = lstPatient[j].m_strDeptName;
				strs[i++] = lstPatient[j].m_dclUnitPrice.ToString("0.00");
				strs[i++] = lstPatient[j].m_dclAmount.ToString("0.00");
				strs[i++] = lstPatient[j].m_dclTotolMoney.ToString("0.00");
				clsPatchOrder_VO status = null;
				if (dicPatient != null && dicPatient.ContainsKey(lstPatient[j].m_strOrderExecID))
				{
					status = dicPatient[lstPatient[j].m_strOrderExecID];
					strs[i++] = status.m_dclAmount.ToString();
					strs[i++] = this.m_strGetPutStatus(status.m_intIsPut);
				}
				int intRowIndex = this.m_objViewer.dgvPatch.Rows.Add(strs);
				// The row Tag holds the dispensing record used by m_mthEdit and m_mthSend.
				// Cells[0].Tag holds the existing supplementary record or null, and m_mthEdit will
				// not reopen a row where it is set.
				this.m_objViewer.dgvPatch.Rows[intRowIndex].Tag = lstPatient[j];
				this.m_objViewer.dgvPatch.Rows[intRowIndex].Cells[0].Tag = status;
			}
			this.m_objViewer.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Collects every dgvPatch row marked new (tag 0) or modified (tag -1) and validates its
		/// edited quantity. It builds a request for that row and for each other order sharing the
		/// selected order's recipe number, then submits all requests in one call. The first invalid
		/// row aborts with a message before anything is submitted.
		/// </summary>
		internal void m_mthSend()
		{
			// Needs at least one dispensing row, a tagged current row and a selected order row.
			if (this.m_objViewer.dgvPatch.Rows.Count < 1 || this.m_objViewer.dgvPatch.CurrentRow.Tag == null || this.m_objViewer.m_dtvOrder.SelectedRows.Count < 1)
			{
				return;
			}
			int intCountRow = this.m_objViewer.dgvPatch.Rows.Count;
			clsPatchOrder_VO objPatientCharge = null;
			List<clsOrgPChargeAmount> lstSend = new List<clsOrgPChargeAmount>(intCountRow);
			DateTime dtmExec_Date = DateTime.Now;
			for (int i = 0; i < intCountRow; i++)
			{
				objPatientCharge = this.m_objViewer.dgvPatch.Rows[i].Tag as clsPatchOrder_VO;
				// The exec date of the row being processed is reused below to fetch the matching
				// records of sibling orders.
				dtmExec_Date = objPatientCharge.m_dtmExecDate;
				if (this.m_objViewer.dgvPatch.Rows[i].Cells["colPatchStatus"].Tag != null)
				{
					// Status tags are compared as strings, so the int tags from m_mthEdit and the
					// put flag from m_mthAddItem both match when they are 0 or -1.
					if (string.Compare(this.m_objViewer.dgvPatch.Rows[i].Cells["colPatchStatus"].Tag.ToString(), "0") == 0 || string.Compare(this.m_objViewer.dgvPatch.Rows[i].Cells["colPatchStatus"].Tag.ToString(), "-1") == 0)
					{
						// Records already put (1) and records of exec type 5 are skipped without a
						// message.
						if (objPatientCharge.m_intIsPut != 1 && objPatientCharge.m_intExecType != 5)
						{
							// colEdit holds the computed new quantity. It must be non-blank,
							// numeric, positive and no greater than the record's current amount;
							// for example, 3 against an amount of 2 is rejected.
							if (this.m_objViewer.dgvPatch.Rows[i].Cells["colEdit"].Value.ToString() == "")
							{
								MessageBox.Show(string.Concat("第", Convert.ToString((i + 1)), "行数据有误，请重新编辑！"));
								return;
							}
							decimal dclAmount = new decimal(0);
							if (!decimal.TryParse(this.m_objViewer.dgvPatch.Rows[i].Cells["colEdit"].Value.ToString(), out dclAmount))
							{
								MessageBox.Show(string.Concat("第", Convert.ToString((i + 1)), "行数据有误，请重新编辑！"));
								return;
							}
							if (dclAmount > objPatientCharge.m_dclAmount)
							{
								MessageBox.Show(string.Concat("第", Convert.ToString((i + 1)), "行数据有误，补发数量不能大于当前数量。"));
								return;
							}
							if (dclAmount <= 0)
							{
								MessageBox.Show(string.Concat("第", Convert.ToString((i + 1)), "行数据有误，不能录入小于或等于0的数量。"));
								return;
							}
							clsOrgPChargeAmount patientCharge = new clsOrgPChargeAmount();
							clsBIHOrder order = this.m_objViewer.m_dtvOrder.CurrentRow.Tag as clsBIHOrder;
							patientCharge.m_strOrderExecID = objPatientCharge.m_strOrderExecID;
							patientCharge.m_strOrderID = objPatientCharge.m_strOrderID;
							patientCharge.m_dclAmount = objPatientCharge.m_dclAmount;
							patientCharge.m_dclNewAmount = dclAmount;
							patientCharge.m_intIPChargeFlag = objPatientCharge.m_intIPCharge;
							patientCharge.m_dclPACKQTY = objPatientCharge.m_dclPackQTY;
							patientCharge.m_strItemID = objPatientCharge.m_strChargeItem;
							// colEdit's Tag holds the dose count entered in m_mthEdit, or the
							// amount set by m_mthAddItem. Dividing by the order's m_intFreqTime
							// gives the share of a full frequency, so 2 of 3 gives about 0.667. A
							// zero m_intFreqTime throws DivideByZeroException.
							patientCharge.m_dclExecTime = decimal.Parse(this.m_objViewer.dgvPatch.Rows[i].Cells["colEdit"].Tag.ToString());
							patientCharge.m_dclPrecent = patientCharge.m_dclExecTime / order.m_intFreqTime;
							// Requests for records from another department are redirected to
							// m_strPutDetpID and flagged with blnDeptChange.
							if (objPatientCharge.m_strDeptID != this.m_strPutDetpID)
							{
								patientCharge.m_strDeptID = this.m_strPutDetpID;
								patientCharge.blnDeptChange = true;
							}
							else
							{
								patientCharge.blnDeptChange = false;
								patientCharge.m_strDeptID = objPatientCharge.m_strDeptID;
							}
							decimal exectime = patientCharge.m_dclExecTime;
							// Only a -1 put flag is copied; for any other value m_intPutFlag keeps
							// its default.
							if (objPatientCharge.m_intIsPut == -1)
							{
								patientCharge.m_intPutFlag = objPatientCharge.m_intIsPut;
							}
							patientCharge.m_strPatientId = this.m_objViewer.ucPatient.BihPatient_VO.PatientID;
							patientCharge.m_strRegisterId = this.m_objViewer.ucPatient.RegisterID;
							patientCharge.m_strItemName = objPatientCharge.m_strMedName;
							patientCharge.m_strUnit = "";
							patientCharge.m_dmlUnitPrice = objPatientCharge.m_dclUnitPrice;
							patientCharge.m_strCreatorId = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
							patientCharge.m_strCreateArea = order.m_strCREATEAREA_ID;
							patientCharge.m_strCurarAaid = this.m_objViewer.ucPatient.BihPatient_VO.AreaID;
							patientCharge.m_strCurBedId = order.m_strCURBEDID_CHR;
							patientCharge.m_strDoctorId = order.m_strDOCTORID_CHR;
							patientCharge.m_strDoctorName = order.m_strDOCTOR_VCHR;
							patientCharge.m_dmlTotalmoney = objPatientCharge.m_dclTotolMoney;
							patientCharge.m_strMedinceId = objPatientCharge.m_strMedinceId;
							patientCharge.m_strInvcateId = objPatientCharge.m_strItemIPInvType;
							patientCharge.m_strCalccateId = objPatientCharge.m_strItemIPCalcType;
							patientCharge.m_strSpec = objPatientCharge.m_strSpec;
							patientCharge.m_strFreqid = order.m_strExecFreqID;
							patientCharge.m_strDosetypeid = order.m_strDosetypeID;
							patientCharge.m_dmlDosage = order.m_dmlDosage;
							patientCharge.m_strDosageunit = order.m_strDosageUnit;
							patientCharge.m_strMedinceId = objPatientCharge.m_strMedinceId;

							// The recipe number comes from the first selected order row, while
							// doctor, bed and area come from the current row.
							clsBIHOrder objOrder11 = this.m_objViewer.m_dtvOrder.SelectedRows[0].Tag as clsBIHOrder;
							patientCharge.m_intRecipeno = objOrder11.m_intRecipenNo;
							lstSend.Add(patientCharge);

							int recipono2 = 0;
							List<clsBIHOrder> lstBihOrder = new List<clsBIHOrder>();
							List<clsPatchOrder_VO> lstPatient = new List<clsPatchOrder_VO>();
							recipono2 = order.m_intRecipenNo;
							string orderid2 = order.m_strOrderID;
							clsDsStorageVO[] arrStorageVO = null;
							// int.TryParse always assigns its out value, so a non-integer setting
							// 1131 yields 0 rather than the initial 1.
							int qxfs = 1;
							Dictionary<string, List<string>> cxk = new Dictionary<string, List<string>>();
							List<string> ckList = new List<string>();
							ckList.Add(objPatientCharge.m_strMedinceId);
							cxk.Add(this.m_strPutDetpID, ckList);
							Dictionary<string, double> thisdic = null;
							int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1131", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out qxfs);
							// Stock query for this one medicine in the dispensing department.
							m_objSvc.m_lngGetMedicineKC(cxk, qxfs, out thisdic, out arrStorageVO);
							if (thisdic != null && thisdic.Count > 0)
							{
								// Picks the first stock series of this medicine whose available
								// gross exceeds the record's current amount. If none does, it
								// falls back to the first returned series.
								for (int k = 0; k < arrStorageVO.Length; k++)
								{
									if (arrStorageVO[k].m_strMedicineID == objPatientCharge.m_strMedinceId)
									{
										if (arrStorageVO[k].m_dblIpavailableGross > double.Parse(patientCharge.m_dclAmount.ToString()))
										{
											patientCharge.m_strSeriesid = arrStorageVO[k].m_intSeriesID.ToString();
											break;
										}
									}
								}
								if (string.IsNullOrWhiteSpace(patientCharge.m_strSeriesid))
								{
									patientCharge.m_strSeriesid = arrStorageVO[0].m_intSeriesID.ToString();
								}
							}


							// Every other order row with the same recipe number gets its own
							// request for the same exec date and dose count. If any sibling has no
							// dispensing record, the method returns and nothing is submitted.
							for (int j = 0; j < this.m_objViewer.m_dtvOrder.RowCount; j++)
							{
								clsBIHOrder objOrder1 = this.m_objViewer.m_dtvOrder.Rows[j].Tag as clsBIHOrder;
								if (objOrder1.m_intRecipenNo == recipono2 && objOrder1.m_strOrderID != orderid2)
								{
									lstBihOrder.Add(objOrder1);
									clsPatchOrder_VO objPatientCharge1 = new clsPatchOrder_VO();
									long number1 = this.m_objSvc.m_lngGetPutInfo(objOrder1.m_strOrderID, dtmExec_Date, out objPatientCharge1);
									if (objPatientCharge1 == null)
									{
										return;
									}
									// Convert.ToInt32 rounds a decimal to the nearest integer with
									// ties to even, so 2.5 doses become 2.
									objPatientCharge1.m_intExecTime = Convert.ToInt32(exectime);//可以作为摆药时间次数传递
									decimal tmpGet = 0;
									clsMEDICINEPREPTYPE_VO thisMedType = null;
									if (!m_dtnMedType.ContainsKey(objOrder1.m_strOrderDicID))
									{
										number1 = this.m_objSvc.m_lngGetPrepTypeP(objOrder1.m_strOrderDicID, out thisMedType);
										if (thisMedType != null)
										{
											m_dtnMedType.Add(objOrder1.m_strOrderDicID, thisMedType);
										}
									}
									else
									{
										thisMedType = m_dtnMedType[objOrder1.m_strOrderDicID];
									}
									// The sibling's new amount is recalculated from its own order
									// and preparation type, not copied from the main row.
									this.m_mthReCalGet(objOrder1, objPatientCharge1, thisMedType, objPatientCharge1.m_intExecTime, out tmpGet);
									patientCharge = new clsOrgPChargeAmount();
									patientCharge.m_strOrderExecID = objPatientCharge1.m_strOrderExecID;
									patientCharge.m_strOrderID = objPatientCharge1.m_strOrderID;
									patientCharge.m_dclAmount = objPatientCharge1.m_dclAmount;
									patientCharge.m_dclNewAmount = tmpGet;
									patientCharge.m_intIPChargeFlag = objPatientCharge1.m_intIPCharge;
									patientCharge.m_dclPACKQTY = objPatientCharge1.m_dclPackQTY;
									patientCharge.m_strItemID = objPatientCharge1.m_strChargeItem;
									// The sibling percentage uses the sibling's own m_intFreqTime
									// with the main row's dose count.
									patientCharge.m_dclPrecent = exectime / objOrder1.m_intFreqTime;
									if (objPatientCharge1.m_strDeptID != this.m_strPutDetpID)
									{
										patientCharge.m_strDeptID = this.m_strPutDetpID;
										patientCharge.blnDeptChange = true;
									}
									else
									{
										patientCharge.blnDeptChange = false;
										patientCharge.m_strDeptID = objPatientCharge1.m_strDeptID;
									}
									lstSend.Add(patientCharge);
								}
							}
						}
					}
				}
			}
			long lngRes = -1;
			if (lstSend != null && lstSend.Count > 0)
			{
				lngRes = this.m_objSvc.m_lngSendPatchOrderList(lstSend, this.m_objViewer.LoginInfo.m_strEmpID);
				// A service result of -100 means stock is insufficient, and 1 or more means
				// success. Both reload the dispensing rows for the first request's order; any
				// other result shows no message.
				if (lngRes == -100)
				{
					MessageBox.Show(this.m_objViewer, "检查到对应药品相应库存不足，请重新录入！！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.m_mthGetPutInfo(lstSend[0].m_strOrderID, this.m_objViewer.LoginInfo.m_strEmpID);
				}
				else if (lngRes >= 1)
				{
					MessageBox.Show(this.m_objViewer, "发送补发药申请成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.m_mthGetPutInfo(lstSend[0].m_strOrderID, this.m_objViewer.LoginInfo.m_strEmpID);
				}
			}
			else
			{
				MessageBox.Show(this.m_objViewer, "未检测到需要发送的数据，请重新选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Gathers each put-detail line of a batch of executed orders under a key of pharmacy ID,
		/// '*' and medicine ID, sums the requested quantities per key and records which orders use
		/// each key. It then queries stock through clsDcl_ExecuteOrder. Input with no put-detail
		/// lines is returned unchanged. A failed query or a missing stock dictionary returns the
		/// empty list created at the start.
		/// </summary>
		private List<clsExecOrderVO> m_lstCheckMedicineKC(List<clsExecOrderVO> p_lstExecOrderList)
		{
			int i;
			int count = p_lstExecOrderList.Count;
			List<clsExecOrderVO> lstResult = new List<clsExecOrderVO>(count);
			Dictionary<string, List<string>> lstDPharmacyMedicine = new Dictionary<string, List<string>>();
			List<string> lstMedicineID = null;
			Dictionary<string, double> thisdic = null;
			Dictionary<string, double> lstExecutePharmacyMedicineKC = new Dictionary<string, double>();
			Dictionary<string, List<clsExecOrderVO>> lstDPharmacyMedOrder = new Dictionary<string, List<clsExecOrderVO>>();
			clsT_Bih_Opr_Putmeddetail_VO[] m_arrPutmeddetail_VO = null;
			List<clsExecOrderVO> lstOrder = null;
			i = 0;
			long lngRes = -1;
			string strMedicineID = string.Empty;
			string strPharmacyID = string.Empty;
			string strPharMacyMedicine = string.Empty;
			foreach (clsExecOrderVO execCharge in p_lstExecOrderList)
			{
				m_arrPutmeddetail_VO = execCharge.m_arrPutmeddetail_VO;
				if (m_arrPutmeddetail_VO == null)
				{
					continue;
				}
				i = (int)m_arrPutmeddetail_VO.Length;
				for (int j = 0; j < i; j++)
				{
					strMedicineID = m_arrPutmeddetail_VO[j].m_strMEDID_CHR;
					strPharmacyID = m_arrPutmeddetail_VO[j].m_strMEDSTOREID_CHR;
					// Key example: pharmacy P1 and medicine M9 give P1*M9. The same shape is
					// rebuilt from storage rows and must match the keys of thisdic.
					strPharMacyMedicine = string.Concat(strPharmacyID, "*", strMedicineID);
					if (!lstDPharmacyMedicine.ContainsKey(strPharmacyID))
					{
						lstMedicineID = new List<string>();
						lstMedicineID.Add(strMedicineID);
						lstDPharmacyMedicine.Add(strPharmacyID, lstMedicineID);
					}
					else if (!lstDPharmacyMedicine[strPharmacyID].Contains(strMedicineID))
					{
						lstDPharmacyMedicine[strPharmacyID].Add(strMedicineID);
					}
					if (!lstDPharmacyMedOrder.ContainsKey(strPharMacyMedicine))
					{
						lstOrder = new List<clsExecOrderVO>();
						lstOrder.Add(execCharge);
						lstDPharmacyMedOrder.Add(strPharMacyMedicine, lstOrder);
					}
					else
					{
						lstOrder = lstDPharmacyMedOrder[strPharMacyMedicine];
						if (!lstOrder.Contains(execCharge))
						{
							lstDPharmacyMedOrder[strPharMacyMedicine].Add(execCharge);
						}
					}
					if (!lstExecutePharmacyMedicineKC.ContainsKey(strPharMacyMedicine))
					{
						// Needs are summed per key: two lines of 3 and 2 for P1*M9 give 5.
						lstExecutePharmacyMedicineKC.Add(strPharMacyMedicine, m_arrPutmeddetail_VO[j].m_dblGET_DEC);
					}
					else
					{
						double item = lstExecutePharmacyMedicineKC[strPharMacyMedicine];
						lstExecutePharmacyMedicineKC[strPharMacyMedicine] = item + m_arrPutmeddetail_VO[j].m_dblGET_DEC;
					}
				}
			}
			clsDsStorageVO[] arrStorageVO = null;
			int qxfs = 1;
			// As in m_mthSend, a non-integer setting 1131 leaves qxfs at 0.
			int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1131", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out qxfs);
			if (lstDPharmacyMedicine.Count != 0)
			{
				clsDcl_ExecuteOrder objExecuteSvc = new clsDcl_ExecuteOrder();
				lngRes = objExecuteSvc.m_lngGetMedicineKC(lstDPharmacyMedicine, qxfs, out thisdic, out arrStorageVO);
			}
			else
			{
				return p_lstExecOrderList;
			}
			if (lngRes > 0 && thisdic != null)
			{
				if (arrStorageVO != null)
				{
					int intStorageCount = arrStorageVO.Length;
					clsDsStorageVO objStorage = null;
					string str = string.Empty;
					for (int j = 0; j < intStorageCount; j++)
					{
						objStorage = arrStorageVO[j];
						str = string.Concat(objStorage.m_strPharmacyID, "*", objStorage.m_strMedicineID);
						// Storage rows with m_intIpChargeFlg 0 multiply the summed need by pack
						// quantity, so a need of 5 with pack 10 becomes 50. A key that appears in
						// several storage rows is multiplied once per row.
						if (objStorage.m_intIpChargeFlg == 0 && lstExecutePharmacyMedicineKC.ContainsKey(str))
						{
							lstExecutePharmacyMedicineKC[str] = lstExecutePharmacyMedicineKC[str] * objStorage.m_dblPackqty;
						}
					}
				}
				List<string> varMedKC = new List<string>();
				string strVal = string.Empty;
				foreach (string strKey in lstDPharmacyMedicine.Keys)
				{
					lstMedicineID = lstDPharmacyMedicine[strKey];
					for (int k = 0; k < lstMedicineID.Count; k++)
					{
						strVal = lstMedicineID[k];
						strPharMacyMedicine = string.Concat(strKey, "*", strVal);
						if (lstExecutePharmacyMedicineKC.ContainsKey(strPharMacyMedicine) && thisdic.ContainsKey(strPharMacyMedicine))
						{
							// Medicines whose need fits within available stock are removed from
							// the pharmacy list, and k-- revisits the index that now holds the
							// next item. Shortages with some stock left are recorded in varMedKC.
							if (lstExecutePharmacyMedicineKC[strPharMacyMedicine] <= thisdic[strPharMacyMedicine])
							{
								lstMedicineID.Remove(strVal);
								k--;
							}
							else if (thisdic[strPharMacyMedicine] > 0)
							{
								varMedKC.Add(strPharMacyMedicine);
							}
						}
					}
				}
				// Pharmacies left with no short medicines are removed in a second pass, because a
				// Dictionary cannot be modified while its keys are being enumerated.
				List<string> dPharmacyNeedRemove = new List<string>(lstDPharmacyMedicine.Count);
				foreach (string key in lstDPharmacyMedicine.Keys)
				{
					if (lstDPharmacyMedicine[key].Count == 0)
					{
						dPharmacyNeedRemove.Add(key);
					}
				}
				dPharmacyNeedRemove.TrimExcess();
				foreach (string str1 in dPharmacyNeedRemove)
				{
					lstDPharmacyMedicine.Remove(str1);
				}
				// If no medicine is short, the input list itself becomes the result.
				if (lstDPharmacyMedicine.Count == 0)
				{
					lstResult = p_lstExecOrderList;
				}
				else if (lstDPharmacyMedicine.Count > 0)
				{
					// Otherwise res gathers, without duplicates, every order that uses a medicine
					// still listed as short.
					List<clsExecOrderVO> res = new List<clsExecOrderVO>();
					foreach (string key1 in lstDPharmacyMedicine.Keys)
					{
						lstMedicineID = lstDPharmacyMedicine[key1];
						foreach (string str2 in lstMedicineID)
						{
							strVal = string.Concat(key1, "*", str2);
							if (!lstDPharmacyMedOrder.ContainsKey(strVal))
							{
								continue;
							}
							List<clsExecOrderVO> thisOder = lstDPharmacyMedOrder[strVal];
							foreach (clsExecOrderVO tmpOrder in thisOder)
							{
								if (res.Contains(tmpOrder))
								{
									continue;
								}
								res.Add(tmpOrder);
							}
						}
					}
				}
			}
			if (lstResult != null)
			{
				lstResult.TrimExcess();
			}
			return lstResult;
		}

		/// <summary>
		/// Opens frmPatchOrder_Edit for the selected dispensing row and turns the entered dose
		/// count into a quantity. Rows already put (1) are refused with a message. Rows with an
		/// existing supplementary record in Cells[0].Tag return without a message.
		/// </summary>
		public void m_mthEdit()
		{
			clsPatchOrder_VO objPatientCharge = this.m_objViewer.dgvPatch.SelectedRows[0].Tag as clsPatchOrder_VO;
			clsPatchOrder_VO objModifyPatientCharge = null;
			if (this.m_objViewer.dgvPatch.SelectedRows[0].Cells[0].Tag != null)
			{
				objModifyPatientCharge = this.m_objViewer.dgvPatch.SelectedRows[0].Cells[0].Tag as clsPatchOrder_VO;
			}
			if (objPatientCharge.m_intIsPut == 1)
			{
				MessageBox.Show(this.m_objViewer, "已摆药品不能进行补发药！", "系统提示");
				return;
			}
			if (objModifyPatientCharge != null)
			{
				return;
			}
			frmPatchOrder_Edit EditFormet = new frmPatchOrder_Edit(objPatientCharge, objModifyPatientCharge);
			DialogResult result = EditFormet.ShowDialog();
			if (result == DialogResult.OK)
			{
				clsBIHOrder order = this.m_objViewer.m_dtvOrder.CurrentRow.Tag as clsBIHOrder;
				// Zero doses clears the edit value and, below, the status tag, which removes the
				// row from what m_mthSend picks up.
				if (EditFormet.dclAmount == 0)
				{
					this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colEdit"].Value = "";
				}
				else
				{
					clsMEDICINEPREPTYPE_VO thisMePre = null;
					if (!this.m_dtnMedType.ContainsKey(order.m_strOrderDicID))
					{
						long returnValue = this.m_objSvc.m_lngGetPrepTypeP(order.m_strOrderDicID, out thisMePre);
						if (thisMePre != null)
						{
							this.m_dtnMedType.Add(order.m_strOrderDicID, thisMePre);
						}
					}
					else
					{
						thisMePre = this.m_dtnMedType[order.m_strOrderDicID];
					}
					decimal getCount = new decimal(0);
					// colEdit's value becomes the computed quantity and its Tag the dose count;
					// m_mthSend reads both.
					this.m_mthReCalGet(order, objPatientCharge, thisMePre, EditFormet.dclAmount, out getCount);
					this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colEdit"].Value = getCount;
					this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colEdit"].Tag = EditFormet.dclAmount;
				}
				if (EditFormet.dclAmount == 0)
				{
					this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colPatchStatus"].Value = "";
					this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colPatchStatus"].Tag = null;
				}
				else if (objModifyPatientCharge != null)
				{
					if (Convert.ToDecimal(EditFormet.dclAmount) == Convert.ToDecimal(objModifyPatientCharge.m_dclAmount))
					{
						this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colPatchStatus"].Tag = null;
					}
					else
					{
						this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colPatchStatus"].Value = "修改";
						this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colPatchStatus"].Tag = -1;
					}
				}
				else if (objModifyPatientCharge == null)
				{
					// Tag 0 with the label 新加 is the marker m_mthSend looks for.
					this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colPatchStatus"].Value = "新加";
					this.m_objViewer.dgvPatch.SelectedRows[0].Cells["colPatchStatus"].Tag = 0;
				}
			}
			EditFormet.Dispose();
			EditFormet = null;
		}

		/// <summary>
		/// 0 gives 未摆, 1 gives 已摆, -1 gives 新加, and any other value gives 未知.
		/// </summary>
		private string m_strGetPutStatus(int intIsPut)
		{
			if (intIsPut == 0)
			{
				return "未摆";
			}
			if (intIsPut == 1)
			{
				return "已摆";
			}
			if (intIsPut != -1)
			{
				return "未知";
			}
			return "新加";
		}

		/// <summary>
		/// Computes the quantity to dispense for dclTimes doses. Piece mode applies when the
		/// preparation type has PIECEFLAG 1 or the order's frequency is the special FREQID; a null
		/// preparation type counts as non-piece. Pack quantity falls back to 1 when it is not
		/// positive or IPCharge is 1, and a zero unit dosage falls back to 1. The result is never
		/// below 1.
		/// </summary>
		private void m_mthReCalGet(clsBIHOrder p_objOrder, clsPatchOrder_VO p_objMainCharge, clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, decimal dclTimes, out decimal dclGet)
		{
			dclGet = new decimal();
			bool bPiece = false;
			if (m_objMEDICINEPREPTYPE == null)
			{
				bPiece = false;
			}
			else if (m_objMEDICINEPREPTYPE.m_intPIECEFLAG_INT == 1)
			{
				bPiece = true;
			}
			if (p_objOrder.m_strExecFreqID == this.m_objSpecateVo.m_strFREQID_CHR)
			{
				bPiece = true;
			}
			int m_intDayRequire = 1;
			decimal iTotal = -1;
			decimal m_dmlDosage = p_objOrder.m_dmlDosage;
			decimal dclPackQty = p_objMainCharge.m_dclPackQTY;
			decimal dclDosage = p_objMainCharge.m_dclDosage;
			int intIspcharge = p_objMainCharge.m_intIPCharge;
			if (dclPackQty <= 0 || intIspcharge == 1)
			{
				dclPackQty = 1;
			}
			if (dclDosage == 0)
			{
				dclDosage = 1;
			}
			if (!bPiece)
			{
				// Zero doses yields 1 directly, in both modes.
				if (dclTimes == 0)
				{
					dclGet = 1;
				}
				else
				{
					// Non-piece mode rounds each administration's unit count up, multiplies by the
					// dose count and divides by pack. Dosage 500 over unit 250 gives 2, and 3
					// doses with pack 10 give 0.6, rounded up to 1. With no frequency ID the dose
					// count is taken as 1.
					iTotal = Math.Ceiling(m_dmlDosage / dclDosage);
					if (string.IsNullOrEmpty(p_objOrder.m_strExecFreqID))
					{
						dclGet = iTotal * 1 * m_intDayRequire / dclPackQty;
					}
					else
					{
						dclGet = iTotal * dclTimes * m_intDayRequire / dclPackQty;
					}
				}
				// -Math.Floor(-x) equals Math.Ceiling(x), so partial packs round up.
				dclGet = -Math.Floor(-dclGet);
			}
			else
			{
				if (dclTimes == 0)
				{
					dclGet = 1;
				}
				else
				{
					// With setting 1024 at 0, rounding happens only at the end: dosage 0.5, unit
					// 1, 3 doses and pack 1 give 1.5, then 2. Otherwise each dose is rounded
					// first: 0.5 becomes 1, and times 3 gives 3.
					if (this.m_objViewer.m_intTypePControl == 0)
					{
						iTotal = m_dmlDosage * dclTimes * m_intDayRequire / dclDosage;
						dclGet = iTotal / dclPackQty;
					}
					else
					{
						iTotal = Math.Ceiling(m_dmlDosage / dclDosage);
						iTotal = iTotal * dclTimes * m_intDayRequire;
						dclGet = iTotal / dclPackQty;
					}
				}
				dclGet = Math.Ceiling(dclGet);
			}
			// A zero or negative result, for example from a negative dosage, becomes 1.
			if (dclGet <= 0)
			{
				dclGet = 1;
			}
		}

		/// <summary>
		/// Opens frmAddMedItem for the first selected order, passing the strings A and B and the
		/// dispensing departments split from m_strPutDetpID. The returned record is appended as a
		/// new dgvPatch row. Nothing happens without a selected order or when the dialog is not
		/// confirmed.
		/// </summary>
		public void m_mthAddItem()
		{
			if (this.m_objViewer.m_dtvOrder.SelectedRows.Count > 0)
			{
				clsBIHOrder order = this.m_objViewer.m_dtvOrder.SelectedRows[0].Tag as clsBIHOrder;
				clsBihPatient_VO objPatient = this.m_objViewer.ucPatient.BihPatient_VO;
				string[] strFl = new string[] { "A", "B" };
				frmAddMedItem AddForm = new frmAddMedItem(order, objPatient, strFl, this.m_strPutDetpID.Split(new char[] { ';' }));
				if (AddForm.ShowDialog() == DialogResult.OK)
				{
					clsPatchOrder_VO m_objPatientCharge = AddForm.PatientCharge;
					int index = this.m_objViewer.dgvPatch.Rows.Add();
					this.m_objViewer.dgvPatch.Rows[index].Cells["colStatus"].Value = "新加";
					// The type label comes from the order's execute type, using the same labels as
					// m_mthGetPutInfo.
					if (order.m_intExecuteType == 1)
					{
						this.m_objViewer.dgvPatch.Rows[index].Cells["colType"].Value = "长嘱";
					}
					else if (order.m_intExecuteType == 2)
					{
						this.m_objViewer.dgvPatch.Rows[index].Cells["colType"].Value = "临嘱";
					}
					else if (order.m_intExecuteType == 3)
					{
						this.m_objViewer.dgvPatch.Rows[index].Cells["colType"].Value = "补次";
					}
					else if (order.m_intExecuteType == 4)
					{
						this.m_objViewer.dgvPatch.Rows[index].Cells["colType"].Value = "出院带药";
					}
					else
					{
						this.m_objViewer.dgvPatch.Rows[index].Cells["colType"].Value = "补发";
					}
					this.m_objViewer.dgvPatch.Rows[index].Cells["colCharge"].Value = m_objPatientCharge.m_strMedName;
					this.m_objViewer.dgvPatch.Rows[index].Cells["colExecdate"].Value = m_objPatientCharge.m_dtmExecDate.ToString("yyyy-MM-dd");
					this.m_objViewer.dgvPatch.Rows[index].Cells["colDept"].Value = m_objPatientCharge.m_strDeptName;
					this.m_objViewer.dgvPatch.Rows[index].Cells["colPrice"].Value = m_objPatientCharge.m_dclUnitPrice.ToString("0.00");
					this.m_objViewer.dgvPatch.Rows[index].Cells["colAmount"].Value = m_objPatientCharge.m_dclAmount.ToString("0.00");
					this.m_objViewer.dgvPatch.Rows[index].Cells["colSum"].Value = m_objPatientCharge.m_dclTotolMoney.ToString("0.00");
					// colEdit is prefilled with the record's amount in both Value and Tag, so
					// m_mthSend treats the full amount as both the quantity and the dose count.
					this.m_objViewer.dgvPatch.Rows[index].Cells["colEdit"].Value = (m_objPatientCharge.m_dclAmount).ToString();
					this.m_objViewer.dgvPatch.Rows[index].Cells["colEdit"].Tag = m_objPatientCharge.m_dclAmount;

					this.m_objViewer.dgvPatch.Rows[index].Cells["colPatchStatus"].Value = this.m_strGetPutStatus(m_objPatientCharge.m_intIsPut);
					// The status tag is the record's put flag; m_mthSend sends the row only when
					// it is 0 or -1.
					this.m_objViewer.dgvPatch.Rows[index].Cells["colPatchStatus"].Tag = m_objPatientCharge.m_intIsPut;
					this.m_objViewer.dgvPatch.Rows[index].Tag = m_objPatientCharge;
					this.m_objViewer.dgvPatch.Rows[index].Cells[0].Tag = order;
				}
			}
		}
	}
}
