/*
 * Fills one DataGridView row of the order input grid from a clsBIHOrder: it flags medicine orders,
 * writes each cell through the form's column-name index, and sets the row's foreground and
 * background colours. Callers fill rows in display order and pass the same p_intPreRecipeNO
 * variable by ref. The method compares each order's recipe number with the previous one, and on
 * later rows of the same recipe group it blanks the repeated fields. Orders whose category is
 * missing from the form's category table and whose TYPE_INT is 1 to 7 get a short row and return
 * early. Every path stores the order in the row's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;



namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class clsBIHOrderInputDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 内部变量


 


        #endregion

        #region 内部方法


      

        #endregion

        #region 界面方法



        /// <summary>
        /// Writes one grid row. m_intNo goes into the sequence column unchanged. p_intPreRecipeNO
        /// must hold the recipe number of the row filled just before. It is overwritten with this
        /// order's number before any cell is written, so it advances even when the method returns
        /// early. Cells are found through m_frmInput.m_dtnCellIndex. Keys read without a
        /// ContainsKey check must be present, or the dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void m_objGetDataViewRow(clsBIHOrder objOrder, DataGridViewRow objRow, int m_intNo, ref int p_intPreRecipeNO)
        {

            #region 添加背景色处理

            // Flags the order as a medicine when its category equals either of the two medicine
            // category IDs of the form's special-category object, or the third ID when that one is
            // set. The IsNullOrEmpty check stops an unset third ID from matching an empty order
            // category. The flag is only set here, never cleared.
            if (m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR == objOrder.m_strOrderDicCateID
                || m_frmInput.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == objOrder.m_strOrderDicCateID
                || (!string.IsNullOrEmpty(m_frmInput.m_objSpecateVo.m_strORDERCATEID_CMH)
                && m_frmInput.m_objSpecateVo.m_strORDERCATEID_CMH == objOrder.m_strOrderDicCateID
                ))
            {
                objOrder.m_blnMedinceFlag = true;
            }

            // True when this order has the same recipe number as the previous row. Many columns
            // below then show "", so only the first row of a group carries the shared details.
            // Example: recipe numbers 7, 7, 8 give false, true, false.
            bool m_blnIsSameRecipeNo = false;
            if (p_intPreRecipeNO == objOrder.m_intRecipenNo)
            {
                m_blnIsSameRecipeNo = true;
            }
            p_intPreRecipeNO = objOrder.m_intRecipenNo;


            // Each row gets its own Font instance in its default style; the ForeColor and
            // BackColor chosen below are set on the same style object.
            objRow.DefaultCellStyle.Font = new Font("微软雅黑", 10);

            // Holds the one-use quantity times the attach times. It is computed only when the
            // category is known and stays 0 otherwise, and it is added to the get quantity in the
            // sum column.
            decimal m_dmlCount;
            m_dmlCount = 0;
            
            #endregion


            #region 设置数据

            // The sequence number is written before any branch, so short early-return rows also
            // show it.
            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_NO"]].Value = m_intNo;//序号

            // Looks up the category VO in the form's hashtable keyed by category ID. For an
            // unknown category the ContainsKey guard leaves vo null, which selects the
            // early-return branches below and the blank quantity cells later.
            clsT_aid_bih_ordercate_VO vo = null;
            if (m_frmInput.m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))
            {
                vo = (clsT_aid_bih_ordercate_VO)m_frmInput.m_htOrderCate[objOrder.m_strOrderDicCateID];
            }
            if (vo == null)
            {
                // With no category, TYPE_INT 1, 2, 6 or 7 (&& binds before ||) gives a row holding
                // only the bottom-centred name and the hjalriria-specific columns. It is coloured
                // from the -1 entry of the colour config: types 1, 6 and 7 use key 0 and type 2
                // uses key 1. Without a configured colour, the fore colour stays as it was.
                if (objOrder.m_intTYPE_INT > 0 && objOrder.m_intTYPE_INT < 3 ||
                    objOrder.m_intTYPE_INT >= 6 && objOrder.m_intTYPE_INT <= 7)
                {
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Name"]].Value = objOrder.m_strName.ToString();
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Name"]].Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                    // For this hjalriria the creation and post columns show the current time, not
                    // the order's own dates. They are stored as DateTime rather than as formatted
                    // text.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.郑州人民医院东院)
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["CREATOR_CHR"]].Value = objOrder.m_strCreator;
                        objRow.Cells[m_frmInput.m_dtnCellIndex["CREATEDATE_DAT"]].Value = System.DateTime.Now;
                        objRow.Cells[m_frmInput.m_dtnCellIndex["m_dtPOSTDATE_DAT"]].Value = System.DateTime.Now;
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_DOCTOR_VCHR"]].Value = objOrder.m_strDOCTOR_VCHR;
                    }
                    if (objOrder.m_intTYPE_INT == 1)
                    {
                        if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(0))
                        {
                            objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][0];
                        }
                    }
                    else if (objOrder.m_intTYPE_INT == 2)
                    {
                        if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(1))
                        {
                            objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][1];
                        }
                    }
                    else if (objOrder.m_intTYPE_INT == 6)
                    {
                        if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(0))
                        {
                            objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][0];
                        }
                    }
                    else if (objOrder.m_intTYPE_INT == 7)
                    {
                        if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(0))
                        {
                            objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][0];
                        }
                    }
                    // The Tag is set before returning, so short rows still carry their order.
                    objRow.Tag = objOrder;//取得对象

                    return;
                }
                else if (objOrder.m_intTYPE_INT == 3 ||
                         objOrder.m_intTYPE_INT == 4 ||
                         objOrder.m_intTYPE_INT == 5)
                {
                    // Types 3 to 5 with no category show the name, creation date, creator, exec
                    // assessor and post date. The last two are blanked on repeated recipe rows.
                    // The colour comes from key 2 of the -1 entry, or red when that key is not
                    // configured.
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Name"]].Value = objOrder.m_strName.ToString();
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Name"]].Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                    objRow.Cells[m_frmInput.m_dtnCellIndex["CREATEDATE_DAT"]].Value = DateTimeToString(objOrder.m_dtCreatedate);
                    objRow.Cells[m_frmInput.m_dtnCellIndex["CREATOR_CHR"]].Value = objOrder.m_strCreator;
                    objRow.Cells[m_frmInput.m_dtnCellIndex["ASSESSORFOREXEC_CHR"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strASSESSORFOREXEC_CHR;
                    objRow.Cells[m_frmInput.m_dtnCellIndex["m_dtPOSTDATE_DAT"]].Value = m_blnIsSameRecipeNo ? "" : m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtPostdate);
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(2))
                    {
                        objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][2];
                    }
                    else
                    {
                        objRow.DefaultCellStyle.ForeColor = Color.Red;
                    }
                    objRow.Tag = objOrder;//取得对象
                    return;
                }
            }



            // Only execute type 1 (labelled 长期 below) shows the second recipe number, with a
            // leading space and only on the first row of a group. Other types leave that cell as
            // it was.
            if (objOrder.m_intExecuteType == 1)
            {
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_RecipeNo"]].Value = m_blnIsSameRecipeNo ? "" : " " + objOrder.m_intRecipenNo2.ToString();
            }


            // The method column prefers the part name when a part ID is set, otherwise the sample
            // name when a sample ID is set. With neither, the cell is left untouched. Both IDs are
            // trimmed first, so IDs made only of spaces count as empty.
            if (!objOrder.m_strPARTID_VCHR.Trim().Equals(""))
            {
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_method"]].Value = objOrder.m_strPARTNAME_VCHR;
            }
            else if (!objOrder.m_strSAMPLEID_VCHR.Trim().Equals(""))
            {
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_method"]].Value = objOrder.m_strSAMPLEName_VCHR;
            }

            // Execute time, start date, stopper and finish date appear only on the first row of a
            // recipe group. The stop assessor and the remark are shown on every row.
            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ExecDate"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strExeTime;
            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_StartDate"]].Value = m_blnIsSameRecipeNo ? "" : DateTimeToString(objOrder.m_dtExecutedate);
            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Stoper"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strStoper;
            objRow.Cells[m_frmInput.m_dtnCellIndex["ASSESSORFORSTOP_CHR"]].Value = objOrder.m_strASSESSORFORSTOP_CHR;
            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_FinishDate"]].Value = m_blnIsSameRecipeNo ? "" : m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtFinishDate);
            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_REMARK"]].Value = objOrder.m_strREMARK_VCHR;
            // The limit-drug columns are written only when msstate is not "-1"; otherwise they
            // keep whatever they held.
            if (objOrder.msstate != "-1")
            {
                objRow.Cells[m_frmInput.m_dtnCellIndex["limitdrug"]].Value = objOrder.limitdrug;
                objRow.Cells[m_frmInput.m_dtnCellIndex["msstate"]].Value = objOrder.msstate;
                objRow.Cells[m_frmInput.m_dtnCellIndex["Limitdrugsnumber"]].Value = objOrder.limitNum;
            }

            #region 临床标记

            // Clinical values 1 to 3 map to fixed labels; 0 and any other value give "".
            string strTag = string.Empty;
            switch (objOrder.m_intISClinical)
            {
                case 0:
                    strTag = "";
                    break;
                case 1://临床路径
                    strTag = "临床路径";
                    break;
                case 2://重点医嘱
                    strTag = "重点医嘱";
                    break;
                case 3://其他医嘱
                    strTag = "其他医嘱";
                    break;
                default:
                    strTag = "";
                    break;
            }
            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_isclinical"]].Value = strTag;//临床标记
            #endregion

            // Rate type 0 shows 否, 1 shows 是 and 2 shows ""; any other value leaves the cell
            // unchanged.
            switch (objOrder.m_intRateType)
            {
                case 0:
                    objRow.Cells[m_frmInput.m_dtnCellIndex["RATETYPE_INT"]].Value = "否";
                    break;
                case 1:
                    objRow.Cells[m_frmInput.m_dtnCellIndex["RATETYPE_INT"]].Value = "是";
                    break;
                case 2:
                    objRow.Cells[m_frmInput.m_dtnCellIndex["RATETYPE_INT"]].Value = "";
                    break;
            }
            // The exec assessor and post date follow the same first-row-only rule, while the
            // creation date is shown on every row.
            objRow.Cells[m_frmInput.m_dtnCellIndex["ASSESSORFOREXEC_CHR"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strASSESSORFOREXEC_CHR;
            objRow.Cells[m_frmInput.m_dtnCellIndex["CREATEDATE_DAT"]].Value = DateTimeToString(objOrder.m_dtCreatedate);
            objRow.Cells[m_frmInput.m_dtnCellIndex["m_dtPOSTDATE_DAT"]].Value = m_blnIsSameRecipeNo ? "" : m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtPostdate);// m_dtPOSTDATE_DAT
            // The start date column is optional and is written only when the grid has it.
            if (m_frmInput.m_dtnCellIndex.ContainsKey("m_dtStartDate"))
            {
                objRow.Cells[m_frmInput.m_dtnCellIndex["m_dtStartDate"]].Value = m_frmInput.DateTimeToCutYearDateString(objOrder.m_dtStartDate);
            }
            //药敏测试
            string m_strFEEL_ID = "";
            // The skin-test marker is built only when the order needs a test: FEEL 1 gives "
            // AST(-) ", 2 gives " AST(+) ", and any other value leaves it empty. The marker is
            // added to the composed name further down, and a positive result also selects a colour
            // near the end.
            if (objOrder.m_intISNEEDFEEL == 1)
            {
                switch (objOrder.m_intFEEL_INT)
                {
                    case 0:
                        m_strFEEL_ID = string.Empty;
                        break;
                    case 1:
                        m_strFEEL_ID = " AST(-) ";
                        break;
                    case 2:
                        m_strFEEL_ID = " AST(+) ";
                        break;
                }
            }
            #region
            // Shows 是 only when the insurance-limit value is exactly 1, otherwise "".
            objRow.Cells[m_frmInput.m_dtnCellIndex["colContainYBLimitItem"]].Value = (objOrder.intContainYBLimitItem == 1 ? "是" : "");
            #endregion

            string m_strTemp;
            if (vo != null)
            {
                // Copies the category view name onto the order; it is shown later in the
                // viewname_vchr column.
                objOrder.m_strOrderDicCateName = vo.m_strVIEWNAME_VCHR;

                // Dosage is shown only when the order's frequency ID differs from the
                // special-category object's configured frequency ID (both trimmed), the category's
                // dosage view type is 1 and the dosage is positive. Example: dosage 0.5 and unit
                // "g" give "0.5g". Every other case writes "". The dosage cell text is read back
                // when the name is composed.
                if (!objOrder.m_strExecFreqID.Trim().Equals(m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim()))//长期医嘱时不显示计量、用法、频次
                {
                    if (vo.m_intDOSAGEVIEWTYPE == 1)//计量
                    {
                        if (objOrder.m_dmlDosage > 0)
                        {
                            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Dosage"))
                            {
                                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Dosage"]].Value = objOrder.m_dmlDosage.ToString() + objOrder.m_strDosageUnit;
                            }
                        }
                        else
                        {
                            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Dosage"))
                            {
                                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Dosage"]].Value = "";
                            }
                        }
                    }
                    else
                    {
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Dosage"))
                        {
                            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Dosage"]].Value = "";
                        }
                    }
                }
                else
                {
                    if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Dosage"))
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Dosage"]].Value = "";
                    }
                }
                // Usage uses the same frequency test. For the first medicine category on a
                // repeated recipe row the usage name is still shown. Otherwise it appears on first
                // rows only when the category's usage view type is 1.
                if (!objOrder.m_strExecFreqID.Trim().Equals(m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
                {
                    if (m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim() == objOrder.m_strOrderDicCateID && m_blnIsSameRecipeNo)
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_UseType"]].Value = objOrder.m_strDosetypeName;
                    }
                    else
                    {
                        if (vo.m_intUSAGEVIEWTYPE == 1)//用法
                        {
                            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_UseType"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strDosetypeName;
                        }
                        else
                        {
                            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_UseType"]].Value = "";
                        }
                    }
                }
                else
                {
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_UseType"]].Value = "";
                }

                // For long-term orders, frequency shows when the category's frequency type is 1 or
                // the order's CHARGE_INT is 1. For other execute types only CHARGE_INT 1 counts.
                // Repeated rows show "".
                if (objOrder.m_intExecuteType == 1)
                {
                    if (vo.m_intExecuFrenquenceType == 1)
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Freq"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strExecFreqName;
                    }
                    else
                    {

                        if (objOrder.m_intCHARGE_INT == 1)
                        {
                            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Freq"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strExecFreqName;
                        }
                        else
                        {
                            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Freq"]].Value = "";
                        }
                    }
                }
                else
                {
                    if (objOrder.m_intCHARGE_INT == 1)
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Freq"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strExecFreqName;
                    }
                    else
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Freq"]].Value = "";
                    }
                }

                // Attach times are shown only when the category's append view type is 1, and a
                // value of 0 shows as "". The count is computed in both branches. Example: one use
                // 2 and attach times 3 give m_dmlCount 6.
                if (vo.m_intAPPENDVIEWTYPE_INT == 1)//附加
                {
                    var attachtimes = objOrder.m_intATTACHTIMES_INT == 0 ? "" : objOrder.m_intATTACHTIMES_INT.ToString();
                    objRow.Cells[m_frmInput.m_dtnCellIndex["ATTACHTIMES_INT"]].Value = m_blnIsSameRecipeNo ? "" : attachtimes;

                    m_dmlCount = objOrder.m_dmlOneUse * objOrder.m_intATTACHTIMES_INT;
                }
                else
                {
                    objRow.Cells[m_frmInput.m_dtnCellIndex["ATTACHTIMES_INT"]].Value = "";
                    m_dmlCount = objOrder.m_dmlOneUse * objOrder.m_intATTACHTIMES_INT;
                }

                // When the category's quantity view type is 1, the quantity column can show
                // m_dmlCount and the unit instead of the stored get quantity. That happens when
                // the form's m_intNewOrderOnlyRep1132 is 1, the category's append-first-time flag
                // is 1, the order is long-term and its status is 0, 1 or 5. Example: count 6 and
                // unit "支" give "6 支". Otherwise a positive get quantity is shown, else "".
                if (vo.m_intQTYVIEWTYPE_INT == 1)
                {
                    //处置类医嘱
                    if (m_frmInput.m_intNewOrderOnlyRep1132 == 1 &&
                        vo.m_intExAppendFirstTime_int == 1 && objOrder.m_intExecuteType == 1 && (objOrder.m_intStatus == 0 || objOrder.m_intStatus == 1 || objOrder.m_intStatus == 5))
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Get"]].Value = m_dmlCount.ToString() + " " + objOrder.m_strGetunit;
                    }
                    else if (objOrder.m_dmlGet > 0)
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Get"]].Value = objOrder.m_dmlGet.ToString() + " " + objOrder.m_strGetunit;
                    }
                    else
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Get"]].Value = "";
                    }
                }
                else
                {
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Get"]].Value = "";
                }

            }
            else
            {
                // For other types with no category, all five quantity-related columns are blanked.
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Dosage"]].Value = "";
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Freq"]].Value = "";
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_UseType"]].Value = "";
                objRow.Cells[m_frmInput.m_dtnCellIndex["ATTACHTIMES_INT"]].Value = "";
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Get"]].Value = "";
            }
            m_strTemp = "";

            // For the first medicine category, the sum shows the day count, then 服共, then the get
            // quantity plus m_dmlCount and the unit. Example: 3 days, get 9, count 0 and unit "g"
            // give "3服共9g". "3服" is kept for the name. This branch does not write the
            // dtv_OUTGETMEDDAYS_INT column.
            if (objOrder.m_strOrderDicCateID.Equals(m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR))//如果为中药 那么显示处方贴数
            {
                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Sum"]].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString()
                + "服共" + Convert.ToString(objOrder.m_dmlGet + m_dmlCount) + objOrder.m_strGetunit;

                m_strTemp = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "服";
            }
            else
            {

                // Execute type 3 (labelled 带药 below), and patient type 3 at one hjalriria, show
                // days. Example: 5 days, get 10 and count 0 give "5天共10" and the unit, and "5天"
                // joins the name.
                if (objOrder.m_intExecuteType == 3)
                {
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Sum"]].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天共" + Convert.ToString(objOrder.m_dmlGet + m_dmlCount) + objOrder.m_strGetunit;
                    m_strTemp = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天";
                }
                else if (
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.芜湖市第二人民医院
                    && m_frmInput.m_intPatientNotype == 3)
                {
                    // The same day format is used when the hjalriria check matches and the form's
                    // patient type is 3.
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Sum"]].Value = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天共" + Convert.ToString(objOrder.m_dmlGet + m_dmlCount) + objOrder.m_strGetunit;
                    m_strTemp = objOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天";
                }
                else
                {
                    // Under the same flag conditions as the quantity column, status 0, 1 or 5
                    // shows only m_dmlCount and other statuses only the stored get quantity.
                    // Example: count 6 gives "共6" and the unit. Otherwise the sum is get plus
                    // count, with no day text.
                    if (m_frmInput.m_intNewOrderOnlyRep1132 == 1 && vo != null && vo.m_intExAppendFirstTime_int == 1 && objOrder.m_intExecuteType == 1)
                    {
                        if (objOrder.m_intStatus == 0 || objOrder.m_intStatus == 1 || objOrder.m_intStatus == 5)
                        {
                            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Sum"]].Value = "共" + Convert.ToString(m_dmlCount) + objOrder.m_strGetunit;
                        }
                        else
                        {
                            objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Sum"]].Value = "共" + Convert.ToString(objOrder.m_dmlGet) + objOrder.m_strGetunit;
                        }

                    }
                    else
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Sum"]].Value = "共" + Convert.ToString(objOrder.m_dmlGet + m_dmlCount) + objOrder.m_strGetunit;
                    }
                    m_strTemp = "";

                }
                // The optional days column receives the day text, or "" from the last branch.
                if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_OUTGETMEDDAYS_INT"))
                {
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_OUTGETMEDDAYS_INT"]].Value = m_strTemp;
                }
            }
            // The name is rebuilt from the order name, the dosage cell text, the skin-test marker
            // and the day text, joined by single spaces, so empty parts leave extra spaces.
            // Example: "X", "0.5g", "", "" give "X 0.5g  ". This must run after the dosage cell
            // and m_strTemp are set.
            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Name"))
            {
                string m_strDiddd = string.Empty;
                if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Dosage"))
                {
                    m_strDiddd = objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Dosage"]].Value.ToString();//计量
                }

                objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Name"]].Value = objOrder.m_strName + " " + m_strDiddd + " " + m_strFEEL_ID + " " + m_strTemp;//组合项目名称
            }


            if (vo != null)
            {
                // For orders whose category view name is 文字医嘱, the composed name is indented by
                // three spaces.
                if (vo.m_strVIEWNAME_VCHR.ToString().Trim() == "文字医嘱")
                {
                    if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Name"))
                    {
                        objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Name"]].Value = ("   " + objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Name"]].Value.ToString());//组合项目名称
                    }
                }

            }

            // Optional columns are filled only when the grid defines them.
            if (m_frmInput.m_dtnCellIndex.ContainsKey("ZalranexTypeName")) objRow.Cells[m_frmInput.m_dtnCellIndex["ZalranexTypeName"]].Value = objOrder.m_strZalranexTypeName;//医保类型

            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_DOCTOR_VCHR")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_DOCTOR_VCHR"]].Value = objOrder.m_strDOCTOR_VCHR;//开医嘱医师签名
            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_CREATEAREA_Name")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_CREATEAREA_Name"]].Value = objOrder.m_strCREATEAREA_Name;//开医嘱医师区域
            // Deleter and delete date are blanked on repeated rows; the changed-item name, changed
            // date and insurance code are shown on every row.
            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_DELETERNAME_VCHR")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_DELETERNAME_VCHR"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strDELETERNAME_VCHR;

            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_DELETE_DAT")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_DELETE_DAT"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strDELETE_DAT;

            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ChangedID")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ChangedID"]].Value =  objOrder.m_strChangedName_CHR;//劳保自负的名称
            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ChangedDate")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ChangedDate"]].Value = DateTimeToString(objOrder.m_dtChanged_DAT);
            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ybcode")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ybcode"]].Value = objOrder.m_strInsuranceId;//医保编码


            // The execute type label appears on first rows only: 1 gives 长期, 2 gives 临时, 3 gives
            // 带药, and any other value gives "".
            if (m_blnIsSameRecipeNo)
            {
                if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ExecuteType")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ExecuteType"]].Value = "";
            }
            else
            {
                if (objOrder.m_intExecuteType == 1)
                {
                    if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ExecuteType")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ExecuteType"]].Value = "长期";
                }
                else if (objOrder.m_intExecuteType == 2)
                {
                    if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ExecuteType")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ExecuteType"]].Value = "临时";
                }
                else if (objOrder.m_intExecuteType == 3)
                {
                    if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ExecuteType")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ExecuteType"]].Value = "带药";
                }
                else
                {
                    if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_ExecuteType")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ExecuteType"]].Value = "";
                }
            }
            // For this hjalriria a star is appended to the execute type cell when the order has a
            // clinical order ID. += on the object Value concatenates as strings, so a blank
            // repeated-row cell becomes "★".
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.郑州人民医院东院)
            {
                if (!string.IsNullOrEmpty(objOrder.m_strCLINORDERID))
                    objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_ExecuteType"]].Value += "★";
            }

            // Shows the category name copied above, or whatever name the order already held when
            // no category was found.
            if (m_frmInput.m_dtnCellIndex.ContainsKey("viewname_vchr")) objRow.Cells[m_frmInput.m_dtnCellIndex["viewname_vchr"]].Value = objOrder.m_strOrderDicCateName.ToString().Trim();


            // Status text appears on first rows only. Status 7 also sets a colour here, keyed by
            // execute type and then status, falling back to purple; the base colour block below
            // sets the same value again.
            if (m_blnIsSameRecipeNo)
            {
                if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "";
            }
            else
            {
                switch (objOrder.m_intStatus)
                {
                    case -2:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "已删除";
                        break;
                    case -1:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "作废";
                        break;
                    case 0:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "新开";
                        break;
                    case 1:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "提交";
                        break;
                    case 2:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "执行";
                        break;
                    case 3:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "停止";
                        break;
                    case 4:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "重整";
                        break;
                    case 5:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "转抄";
                        break;
                    case 6:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "审核停止";
                        break;
                    case 7:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "退回";
                        if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(objOrder.m_intExecuteType) && m_frmInput.m_dtnColorConfig[objOrder.m_intExecuteType].ContainsKey(objOrder.m_intStatus))
                        {
                            objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[objOrder.m_intExecuteType][objOrder.m_intStatus];
                        }
                        else
                        {
                            objRow.DefaultCellStyle.ForeColor = Color.FromArgb(192, 0, 192);
                        }
                        break;
                    default:
                        if (m_frmInput.m_dtnCellIndex.ContainsKey("STATUS_INT")) objRow.Cells[m_frmInput.m_dtnCellIndex["STATUS_INT"]].Value = "";
                        break;
                }
            }
            // Creator and executor are blanked on repeated rows; the send-back person is always
            // shown.
            if (m_frmInput.m_dtnCellIndex.ContainsKey("CREATOR_CHR")) objRow.Cells[m_frmInput.m_dtnCellIndex["CREATOR_CHR"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strCreator;//开医嘱人
            if (m_frmInput.m_dtnCellIndex.ContainsKey("dtv_Executor")) objRow.Cells[m_frmInput.m_dtnCellIndex["dtv_Executor"]].Value = m_blnIsSameRecipeNo ? "" : objOrder.m_strExecutor;//执行人
            if (m_frmInput.m_dtnCellIndex.ContainsKey("m_dtvSENDBACKER_CHR")) objRow.Cells[m_frmInput.m_dtnCellIndex["m_dtvSENDBACKER_CHR"]].Value = objOrder.m_strSENDBACKER_CHR;//退药人

            // Base colour: the configured colour keyed by execute type and then status. Without
            // one, stopped (3) and audit-stopped (6) are red, void (-1) is pink, returned (7) is
            // purple, long-term orders use the form's long-term colour and the rest are green.
            if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(objOrder.m_intExecuteType) && m_frmInput.m_dtnColorConfig[objOrder.m_intExecuteType].ContainsKey(objOrder.m_intStatus))
            {
                objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[objOrder.m_intExecuteType][objOrder.m_intStatus];
            }
            else
            {

                if (objOrder.m_intStatus == 3 || objOrder.m_intStatus == 6)
                {
                    objRow.DefaultCellStyle.ForeColor = Color.Red;
                }
                else if (objOrder.m_intStatus == -1)
                {
                    objRow.DefaultCellStyle.ForeColor = Color.FromArgb(255, 100, 255);
                }
                else if (objOrder.m_intStatus == 7)
                {
                    objRow.DefaultCellStyle.ForeColor = Color.FromArgb(192, 0, 192);
                }
                else
                {
                    if (objOrder.m_intExecuteType == 1)//长期
                    {
                        objRow.DefaultCellStyle.ForeColor = m_frmInput.objLongOrderColor;
                    }
                    else
                    {
                        objRow.DefaultCellStyle.ForeColor = Color.Green;
                    }
                }
            }

            // Order type 2 rows get a background from key 3 of the -1 colour entry, or light blue.
            // The background is not otherwise set in this method.
            if (objOrder.m_intOrderType == 2)//是否输液单
            {
                if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(3))
                {
                    objRow.DefaultCellStyle.BackColor = m_frmInput.m_dtnColorConfig[-1][3];
                }
                else
                {
                    objRow.DefaultCellStyle.BackColor = Color.LightBlue;
                }
            }

            // These overrides run after the base colour, so they win when configured: TYPE_INT 2
            // takes key 1, types 3 to 5 take key 2, and a positive skin test takes key 4. Because
            // of the else-if order, a positive test on a type 2 to 5 order does not get the key 4
            // colour.
            if (objOrder.m_intTYPE_INT == 2)
            {
                if( m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1)&&m_frmInput.m_dtnColorConfig[-1].ContainsKey(1))
                {
                    objRow.DefaultCellStyle.ForeColor =m_frmInput.m_dtnColorConfig[-1][1];
                }
            }
            else if (objOrder.m_intTYPE_INT == 3 ||
                     objOrder.m_intTYPE_INT == 4 ||
                      objOrder.m_intTYPE_INT == 5)
            {
                if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(2))
                {
                    objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][2];
                }
            }
            else if (objOrder.m_intISNEEDFEEL == 1 && objOrder.m_intFEEL_INT == 2)//阳性药敏测试
            {
                if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(4))
                {
                    objRow.DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][4];
                }
            }


            #region 显示关联临床路径
            // The clinical pathway name is shown only when the form uses pathways, the grid's
            // d_dtvCPclassname column is visible and the order's clinical value is above 0. The
            // name is fetched per row by order ID through m_objInputOrder.
            if (m_frmInput.m_blnUseLCLJ && ((DataGridView)m_frmInput.m_dtvOrder).Columns["d_dtvCPclassname"].Visible)
            {
                if (objOrder.m_intISClinical > 0)
                {
                    //显示路径名称
                    string cpname = string.Empty;
                    m_objInputOrder.m_lngGetOrderCPClassName(objOrder.m_strOrderID, out cpname);
                    objRow.Cells[m_frmInput.m_dtnCellIndex["d_dtvCPclassname"]].Value = cpname;
                }
            }
            #endregion
            // The Tag is set last, so code reading it gets the order with its medicine flag and
            // category name already updated.
            objRow.Tag = objOrder;//取得对象
            #endregion
        }







        #endregion
    }
}
