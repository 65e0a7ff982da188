/*
 * Holds the inpatient order-entry logic of the input form: it turns orders into grid rows, loads
 * order categories into the category picker and the form's category table, and runs commit, bulk
 * submit, stop and retract. Every method works on the shared input form m_frmInput. It uses the
 * order grid, whose row Tags hold clsBIHOrder objects, along with the current order and doctor,
 * the patient control and many configuration flags. Commit copies those flags onto a
 * frmBIHOrderCommit, lets it load the pending orders and fires its commit handler without showing
 * it. Stop and retract choose between a plain Yes/No question and a frmConfirmOrderOperate dialog,
 * depending on what IsHaveSonOrder reports. A positive return code from the data-layer call counts
 * as success, after which the order list or grid colours are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor
{
    namespace Ipd.Doctor.Gui
    {
    /// <summary>
/// 名称： 新开住院医嘱提交的业务控制类
/// 描述：实现提交新开住院医嘱的业务逻辑
/// </summary>	
    public partial class clsBIHOrderInputDomain:jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Builds one display row as a string array sized to the grid's column count and fills it
        /// left to right with 14 values. They are row number, recipe number, execute-type mark,
        /// name, dosage, quantity, frequency, usage, skin-test mark, start time, execution time,
        /// stopper, stop time and parent name. The sequence of row[i++] assignments must match the
        /// grid's column order, so a new column needs an assignment at the matching position. A
        /// grid with fewer than 14 columns makes the indexer throw.
        /// </summary>
        private void m_objGetDataViewRow2(int intNo, Ipd.ValueObject.clsBIHOrder objOrder, object p_3)
        {
            string[] row = new string[m_frmInput.m_dtvOrder.ColumnCount];
            int i = 0;
            row[i++] = intNo.ToString();
            row[i++] = objOrder.m_intRecipenNo.ToString();
            // Execute type 1 shows the long-term mark and 2 the temporary mark. Any other value
            // writes an empty string, which still uses up the column so that later values stay
            // aligned.
            if (objOrder.m_intExecuteType == 1)
            {
                row[i++] = "长";
            }
            else if (objOrder.m_intExecuteType == 2)
            {
                row[i++] = "临";
            }
            else
            {
                row[i++] = "";
            }
            row[i++] = objOrder.m_strName;

            // A dosage of zero or less shows as an empty cell. Otherwise the value and its unit
            // are joined by one space, so a dosage of 0.5 with unit "g" becomes "0.5 g".
            if (objOrder.m_dmlDosage > 0)
            {

                row[i++] = objOrder.m_dmlDosage.ToString() + " " + objOrder.m_strDosageUnit;
            }
            else
            {
                row[i++] = "";
            }
            // Quantity follows the same rule as dosage: a value of zero or less is blank, and a
            // positive value is followed by a space and its unit.
            if (objOrder.m_dmlGet > 0)
            {
                row[i++] = objOrder.m_dmlGet.ToString() + " " + objOrder.m_strGetunit;
            }
            else
            {
                row[i++] = "";
            }
            row[i++] = objOrder.m_strExecFreqName;
            row[i++] = objOrder.m_strDosetypeName;
            //皮试—配置被过敏反应是否要求皮试一致。
            if (objOrder.m_intISNEEDFEEL == 1)
            {
                // Only a skin-test flag of exactly 1 puts a check mark in the column; 0 or any
                // other value leaves it blank.
                row[i++] = "√";
            }
            else
            {
                row[i++] = "";
            }
            // Start and stop times both go through DateTimeToString, so both columns share one
            // display format.
            row[i++] = this.DateTimeToString(objOrder.m_dtStartDate);
            //加查要求执行时间
            row[i++] = objOrder.m_strExeTime;
            row[i++] = objOrder.m_strStoper;
            row[i++] = this.DateTimeToString(objOrder.m_dtStopdate);
            row[i++] = objOrder.m_strParentName;

            // A string[] converts to object[] under array covariance, so Rows.Add treats each
            // string as one cell value in column order rather than as a single cell.
            this.m_frmInput.m_dtvOrder.Rows.Add(row);
        }

        /// <summary>
        /// Fetches order categories, rebuilds the form's category hashtable and the category combo,
        /// and sets the default category text and tag. When m_arrCatID is null, all categories are
        /// requested. Otherwise only those allowed by m_arrCatID are requested, which also changes
        /// how the default entry is chosen further down.
        /// </summary>
        public void m_Loadm_lngGetOrderCate()
        {
            long lngRes = 0;
            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] ctgs = null;
            if (this.m_frmInput.m_arrCatID == null)
            {
                lngRes = this.m_objInputOrder.m_lngGetAidOrderCate(out ctgs);
            }
            else
            {
                lngRes = this.m_objInputOrder.m_lngGetOrderCateByLimit(this.m_frmInput.m_arrCatID, out ctgs);
            }
            //停用医嘱查询时，不能选中草药
            if (!this.m_frmInput.m_blnCmrFlag && ctgs != null)
            {
                // When m_blnCmrFlag is false, every category whose name contains "中草" is dropped
                // here. The filter runs before the hashtable and the combo are filled, so those
                // categories reach neither of them.
                var cgList = ctgs.Where(p => !p.m_strNAME_CHR.Contains("中草")).ToList();
                ctgs = cgList.ToArray();

            }

            // The hashtable is cleared and refilled on every call, keyed by category ID. If two
            // categories share an ID, only the first is kept, because the ContainsKey check stops
            // Add from throwing on a duplicate key.
            this.m_frmInput.m_htOrderCate.Clear();
            for (int i = 0; ctgs != null && i < ctgs.Length; i++)
            {
                if (!this.m_frmInput.m_htOrderCate.ContainsKey(ctgs[i].m_strORDERCATEID_CHR))
                {
                    this.m_frmInput.m_htOrderCate.Add(ctgs[i].m_strORDERCATEID_CHR, ctgs[i]);
                }
            }

            // The combo is rebuilt only when the fetch returned a positive code and at least one
            // category is left after filtering. Otherwise its old items stay, even though the
            // hashtable above has already been cleared and refilled.
            if (lngRes > 0 && ctgs != null && ctgs.Length > 0)
            {
                this.m_frmInput.m_ctlOrderDetail.m_cobOrderCate.Items.Clear();
                string strViewName = "";
                for (int i = 0; i < ctgs.Length; i++)
                {
                    clsOrderCate objOrderCate = new clsOrderCate();
                    objOrderCate.m_objOrderCate = ctgs[i];
                    // Only categories whose select flag equals 1 appear in the combo. However,
                    // every category with a non-blank view name adds an entry to
                    // hasAppendViewType, and the first category seen for each view name decides
                    // its append-view type.
                    if (objOrderCate.m_objOrderCate.m_intORDERSELECT_INT == 1)
                    {
                        this.m_frmInput.m_ctlOrderDetail.m_cobOrderCate.Items.Add(objOrderCate);
                    }
                    strViewName = objOrderCate.m_objOrderCate.m_strVIEWNAME_VCHR.Trim();
                    if (strViewName != "" && !this.m_frmInput.m_ctlOrderDetail.hasAppendViewType.ContainsKey(strViewName))
                    {
                        this.m_frmInput.m_ctlOrderDetail.hasAppendViewType.Add(strViewName, objOrderCate.m_objOrderCate.m_intAPPENDVIEWTYPE_INT.ToString());
                    }

                }

                // With no category limit, a "全部" entry is inserted at index 0 and becomes the
                // shown text and tag. In nurse view (m_intNursesView 1) its tag is
                // m_strNursesOrderType; otherwise the tag is an empty string. With a limit, no
                // "全部" entry is added.
                if (this.m_frmInput.m_arrCatID == null)
                {
                    //护士模式
                    if (this.m_frmInput.m_intNursesView == 1)
                    {
                        clsOrderCate objOrderCate = new clsOrderCate();
                        objOrderCate.m_objOrderCate.m_strVIEWNAME_VCHR = "全部";
                        objOrderCate.m_objOrderCate.m_strORDERCATEID_CHR = this.m_frmInput.m_strNursesOrderType;
                        this.m_frmInput.m_ctlOrderDetail.m_txtOrderCate.Text = objOrderCate.m_objOrderCate.m_strVIEWNAME_VCHR;
                        this.m_frmInput.m_ctlOrderDetail.m_txtOrderCate.Tag = objOrderCate.m_objOrderCate.m_strORDERCATEID_CHR;
                        this.m_frmInput.m_ctlOrderDetail.m_cobOrderCate.Items.Insert(0, objOrderCate);
                    }
                    else
                    {
                        clsOrderCate objOrderCate = new clsOrderCate();
                        objOrderCate.m_objOrderCate.m_strVIEWNAME_VCHR = "全部";
                        objOrderCate.m_objOrderCate.m_strORDERCATEID_CHR = "";
                        this.m_frmInput.m_ctlOrderDetail.m_txtOrderCate.Text = objOrderCate.m_objOrderCate.m_strVIEWNAME_VCHR;
                        this.m_frmInput.m_ctlOrderDetail.m_txtOrderCate.Tag = objOrderCate.m_objOrderCate.m_strORDERCATEID_CHR;
                        this.m_frmInput.m_ctlOrderDetail.m_cobOrderCate.Items.Insert(0, objOrderCate);
                    }
                }
                else
                {
                    if (ctgs != null && ctgs.Length > 0)
                    {
                        // The default comes from the first fetched category, even when its select
                        // flag kept it out of the combo.
                        this.m_frmInput.m_ctlOrderDetail.m_txtOrderCate.Text = ctgs[0].m_strVIEWNAME_VCHR;
                        this.m_frmInput.m_ctlOrderDetail.m_txtOrderCate.Tag = ctgs[0].m_strORDERCATEID_CHR;
                    }
                }
            }
        }

        /// <summary>
        /// 按视图名称合并医嘱类别
        /// </summary>
        /// <param name="p_objItemArr">医嘱类别数组</param>
        private void DelItems(ref jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objItemArr)
        {
            // Merges the array to one entry per distinct view name, keeping first-seen order. For
            // example, view names A, B, A give two entries, A and B. The new entries are fresh
            // objects that carry only the view name, so IDs and all other fields are lost.
            System.Collections.ArrayList arlItemViewName = new System.Collections.ArrayList();
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (!arlItemViewName.Contains(p_objItemArr[i].m_strVIEWNAME_VCHR))
                {
                    arlItemViewName.Add(p_objItemArr[i].m_strVIEWNAME_VCHR);
                }
            }

            // Because the parameter is passed by ref, this assignment replaces the caller's array
            // variable rather than changing the old array.
            p_objItemArr = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[arlItemViewName.Count];
            for (int i = 0; i < arlItemViewName.Count; i++)
            {
                p_objItemArr[i] = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO();
                p_objItemArr[i].m_strVIEWNAME_VCHR = arlItemViewName[i].ToString();
            }
        }

        /// <summary>
        /// 显示和处理界面中的按钮功能
        /// </summary>
        public void m_mthShowCommitForm()
        {
            // Checks run in a fixed order. First, when doctor signing is required, any unsigned
            // new order by the current user blocks the commit with a message. Next there must be
            // at least one committable order, and if there is none the method returns without a
            // message. Then the user must confirm, and finally a patient must be selected.
            int result = 0;

            if (this.m_frmInput.m_blDoctorSign)
            {
                // CountTheSignOrder counts only the current user's status-0 orders whose SIGN_INT
                // is 0, so any unsigned order by another creator does not block.
                result = CountTheSignOrder();
                if (result > 0)
                {
                    MessageBox.Show("有没签名的医嘱，不能进行提交!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            }

            result = 0;
            result = CountTheAdminOrder();
            if (result <= 0)
            {
                return;
            }
            string strPrompt = "是否提交新开医嘱?";
            // In doctor view (m_intNursesView 0) with m_blnChangeCreator set, the prompt also
            // reminds the user to check the creator's name, since then orders by other creators
            // count as committable too.
            if (this.m_frmInput.m_intNursesView == 0)
            {
                if (this.m_frmInput.m_blnChangeCreator)
                    strPrompt = "是否提交新开医嘱? \n\r请检查开嘱者是否是开嘱医生姓名！";
            }
            if (MessageBox.Show(strPrompt, "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                frmBIHOrderCommit frmCommit = new frmBIHOrderCommit(this.m_frmInput.m_blCommitControl, this.m_frmInput.m_blSendLisBill, this.m_frmInput.m_htOrderCate);
                frmCommit.LoginInfo = this.m_frmInput.LoginInfo;
                frmCommit.m_blnCloseAfterCommit = true;

                // The patient check comes after the Yes answer, so a missing patient is only
                // reported once the user has confirmed. The patient's register ID decides which
                // orders Find_Order2 loads.
                if (this.m_frmInput.m_ctlPatient.m_objPatient == null)
                {
                    this.m_mthShowMessage("请先选择待提交医嘱的病人!");
                    this.m_frmInput.m_ctlOrderDetail.m_txtBedNo.Focus();
                    return;
                }

                // When m_blAutoStopAlert is set, OrderStopSignByRegisterId runs before any
                // settings are copied onto the commit form.
                if (this.m_frmInput.m_blAutoStopAlert)
                {
                    this.OrderStopSignByRegisterId();
                }
                //传入接口的配置变量
                frmCommit.m_intLisDiscountNum = this.m_frmInput.m_intLisDiscountNum;
                // These assignments copy the input form's LIS, PACS, discount and confirmation
                // settings onto the commit form. All of them are set before Find_Order2 and
                // m_cmdCommit_Click are called below.
                frmCommit.m_decLisDiscountMount = this.m_frmInput.m_decLisDiscountMount;
                frmCommit.m_blLisDiscount = this.m_frmInput.m_blLisDiscount;
                frmCommit.m_strLisPARMVALUE_VCHR = this.m_frmInput.m_strLisPARMVALUE_VCHR;
                frmCommit.m_objSpecateVo = this.m_frmInput.m_objSpecateVo;
                frmCommit.blnFillApplyBill = this.m_frmInput.blnFillApplyBill;
                frmCommit.blnPacsInterFace = this.m_frmInput.blnPacsInterFace;
                frmCommit.m_intComfirm = this.m_frmInput.m_intCommitControl2;
                frmCommit.blnLisInterFace = this.m_frmInput.blnLisInterFace;
                frmCommit.m_intTypePControl = this.m_frmInput.m_intTypePControl;

                //医嘱剂量，频率配置走后台表
                frmCommit.m_lstDecimalOrderInput = this.m_frmInput.m_lstDecimalOrderInput;

                //提交医嘱时，是否校验抗菌药物使用
                frmCommit.m_blnCheckMed1503 = this.m_frmInput.m_blnCheckMed1503;

                //选择送检部门时隐藏医生库已被勾选的配置项
                frmCommit.m_glstPacsDept = this.m_frmInput.m_glstPacsDept;

                //传入接口的配置变量
                frmCommit.m_intNursesView = this.m_frmInput.m_intNursesView;
                // The commit form gets both the register ID and the whole patient object from the
                // patient control.
                frmCommit.m_strRegisterID = this.m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID;
                frmCommit.m_objPatientInfo = this.m_frmInput.m_ctlPatient.m_objPatient;
                frmCommit.m_intDigitalSign = this.m_frmInput.m_intDigitalSign;

                //Lis送检单扩展功能改造
                frmCommit.m_blnLisInterFace1147 = this.m_frmInput.m_blnLisInterFace1147;
                // 添加临床诊断
                frmCommit.m_strDiagnose = this.m_frmInput.m_ctlPatient.m_txtDiagnose.Text;

                // The wait cursor is set back to Default on both exits below: the empty-result
                // return and the normal end.
                this.m_frmInput.Cursor = Cursors.WaitCursor;

                // Find_Order2 is given the current employee ID, the register ID and the
                // change-creator flag, and it fills frmCommit.m_dtvOrder. When it finds no rows,
                // the method ends quietly with no commit and no reload.
                frmCommit.Find_Order2(this.m_frmInput.LoginInfo.m_strEmpID, this.m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID, this.m_frmInput.m_blnChangeCreator);

                if (!(frmCommit.m_dtvOrder.RowCount > 0))
                {
                    this.m_frmInput.Cursor = Cursors.Default;
                    return;
                }

                // The commit button handler is called directly with null sender and event args, so
                // the commit runs without the commit form ever being shown. Afterwards the order
                // list is reloaded to show the new statuses, and focus returns to the bed-number
                // box.
                frmCommit.m_cmdCommit_Click(null, null);
                this.m_frmInput.Cursor = Cursors.Default;
                this.m_mthLoadOrderList();
                this.m_frmInput.m_ctlOrderDetail.m_txtBedNo.Focus();
            }
        }

        /// <summary>
        /// 显示和处理界面中的按钮功能
        /// </summary>
        public void m_mthShowCommitForm(Dictionary<string, jalmeDor.Ipd.ValueObject.clsBIHCheckRequisitionVO> p_dtnBIHChecReqVo)
        {
            // Follows the same checks and steps as the parameterless overload, but asks no Yes/No
            // question and ignores m_intNursesView and m_blnChangeCreator for the prompt. It also
            // passes p_dtnBIHChecReqVo to the commit form as m_dtnBIHChecReqVo and does not set
            // m_blnLisInterFace1147.
            int result = 0;

            if (this.m_frmInput.m_blDoctorSign)
            {
                result = CountTheSignOrder();
                if (result > 0)
                {
                    MessageBox.Show("有没签名的医嘱，不能进行提交!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            }

            result = 0;
            result = CountTheAdminOrder();
            if (result <= 0)
            {
                return;
            }

            {
                // This block runs unconditionally; it stands where the other overload waits for
                // the user's Yes.
                frmBIHOrderCommit frmCommit = new frmBIHOrderCommit(this.m_frmInput.m_blCommitControl, this.m_frmInput.m_blSendLisBill, this.m_frmInput.m_htOrderCate);
                frmCommit.LoginInfo = this.m_frmInput.LoginInfo;
                frmCommit.m_blnCloseAfterCommit = true;

                // A missing patient is reported here only after both counting checks have passed.
                if (this.m_frmInput.m_ctlPatient.m_objPatient == null)
                {
                    this.m_mthShowMessage("请先选择待提交医嘱的病人!");
                    this.m_frmInput.m_ctlOrderDetail.m_txtBedNo.Focus();
                    return;
                }

                if (this.m_frmInput.m_blAutoStopAlert)
                {
                    this.OrderStopSignByRegisterId();
                }
                //传入接口的配置变量
                frmCommit.m_intLisDiscountNum = this.m_frmInput.m_intLisDiscountNum;
                frmCommit.m_decLisDiscountMount = this.m_frmInput.m_decLisDiscountMount;
                frmCommit.m_blLisDiscount = this.m_frmInput.m_blLisDiscount;
                frmCommit.m_strLisPARMVALUE_VCHR = this.m_frmInput.m_strLisPARMVALUE_VCHR;
                frmCommit.m_objSpecateVo = this.m_frmInput.m_objSpecateVo;
                frmCommit.blnFillApplyBill = this.m_frmInput.blnFillApplyBill;
                frmCommit.blnPacsInterFace = this.m_frmInput.blnPacsInterFace;
                frmCommit.m_intComfirm = this.m_frmInput.m_intCommitControl2;
                frmCommit.blnLisInterFace = this.m_frmInput.blnLisInterFace;
                frmCommit.m_intTypePControl = this.m_frmInput.m_intTypePControl;

                //医嘱剂量，频率配置走后台表
                frmCommit.m_lstDecimalOrderInput = this.m_frmInput.m_lstDecimalOrderInput;

                //提交医嘱时，是否校验抗菌药物使用
                frmCommit.m_blnCheckMed1503 = this.m_frmInput.m_blnCheckMed1503;

                //选择送检部门时隐藏医生库已被勾选的配置项
                frmCommit.m_glstPacsDept = this.m_frmInput.m_glstPacsDept;

                //传入接口的配置变量
                frmCommit.m_intNursesView = this.m_frmInput.m_intNursesView;
                frmCommit.m_strRegisterID = this.m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID;
                frmCommit.m_objPatientInfo = this.m_frmInput.m_ctlPatient.m_objPatient;
                frmCommit.m_intDigitalSign = this.m_frmInput.m_intDigitalSign;

                // Lis送检单检查项目及目的
                frmCommit.m_dtnBIHChecReqVo = p_dtnBIHChecReqVo;

                // 添加临床诊断
                frmCommit.m_strDiagnose = this.m_frmInput.m_ctlPatient.m_txtDiagnose.Text;

                this.m_frmInput.Cursor = Cursors.WaitCursor;

                frmCommit.Find_Order2(this.m_frmInput.LoginInfo.m_strEmpID, this.m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID, this.m_frmInput.m_blnChangeCreator);

                if (!(frmCommit.m_dtvOrder.RowCount > 0))
                {
                    this.m_frmInput.Cursor = Cursors.Default;
                    return;
                }

                frmCommit.m_cmdCommit_Click(null, null);
                this.m_frmInput.Cursor = Cursors.Default;
                this.m_mthLoadOrderList();
                this.m_frmInput.m_ctlOrderDetail.m_txtBedNo.Focus();
            }
        }

        /// <summary>
        /// 计算当前所见的管理性医嘱条数
        /// </summary>
        /// <returns></returns>
        private int CountTheAdminOrder()
        {
            // Counts grid rows whose Tag order has status 0 or 7 and was created by the current
            // employee. When m_blnChangeCreator is set, orders by any creator count. In nurse
            // view, orders of type 1 are skipped. Every row Tag must hold a clsBIHOrder, because
            // the direct cast throws otherwise. For example, three own orders with statuses 0, 7
            // and 2 give 2; in nurse view with one of the first two of type 1, they give 1.
            int result = 0;
            for (int i = 0; i < this.m_frmInput.m_dtvOrder.RowCount; i++)
            {
                jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = (jalmeDor.Ipd.ValueObject.clsBIHOrder)this.m_frmInput.m_dtvOrder.Rows[i].Tag;
                if ((m_frmInput.m_blnChangeCreator || objOrder.m_strCreatorID == this.m_frmInput.LoginInfo.m_strEmpID) && (objOrder.m_intStatus == 0 || objOrder.m_intStatus == 7))
                {

                    #region 护士模式门诊药房提交

                    //护士模式删在有门诊药房的机构进行了修改（传入要提交医嘱类型为药嘱）
                    if (this.m_frmInput.m_intNursesView == 1 && objOrder.m_intOrderType == 1)
                        continue;
                    #endregion

                    result++;
                }

            }

            return result;
        }

        /// <summary>
        /// 计算当前所有没有签字的医嘱（	jalmeDor.Ipd.ValueObject.rdnOrderStatus.RecOrder）个数
        /// </summary>
        /// <returns></returns>
        private int CountTheSignOrder()
        {
            // Stricter than CountTheAdminOrder. It always requires the current employee as creator
            // whatever m_blnChangeCreator says, counts status 0 but not 7, and needs SIGN_INT 0.
            // In nurse view, type-1 orders are skipped here as well.
            int result = 0;

            for (int i = 0; i < this.m_frmInput.m_dtvOrder.RowCount; i++)
            {

                jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = (jalmeDor.Ipd.ValueObject.clsBIHOrder)this.m_frmInput.m_dtvOrder.Rows[i].Tag;

                if (objOrder.m_strCreatorID == this.m_frmInput.LoginInfo.m_strEmpID && objOrder.m_intStatus == 0 && objOrder.SIGN_INT == 0)
                {

                    #region 护士模式门诊药房提交
                    //护士模式门诊药房提交
                    if (this.m_frmInput.m_intNursesView == 1 && objOrder.m_intOrderType == 1)
                        continue;
                    #endregion

                    result++;
                }


            }

            return result;
        }

        /// <summary>
        /// 批量提交当前所见的管理性医嘱
        /// </summary>
        public void m_mthCommitAll()
        {
            // Reads from the form's m_arlOrder list, not from the grid, and selects every order
            // with status 0 or 7 regardless of creator. All of them are posted in a single call
            // under the current doctor's ID and name. If none match, the call is still made with
            // an empty array.
            System.Collections.ArrayList arlSelected = new System.Collections.ArrayList() ;
            for(int i=0 ; i <this.m_frmInput. m_arlOrder.Count ; i++)
            {
                if(this.m_frmInput.m_arlOrder[i].m_intStatus == 0 || this.m_frmInput.m_arlOrder[i].m_intStatus == 7 )
                    arlSelected.Add(this.m_frmInput. m_arlOrder[i]) ;
            }
            // ArrayList.ToArray(Type) creates an array whose element type is clsBIHOrder, so the
            // cast to clsBIHOrder[] succeeds.
            Ipd.ValueObject.clsBIHOrder[] objOrders = (jalmeDor.Ipd.ValueObject.clsBIHOrder[])arlSelected.ToArray(typeof(Ipd.ValueObject.clsBIHOrder)) as Ipd.ValueObject.clsBIHOrder[];

            long lngRes = 0;
            clsDcl_InputOrder objDomain = new clsDcl_InputOrder();

            lngRes = objDomain.m_lngDclPostOrder(objOrders, m_frmInput.m_objCurrentDoctor.m_strDoctorID, m_frmInput.m_objCurrentDoctor.m_strDoctorName);
            objDomain.Dispose();
            objDomain = null;

            // On success only the grid colours are refreshed, and the list is not reloaded. The
            // detail panel becomes read-only if the current order's status is now neither 0 nor 7.
            if (lngRes > 0)
            {
                //修改界面中所对应的医嘱条的颜色
                this.m_mthRefreshGridColor();
                if (this.m_frmInput.m_objCurrentOrder != null)
                {
                    if (this.m_frmInput.m_objCurrentOrder.m_intStatus != 0 && this.m_frmInput.m_objCurrentOrder.m_intStatus != 7)
                    {
                        this.m_frmInput.m_ctlOrderDetail.ReadOnly = true;
                    }
                }
            }
            else
            {
                this.m_mthShowMessage("提交失败!");
            }

            // Runs after both success and failure.
            this.m_mthRefreshOtherBillInfo();
        }

        /// <summary>
        /// 停止当前医嘱
        /// </summary>
        /// <param name="blnPrompt">弹出“输入停止医嘱的医生姓名”的对话框吗？</param>
        /// <param name="BihOrder">当前医嘱实体</param>
        public void m_mthStopCurrentOrder(bool blnPrompt, jalmeDor.Ipd.ValueObject.clsBIHOrder BihOrder)
        {
            // Only running long-term orders can be stopped. Execute type 2 or any status other
            // than 2 is rejected with a message before anything else happens.
            if (BihOrder.m_intExecuteType == 2 || BihOrder.m_intStatus != 2)
            {
                this.m_mthShowMessage("只能停止“正在执行长期医嘱”！");
                return;
            }

            jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = BihOrder;
            System.DateTime dtmStopTime = System.DateTime.MinValue;
            // The stop time is read only while m_dtFinishTime2 is enabled. Text that does not
            // parse falls back to DateTime.MinValue, which is also the value used when the control
            // is disabled, and that value is passed to the data layer unchanged.
            if (this.m_frmInput.m_ctlOrderDetail.m_dtFinishTime2.Enabled)
                try
                {
                    dtmStopTime = Convert.ToDateTime(this.m_frmInput.m_ctlOrderDetail.m_dtFinishTime2.Text.ToString().Trim());
                }
                catch
                {
                    dtmStopTime = System.DateTime.MinValue;
                }

            long lngRes = 0;
            bool blnIsHaveSon = false;
            bool blnMain = false;
            int sendType = 0;
            // 检测是否有子医嘱（针对父医嘱）
            if (blnPrompt)
            {

                // This branch applies when the selected order has no children. With a non-blank
                // parent ID it is treated as a child: if the parent has children, sendType 1 sends
                // the stop to the parent. With a blank parent ID it is a main order, which gets a
                // Yes/No question and an array-based stop. If the selected order itself has
                // children, the else branch sets blnIsHaveSon so that it goes through the
                // confirmation dialog.
                if (IsHaveSonOrder(BihOrder.m_strOrderID) == false)
                {
                    if (BihOrder.m_strParentID != null)
                    {
                        if (!BihOrder.m_strParentID.ToString().Trim().Equals(""))
                        {
                            blnMain = false;
                            //针对子医嘱 判断父医嘱是否有子医嘱 如果没有就弹出判断确定框是否停存在的唯一一条医嘱
                            if (IsHaveSonOrder(BihOrder.m_strParentID.ToString().Trim()) == true)
                            {
                                // sendType 1 means the stop will target the parent order fetched
                                // by ID rather than the selected child order.
                                blnIsHaveSon = true;
                                sendType = 1;
                            }
                        }
                        else
                            blnMain = true;
                    }

                    // 直接执行检验等操作
                    if (blnMain)
                    {
                        if (MessageBox.Show(m_frmInput, "是否确定停止医嘱“" + BihOrder.m_strName + " ”？", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                        // 进行停止
                        clsDcl_InputOrder objDomain = new clsDcl_InputOrder();

                        // This is the array overload, given only the one selected order and the
                        // stop time chosen above.
                        lngRes = objDomain.m_lngDclStopOrder(new jalmeDor.Ipd.ValueObject.clsBIHOrder[] { objOrder }, this.m_frmInput.m_objCurrentDoctor.m_strDoctorID, this.m_frmInput.m_objCurrentDoctor.m_strDoctorName, dtmStopTime);
                        objDomain.Dispose();
                        objDomain = null;

                    }
                }
                else
                {
                    blnIsHaveSon = true;
                }

                if (blnIsHaveSon)
                {
                    //弹出确认密码框 确定窗口
                    if (sendType == 1)
                    {
                        #region 返回父医嘱对
                        jalmeDor.Ipd.ValueObject.clsBIHOrder objBIHOrder = new jalmeDor.Ipd.ValueObject.clsBIHOrder();
                        long s = 0;
                        clsDcl_InputOrder objDomain = new clsDcl_InputOrder();
                        // The parent is fetched again by ID. If it comes back null, the method
                        // returns with no message and no refresh.
                        s = objDomain.m_lngGetOrderByOrderID(BihOrder.m_strParentID.ToString().Trim(), out objBIHOrder);
                        objDomain.Dispose();
                        objDomain = null;
                        if (objBIHOrder == null)
                        {
                            return;
                        }
                        #endregion
                        // The dialog is given the action word "停止" and the parent's order ID and
                        // shows the patient and parent names. An m_intResult of 0 means the user
                        // cancelled, and the method returns before any stop call.
                        frmConfirmOrderOperate frmConfirmOrderOperate = new frmConfirmOrderOperate("停止", objBIHOrder.m_strOrderID);
                        frmConfirmOrderOperate.m_txbPatientName.Text = this.m_frmInput.m_ctlPatient.m_objPatient.m_strPatientName;
                        frmConfirmOrderOperate.m_txbOrderName.Text = objBIHOrder.m_strName;
                        frmConfirmOrderOperate.ShowDialog();
                        if (frmConfirmOrderOperate.m_intResult == 0)
                        {
                            return;
                        }
                        // 修改方法p_blSendType为true  进行停止
                        try
                        {
                            // 进行停止
                            clsDcl_InputOrder objStopDomain = new clsDcl_InputOrder();
                            // This overload takes a single order plus a true flag and the stop
                            // time. An exception shows its message and returns, which skips the
                            // reload and the bill-info refresh.
                            lngRes = objStopDomain.m_lngDclStopOrder(objBIHOrder, this.m_frmInput.m_objCurrentDoctor.m_strDoctorID, this.m_frmInput.m_objCurrentDoctor.m_strDoctorName, true, dtmStopTime);
                            objStopDomain.Dispose();
                            objStopDomain = null;

                        }
                        catch (System.Exception ex)
                        {
                            m_mthShowMessage(ex.Message.ToString());
                            return;
                        }
                    }
                    else
                    {
                        // Same dialog and stop call as the sendType 1 branch, but applied to the
                        // selected order itself, which has children.
                        frmConfirmOrderOperate frmConfirmOrderOperate = new frmConfirmOrderOperate("停止", BihOrder.m_strOrderID);
                        frmConfirmOrderOperate.m_txbPatientName.Text = this.m_frmInput.m_ctlPatient.m_objPatient.m_strPatientName;
                        frmConfirmOrderOperate.m_txbOrderName.Text = BihOrder.m_strName;
                        frmConfirmOrderOperate.ShowDialog();
                        if (frmConfirmOrderOperate.m_intResult == 0)
                        {
                            return;
                        }
                        // 修改方法p_blSendType为true  进行停止
                        try
                        {
                            // 进行停止
                            clsDcl_InputOrder objDomain = new clsDcl_InputOrder();
                            lngRes = objDomain.m_lngDclStopOrder(BihOrder, this.m_frmInput.m_objCurrentDoctor.m_strDoctorID, this.m_frmInput.m_objCurrentDoctor.m_strDoctorName, true, dtmStopTime);
                            objDomain.Dispose();
                            objDomain = null;

                        }
                        catch (System.Exception ex)
                        {
                            m_mthShowMessage(ex.Message.ToString());
                            return;
                        }
                    }
                }
            }

            // A positive code reloads the whole order list; otherwise a failure message is shown.
            // Either way, the other bill info is refreshed afterwards.
            if (lngRes > 0)
            {
                this.m_mthLoadOrderList();
            }
            else
            {
                this.m_mthShowMessage("停止失败!");
            }

            this.m_mthRefreshOtherBillInfo();
        }

        /// <summary>
        /// 重整医嘱
        /// </summary>
        /// <param name="blnPrompt">弹出“输入重整医嘱的医生姓名”的对话框吗？</param>
        public void m_mthRetractCurrentOrder(bool blnPrompt)
        {
            // Requires a current order (m_blnExistCurrentOrder) in status 6; any other status is
            // refused with a message.
            if (this.m_blnExistCurrentOrder() == false) return;
            if (this.m_frmInput.m_objCurrentOrder.m_intStatus != 6)
            {
                this.m_mthShowMessage("只能重整“审核停止”状态的医嘱！");
                return;
            }

            long lngRes = 0;

            if (blnPrompt)
            {
                // An order without children gets a Yes/No question and is retracted through
                // clsDcl_CommitOrder's array method. An order with children goes through the
                // frmConfirmOrderOperate dialog and clsDcl_InputOrder.m_lngRetractOrder with the
                // flag set to true.
                if (IsHaveSonOrder(this.m_frmInput.m_objCurrentOrder.m_strOrderID) == false)
                {

                    if (MessageBox.Show(this.m_frmInput, "是否重整医嘱: " + this.m_frmInput.m_objCurrentOrder.m_strName + " ?", "重整医嘱", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                    clsDcl_CommitOrder objDomain = new clsDcl_CommitOrder();
                    lngRes = objDomain.m_lngDclRetractOrder(new jalmeDor.Ipd.ValueObject.clsBIHOrder[] { this.m_frmInput.m_objCurrentOrder }, this.m_frmInput.m_objCurrentDoctor.m_strDoctorID, this.m_frmInput.m_objCurrentDoctor.m_strDoctorName);
                    objDomain.Dispose();
                    objDomain = null;
                }
                else
                {


                    // The dialog is given the action word "重整" and the current order's ID. A
                    // result of 0 cancels and returns before any retract call.
                    frmConfirmOrderOperate frmConfirmOrderOperate = new frmConfirmOrderOperate("重整", this.m_frmInput.m_objCurrentOrder.m_strOrderID);
                    frmConfirmOrderOperate.m_txbPatientName.Text = this.m_frmInput.m_ctlPatient.m_objPatient.m_strPatientName;
                    frmConfirmOrderOperate.m_txbOrderName.Text = this.m_frmInput.m_objCurrentOrder.m_strName;
                    frmConfirmOrderOperate.ShowDialog();
                    if (frmConfirmOrderOperate.m_intResult == 0)
                    {
                        return;
                    }
                    try
                    {
                        clsDcl_InputOrder objDomain = new clsDcl_InputOrder();
                        // An exception from the retract call shows its message and returns, which
                        // skips the reload and the bill-info refresh.
                        lngRes = objDomain.m_lngRetractOrder(this.m_frmInput.m_objCurrentOrder, this.m_frmInput.m_objCurrentDoctor.m_strDoctorID, this.m_frmInput.m_objCurrentDoctor.m_strDoctorName, true);
                        objDomain.Dispose();
                        objDomain = null;
                    }
                    catch (System.Exception ex)
                    {
                        m_mthShowMessage(ex.Message.ToString());
                        return;
                    }

                }
            }
            else
            {
                //无子医嘱，无需密码确认
                if (IsHaveSonOrder(this.m_frmInput.m_objCurrentOrder.m_strOrderID) == false)
                {

                    // Without prompting, the same two data-layer calls are used as in the
                    // prompting branch, chosen by IsHaveSonOrder in the same way, but with no
                    // Yes/No question and no confirmation dialog.
                    clsDcl_CommitOrder objDomain = new clsDcl_CommitOrder();
                    lngRes = objDomain.m_lngDclRetractOrder(new jalmeDor.Ipd.ValueObject.clsBIHOrder[] { this.m_frmInput.m_objCurrentOrder }, this.m_frmInput.m_objCurrentDoctor.m_strDoctorID, this.m_frmInput.m_objCurrentDoctor.m_strDoctorName);
                    objDomain.Dispose();
                    objDomain = null;

                }
                else
                {
                    try
                    {
                        clsDcl_InputOrder objDomain = new clsDcl_InputOrder();
                        lngRes = objDomain.m_lngRetractOrder(this.m_frmInput.m_objCurrentOrder, this.m_frmInput.m_objCurrentDoctor.m_strDoctorID, this.m_frmInput.m_objCurrentDoctor.m_strDoctorName, true);
                        objDomain.Dispose();
                        objDomain = null;
                    }
                    catch (System.Exception ex)
                    {
                        m_mthShowMessage(ex.Message.ToString());
                        return;
                    }
                }
            }


            // A positive code reloads the whole order list; otherwise a failure message is shown.
            // The other bill info is refreshed on both outcomes.
            if (lngRes > 0)
            {
                this.m_mthLoadOrderList();
            }
            else
            {
                this.m_mthShowMessage("重整失败!");
            }

            this.m_mthRefreshOtherBillInfo();
        }
    }
    }
}
