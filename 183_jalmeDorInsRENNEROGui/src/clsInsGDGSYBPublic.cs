/*
 * Settles work-injury medical insurance charges for outpatient and inpatient billing, using modal
 * dialogs to collect the user's choices and the insurance interface to post transactions. On the
 * outpatient path, prior settlements are looked up by recipe ID, the user confirms a repeat and
 * picks a transaction type, a charge dialog does the settlement, and the insured amount is written
 * back to the recipe. On the inpatient path, registrations are read for the stay and narrowed to
 * registered, uncharged rows, and the user picks one when there are several. For that registration
 * the code then either cancels an existing settlement or runs a pre-settlement query followed by a
 * settlement. Each entry point reports through warning or confirmation boxes and returns -1 when
 * it stops early; the amounts go back in the out value object.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.RENNERO.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.ReadCard;

namespace jalmeDor.Ins.RENNERO.Gui
{
   public class clsInsGDGSYBPublic
    {
        /// <summary>
        /// 门诊医保费用结算
        /// </summary>
        /// <param name="p_strPaytype">支付方式代码</param>
        /// <param name="p_objInsPatientVO">医保患者信息</param>
        /// <param name="p_objInsOutChargeVO">门诊收费信息</param>
        /// <param name="p_ChargeItemArr">医保收费项目明细</param>
        /// <param name="p_objInsReturnVO">医保返回信息</param>
        /// <returns>医保支付状态</returns>
        public long m_lngInsGZYBCharge_MZ(string p_strPaytype,clsInsPatient_VO p_objInsPatientVO,
            clsInsOutCharge_VO p_objInsOutChargeVO,ArrayList p_ChargeItemArr,out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            //初始化
            long lngRes = -1;
            // Created before any check, so the out value is non-null on every return path,
            // including the early -1 returns.
            p_objInsReturnVO = new clsInsChargeReturn_VO();

            clsDcl_Common objApi = new clsDcl_Common();
            //获取医保已结算费用
            DataTable dtYBCharge = null;
            lngRes = objApi.m_lngGetGSMZChargeInfo(p_objInsOutChargeVO.m_strRecipeID, out dtYBCharge);
            if (dtYBCharge != null && dtYBCharge.Rows.Count > 0)
            {
                if (MessageBox.Show(string.Format("已对处方号{0}做过医保结算！\r\n是否继续？", p_objInsOutChargeVO.m_strRecipeID), "系统提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return -1;
                }
            }
            //选择非城保医保交易类型
            frmYB_GDSGS_Api_ChooseType frmChooseType = new frmYB_GDSGS_Api_ChooseType();
            frmChooseType.DefaultPayType = p_objInsOutChargeVO.InsuranceType;
            frmChooseType.DefaultChooseType = p_objInsOutChargeVO.TreatmentType;
            frmChooseType.ShowDialog();
            // Cancel returns -1. A result that is neither Cancel nor OK falls to the last branch
            // and returns the code from the settled-charge lookup.
            if (frmChooseType.m_eumResultType == frmYB_GDSGS_Api_ChooseType.eumFormResultType.Cancel)
                return -1;

            else if (frmChooseType.m_eumResultType == frmYB_GDSGS_Api_ChooseType.eumFormResultType.OK)
            {
                //收费项目
                frmYB_GDSGS_Api_MZCharge frmMZCharge = new frmYB_GDSGS_Api_MZCharge();
                // The charge dialog gets the item list, the patient's ID and card numbers, the
                // chosen business and treatment types, and the recipe ID; it performs the
                // settlement and reports back through m_blnYBFlag and m_decYBVal.
                frmMZCharge.m_objChargeItemArr = p_ChargeItemArr;
                frmMZCharge.m_strIDCardNo = p_objInsPatientVO.m_strIDCardNO;
                frmMZCharge.m_strCardNO = p_objInsPatientVO.m_strPatientCardNO;
                frmMZCharge.m_strBizTypeCode = frmChooseType.m_strBizTypeCode;
                frmMZCharge.m_strBizTypeName = frmChooseType.m_strBizTypeName;
                frmMZCharge.m_strTreatmentTypeCode = frmChooseType.m_strTreatmentTypeCode;
                frmMZCharge.m_strTreatmentTypeName = frmChooseType.m_strTreatmentTypeName;
                frmMZCharge.m_strRecipeID = p_objInsOutChargeVO.m_strRecipeID;
                frmMZCharge.m_dtbCharegeInfo = dtYBCharge;
                frmMZCharge.ShowDialog();
                if (frmMZCharge.m_blnYBFlag)
                {
                    p_objInsReturnVO.m_strMessage = "工伤医保-" + frmChooseType.m_strBizTypeName;
                    p_objInsReturnVO.m_blnFlag = frmMZCharge.m_blnYBFlag;//医保返回收费标志
                    p_objInsReturnVO.m_decSubMny = frmMZCharge.m_decYBVal;//医保返回收费金额
                    // The account amount is the total minus rounding minus the insured part. For
                    // example, 120.50 total, 0.50 rounding and 80.00 insured gives 40.00, which is
                    // also stored on the recipe together with the message text.
                    p_objInsReturnVO.m_decAcctMny = p_objInsOutChargeVO.m_decTotalMny - p_objInsOutChargeVO.m_decRoundMny - frmMZCharge.m_decYBVal;
                    objApi.m_lngUpdateRecipeYBSum(p_objInsOutChargeVO.m_strRecipeID, p_objInsReturnVO.m_decAcctMny, p_objInsReturnVO.m_strMessage);
                    lngRes = 1;
                }

                // Returns 1 once the charge dialog has closed, whether or not m_blnYBFlag was set;
                // only in the flagged case are the return object's amounts filled and the recipe
                // updated.
                return 1;
            }
            else return lngRes;
        }

        /// <summary>
        /// Looks up the settlement rows stored under the charge number and, when there are none,
        /// tells the user there is no insurance settlement to refund.
        /// </summary>
        public void m_mthInsChargeCancel(string p_strPaytypeID, clsInsChargeCancel_VO p_objCancelVO)
        {
            clsDcl_Common objApi = new clsDcl_Common();
            //获取医保已结算费用
            DataTable dtYBCharge = null;
            long lngres = objApi.m_lngGetGSMZChargeInfo(p_objCancelVO.m_strChargeNO, out dtYBCharge);

            if (dtYBCharge != null && dtYBCharge.Rows.Count > 0)
            {
                string jyid = dtYBCharge.Rows[0]["aaz217"].ToString();
                string sbh = dtYBCharge.Rows[0]["aac001"].ToString();
                string treatmentInsurance = dtYBCharge.Rows[0]["bka006"].ToString();//获取待遇类型
                clsYBInterface _ybInterface = new clsYBInterface();
                clsGetCurrentTime objCurTime = new clsGetCurrentTime();
                DateTime dtmdate = objCurTime.m_dtmDateTimeNow();
                int lngCancelRes = -1;
            }
            else
            {
                clsPublic.ShowWarn("没有需要退费的医保结算记录");
            }
        }


        /// <summary>
        /// 调用api进行医保退费操作
        /// </summary>
        /// <param name="ybInterface"></param>
        /// <param name="baa027"></param>
        /// <param name="JYDJH"></param>
        /// <param name="m_strRecipeID"></param>
        /// <returns></returns>
        private int m_intApi_CancelCharge(clsYBInterface ybInterface, string baa027, string JYDJH, string m_strRecipeID)
        {
            int result = -1;
            clsGetCurrentTime _getCurTime = new clsGetCurrentTime();
            DateTime dtmNow = _getCurTime.m_dtmDateTimeNow();

            return result;
        }







        /// <summary>
        /// 住院医保费用预结
        /// </summary>
        /// <param name="strPayType">支付方式代码</param>
        /// <param name="p_objInsPatientVO">医保患者信息</param>
        /// <param name="p_objInsOutChargeVO">住院收费信息</param>
        /// <param name="p_DtChargeFeeDetail">医保收费项目明细</param>
        /// <param name="p_objInsReturnVO">医保返回信息</param>
        /// <returns></returns>
        public long m_lngInsGZYBCharge_ZY(string strPayType, clsInsPatient_VO p_objInsPatientVO,
            clsInsOutCharge_VO p_objInsOutChargeVO,System.Data.DataTable p_DtChargeFeeDetail, 
            out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            //初始化
            long lngRes = -1;
            // Left null on purpose: the early returns below and the case where no uncharged
            // registration remains hand back a null out value.
            p_objInsReturnVO = null;
            //检验住院流水号
            if (string.IsNullOrWhiteSpace(p_objInsOutChargeVO.m_strRegisterID))
            {
                clsPublic.ShowWarn("住院流水号为空");
                return lngRes;
            }

            clsDcl_Common objApi = new clsDcl_Common();

            //获取住院就诊登记列表
            DataTable dtyb = null;
            // The status code from this lookup is not checked; only the rows in dtyb are used.
            lngRes = objApi.m_lngGetZYYBRegister(p_objInsOutChargeVO.m_strRegisterID, out dtyb);

            DataTable dtHavaPreSettle = new DataTable();
            if (dtyb.Rows.Count > 0)
            {
                //取出住院登记收费的记录
                DataView dv = dtyb.DefaultView;
                // Keeps only registrations that carry a treatment registration number (aaz218);
                // ToTable copies the filtered view, so dtyb itself is unchanged.
                dv.RowFilter = " aaz218 is not null";
                dtHavaPreSettle = dv.ToTable();
            }
            //如果没有入院登记，医保收费前，先师傅入院登记
            if (dtHavaPreSettle.Rows.Count == 0)
            {
                clsPublic.ShowWarn("请先进行工伤入院登记");
                return lngRes;
            }

            //取出未收费的记录（bka001状态为空，）
            DataView dtv = dtHavaPreSettle.DefaultView;
            // Of those, keeps the rows whose bka001 is still null, which the comment above treats
            // as not yet charged. If none remain, the whole block is skipped and 1 is returned
            // with a null out value.
            dtv.RowFilter = " bka001 is null";
            dtHavaPreSettle = dtv.ToTable();
            clsYBInterface ybInterface = new clsYBInterface();
            if (dtHavaPreSettle.Rows.Count > 0)
            {
                DataRow dr = dtHavaPreSettle.Rows[0];

                //如果存在多条收费记录，则先从中选择一条最新的
                if (dtHavaPreSettle.Rows.Count > 1)
                {
                    // With two or more candidates, the user chooses one. A null result means the
                    // picker was not confirmed, and the caller gets a zeroed return object and -1.
                    dr = m_mthSelectRecord_Charge(dtHavaPreSettle);
                    if (dr == null)
                    {
                        UtilHelper.ShowWarn("请选择某条记录后，再进行操作");
                        p_objInsReturnVO = new clsInsChargeReturn_VO();
                        p_objInsReturnVO.m_objYBChargeVO = new jalmeDor.Ins.ValueObject.clsYBCharge_VO();
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0";
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
                        p_objInsReturnVO.m_decSubMny = 0;
                        p_objInsReturnVO.m_decAcctMny = 0;
                        return -1;
                    }
                }


                p_objInsReturnVO = new clsInsChargeReturn_VO();

                //--------------------------------------------------如果是该登记已经医保收费，则调用医保结算取消（使用医保的退费进行调用）----------------------------
                if (dr["ybstatus"].ToString() == "3")
                {
                    //弹窗预览医保住院预结费用，并提取快捷支付方式
                    frmYBChargeDetail frmChargeDetail = new frmYBChargeDetail();
                    frmChargeDetail.showCancel = true;//可取消按钮
                    frmChargeDetail.m_mthShowUnCharegePayInfo_ZY(p_objInsOutChargeVO.m_strInvoiceNO, dr);
                    frmChargeDetail.ShowDialog();
                    //如果不需要预收费，则取消预结费用
                    if (frmChargeDetail.m_eumResultType == frmYBChargeDetail.eumFormResultType.YBUnCharege)
                    {
                        if (MessageBox.Show("确定要取消医保结算吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            #region 取消实时结算
                            BIZH120109_vo api009Obj = new BIZH120109_vo();
                            // The request carries the registration number and the organisation
                            // code from the interface, and function_id is set explicitly to
                            // bizh120107 on this object.
                            api009Obj.aaz218 = dr["aaz218"].ToString();
                            api009Obj.akb020 = ybInterface.GetOrganCode();
                            api009Obj.function_id = "bizh120107";

                            OperateResult<DataTable> ret = ybInterface.YB_DT_Invoke(api009Obj);

                            //-----------------------单据状态修改为2 医保确认出院（即静态数据为0044时）
                            if (ret.IsSuccess)
                            {
                                //清楚医保收费记录
                                long lngRet = objApi.m_mthUpdateCancelCharge(p_objInsOutChargeVO.m_strRegisterID);
                                //更新医保登记状态
                                lngRet = objApi.m_lngModifyZYYBRegisterStatus(p_objInsOutChargeVO.m_strRegisterID, dr["aaz218"].ToString(), "2");

                                clsPublic.ShowOk("取消医保结算成功");

                                p_objInsReturnVO.m_objYBChargeVO = new jalmeDor.Ins.ValueObject.clsYBCharge_VO();
                                p_objInsReturnVO.m_objYBChargeVO.SBZFJE = "0";
                                p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";
                                p_objInsReturnVO.m_objYBChargeVO.JYDJH = "";
                                p_objInsReturnVO.m_decAcctMny = 0;
                            }
                            else
                            {
                                // A failed cancellation leaves local records untouched and returns
                                // -1. If the user declines the confirmation box instead, 1 is
                                // returned and m_objYBChargeVO is left unset.
                                clsPublic.ShowWarn(ret.ErrorMessage);
                                return -1;
                            }
                            #endregion
                        }
                    }

                    //如果需要预收费，则直接返回医保登记信息和预结信息(将预结信息赋值给医保返回值)
                    else
                    {
                        #region   获取医保预结果

                        p_objInsReturnVO.m_objYBChargeVO = new jalmeDor.Ins.ValueObject.clsYBCharge_VO();
                        // Any dialog result other than the cancel choice ends here. The insured
                        // part is total minus cash: a total of 1000 and cash of 150 gives 850 for
                        // SBZFJE and m_decAcctMny, while m_decSubMny is 150.
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = (frmChargeDetail.m_decTotalMny - frmChargeDetail.m_decCashPay).ToString();
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";
                        p_objInsReturnVO.m_objYBChargeVO.JYDJH = dr["aaz218"].ToString();

                        p_objInsReturnVO.m_decSubMny = frmChargeDetail.m_decCashPay;
                        p_objInsReturnVO.m_decTotalMny = frmChargeDetail.m_decTotalMny;
                        p_objInsReturnVO.m_decAcctMny = frmChargeDetail.m_decTotalMny - frmChargeDetail.m_decCashPay; ;
                        p_objInsReturnVO.m_strYBBillNO = frmChargeDetail.p_jshid;
                        #endregion
                    }
                }
                else
                {

                    #region    ------------------------------------------------------------如果是该登记没有医保收费---------------------------
                    ////收费进行调用医保结算(使用医保的结算进行调用)
                    //首先获取需要上传的信息
                    BIZH120003_vo api0003 = new BIZH120003_vo();
                    api0003.akb020 = ybInterface.GetOrganCode();
                    api0003.aaz218 = dr["aaz218"].ToString();
                    // This call fetches the pre-settlement figures for the chosen registration,
                    // and only its first returned row is shown in the dialog.
                    api0003.bka438 = "2";
                    OperateResult<DataTable> ret = ybInterface.YB_DT_Invoke(api0003);
                    //弹窗预览医保住院预结费用，并提取快捷支付方式
                    if (ret.IsSuccess)
                    {
                        // A successful call with no rows shows no dialog, warns and returns -1,
                        // as a failed call does.
                        if (ret.Content != null && ret.Content.Rows.Count > 0)
                        {
                            frmYBChargeDetail frmChargeDetail = new frmYBChargeDetail();
                            frmChargeDetail.m_mthShowUnCharegePayInfo_ZY(p_objInsOutChargeVO.m_strInvoiceNO, ret.Content.Rows[0]);
                            frmChargeDetail.ShowDialog();

                            //如果需要预收费，则直接返回医保登记信息和预结信息(将预结信息赋值给医保返回值)
                            if (frmChargeDetail.m_eumResultType == frmYBChargeDetail.eumFormResultType.OK)
                            {
                                #region   获取医保预结果
                                // The settlement request is sent only when the dialog closes with
                                // OK, and it records the logged-in employee's number and name as
                                // the operator.
                                BIZH120106_vo Api0009 = new BIZH120106_vo();
                                Api0009.akb020 = ybInterface.GetOrganCode();
                                Api0009.aaz218 = dr["aaz218"].ToString();
                                Api0009.bka046 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                                Api0009.bka047 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;

                                ret = ybInterface.YB_DT_Invoke(Api0009);
                                if (ret.IsSuccess)
                                {
                                    p_objInsReturnVO.m_objYBChargeVO = new jalmeDor.Ins.ValueObject.clsYBCharge_VO();
                                    p_objInsReturnVO.m_objYBChargeVO.SBZFJE = (frmChargeDetail.m_decTotalMny - frmChargeDetail.m_decCashPay).ToString();
                                    p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";
                                    p_objInsReturnVO.m_objYBChargeVO.JYDJH = dr["aaz218"].ToString();

                                    p_objInsReturnVO.m_decSubMny = frmChargeDetail.m_decCashPay;
                                    p_objInsReturnVO.m_decTotalMny = frmChargeDetail.m_decTotalMny;
                                    p_objInsReturnVO.m_decAcctMny = frmChargeDetail.m_decTotalMny - frmChargeDetail.m_decCashPay; ;
                                    p_objInsReturnVO.m_strYBBillNO = frmChargeDetail.p_jshid;
                                    //保存医保记录，并修改医保登记状态为医保收费
                                    lngRes = objApi.m_lngSaveGDSGSApiChargeInfo(p_objInsOutChargeVO.m_strRegisterID, 4, ret.Content, "", "", "");

                                    clsPublic.ShowOk("医保结算成功");
                                }
                                else
                                {
                                    // On a failed settlement, or when the dialog is closed without
                                    // OK, the method still reaches return 1, with m_objYBChargeVO
                                    // not set.
                                    clsPublic.ShowWarn("医保结算失败" + Environment.NewLine + ret.ErrorMessage);
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            clsPublic.ShowWarn(ret.ErrorMessage);
                            return -1;
                        }
                    }
                    else
                    {
                        clsPublic.ShowWarn(ret.ErrorMessage);
                        return -1;
                    }
                    #endregion
                }

            }
            return 1;
        }


        /// <summary>
        /// Builds a display table with the registration number, treatment type, registration time
        /// and status of each candidate and shows it in a chooser. The chosen display row is then
        /// matched back to the source row by aaz218. Returns null when the chooser is not confirmed
        /// with OK.
        /// </summary>
        private DataRow m_mthSelectRecord_Charge(DataTable dtSource)
        {
            DataRow dr = null;

            DataTable dtPreSetle = new DataTable();
            dtPreSetle.Columns.Add("就医登记号", typeof(string));
            dtPreSetle.Columns.Add("待遇类型", typeof(string));
            dtPreSetle.Columns.Add("登记时间", typeof(string));
            dtPreSetle.Columns.Add("医保状态", typeof(string));

            foreach (DataRow drpre in dtSource.Rows)
            {
                DataRow drnew = dtPreSetle.NewRow();

                drnew["就医登记号"] = drpre["aaz218"].ToString();
                drnew["待遇类型"] = drpre["bka006_dec"].ToString();
                // The stored time is parsed from its string form and reformatted as yyyy-MM-dd
                // HH:mm:ss; a value Convert.ToDateTime cannot parse throws here.
                drnew["登记时间"] = Convert.ToDateTime(drpre["operatime_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                // The raw ybstatus code is turned into display text by UtilHelper.GetRegStatus.
                drnew["医保状态"] = UtilHelper.GetRegStatus(drpre["ybstatus"].ToString());
                dtPreSetle.Rows.Add(drnew);
            }


            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("记录预览", dtPreSetle, null, true);
            frmMultiRecChoose.ShowDialog();

            if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // Matching is on the registration number text alone, so if two source rows share
                // an aaz218, the first one is returned.
                var selectDRs = dtSource.AsEnumerable().Where(p => p["aaz218"].ToString() == frmMultiRecChoose.m_drwSelectRow["就医登记号"].ToString()).ToList();

                dr = selectDRs[0];
            }
            else
            {
                return null;
            }

            return dr;
        }

        /// <summary>
        /// 患者出院时医保结算取消操作
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public void m_mthInsChargeCancel_ZY(string p_strRegisterID)
        {
       

        }

        /// <summary>
        /// Checks the register ID, then opens the inpatient registration form for it. The form's
        /// outcome is not read, so the value returned is -1 on every path.
        /// </summary>
        public long m_lngRegister_ZY(string p_strRegisterID)
        {
            long lngRes = -1;

            if (string.IsNullOrWhiteSpace(p_strRegisterID))
            {
                clsPublic.ShowWarn("住院流水号为空");
                return lngRes;
            }

            frmYB_GDSGS_Api_ZYRegister frmZyRegister = new frmYB_GDSGS_Api_ZYRegister();
            frmZyRegister.strRegisterId = p_strRegisterID;
            frmZyRegister.ShowDialog();

            return lngRes;
        }
    }
}
