/*
 * Fills one DataGridView row with display text built from a clsBIHOrder order, using the shared
 * state of m_frmInput: the category table m_htOrderCate, the special category and frequency ids in
 * m_objSpecateVo, a patient type and a form-level flag. The order's category is looked up first.
 * If there is no category, plain note-like order types get only a name and return early. Otherwise
 * the common columns are filled, then the category's view-type flags decide which of dosage,
 * usage, frequency, attach times and quantity appear. The total and the composite name are
 * assembled last, and the order is stored in the row's Tag on every path. Steps depend on their
 * order, because later cells read values that earlier steps write.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 诊疗页面领域模型，其中包含所有对数据库操作的方法集合
    /// </summary>
    public partial class clsBIHOrderInputDomain : clsDomainController_Base
    {
        #region 将医嘱信息put到数据表格行视图中
        /// <summary>
        /// 将医嘱信息put到数据表格行视图中
        /// </summary>
        /// <param name="objOrder">待处理的医嘱数据对象</param>
        /// <param name="objRow">put的目标数据表格行</param>
        /// <param name="m_intNo">序号</param>
        public void m_objGetDataViewRow(clsBIHOrder objOrder, DataGridViewRow objRow, int m_intNo)
        {
            // The height is set before any early return, so short text-only rows get the same
            // height as full rows.
            objRow.Height = 26;
            decimal DosageQty = 0;
            // The order counts as a medicine if its category id matches either medicine id, or the
            // herbal id when that id is configured; the empty check stops an unset herbal id from
            // matching. The flag is only ever set to true here and never cleared.
            if (m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR == objOrder.m_strOrderDicCateID 
                || m_frmInput.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR ==objOrder.m_strOrderDicCateID
                || (!string.IsNullOrEmpty(m_frmInput.m_objSpecateVo.m_strORDERCATEID_CMH) 
                && m_frmInput.m_objSpecateVo.m_strORDERCATEID_CMH == objOrder.m_strOrderDicCateID))
            {
                objOrder.m_blnMedinceFlag = true;
            }
            // dtv_NO is written without checking that the column exists, so every grid passed in
            // must have it.
            objRow.Cells["dtv_NO"].Value = m_intNo;
            clsT_aid_bih_ordercate_VO objTemp = null;
            // m_htOrderCate is keyed by category id; objTemp stays null for an unknown id, and
            // that null chooses the text-only and unknown-type branches below.
            if (m_frmInput.m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))     //获取诊疗大分类的信息
            {
                objTemp = (clsT_aid_bih_ordercate_VO)m_frmInput.m_htOrderCate[objOrder.m_strOrderDicCateID];
            }
            #region 如果是文字说明类，则直接显示文字
            if (objTemp == null)
            {
                // Because && binds tighter than ||, this tests for types 1, 2, 6 or 7. Those rows
                // show only the centred name, with no dates or people.
                if ((objOrder.m_intTYPE_INT > 0) && (objOrder.m_intTYPE_INT < 3)
                    ||(objOrder.m_intTYPE_INT > 5) && (objOrder.m_intTYPE_INT < 8))
                {
                    objRow.Cells["dtv_Name"].Value = objOrder.m_strName.ToString();
                    objRow.Cells["dtv_Name"].Style.Alignment =DataGridViewContentAlignment.BottomCenter;
                    objRow.Tag = objOrder;
                    return;
                }
                else if ((objOrder.m_intTYPE_INT == 3) || (objOrder.m_intTYPE_INT == 4) || (objOrder.m_intTYPE_INT == 5))
                {
                    objRow.Cells["dtv_Name"].Value = objOrder.m_strName.ToString();
                    objRow.Cells["dtv_Name"].Style.Alignment =DataGridViewContentAlignment.BottomCenter;
                    // Creation dates go through this class's DateTimeToString, while post dates
                    // use the form's year-trimming formatter, so the two columns can differ in
                    // format.
                    objRow.Cells["CREATEDATE_DAT"].Value = DateTimeToString(objOrder.m_dtCreatedate);
                    objRow.Cells["CREATOR_CHR"].Value = objOrder.m_strCreator;
                    objRow.Cells["ASSESSORFOREXEC_CHR"].Value=objOrder.m_strASSESSORFOREXEC_CHR;
                    objRow.Cells["m_dtPOSTDATE_DAT"].Value = m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtPostdate);
                    objRow.Tag = objOrder;
                    return;
                }
            }
            #endregion
            #region 取出未知类型的医嘱的信息
            // Only execute type 1 shows a recipe number; it is prefixed with a space. Other types
            // leave the cell as it was.
            if (objOrder.m_intExecuteType == 1)
            {
                objRow.Cells["dtv_RecipeNo"].Value = " " + objOrder.m_intRecipenNo2.ToString();
            }
            // The part name wins over the sample name when both ids are set. Both ids are trimmed,
            // so they must not be null.
            if (!objOrder.m_strPARTID_VCHR.Trim().Equals(""))
            {
                objRow.Cells["dtv_method"].Value = objOrder.m_strPARTNAME_VCHR;
            }
            else if (!objOrder.m_strSAMPLEID_VCHR.Trim().Equals(""))
            {
                objRow.Cells["dtv_method"].Value = objOrder.m_strSAMPLEName_VCHR;
            }
            objRow.Cells["dtv_ExecDate"].Value = objOrder.m_strExeTime;
            objRow.Cells["dtv_StartDate"].Value = DateTimeToString(objOrder.m_dtExecutedate);
            objRow.Cells["dtv_Stoper"].Value = objOrder.m_strStoper;
            objRow.Cells["ASSESSORFORSTOP_CHR"].Value=objOrder.m_strASSESSORFORSTOP_CHR;
            objRow.Cells["dtv_FinishDate"].Value = m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtFinishDate);
            objRow.Cells["dtv_REMARK"].Value = objOrder.m_strREMARK_VCHR;
            // Rate type 0 shows the "no" label and 1 the "yes" label. Type 2 blanks the cell, and
            // any other value leaves the cell unchanged.
            switch (objOrder.m_intRateType)
            {
                case 0:
                    objRow.Cells["RATETYPE_INT"].Value="否";
                    break;
                case 1:
                    objRow.Cells["RATETYPE_INT"].Value="是";
                    break;
                case 2:
                    objRow.Cells["RATETYPE_INT"].Value="";
                    break;
            }
            // These values repeat what the text-only branch writes, so rows that reach full
            // formatting get them as well.
            objRow.Cells["ASSESSORFOREXEC_CHR"].Value=objOrder.m_strASSESSORFOREXEC_CHR;
            objRow.Cells["CREATEDATE_DAT"].Value=DateTimeToString(objOrder.m_dtCreatedate);

            objRow.Cells["m_dtPOSTDATE_DAT"].Value = m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtPostdate);
            // The start-date column is optional in the grid, so it is written only when it exists.
            if (objRow.DataGridView.Columns.Contains("m_dtStartDate"))
            {
                objRow.Cells["m_dtStartDate"].Value = m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtStartDate);
            }


            // AST holds the skin-test marker that is appended to the name later. It is non-empty
            // only when a test is needed and the result is 1 (negative) or 2 (positive); any other
            // result leaves it empty.
            string AST = "";
            if (objOrder.m_intISNEEDFEEL == 1)    //是否需要皮试
            {
                switch (objOrder.m_intFEEL_INT)
                {
                    case 0:
                        AST = string.Empty;
                        break;
                    case 1:
                        AST = " AST(-) ";
                        break;
                    case 2:
                        AST = " AST(+) ";
                        break;
                }
            }
            #endregion


            #region 如果是已知类型的医嘱详细内容 - 视图格式化
            string strNo;
            if (objTemp != null)
            {
                // The order's category name is replaced by the category's view name. The
                // viewname_vchr column and the text-order check below both read it later.
                objOrder.m_strOrderDicCateName = objTemp.m_strVIEWNAME_VCHR;

                #region 设置单次用量
                // Orders whose frequency id equals the configured CONFREQID always get a blank
                // dosage. Otherwise the dosage shows only when the category's dosage view type is
                // 1 and the dosage is above zero, for example 0.5 with unit "g" gives "0.5g".
                if (
                    !objOrder.m_strExecFreqID.Trim().Equals(m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim())
                    )
                {
                    if (objTemp.m_intDOSAGEVIEWTYPE == 1)
                    {
                        if (objOrder.m_dmlDosage > 0)
                        {
                            if (objRow.DataGridView.Columns.Contains("dtv_Dosage"))
                                objRow.Cells["dtv_Dosage"].Value = objOrder.m_dmlDosage.ToString() + objOrder.m_strDosageUnit;
                        }
                        else
                        {
                            if (objRow.DataGridView.Columns.Contains("dtv_Dosage"))
                                objRow.Cells["dtv_Dosage"].Value = "";
                        }
                    }
                    else
                    {
                        // dtv_Dosage gets a non-null string on every path where the column exists.
                        // The name step relies on this, because it calls ToString on this cell's
                        // value.
                        if (objRow.DataGridView.Columns.Contains("dtv_Dosage"))
                            objRow.Cells["dtv_Dosage"].Value = "";
                    }
                }
                else
                {
                    if (objRow.DataGridView.Columns.Contains("dtv_Dosage"))
                        objRow.Cells["dtv_Dosage"].Value = "";
                }

                #endregion

                #region 设置医嘱的用法
                // Usage follows the same CONFREQID rule as dosage, but it is shown only when the
                // category's usage view type is 1, and no amount is checked.
                if (
                    !objOrder.m_strExecFreqID.Trim().Equals(m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim())
                    )
                {
                    if (objTemp.m_intUSAGEVIEWTYPE == 1)
                    {
                        if (objRow.DataGridView.Columns.Contains("dtv_UseType"))
                            objRow.Cells["dtv_UseType"].Value = objOrder.m_strDosetypeName;
                    }
                    else
                    {
                        if (objRow.DataGridView.Columns.Contains("dtv_UseType"))
                            objRow.Cells["dtv_UseType"].Value = "";
                    }
                }
                else
                {
                    if (objRow.DataGridView.Columns.Contains("dtv_UseType"))
                        objRow.Cells["dtv_UseType"].Value = "";
                }
                #endregion

                #region 设置医嘱的频次

                // For long-term orders (execute type 1), the category's frequency view type of 1
                // shows the frequency. Otherwise, and for every other execute type, it shows only
                // when m_intCHARGE_INT is 1.
                if (objOrder.m_intExecuteType == 1)
                {
                    if (objTemp.m_intExecuFrenquenceType == 1)
                    {
                        if (objRow.DataGridView.Columns.Contains("dtv_Freq"))
                            objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                    }
                    else
                    {
                        if (objOrder.m_intCHARGE_INT == 1)
                        {
                            if (objRow.DataGridView.Columns.Contains("dtv_Freq"))
                                objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                        }
                        else
                        {
                            if (objRow.DataGridView.Columns.Contains("dtv_Freq"))
                                objRow.Cells["dtv_Freq"].Value = "";
                        }
                    }
                }
                else
                {
                    if (objOrder.m_intCHARGE_INT == 1)
                    {
                        if (objRow.DataGridView.Columns.Contains("dtv_Freq"))
                            objRow.Cells["dtv_Freq"].Value = objOrder.m_strExecFreqName;
                    }
                    else
                    {
                        if (objRow.DataGridView.Columns.Contains("dtv_Freq"))
                            objRow.Cells["dtv_Freq"].Value = "";
                    }
                }

                #endregion

                #region 设置追加次数

                // With the append view type on, the attach-times cell shows the count, or blank
                // for 0. DosageQty becomes one use times that count, for example 2 × 3 = 6. With
                // it off, DosageQty is 0, so the totals below add nothing extra.
                if (objTemp.m_intAPPENDVIEWTYPE_INT == 1)
                {
                    string sAttachTimes = objOrder.m_intATTACHTIMES_INT == 0 ? "" : objOrder.m_intATTACHTIMES_INT.ToString();
                    if (objRow.DataGridView.Columns.Contains("ATTACHTIMES_INT")) objRow.Cells["ATTACHTIMES_INT"].Value = sAttachTimes;
                    DosageQty = objOrder.m_dmlOneUse * objOrder.m_intATTACHTIMES_INT;
                }
                else
                {
                    if (objRow.DataGridView.Columns.Contains("ATTACHTIMES_INT"))
                        objRow.Cells["ATTACHTIMES_INT"].Value = "";

                    DosageQty = 0;
                }

                #endregion

                #region 计算总数
                // Quantity shows only when the category's quantity view type is 1. If it is
                // hidden, dtv_Get is blank.
                if (objTemp.m_intQTYVIEWTYPE_INT == 1)
                {

                    // When the form flag and the category's ExAppendFirstTime are both 1, and the
                    // order is long-term with status 0, 1 or 5, the quantity shown is the
                    // attach-time amount DosageQty instead of m_dmlGet.
                    if (m_frmInput.m_intNewOrderOnlyRep1132 == 1 && objTemp.m_intExAppendFirstTime_int == 1 && objOrder.m_intExecuteType == 1 && ((objOrder.m_intStatus == 0) || (objOrder.m_intStatus == 1) || (objOrder.m_intStatus == 5)))
                    {
                        if (objRow.DataGridView.Columns.Contains("dtv_Get"))
                            objRow.Cells["dtv_Get"].Value = DosageQty.ToString() + " " + objOrder.m_strGetunit;
                    }
                    else
                    {
                        // Otherwise a non-positive m_dmlGet shows blank rather than "0".
                        if (objOrder.m_dmlGet > 0)
                        {
                            if (objRow.DataGridView.Columns.Contains("dtv_Get"))
                                objRow.Cells["dtv_Get"].Value = objOrder.m_dmlGet.ToString() + " " + objOrder.m_strGetunit;
                        }
                        else
                        {
                            if (objRow.DataGridView.Columns.Contains("dtv_Get"))
                                objRow.Cells["dtv_Get"].Value = "";
                        }
                    }
                }
                else
                {
                    if (objRow.DataGridView.Columns.Contains("dtv_Get"))
                        objRow.Cells["dtv_Get"].Value = "";
                }
                #endregion
            }
            else    //未知类型
            {
                // Without a category, every quantity-related column is blanked, and DosageQty
                // stays at 0.
                if (objRow.DataGridView.Columns.Contains("dtv_Dosage"))
                    objRow.Cells["dtv_Dosage"].Value = "";

                if (objRow.DataGridView.Columns.Contains("dtv_Freq"))
                    objRow.Cells["dtv_Freq"].Value = "";

                if (objRow.DataGridView.Columns.Contains("dtv_UseType"))
                    objRow.Cells["dtv_UseType"].Value = "";

                if (objRow.DataGridView.Columns.Contains("ATTACHTIMES_INT"))
                    objRow.Cells["ATTACHTIMES_INT"].Value = "";

                if (objRow.DataGridView.Columns.Contains("dtv_Get"))
                    objRow.Cells["dtv_Get"].Value = "";
            }
            // strNo carries the "N doses" or "N days" suffix from the total step into the
            // composite name. It stays empty for ordinary inpatient orders.
            strNo = "";
            #region 取总医嘱的总计数

            // The MID_MEDICINE category shows "N doses, total X unit", where X is m_dmlGet plus
            // DosageQty; for example, 3 doses, get 10 and DosageQty 6 give 16. This cell is
            // written without a column check, and this branch never writes dtv_OUTGETMEDDAYS_INT.
            if (objOrder.m_strOrderDicCateID.Equals(m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR))
            {
                objRow.Cells["dtv_Sum"].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "服共" + Convert.ToString(objOrder.m_dmlGet + DosageQty) + objOrder.m_strGetunit;
                strNo = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "服";
            }
            else
            {
                // Take-home orders (execute type 3) use the days format: days, then the total
                // m_dmlGet plus DosageQty.
                if (objOrder.m_intExecuteType == 3)
                {
                    if (objRow.DataGridView.Columns.Contains("dtv_Sum"))
                        objRow.Cells["dtv_Sum"].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天共" + Convert.ToString(objOrder.m_dmlGet + DosageQty) + objOrder.m_strGetunit;

                    strNo = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天";
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.belvoza && 
                m_frmInput.m_intPatientNotype == 3)
                {
                    // For the belvoza hjalriria with patient type 3, the days format of take-home
                    // orders is used whatever the execute type.
                    if (objRow.DataGridView.Columns.Contains("dtv_Sum"))
                        objRow.Cells["dtv_Sum"].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天共" + Convert.ToString(objOrder.m_dmlGet + DosageQty) + objOrder.m_strGetunit;

                    // The suffix matches the days format shown in the sum cell.
                    strNo = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天";
                }
                else
                {
                    // This is the same rule as the quantity step, with an extra null check,
                    // because objTemp can be null here. Statuses 0, 1 and 5 show only DosageQty
                    // and other statuses only m_dmlGet. Without the flag combination, the sum is
                    // m_dmlGet plus DosageQty.
                    if(m_frmInput.m_intNewOrderOnlyRep1132 == 1 && objTemp != null && objTemp.m_intExAppendFirstTime_int == 1 && objOrder.m_intExecuteType == 1)
                    {
                        if((objOrder.m_intStatus == 0) || (objOrder.m_intStatus == 1) || (objOrder.m_intStatus == 5))
                        {
                            if(objRow.DataGridView.Columns.Contains("dtv_Sum"))
                            objRow.Cells["dtv_Sum"].Value="共" + Convert.ToString(DosageQty) + objOrder.m_strGetunit;
                        }
                        else
                        {
                            if (objRow.DataGridView.Columns.Contains("dtv_Sum"))
                                objRow.Cells["dtv_Sum"].Value = "共" + Convert.ToString(objOrder.m_dmlGet) + objOrder.m_strGetunit;
                        }

                    }
                    else
                    {
                        if (objRow.DataGridView.Columns.Contains("dtv_Sum"))
                            objRow.Cells["dtv_Sum"].Value = "共" + Convert.ToString(objOrder.m_dmlGet + DosageQty) + objOrder.m_strGetunit;
                    }
                    //住院状态不显示共x天
                    strNo = "";
                }

                // In the non-MID_MEDICINE branches, the days column gets the same suffix that is
                // appended to the name.
                if (objRow.DataGridView.Columns.Contains("dtv_OUTGETMEDDAYS_INT"))
                    objRow.Cells["dtv_OUTGETMEDDAYS_INT"].Value = strNo;
            }
            #region 设置医嘱的内容

            // The name is rebuilt from the order name, the dosage text, AST and strNo, joined by
            // single spaces. Empty parts still leave their spaces, for example "name 0.5g   " when
            // AST and strNo are empty. This must run after the dosage and total steps.
            if (objRow.DataGridView.Columns.Contains("dtv_Name"))
            {
                string strdtv_Dosage = string.Empty;
                if (objRow.DataGridView.Columns.Contains("dtv_Dosage"))
                    strdtv_Dosage = objRow.Cells["dtv_Dosage"].Value.ToString();

                objRow.Cells["dtv_Name"].Value = objOrder.m_strName + " " + strdtv_Dosage + " " +
                AST + " " + strNo;
            }
            if (objTemp != null)
            {
                // Orders whose category view name equals this literal are indented with three
                // leading spaces in the name cell.
                if (objTemp.m_strVIEWNAME_VCHR.ToString().Trim() == "文字医嘱")
                {
                    if (objRow.DataGridView.Columns.Contains("dtv_Name"))
                        objRow.Cells["dtv_Name"].Value = "   " + objRow.Cells["dtv_Name"].Value.ToString();
                }
            }
            #endregion


            #endregion
            #endregion
            if (objRow.DataGridView.Columns.Contains("ZalranexTypeName"))
                objRow.Cells["ZalranexTypeName"].Value = objOrder.m_strZalranexTypeName;
            if (objRow.DataGridView.Columns.Contains("dtv_DOCTOR_VCHR"))
                objRow.Cells["dtv_DOCTOR_VCHR"].Value = objOrder.m_strDOCTOR_VCHR;

            if (objRow.DataGridView.Columns.Contains("dtv_CREATEAREA_Name"))
                objRow.Cells["dtv_CREATEAREA_Name"].Value = objOrder.m_strCREATEAREA_Name;

            if (objRow.DataGridView.Columns.Contains("dtv_DELETERNAME_VCHR"))
                objRow.Cells["dtv_DELETERNAME_VCHR"].Value = objOrder.m_strDELETERNAME_VCHR;
            if (objRow.DataGridView.Columns.Contains("dtv_DELETE_DAT"))
                objRow.Cells["dtv_DELETE_DAT"].Value = objOrder.m_strDELETE_DAT;

            if (objRow.DataGridView.Columns.Contains("dtv_ChangedID"))
                objRow.Cells["dtv_ChangedID"].Value = objOrder.m_strChangedName_CHR;
            if (objRow.DataGridView.Columns.Contains("dtv_ChangedDate"))
                objRow.Cells["dtv_ChangedDate"].Value = DateTimeToString(objOrder.m_dtChanged_DAT);
            // Execute types 1, 2 and 3 map to the long-term, temporary and take-home labels. Any
            // other value shows blank.
            if (objOrder.m_intExecuteType == 1)
            {
                if (objRow.DataGridView.Columns.Contains("dtv_ExecuteType"))
                    objRow.Cells["dtv_ExecuteType"].Value = "长期";
            }
            else if (objOrder.m_intExecuteType == 2)
            {
                if (objRow.DataGridView.Columns.Contains("dtv_ExecuteType"))
                    objRow.Cells["dtv_ExecuteType"].Value = "临时";
            }
            else if (objOrder.m_intExecuteType == 3)
            {
                if (objRow.DataGridView.Columns.Contains("dtv_ExecuteType"))
                    objRow.Cells["dtv_ExecuteType"].Value = "带药";
            }
            else
            {
                if (objRow.DataGridView.Columns.Contains("dtv_ExecuteType"))
                    objRow.Cells["dtv_ExecuteType"].Value = "";
            }
            // This reads the category name set above when a category was found. Otherwise it uses
            // the order's own value, which must not be null.
            if (objRow.DataGridView.Columns.Contains("viewname_vchr"))
                objRow.Cells["viewname_vchr"].Value = objOrder.m_strOrderDicCateName.ToString().Trim();
            // Status codes -2 to 7 map to fixed labels, and unknown codes give blank. Only status
            // 7 also colours the whole row magenta (192, 0, 192). That case writes the cell
            // without a column check, and no other case resets the colour.
            switch (objOrder.m_intStatus)
            {
                case -2:

                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "已删除";
                    break;
                case -1:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "作废";
                    break;
                case 0:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "新开";
                    break;
                case 1:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "提交";
                    break;
                case 2:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "执行";
                    break;
                case 3:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "停止";
                    break;
                case 4:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "重整";
                    break;
                case 5:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "转抄";
                    break;
                case 6:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "审核停止";
                    break;
                case 7:
                    objRow.Cells["STATUS_INT"].Value = "退回";
                    objRow.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
                    break;
                default:
                    if (objRow.DataGridView.Columns.Contains("STATUS_INT"))
                        objRow.Cells["STATUS_INT"].Value = "";
                    break;
            }
            if (objRow.DataGridView.Columns.Contains("CREATOR_CHR"))
                objRow.Cells["CREATOR_CHR"].Value = objOrder.m_strCreator;
            if (objRow.DataGridView.Columns.Contains("dtv_Executor"))
                objRow.Cells["dtv_Executor"].Value = objOrder.m_strExecutor;
            if (objRow.DataGridView.Columns.Contains("m_dtvSENDBACKER_CHR"))
                objRow.Cells["m_dtvSENDBACKER_CHR"].Value = objOrder.m_strSENDBACKER_CHR;



            // The row's Tag is set last here and also before each early return, so on every path
            // the row keeps a reference to the order it shows.
            objRow.Tag = objOrder;
        }
        #endregion



    }
}
