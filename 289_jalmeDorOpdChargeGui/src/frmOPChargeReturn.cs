/*
 * Handles the refund button of an outpatient charge-return form, written as one method of a
 * partial form class. The method first runs a chain of guards over the grid of invoice items:
 * protected item codes, quantity ranges, dispensing state, regional insurance and card checks,
 * drug send status and pathology registration. It then takes one of two paths. When every row's
 * colthsl is zero, it reverses the whole invoice through the update service after a password check
 * and a fixed sequence of external reversals. Otherwise it rebuilds the kept quantities as new
 * charge items and recipes and hands them to frmOPReckoningNew to be charged again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DataWindow;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Control;
using jalmeDor.Opd.Led;
using jalmeDor.Opd.Print.Bill.Gui;
using jalmeDor.Opd.Print.Invoice.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pacs.ValueObject;
using clsOutpatientTestRecipeDe_VO = jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using Newtonsoft.Json;
using System.IO;
using System.Threading;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class frmOPChargeReturn : frmMDI_Ixdelio_lorbeTo
    {

        /// <summary>
        /// Click handler that validates the grid and then performs either a full or a partial
        /// invoice return. It reads shared form state such as hasRecipeID, hasOrder, Invoice_VO,
        /// DtPayment, YBCity and btnRetun.Tag, and it writes hasRecipeID, bolIsInterHadDate and
        /// strRecipeNo on the partial path. Every guard failure returns with the form still open,
        /// mostly after a message box. Only the success paths call Close. The guards before
        /// m_blnRefing is set run on every click, even while a refund is already in progress.
        /// </summary>
        private void btnRetun_Click(object sender, EventArgs e)
        {
            // ybRack becomes true only in the YBCity "016" branch, when the current pay type is in
            // one of the three insurance pay-type lists. Later it lets the m_blnYbIsAllReturn rule
            // apply, so partial returns are refused only for those patients.
            bool ybRack = false;

            // System parameter "4067" for the current hjalriria is read as one string and split on
            // semicolons into a list of item codes. For example, a value "A;B" gives the two codes
            // "A" and "B". A row whose colxmdm is in this list is treated as protected by the
            // check below.
            string[] arrOrders = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4067",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');

            DataTable ds = new DataTable();
            // The grid is copied into a DataTable so its rows can be searched by column name with
            // LINQ. The cells keep the grid's column names, such as colxmdm, colthsl and colsl.
            ds = GetDgvToTable(this.dtItem);
            // The LINQ pre-check skips the row loop entirely when no row carries a protected code.
            // Inside the loop, a protected row blocks the refund only if its colthsl is below its
            // colsl. int.Parse expects both cells to hold whole numbers, so a value such as "1.5"
            // would throw here.
            if (ds.AsEnumerable().FirstOrDefault(p => arrOrders.Contains(p.Field<string>("colxmdm"))) != null)
            {
                foreach (DataRow drs in ds.Rows)
                {
                    if (arrOrders.Contains(drs["colxmdm"].ToString()) && int.Parse(drs["colthsl"].ToString()) < int.Parse(drs["colsl"].ToString()))
                    {
                        // The message says the consultation fee cannot be refunded unless the
                        // administrator turns on the parameter that allows it. The first protected
                        // row with a changed quantity ends the click.
                        MessageBox.Show("诊金不可退。如需退诊金，需贵单位管理员打开【允许退诊金参数】开关", "平台提示");
                        return;
                    }
                }
            }
            #region
            // These regional pre-checks are keyed by YBCity, and only the first matching branch
            // runs. Every branch needs txtfph.Tag, the invoice key passed to services. The
            // branches use txtfph.Text when calling plug-in assemblies.
            if (YBCity == "008" && this.txtfph.Tag != null)
            {
                bool blHad = false;
                Inf_clsSvc_OPCharge_Query svc = null;
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    // Asks the query service whether this invoice was settled through insurance
                    // for city "008". If the call throws, the error is logged and blHad stays
                    // false, so the refund goes on as though the invoice were not
                    // insurance-settled.
                    blHad = svc.m_blnGYYBChargeMZ(this.txtfph.Tag.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svc != null)
                    {
                        svc = null;
                    }
                }

                // An insurance-settled invoice stops here with a request to do the insurance
                // refund first. Nothing else has been changed at this point.
                if (blHad)
                {
                    MessageBox.Show("该发票为医保结算发票，请先进行医保退费！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            }
            else if (YBCity == "016" && this.txtfph.Tag != null)//晋中农合
            {
                bool blHad = false;
                //农合退费限制
                if (m_lstYbPayType0036.Contains<string>(m_strCurrentPatientPayType) || m_lstYbPayType0038.Contains<string>(m_strCurrentPatientPayType) || m_lstYbPayType4036.Contains<string>(m_strCurrentPatientPayType))
                {
                    clsInsInterface objInSInterface = new clsInsInterface();
                    string strInsType = "";
                    if (m_lstYbPayType0036.Contains<string>(m_strCurrentPatientPayType))
                    {
                        strInsType = "016XNH";
                    }
                    else if (m_lstYbPayType0038.Contains(m_strCurrentPatientPayType))
                    {
                        strInsType = "016";
                    }
                    else if (m_lstYbPayType4036.Contains(m_strCurrentPatientPayType))
                    {
                        strInsType = "016CWD";
                    }
                    if (strInsType != "")
                    {
                        // m_blnInsYbIsNotReutrn reports through the ref argument. A true blHad
                        // means the insurance side still blocks the return. The call is skipped
                        // when no type was chosen, which cannot happen inside this if, because the
                        // outer condition already matched a list.
                        objInSInterface.m_blnInsYbIsNotReutrn(strInsType, 1, this.txtfph.Tag.ToString(), ref blHad);
                    }

                    // ybRack is set for every patient in these lists, whether or not the check
                    // found a blocking record. This is what later enforces the full-return-only
                    // rule for them.
                    ybRack = true;
                    if (blHad)
                    {
                        // When the invoice is blocked, the form's own insurance-cancel handler
                        // runs with null arguments, and then the same check repeats. The refund
                        // stops only if blHad is still true afterwards. A successful cancel
                        // therefore lets processing continue in the same click.
                        btnYBCancel_Click(null, null);
                        objInSInterface.m_blnInsYbIsNotReutrn(strInsType, 1, this.txtfph.Tag.ToString(), ref blHad);
                        if (blHad)
                        {
                            return;
                        }
                    }
                }
            }
            else if (YBCity == "010" && this.txtfph.Tag != null)      // 取消医保记账
            {
                // Setting "0001" is read as one string and tested with string.Contains, which is a
                // substring test. For example, a setting "11;12" also matches a pay type "1",
                // because "1" appears inside it.
                string strPayType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (strPayType.Contains(m_strCurrentPatientPayType))
                {
                    clsInsInterface objInSInterface = new clsInsInterface();
                    clsInsChargeCancel_VO objInsChargeCancel_VO = new clsInsChargeCancel_VO();
                    objInsChargeCancel_VO.m_strInvoiceNO = this.txtfph.Tag.ToString();
                    // Cancels the insurance charge record for this invoice under code "010". The
                    // result is not checked, so the refund continues whatever the cancellation
                    // returns.
                    objInSInterface.m_lngInsChargeCancel("010", "", objInsChargeCancel_VO, 1);
                }
            }
            else if (YBCity == "025" && this.txtfph.Tag != null)      // 银联卡退费
            {
                // dt starts as an empty table, so the card prompt below appears only when the
                // query has returned at least one POS charge row for the invoice.
                DataTable dt = new DataTable();
                Inf_clsSvc_OPCharge_Query svc1 = null;
                try
                {
                    svc1 = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    svc1.m_lngGetGALRIRAPosCharge(this.txtfph.Tag.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svc1 != null)
                    {
                        svc1 = null;
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    if (MessageBox.Show("当前病人是否进行银联卡退费？", "jalmeDor", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The card plug-in assembly is loaded from the program folder by file
                        // path, and its method is called by reflection. m_thPosChargeTurn receives
                        // the invoice text box text. A result above zero only shows a success
                        // message. Any other result, or a No answer, does not stop the refund.
                        string strPath = Application.StartupPath + @"\Ins.GALRETIA.Gui.dll";
                        Assembly oAssembly = Assembly.LoadFrom(strPath);
                        object objInsIntf = oAssembly.CreateInstance("jalmeDor.Ins.GALRETIA.Gui.clsYBPublic");

                        if (Convert.ToInt64(objInsIntf.GetType().InvokeMember("m_thPosChargeTurn", BindingFlags.InvokeMethod, null, objInsIntf, new object[] { this.txtfph.Text })) > 0)
                        {
                            MessageBox.Show("银联卡退费成功");
                        }
                    }
                }
            }
            else if (YBCity == "020" && this.txtfph.Tag != null)// 医保个人账户退费
            {
                // Same lookup as the "025" branch. Again the prompt appears only when POS charge
                // rows exist for the invoice.
                DataTable dt = new DataTable();
                Inf_clsSvc_OPCharge_Query svc1 = null;
                try
                {
                    svc1 = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    svc1.m_lngGetGALRIRAPosCharge(this.txtfph.Tag.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svc1 != null)
                    {
                        svc1 = null;
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    if (MessageBox.Show("当前病人是否进行医保个账退费？", "jalmeDor", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        object objInsIntf;
                        // For "020" the plug-in method m_thPosCharge is called with the arguments
                        // 0, the invoice text, 1 and true, and must return a bool. A false result
                        // shows an error and stops the click. Answering No to the prompt skips the
                        // call and lets the refund continue.
                        Assembly ayb = Assembly.LoadFrom(Application.StartupPath + @"\Ins.RENLERA.Gui.dll");
                        objInsIntf = ayb.CreateInstance("jalmeDor.Ins.RENLERA.Gui.clsInsPublic");

                        if (!(bool)objInsIntf.GetType().InvokeMember("m_thPosCharge", BindingFlags.InvokeMethod, null, objInsIntf, new object[] { 0, this.txtfph.Text, 1, true }))
                        {
                            MessageBox.Show("个账退费失败，请重新操作。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
            #endregion

            #region "医保退费流程"
            // strNo stays empty unless YBCity is "015" and the service fills it. The full-return
            // path later cancels the insurance transaction only when strNo is non-empty.
            string strNo = string.Empty;
            if (YBCity == "015")       // 许昌医保
            {
                string strRecipes = string.Empty;
                ArrayList arlRecipes = new ArrayList();
                arlRecipes.AddRange(hasRecipeID.Keys);
                for (int i = 0; i < arlRecipes.Count; i++)
                {
                    // Builds a quoted, comma-separated list from the hasRecipeID keys. For
                    // example, keys R1 and R2 give "'R1','R2',", and the Substring that follows
                    // drops the final comma to leave "'R1','R2'".
                    strRecipes += "'" + arlRecipes[i].ToString() + "',";
                }
                strRecipes = strRecipes.Substring(0, strRecipes.Length - 1);

                Inf_clsSvc_OPCharge_Query svc1 = null;
                try
                {
                    svc1 = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    // m_decGetRecipeYBSum_Gxjs hands back through ref strNo the number that the
                    // "015" cancellation passes to m_intCancal. If the call throws, the error is
                    // logged and strNo stays empty.
                    svc1.m_decGetRecipeYBSum_Gxjs(strRecipes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                 ref strNo);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svc1 != null)
                    {
                        svc1 = null;
                    }
                }
            }
            #endregion
            #region "整理"

            // An empty grid ends the click without a message.
            if (this.dtItem.Rows.Count == 0)
            {
                return;
            }

            bool blnCanDo = false;
            bool blnRetAll = true;

            List<string> lstOrderDicID = new List<string>();

            for (int i = 0; i < this.dtItem.Rows.Count; i++)
            {
                // A row is rejected when colthsl exceeds colsl or is negative, with both values
                // compared as decimals. Two kinds of row are exempt and skip all further checks in
                // this loop: a type "1" row whose item id equals RoundingCode, and a type "2" row
                // whose order dictionary id equals setting "0090".
                if ((clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colthsl"].Value) > (clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colsl"].Value))) ||
                    (clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colthsl"].Value) < 0))
                {
                    if (this.dtItem.Rows[i].Cells["colXmlx"].Value.ToString() == "1")
                    {
                        if (this.RoundingCode == ((DataRow)this.dtItem.Rows[i].Tag)["itemid_chr"].ToString().Trim())
                        {
                            continue;
                        }
                    }
                    else if (this.dtItem.Rows[i].Cells["colXmlx"].Value.ToString() == "2")
                    {
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0090",
                                                                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).
                                                                                        ToString() ==
                                                                                    ((DataRow)
                                                                                     this.dtItem.Rows[i].Tag)[
                                                                                         "orderdicid_chr"].ToString().
                                                                                        Trim())
                        {
                            continue;
                        }
                    }
                    // The message counts rows from one, so grid index 0 is reported as row 1. The
                    // first bad row ends the click.
                    MessageBox.Show("第" + Convert.ToString(i + 1) + "行项目退款数量大于了原始数量，请检查。", "系统提示", MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
                    return;
                }
                // With CheckDoctorReturn on, a row whose colbz reads as dispensed must keep
                // colthsl equal to colsl. The values are compared as trimmed strings, so "2" and
                // "2.00" count as different and the row is refused.
                if (this.dtItem.Rows[i].Cells["colbz"].Value.ToString() == "已发药" && this.CheckDoctorReturn == true)
                {
                    if (this.dtItem.Rows[i].Cells["colsl"].Value.ToString().Trim() != this.dtItem.Rows[i].Cells["colthsl"].Value.ToString().Trim())
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行项目已发药，请先进行退药审核再进行此操作。", "系统提示", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                        return;
                    }
                }

                // Any row whose two quantities differ, compared as trimmed strings, marks the
                // request as having work to do. Each changed order row (colXmlx "2") adds its
                // order dictionary id to lstOrderDicID, which the pathology check below uses.
                if (this.dtItem.Rows[i].Cells["colsl"].Value.ToString().Trim() != this.dtItem.Rows[i].Cells["colthsl"].Value.ToString().Trim())
                {
                    blnCanDo = true;
                    if (this.dtItem.Rows[i].Cells["colXmlx"].Value.ToString() == "2")
                    {
                        DataRow dr = (DataRow)this.dtItem.Rows[i].Tag;
                        lstOrderDicID.Add(dr["orderdicid_chr"].ToString().Trim());
                    }
                }
            }
            // If no row changed, the refund is refused with a prompt to enter refund quantities.
            if (!blnCanDo)
            {
                MessageBox.Show("没有指定退款项目的数量，请检查。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.dtItem.Refresh();
            // After the grid is refreshed, blnRetAll stays true only if every row's colthsl
            // converts to zero. A single non-zero row turns the request into a partial return,
            // which rebuilds the kept quantities as a new charge.
            for (int i = 0; i < this.dtItem.Rows.Count; i++)
            {
                if (clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colthsl"].Value.ToString()) != 0)
                {
                    blnRetAll = false;
                    break;
                }
            }
            // m_blnYbIsAllReturn forbids partial returns, but only when ybRack marked the patient
            // as one of the "016" insurance pay types.
            if (this.m_blnYbIsAllReturn == true && !blnRetAll && ybRack)
            {
                clsMessageBox.Show("医保病人只能全退费。");
                return;
            }
            #endregion
            #region "不退费"
            // btnRetun.Tag must hold the invoice's DataRow, and hasRecipeID must hold at least one
            // recipe. Otherwise the click ends without a message.
            if (null == this.btnRetun.Tag)
            {
                return;
            }
            if (this.hasRecipeID.Count == 0)
            {
                return;
            }
            DataRow drCharge = this.btnRetun.Tag as DataRow;
            ArrayList arlRecipeID = new ArrayList();
            // arlRecipeID is a snapshot of the original recipe ids. The partial path later
            // overwrites the values in hasRecipeID with new recipe ids while it iterates this
            // list, and the LIS and RIS calls receive it as their recipe list.
            arlRecipeID.AddRange(hasRecipeID.Keys);

            #region 大库存处方配药后，不允许退费
            #region 旧大库存
            string strKckOldSendStatus = string.Empty;
            Inf_clsSvc_OPCharge_Query svcKczOds = null;
            try
            {
                svcKczOds = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                // m_lngGetRecipeSendStatus hands back through ref the send status recorded for the
                // invoice. A failed call is only logged and leaves the status empty, so neither
                // blocking value matches below.
                svcKczOds.m_lngGetRecipeSendStatus(this.txtfph.Tag.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                   ref strKckOldSendStatus);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcKczOds != null)
                {
                    svcKczOds = null;
                }
            }
            // The current status blocks the refund only when m_strInitRecipeSendStatus is "1" and
            // the queried status is "2" or "3".
            if (m_strInitRecipeSendStatus == "1")
            {
                if (strKckOldSendStatus == "2" || strKckOldSendStatus == "3") //大库存
                {
                    MessageBox.Show("当前处方已配发药，不能退费。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            #endregion

            #region 新大库存
            // Applies only to the 广东潮州 hjalriria, and only when m_lstCreateStatusSid_gxgy holds
            // sids. The service is queried twice, for status 2 and then status 3, reusing the same
            // out list. Null or empty results add nothing.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.广东潮州
                && m_lstCreateStatusSid_gxgy != null && m_lstCreateStatusSid_gxgy.Count > 0)
            {
                var svcKczSid = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                var lstCurrSidStatus = new List<string>();
                // 获取已发药的处方缩合主键
                List<string> lstStatus = null;
                svcKczSid.m_lngGetRecipeSendSidByStatus(this.txtfph.Tag.ToString(), 2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstStatus);
                if (lstStatus != null && lstStatus.Count > 0)
                {
                    lstCurrSidStatus.AddRange(lstStatus.ToArray());
                }
                // 获取已配药的处方缩合主键
                svcKczSid.m_lngGetRecipeSendSidByStatus(this.txtfph.Tag.ToString(), 3, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstStatus);
                if (lstStatus != null && lstStatus.Count > 0)
                {
                    lstCurrSidStatus.AddRange(lstStatus.ToArray());
                }

                // If any recorded sid is among the sids currently at status 2 or 3, the refund is
                // refused. A single overlap is enough.
                foreach (var strSid in m_lstCreateStatusSid_gxgy)
                {
                    if (lstCurrSidStatus.Contains(strSid))
                    {
                        MessageBox.Show("当前处方已配发药，不能退费。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            #endregion
            #endregion

            #region "高通病理接口"
            // Checked only for this hjalriria, when setting "6020" is "1" and at least one order
            // row changed. A registered request must be cancelled in the pathology system before
            // the refund.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.山西阳城
                && lstOrderDicID.Count > 0
                && clsGlobalParameterSettingTool.s_strGetSysSettingValue("6020",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // A positive result together with a non-empty apply number means a registered
                // pathology request covers one of the changed order rows. The number is shown so
                // the user can cancel its registration first.
                Inf_clsSvc_OPCharge_Query svcQ = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                var strApplyNo = "";
                if (svcQ.m_lngGetRegisterGTPacsApply(this.txtfph.Tag.ToString(), lstOrderDicID,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strApplyNo) > 0 &&
                    !string.IsNullOrEmpty(strApplyNo))
                {
                    MessageBox.Show(string.Format("退费项目含有【已登记】的病理申请单，请先取消登记后再退费。\r\n病理申请单号:{0}", strApplyNo), "高通病理接口", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            #endregion

            // m_blnRefing guards against re-entry: a second click while it is set returns at once.
            // It is set just before the try, so the finally clears it on every exit below,
            // including early returns and exceptions.
            if (m_blnRefing == true)
            {
                return;
            }
            m_blnRefing = true;
            bool blnReturnMedFlag = false;
            try
            {
                // drCharge is read again from btnRetun.Tag. A split_int of "1" only warns that
                // this invoice is one of several printed for the same charge, and processing
                // continues.
                drCharge = this.btnRetun.Tag as DataRow;
                if (drCharge["split_int"].ToString() == "1")
                {
                    MessageBox.Show("该发票号是分票打印中的一张，请注意收回全部发票。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information); // 提示医保分票
                }
                // Full return: every row's colthsl is zero. The item list built here describes
                // what the update service reverses. It is not sent to the reckoning form.
                if (blnRetAll)
                {
                    bool blnDeal = true;
                    // Setting "0401" equal to "2" turns blnDeal off. Drug rows are then sent with
                    // DealStockFlag "0" instead of being skipped. With any other value, type "1"
                    // rows whose medflag is "1" are left out of arlReturnRecipes.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0401",
                                                                              clsGlobalValueTool.m_OblGlobalHjalriria
                                                                                                .m_strHJALRIRIAID_CHR) == "2")
                    {
                        blnDeal = false;
                    }
                    ArrayList arlReturnRecipes = new ArrayList();
                    for (int i = 0; i < this.dtItem.Rows.Count; i++)
                    {
                        drCharge = this.dtItem.Rows[i].Tag as DataRow;
                        if (this.dtItem.Rows[i].Cells["colXmlx"].Value.ToString() == "1")
                        {
                            if ((drCharge["medflag"].ToString().Trim() == "1") && (blnDeal))
                            {
                                continue;
                            }
                            // Each remaining type "1" row becomes one item VO. Qty comes from
                            // colthsl, which is zero on this path, while OrgAmount keeps the
                            // charged quantity. DealStockFlag copies medflag unless blnDeal is
                            // off.
                            clsOutPatientChargeItem_VO objOrderItem = new clsOutPatientChargeItem_VO();
                            objOrderItem.ItemID = drCharge["itemid_chr"].ToString().Trim();
                            objOrderItem.OrgAmount = clsOpdPublic.m_decConvertObjToDecimal(drCharge["orgamout_dec"]);
                            objOrderItem.Qty = clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colthsl"].Value);
                            objOrderItem.InvTypeID = drCharge["itemopinvtype_chr"].ToString();
                            objOrderItem.ItemName = drCharge["itemname_vchr"].ToString();
                            objOrderItem.RecipeID = drCharge["outpatrecipeid_chr"].ToString();
                            objOrderItem.DealStockFlag = drCharge["medflag"].ToString();
                            if (!blnDeal)
                            {
                                objOrderItem.DealStockFlag = "0";
                            }
                            // MedFlag is 1 when the item's invoice type id appears in
                            // MedInvoCatArr, and 0 otherwise.
                            if (this.MedInvoCatArr.IndexOf(objOrderItem.InvTypeID) >= 0)
                            {
                                objOrderItem.MedFlag = 1;
                            }
                            else
                            {
                                objOrderItem.MedFlag = 0;
                            }
                            arlReturnRecipes.Add(objOrderItem);
                        }
                        else if (this.dtItem.Rows[i].Cells["colXmlx"].Value.ToString() == "2")
                        {
                            //组合项目
                            string strOrderKey = this.dtItem.Rows[i].Cells["colOrderKey"].Value.ToString();
                            // A type "2" row is expanded through hasOrder, which maps the row's
                            // colOrderKey to a DataTable of sub-items. Each sub-item is sent as
                            // its own item with DealStockFlag "0", MedFlag 0 and OrgAmount taken
                            // from its quantity column.
                            DataTable dt = this.hasOrder[strOrderKey] as DataTable;
                            DataRow dr = null;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                dr = dt.Rows[j];
                                clsOutPatientChargeItem_VO objOrderItem = new clsOutPatientChargeItem_VO();
                                objOrderItem.ItemID = dr["itemid_chr"].ToString().Trim();
                                objOrderItem.InvTypeID = dr["itemopinvtype_chr"].ToString();
                                objOrderItem.OrgAmount = clsOpdPublic.m_decConvertObjToDecimal(dr["quantity"].ToString());
                                objOrderItem.Qty = clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colthsl"].Value);
                                objOrderItem.ItemName = dr["itemname"].ToString();
                                objOrderItem.RecipeID = dr["outpatrecipeid_chr"].ToString();
                                objOrderItem.DealStockFlag = "0";
                                objOrderItem.MedFlag = 0;
                                arlReturnRecipes.Add(objOrderItem);
                            }
                        }
                    }

                    // Both ReturnType paths require the operator's password. The "2" path also
                    // handles the "008" bank-card reversal and the "015" insurance cancellation,
                    // which the other path does not run.
                    if (ReturnType == "2")
                    {
                        frmVerifyEmpByPwd fCheckLogin = new frmVerifyEmpByPwd(this.LoginInfo.m_strEmpNo,
                                                                                    this.LoginInfo.m_strEmpName);
                        if (fCheckLogin.ShowDialog() == DialogResult.OK)
                        {
                            // LIS and RIS cancellations for the original recipe ids are sent right
                            // after the password is confirmed, before any money is reversed.
                            m_mthReturnLis(arlRecipeID);
                            m_mthReturnRis(arlRecipeID);
                            try
                            {
                                if (YBCity == "008")       //湛江市金保医保卡
                                {
                                    // Setting "0099" is parsed as an integer. A missing or
                                    // non-numeric value leaves intPosYBPrint at 0.
                                    var intPosYBPrint = 0;
                                    int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0099",
                                                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intPosYBPrint);
                                    string strChargeNo = string.Empty;
                                    long lngQueryRes = 0;
                                    DataTable dt = new DataTable();

                                    Inf_clsSvc_OPCharge_Query svc = null;
                                    try
                                    {
                                        svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                                        lngQueryRes = svc.m_lngFindChargenoBYInvoiceno(this.txtfph.Tag.ToString(), 1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dt);
                                    }
                                    catch (Exception ex)
                                    {
                                        clsLogText objLogText = new clsLogText();
                                        objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                    }
                                    finally
                                    {
                                        if (svc != null)
                                        {
                                            svc = null;
                                        }
                                    }
                                    // When several charge rows match the invoice, the last row's
                                    // chargeno_chr is used. If the query failed or returned
                                    // nothing, strChargeNo stays empty.
                                    if (lngQueryRes > 0)
                                    {
                                        if (dt.Rows.Count > 0)
                                        {
                                            int l = dt.Rows.Count - 1;
                                            strChargeNo = dt.Rows[l]["chargeno_chr"].ToString();
                                        }
                                    }

                                    // Because && binds tighter than ||, the first branch runs for
                                    // bank type "2", or for bank type "0" with setting 1. The else
                                    // branch can then only run for bank type "0" with setting 0.
                                    if (m_strBankType == "0" && intPosYBPrint == 1 || m_strBankType == "2")
                                    {
                                        clsYYTVO_ICBC objICBCResult;
                                        IntPtr ptFrm = this.Handle;
                                        clsCtl_YB objYB = new clsCtl_YB();
                                        lngQueryRes = objYB.m_lngGetICBCPayInfo(1 , strChargeNo , out objICBCResult );
                                        // The first branch acts only when the looked-up payment
                                        // has card flag "4". It cancels using the form handle, the
                                        // terminal IP, the employee id and the record's m_strJsh.
                                        // A failure shows a message and ends the click.
                                        if (lngQueryRes > 0 && objICBCResult != null && objICBCResult.m_strCardFlag == "4")
                                        {
                                            if (!clsCtl_YB.m_blnYYT_ICBC_NEWCancel(ptFrm, "", this.m_strIP, LoginInfo.m_strEmpID, objICBCResult.m_strJsh))
                                            {
                                                MessageBox.Show("工行退费失败！", "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                return;
                                            }
                                            else
                                            {
                                                Inf_clsSvc_OPCharge_Update svcIn =
                                                    null;
                                                try
                                                {
                                                    svcIn = clsServiceProxyFactory.Create
                                                        <Inf_clsSvc_OPCharge_Update>();
                                                    // After a successful bank cancellation,
                                                    // m_lngCancelGYBank marks the charge's bank record
                                                    // as cancelled. A service exception here is only
                                                    // logged.
                                                    svcIn.m_lngCancelGYBank(strChargeNo, 1, 0,
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                                }
                                                catch (Exception ex)
                                                {
                                                    clsLogText objLogText = new clsLogText();
                                                    objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                                }
                                                finally
                                                {
                                                    if (svc != null)
                                                    {
                                                        svc = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (m_strBankType == "0" && intPosYBPrint == 0 || m_strBankType == "2")
                                    {
                                        clsYYTVO_ICBC objICBCResult = null;
                                        clsCtl_YB objYB = new clsCtl_YB();
                                        lngQueryRes = objYB.m_lngGetICBCPayInfo(1, strChargeNo, out objICBCResult);
                                        if (lngQueryRes > 0 && objICBCResult != null)
                                        {
                                            string strJsh = objICBCResult.m_strJsh;
                                            // The second branch calls m_blnYYT_ICBC with the fixed
                                            // code "07", a zero amount, the employee number,
                                            // counter, m_strJsh and IP. A false result ends the
                                            // click before the invoice is touched.
                                            if (!clsCtl_YB.m_blnYYT_ICBC("07", decimal.Zero, "", LoginInfo.m_strEmpNo,m_strCounterNO, strJsh, m_strIP, out objICBCResult, false))
                                            {
                                                MessageBox.Show("工行退费失败！", "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                return;
                                            }
                                            else
                                            {
                                                Inf_clsSvc_OPCharge_Update svcIn =
                                                   null;
                                                try
                                                {
                                                    svcIn = clsServiceProxyFactory.Create
                                                        <Inf_clsSvc_OPCharge_Update>();
                                                    svcIn.m_lngCancelGYBank(strChargeNo, 1, 0,
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                                }
                                                catch (Exception ex)
                                                {
                                                    clsLogText objLogText = new clsLogText();
                                                    objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                                }
                                                finally
                                                {
                                                    if (svc != null)
                                                    {
                                                        svc = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                // Any exception thrown in the "008" bank block resets the cursor,
                                // is logged and shown, and ends the click. The finally below still
                                // clears m_blnRefing.
                                this.Cursor = Cursors.Default;
                                new clsLogText().LogError(ex);
                                MessageBox.Show("工行退费失败！" + ex.Message, "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            #region 许昌
                            // Runs only when the earlier "015" lookup produced strNo. The
                            // interface logs in first and reads person info, and a negative result
                            // there returns silently. After the cancel, the connection is closed
                            // whatever the result.
                            if (YBCity == "015" && strNo != string.Empty)
                            {
                                clsInsInterface objInsIntf = new clsInsInterface();
                                objInsIntf.m_mthOperLogin("015", 1);    //预登陆
                                clsXAYB_Person objPersInfo = new clsXAYB_Person();
                                if (objInsIntf.m_lngInsGetPersonInfo("015", m_strCurrentPatientPayType,
                                    "", "", ref objPersInfo, false, false, 1) < 0)
                                {
                                    return;
                                }
                                int intRes = objInsIntf.m_intCancal("015", strNo, 1);
                                objInsIntf.m_mthCloseDB("015", 1);
                                // A non-zero m_intCancal result is turned into a message. For
                                // example, -24 appends "this transaction is already cancelled" and
                                // -25 "already settled". Unlisted codes get "unknown other error",
                                // and every non-zero result ends the click.
                                if (intRes != 0)
                                {
                                    string strMsg = "医保卡退费失败。返回值: " + intRes.ToString() + "\r 信息：";
                                    if (intRes == -2)
                                    {
                                        strMsg += "没有数据库连接";
                                    }
                                    else if (intRes == -23)
                                    {
                                        strMsg += "没有此笔交易 ";
                                    }
                                    else if (intRes == -24)
                                    {
                                        strMsg += "此笔交易已取消 ";
                                    }
                                    else if (intRes == -25)
                                    {
                                        strMsg += "此笔交易已结算 ";
                                    }
                                    else if (intRes == -26)
                                    {
                                        strMsg += "数据有误";
                                    }
                                    else if (intRes == -99)
                                    {
                                        strMsg += "内部错误";
                                    }
                                    else
                                    {
                                        strMsg += "未知的其他错误。";
                                    }
                                    MessageBox.Show(strMsg, "医保卡退费失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            #endregion

                            #region 淄博医保发票退费
                            if (YBCity == "002" && ((clsCtl_OPCharge)frmMain.objController).arrPaytype.IndexOf(m_strCurrentPatientPayType) >= 0)
                            {
                                clsInsInterface objInSInterface = new clsInsInterface();
                                clsInsChargeCancel_VO objInsChargeCancel_VO = new clsInsChargeCancel_VO();
                                objInsChargeCancel_VO.m_strInvoiceNO = this.txtfph.Tag.ToString();
                                objInsChargeCancel_VO.m_strEmpNo = LoginInfo.m_strEmpNo;
                                // IndexOf greater than zero prefixes the employee number only when
                                // "ZZZD" appears after the first character. For example, "A1ZZZD"
                                // gets the prefix, while "ZZZD01", where the match is at index 0,
                                // does not.
                                if (objInsChargeCancel_VO.m_strEmpNo.IndexOf("ZZZD") > 0)
                                {
                                    objInsChargeCancel_VO.m_strEmpNo = "712014_" + LoginInfo.m_strEmpNo;
                                }
                                // A positive cancellation result only shows a success message.
                                // Other results do not stop the refund.
                                if (objInSInterface.m_lngInsChargeCancel("002", "", objInsChargeCancel_VO, 1) > 0)
                                {
                                    clsMessageBox.Show("医保退费成功！");
                                }
                            }
                            #endregion
                            // CheckWeiXin receives the invoice key, the employee number and the
                            // password typed into the verification dialog, read from PsWrod. A
                            // false result stops the click before the invoice is marked returned.
                            if (!CheckWeiXin(txtfph.Tag.ToString(), LoginInfo.m_strEmpNo, fCheckLogin.PsWrod))
                            {
                                MessageBox.Show("微信退费失败!");
                                return;
                            }
                            // When setting "6433" is "1", a plug-in assembly is loaded by path,
                            // and its m_mthGWJCharge_Turn is invoked with the invoice box text.
                            // Its return value is ignored.
                            if
                                (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6433",
                                                                                       clsGlobalValueTool
                                                                                           .m_OblGlobalHjalriria
                                                                                           .m_strHJALRIRIAID_CHR) == "1")
                            {
                                object objGwjIntf;
                                Assembly agwj =
                                    Assembly.LoadFrom(Application.StartupPath + @"\Ins.SYNEVAN.Gui.dll");
                                objGwjIntf =
                                    agwj.CreateInstance("jalmeDor.Ins.SYNEVAN.Gui.clsInsPublic");
                                objGwjIntf.GetType().InvokeMember("m_mthGWJCharge_Turn", BindingFlags.InvokeMethod,
                                                                  null, objGwjIntf, new object[]
                                                                                         {
                                                                                             this.txtfph.Text,
                                                                                         });
                            }
                            {

                                // Only payment rows with paytype_int 21 or 22 trigger the
                                // notification. The break after the first match means at most one
                                // notification is sent per refund, even if both types are present.
                                foreach (DataRow drs in DtPayment.Rows)
                                {
                                    if (Convert.ToInt32(drs["paytype_int"]) == 21
                                    || Convert.ToInt32(drs["paytype_int"]) == 22)
                                    {
                                        var strMsg = string.Empty;
                                        var strModId = "3013003"; // （门诊）门诊his退费
                                        // drCharge here is the Tag of the last grid row processed
                                        // by the loop that built arlReturnRecipes, so the recipe
                                        // id comes from that row. The patient id is read from
                                        // btnRetun.Tag.
                                        var strModNo01 = drCharge["outpatrecipeid_chr"].ToString();// 处方号
                                        var strModNo02 = drs["chargeno_vchr"].ToString();  // 缴费流水号
                                        int intModType = 4005001; //门诊处方项目费用
                                        var strUserName = ((DataRow)btnRetun.Tag)["patientid_chr"].ToString().Trim();  // 电子健康卡	

                                        try
                                        {
                                            var objInsIntf = System.Reflection.Assembly.LoadFrom(Path.Combine(System.Windows.Forms.Application.StartupPath, @"Valrilor.ZJTAppletAPI.dll"));
                                            Type type = objInsIntf.GetType("Valrilor.ZJTAppletAPI.BusinessNewsPush");
                                            object instance = Activator.CreateInstance(type);
                                            // ComNoticeHisNotice2 is found by reflection and
                                            // called with the module id, recipe id, charge number,
                                            // module type, patient id and hjalriria. An empty
                                            // string result counts as success. A non-empty result,
                                            // or the message of any exception, counts as failure.
                                            strMsg = type.GetMethod("ComNoticeHisNotice2").Invoke(instance,
                                                        new object[]
                                                        {
                                                         strModId,
                                                        strModNo01,
                                                        strModNo02,
                                                        intModType,
                                                        strUserName,
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                        }).ToString();
                                        }
                                        catch (Exception ex)
                                        {
                                            strMsg = ex.Message ?? "";
                                            new clsLogText().LogError(ex);
                                        }

                                        // On failure the operator chooses: Yes continues the
                                        // return, No ends the click. On success a confirmation is
                                        // shown and the return continues.
                                        if (!string.IsNullOrEmpty(strMsg))
                                        {
                                            if (MessageBox.Show("湛健通原路退费失败！错误信息：" + strMsg + "\r\n是否继续退费？ \r\n点击【是】继续HIS退费操作，点击【否】取消退费。", "湛健通原路退费 - 失败提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("湛健通原路退费成功，点击【确定】继续HIS退费。", "湛健通原路退费 - 成功提示");
                                        }
                                        break;
                                    }
                                }
                            }

                            #region "电子发票冲红处理"
                            // Electronic invoices (InvoiceType 1) are written off before the
                            // return is recorded. busDateTime uses "yyyyMMddHHmmssfff", 17 digits
                            // running from year to milliseconds. placeCode takes the first
                            // semicolon-separated entry of the configured place code.
                            if (Invoice_VO.InvoiceType == 1)
                            {
                                DateTime nowTime = clsOpdPublic.m_dtGetCurrentTime();
                                string[] places = this.eInvoice.Params.PlaceCode.Split(';');
                                var invoiceEBillVO = new WriteOffEBill
                                {
                                    billBatchCode = Invoice_VO.BatchCode,
                                    billNo = Invoice_VO.m_strINVOICENO_VCHR,
                                    @operator = this.LoginInfo.m_strEmpName,
                                    busDateTime = nowTime.ToString("yyyyMMddHHmmssfff"),
                                    reason = "患者个人原因。",
                                    placeCode = places.Length > 0 ? places[0] : ""
                                };

                                ResponseResult<WriteOffEBillResponse> invResult = null;
                                // WaittingUI runs the write-off while a wait message is shown.
                                // invResult is assigned inside the delegate and read after the
                                // call returns.
                                WaittingUI.WaittingForWork(delegate (WaittingUI.WaittingForWorkObject o)
                                {
                                    o.UpdateMessage("正在进行电子发票红冲，请稍后...");
                                    invResult = this.eInvoice.AutoExecute<WriteOffEBill, WriteOffEBillResponse>(invoiceEBillVO);
                                }, null, "请稍候", "系统处理中，请稍候...");

                                // A null or unsuccessful result is checked against three result
                                // codes, and for those the operator may still continue. Any other
                                // failure logs the serialized response, shows its error and ends
                                // the click. On success, RefundEInvoiceDetail records the invoice
                                // as refunded with flag 1.
                                if (invResult is null || !invResult.Successed)
                                {
                                    if (invResult?.resultCode == "E99999" || invResult?.resultCode == "E040216" || invResult?.resultCode == "E03-01037")
                                    {
                                        if (MessageBox.Show(invResult.ErrorMessage + "\r\n\r\n是否继续退费？", "发票冲红", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        new clsLogText().LogError(JsonConvert.SerializeObject(invResult));
                                        MessageBox.Show(invResult?.ErrorMessage, "发票冲红");
                                        return;
                                    }
                                }
                                else
                                {
                                    this.eInvoice.Svc.RefundEInvoiceDetail(Invoice_VO.m_strINVOICENO_VCHR, 1);
                                }
                            }
                            #endregion

                            long lngRes = 0;
                            Inf_clsSvc_OPCharge_Update objUpdSvc = null;

                            try
                            {
                                objUpdSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Update>();
                                // m_lngAllReturnInvoice receives the invoice key, employee id,
                                // ReturnType, hasOldRecipeStatus, arlReturnRecipes and the
                                // hjalriria values, plus two fixed false flags. An exception is
                                // only logged and leaves lngRes at 0, which leads to the failure
                                // message below.
                                lngRes = objUpdSvc.m_lngAllReturnInvoice(this.txtfph.Tag.ToString(),
                                    LoginInfo.m_strEmpID, this.ReturnType, this.hasOldRecipeStatus, false,
                                    arlReturnRecipes, false,
                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }
                            catch (Exception ex)
                            {
                                clsLogText objLogText = new clsLogText();
                                objLogText.LogError("连接中间件clsSvc_OPCharge_Update)操作异常，" + ex.Message);
                            }
                            finally
                            {
                                if (objUpdSvc != null)
                                {
                                    objUpdSvc = null;
                                }
                            }
                            // Only a positive result closes the form. Zero or negative leaves it
                            // open with an error message.
                            if (lngRes > 0)
                            {
                                MessageBox.Show("退费成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.Close();
                                return;
                            }
                            else
                            {
                                MessageBox.Show("发票退费登记失败，请联系管理员处理。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {

                        // This path repeats the password, LIS/RIS, "002" insurance, CheckWeiXin,
                        // plug-in, notification, electronic-invoice and update steps. It does not
                        // run the bank reversal or the "015" cancellation.
                        frmVerifyEmpByPwd fCheckLogin = new frmVerifyEmpByPwd(this.LoginInfo.m_strEmpNo,
                                                                                    this.LoginInfo.m_strEmpName);
                        if (fCheckLogin.ShowDialog() == DialogResult.OK)
                        {
                            m_mthReturnLis(arlRecipeID);
                            m_mthReturnRis(arlRecipeID);
                            try
                            {
                                // The "008" charge-number lookup still runs here, but no bank
                                // cancellation follows it on this path.
                                if (YBCity == "008")        //湛江市金保医保卡
                                {
                                    var intPosYBPrint = 0;
                                    int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0099",
                                                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intPosYBPrint);
                                    string strChargeNo = string.Empty;
                                    long lngQueryRes = 0;
                                    DataTable dt = new DataTable();

                                    Inf_clsSvc_OPCharge_Query svc = null;
                                    try
                                    {
                                        svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                                        lngQueryRes = svc.m_lngFindChargenoBYInvoiceno(this.txtfph.Tag.ToString(), 1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dt);
                                    }
                                    catch (Exception ex)
                                    {
                                        clsLogText objLogText = new clsLogText();
                                        objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                    }
                                    finally
                                    {
                                        if (svc != null)
                                        {
                                            svc = null;
                                        }
                                    }
                                    if (lngQueryRes > 0)
                                    {
                                        if (dt.Rows.Count > 0)
                                        {
                                            int l = dt.Rows.Count - 1;
                                            strChargeNo = dt.Rows[l]["chargeno_chr"].ToString();
                                        }
                                    }
                                }

                            }
                            catch
                            {
                                // On this path any exception in the lookup only resets the cursor.
                                // The refund then continues.
                                this.Cursor = Cursors.Default;
                            }

                            #region 淄博医保发票退费
                            if (YBCity == "002" && ((clsCtl_OPCharge)frmMain.objController).arrPaytype.IndexOf(m_strCurrentPatientPayType) >= 0)
                            {
                                clsInsInterface objInSInterface = new clsInsInterface();
                                clsInsChargeCancel_VO objInsChargeCancel_VO = new clsInsChargeCancel_VO();
                                objInsChargeCancel_VO.m_strInvoiceNO = this.txtfph.Tag.ToString();
                                objInsChargeCancel_VO.m_strEmpNo = LoginInfo.m_strEmpNo;
                                if (objInsChargeCancel_VO.m_strEmpNo.IndexOf("ZZZD") > 0)
                                {
                                    objInsChargeCancel_VO.m_strEmpNo = "712014_" + LoginInfo.m_strEmpNo;
                                }
                                if (objInSInterface.m_lngInsChargeCancel("002", "", objInsChargeCancel_VO, 1) > 0)
                                {
                                    clsMessageBox.Show("医保退费成功！");
                                }
                            }
                            #endregion
                            if (!CheckWeiXin(txtfph.Tag.ToString(), LoginInfo.m_strEmpNo, fCheckLogin.PsWrod))
                            {
                                MessageBox.Show("微信退费失败!");
                                return;
                            }
                            if
                                (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6433",
                                                                                       clsGlobalValueTool
                                                                                           .m_OblGlobalHjalriria
                                                                                           .m_strHJALRIRIAID_CHR) == "1")
                            {
                                object objGwjIntf;
                                Assembly agwj =
                                    Assembly.LoadFrom(Application.StartupPath + @"\Ins.SYNEVAN.Gui.dll");
                                objGwjIntf =
                                    agwj.CreateInstance("jalmeDor.Ins.SYNEVAN.Gui.clsInsPublic");
                                objGwjIntf.GetType().InvokeMember("m_mthGWJCharge_Turn", BindingFlags.InvokeMethod,
                                                                  null, objGwjIntf, new object[]
                                                                                         {
                                                                                             this.txtfph.Text,
                                                                                         });
                            }

                            foreach (DataRow drs in DtPayment.Rows)
                            {
                                if (Convert.ToInt32(drs["paytype_int"]) == 21
                              || Convert.ToInt32(drs["paytype_int"]) == 22)
                                {
                                    var strMsg = string.Empty;
                                    var strModId = "3013003"; // （门诊）门诊his退费
                                    var strModNo01 = drCharge["outpatrecipeid_chr"].ToString();// 处方号
                                    var strModNo02 = drs["chargeno_vchr"].ToString();  // 缴费流水号
                                    int intModType = 4005001; //门诊处方项目费用
                                    var strUserName = ((DataRow)btnRetun.Tag)["patientid_chr"].ToString().Trim();  // 电子健康卡	

                                    try
                                    {
                                        var objInsIntf = System.Reflection.Assembly.LoadFrom(Path.Combine(System.Windows.Forms.Application.StartupPath, @"Valrilor.ZJTAppletAPI.dll"));
                                        Type type = objInsIntf.GetType("Valrilor.ZJTAppletAPI.BusinessNewsPush");
                                        object instance = Activator.CreateInstance(type);
                                        strMsg = type.GetMethod("ComNoticeHisNotice2").Invoke(instance,
                                                    new object[]
                                                    {
                                                         strModId,
                                                        strModNo01,
                                                        strModNo02,
                                                        intModType,
                                                        strUserName,
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                    }).ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        strMsg = ex.Message ?? "";
                                        new clsLogText().LogError(ex);
                                    }

                                    if (!string.IsNullOrEmpty(strMsg))
                                    {
                                        if (MessageBox.Show("湛健通原路退费失败！错误信息：" + strMsg + "\r\n是否继续退费？ \r\n点击【是】继续HIS退费操作，点击【否】取消退费。", "湛健通原路退费 - 失败提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("湛健通原路退费成功，点击【确定】继续HIS退费。", "湛健通原路退费 - 成功提示");
                                    }
                                    break;
                                }

                            }


                            #region "电子发票冲红处理"
                            // nowDate is taken once and used for busDateTime, giving the write-off
                            // the time of this step.
                            DateTime nowDate = clsOpdPublic.m_dtGetCurrentTime();
                            if (Invoice_VO.InvoiceType == 1)
                            {
                                // This copy tolerates a null PlaceCode: the null-conditional Split
                                // yields null, and placeCode becomes an empty string.
                                string[] places = this.eInvoice.Params.PlaceCode?.Split(';');
                                var invoiceEBillVO = new WriteOffEBill
                                {
                                    billBatchCode = Invoice_VO.BatchCode,
                                    billNo = Invoice_VO.m_strINVOICENO_VCHR,
                                    @operator = this.LoginInfo.m_strEmpName,
                                    busDateTime = nowDate.ToString("yyyyMMddHHmmssfff"),
                                    reason = "患者个人原因。",
                                    placeCode = places != null && places.Length > 0 ? places[0] : ""
                                };

                                ResponseResult<WriteOffEBillResponse> invResult = null;
                                // Unlike the "2" path, the write-off here runs directly on the UI
                                // thread without the wait dialog. The result handling that follows
                                // is the same.
                                invResult = this.eInvoice.AutoExecute<WriteOffEBill, WriteOffEBillResponse>(invoiceEBillVO);

                                if (invResult is null || !invResult.Successed)
                                {
                                    if (invResult?.resultCode == "E99999" || invResult?.resultCode == "E040216" || invResult?.resultCode == "E03-01037")
                                    {
                                        if (MessageBox.Show(invResult.ErrorMessage + "\r\n\r\n是否继续退费？", "发票冲红", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        new clsLogText().LogError(JsonConvert.SerializeObject(invResult));
                                        MessageBox.Show(invResult?.ErrorMessage, "发票冲红");
                                        return;
                                    }
                                }
                                else
                                {
                                    this.eInvoice.Svc.RefundEInvoiceDetail(Invoice_VO.m_strINVOICENO_VCHR, 1);
                                }
                            }
                            #endregion

                            long lngRes = 0;
                            Inf_clsSvc_OPCharge_Update objUpd = null;

                            try
                            {
                                objUpd = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Update>();
                                // Same update call as the "2" path, with the same item list and
                                // flags. A thrown exception leaves lngRes at 0.
                                lngRes = objUpd.m_lngAllReturnInvoice(this.txtfph.Tag.ToString(),
                                    LoginInfo.m_strEmpID, this.ReturnType, this.hasOldRecipeStatus, false,
                                    arlReturnRecipes, false,
                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }
                            catch (Exception ex)
                            {
                                clsLogText objLogText = new clsLogText();
                                objLogText.LogError("连接中间件clsSvc_OPCharge_Update)操作异常，" + ex.Message);
                            }
                            finally
                            {
                                if (objUpd != null)
                                {
                                    objUpd = null;
                                }
                            }
                            if (lngRes > 0)
                            {
                                MessageBox.Show("退费成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.Close();
                                return;
                            }
                            else
                            {
                                MessageBox.Show("发票退费登记失败，请联系管理员处理。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                {
                    // Partial return: the kept quantities (colthsl) are rebuilt as new charge
                    // items and recipes. frmOPReckoningNew then charges them, using the original
                    // invoice as the one being returned.
                    decimal decRetQty = 0;
                    ArrayList arlNewRecipe = new ArrayList();
                    ArrayList arlNewRecipeDe1 = new ArrayList();
                    ArrayList arlNewRecipeDe2 = new ArrayList();
                    ArrayList arlOlddeDe = new ArrayList();

                    DataRow drRecipe = this.btnRetun.Tag as DataRow;
                    ArrayList arlLIsInfAppInfo_VO = new ArrayList();
                    ArrayList arlTestArr = new ArrayList();
                    clsLisInfAppInfo_VO objPatLis = null;
                    clsLIsInfApplyItem_VO[] objLIsInfApplyItemArr = null;
                    clsApplyRecord[] objApplyRecordArr = null;
                    string strRisOrder = string.Empty;
                    List<clsLIsInfApplyItem_VO> lstApp = new List<clsLIsInfApplyItem_VO>();
                    List<clsApplyRecord> lstPacs = new List<clsApplyRecord>();

                    Hashtable hasRecipeApp = new Hashtable();


                    // The patient's age is computed once from the birth date and reused for every
                    // LIS and PACS record built below.
                    string age = clsCalculateAge.m_strCalAge(drRecipe["birth_dat"].ToString(),
                                                              clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    // One query-service proxy is created up front and reused for the drug usage
                    // lookups in the loop.
                    Inf_clsSvc_OPCharge_Query svcQ = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    ArrayList arlRecipes;
                    for (int i = 0; i < this.dtItem.Rows.Count; i++)
                    {
                        // decRetQty is the row's colthsl, the quantity that goes onto the new
                        // charge. drCharge is switched to the current row's source DataRow.
                        decRetQty = clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colthsl"].Value);
                        drCharge = this.dtItem.Rows[i].Tag as DataRow;
                        if (this.dtItem.Rows[i].Cells["colXmlx"].Value.ToString() == "1")
                        {
                            clsOutPatientChargeItem_VO objItem = new clsOutPatientChargeItem_VO();
                            objItem.ItemID = drCharge["itemid_chr"].ToString().Trim();
                            objItem.InvTypeID = drCharge["itemopinvtype_chr"].ToString();
                            objItem.CalcTypeID = drCharge["itemopcalctype_chr"].ToString();
                            objItem.ExecDeptID = drCharge["execdeptid_chr"].ToString().Trim();
                            objItem.OrgAmount = clsOpdPublic.m_decConvertObjToDecimal(drCharge["orgamout_dec"]);
                            objItem.Qty = decRetQty;
                            objItem.Price = clsOpdPublic.m_decConvertObjToDecimal(drCharge["price_dec"]);
                            // discount_dec is stored as a fraction and scaled to a percentage. For
                            // example, 0.8 becomes Scale 80 and ScaleVal "80%".
                            objItem.Scale = clsOpdPublic.m_decConvertObjToDecimal(drCharge["discount_dec"]) * 100;
                            // Total is Qty times Price rounded to two places. For example, Qty 3
                            // at Price 12.50 gives 37.50. SBTotal below then gives 37.50 × 80 /
                            // 100 = 30.00 at Scale 80.
                            objItem.Total = clsOpdPublic.m_decRound(objItem.Qty * objItem.Price, 2);
                            objItem.ItemCode = drCharge["itemcode_vchr"].ToString();
                            objItem.QueryCode = drCharge["itemcode_vchr"].ToString();
                            objItem.ItemName = drCharge["itemname_vchr"].ToString();
                            objItem.InvTypeName = drCharge["invname"].ToString();
                            objItem.Standard = drCharge["itemspec_vchr"].ToString();
                            objItem.Unit = drCharge["unitid_chr"].ToString();
                            objItem.ScaleVal = objItem.Scale.ToString() + "%";
                            objItem.SBTotal = clsOpdPublic.m_decRound(objItem.Total * objItem.Scale / 100, 2);
                            objItem.YBItemCode = drCharge["itemcode_vchr"].ToString();
                            objItem.YBCateCode = "";
                            objItem.RecipeType = drCharge["recipetype_int"].ToString();
                            // An empty billrowno_int maps to row number 0. Any other value must
                            // parse as an integer.
                            objItem.RowNO = drCharge["billrowno_int"].ToString().Trim() == string.Empty
                                                ? 0
                                                : int.Parse(drCharge["billrowno_int"].ToString());
                            objItem.m_strunittype = drCharge["unittype_int"].ToString();
                            objItem.m_strunitscale = drCharge["unitscale_dec"].ToString();
                            objItem.RecipeID = drCharge["outpatrecipeid_chr"].ToString();
                            objItem.DealStockFlag = drCharge["medflag"].ToString();
                            // An empty execution department is replaced by "*".
                            if (objItem.ExecDeptID == "")
                            {
                                objItem.ExecDeptID = "*";
                            }
                            if (this.MedInvoCatArr.IndexOf(objItem.InvTypeID) >= 0)
                            {
                                objItem.MedFlag = 1;
                                // blnReturnMedFlag is set when any drug row keeps a quantity
                                // different from its charged colsl. It is passed to the reckoning
                                // form as m_blnReturnMedFlag.
                                if (clsOpdPublic.m_decConvertObjToDecimal(this.dtItem.Rows[i].Cells["colsl"].Value) != decRetQty) blnReturnMedFlag = true;
                            }
                            else
                            {
                                objItem.MedFlag = 0;
                            }
                            objItem.m_intIsPatMed = (drCharge["ispatientmed_int"].ToString().Trim() == "1") ? 1 : 0;
                            objItem.m_strDeptId = Invoice_VO.m_strDEPTID_CHR;
                            objItem.m_strDeptName = Invoice_VO.m_strDEPTNAME_CHR;
                            objItem.m_strDocId = Invoice_VO.m_strDOCTORID_CHR;
                            objItem.m_strDocName = Invoice_VO.m_strDOCTORNAME_CHR;
                            if (this.MedInvoCatArr.IndexOf(objItem.InvTypeID) >= 0)
                            {
                                //暂时只处理药品的用法
                                string strOneUseDosage = "", strFreqId = "", strFreqName = "", strUsageId = "", strUsageName = "";
                                // Dosage, frequency and usage are looked up only for drug items,
                                // keyed by recipe id, item id, bill row and recipe type. Non-drug
                                // rows keep their default values.
                                svcQ.m_lngGetFreqAndUsageNameByRecpeId(drCharge["outpatrecipeid_chr"].ToString(), drCharge["itemid_chr"].ToString(), drCharge["billrowno_int"].ToString(),
                                                                drCharge["recipetype_int"].ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                out strOneUseDosage, out strFreqId, out strFreqName, out strUsageId, out strUsageName);
                                objItem.m_strOneUseDosage = strOneUseDosage;
                                objItem.m_strFreqId = strFreqId;
                                objItem.m_strFreqName = strFreqName;
                                objItem.m_strUsageId = strUsageId;
                                objItem.m_strUsageName = strUsageName;
                            }
                            // arlNewRecipe receives every type "1" row, even rows with zero
                            // quantity. arlNewRecipeDe1 and the recipe-detail list arlNewRecipeDe2
                            // receive only rows whose Qty is positive.
                            arlNewRecipe.Add(objItem);
                            if (objItem.Qty > 0) arlNewRecipeDe1.Add(objItem);

                            if (objItem.Qty > 0)
                            {
                                clsRecipeDetail_VO objRecipe = new clsRecipeDetail_VO();
                                objRecipe.m_strOutpatRecipeID = drCharge["outpatrecipeid_chr"].ToString();
                                objRecipe.strBillNO = drCharge["billrowno_int"].ToString();
                                objRecipe.strCharegeItemID = drCharge["itemid_chr"].ToString();
                                objRecipe.decQuantity = objItem.Qty;
                                objRecipe.strType = objItem.RecipeType;
                                arlNewRecipeDe2.Add(objRecipe);
                            }
                        }
                        else if (this.dtItem.Rows[i].Cells["colXmlx"].Value.ToString() == "2")
                        {
                            // Lab orders (tableindex_int "3") produce a LIS interface record only
                            // when a positive quantity is kept. Zero-quantity lab rows add nothing
                            // here.
                            if (drCharge["tableindex_int"].ToString() == "3")//检验
                            {
                                if (decRetQty > 0)
                                {
                                    clsLISInterface1_VO objLisInterface1_VO = new clsLISInterface1_VO();
                                    objLisInterface1_VO.pat_name = drRecipe["lastname_vchr"].ToString().Trim();
                                    objLisInterface1_VO.pat_sex = drRecipe["sex_chr"].ToString().Trim();
                                    objLisInterface1_VO.pat_age = age;
                                    objLisInterface1_VO.pat_dept_name = drRecipe["deptname"].ToString().Trim();
                                    objLisInterface1_VO.pat_dept_code = drRecipe["deptno"].ToString().Trim();
                                    objLisInterface1_VO.pat_bed_no = "";
                                    objLisInterface1_VO.pat_zyh = drCharge["outpatrecipeid_chr"].ToString();
                                    objLisInterface1_VO.pat_cardno = drRecipe["patientcardid_chr"].ToString().Trim();
                                    objLisInterface1_VO.pat_times = "";
                                    objLisInterface1_VO.pat_itemcode = this.dtItem.Rows[i].Cells["colxmdm"].Value.ToString();
                                    objLisInterface1_VO.pat_itemprice = this.dtItem.Rows[i].Cells["coldj"].Value.ToString();
                                    objLisInterface1_VO.pat_itemname = this.dtItem.Rows[i].Cells["colxmmc"].Value.ToString();
                                    objLisInterface1_VO.pat_itemnum = this.dtItem.Rows[i].Cells["colthsl"].Value.ToString();
                                    // pat_yzh joins a timestamp, four characters of the employee
                                    // id starting at index 3, and the row index padded to two
                                    // digits. Row 5 ends in "05". The employee id must be at least
                                    // seven characters long.
                                    objLisInterface1_VO.pat_yzh = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyyMMddHHmmss") + LoginInfo.m_strEmpID.Substring(3, 4) + i.ToString().PadLeft(2, '0');
                                    objLisInterface1_VO.pat_sf_flag = "0";
                                    objLisInterface1_VO.pat_exec_datetime = "";
                                    objLisInterface1_VO.pat_print_flag = "0";
                                    objLisInterface1_VO.pat_doctor = drRecipe["doctorname"].ToString().Trim();
                                    objLisInterface1_VO.pat_doctor_code = drRecipe["doctorno"].ToString().Trim();
                                    objLisInterface1_VO.pat_diag = "";
                                    objLisInterface1_VO.pat_fc_flag = this.dtItem.Rows[i].Cells["colquick"].Value.ToString();
                                    objLisInterface1_VO.pat_type = "HIS_MZ";
                                    objLisInterface1_VO.pat_sample = "";
                                    objLisInterface1_VO.pat_sample_num = "";
                                    arlLIsInfAppInfo_VO.Add(objLisInterface1_VO);
                                }
                            }
                            else if (drCharge["tableindex_int"].ToString() == "4")
                            {
                                if (decRetQty > 0)
                                {
                                    clsPACSInterface_VO objPACSInterface_VO = new clsPACSInterface_VO();
                                    objPACSInterface_VO.patientid = drRecipe["patientid_chr"].ToString().Trim();
                                    objPACSInterface_VO.patientnamechinese = drRecipe["lastname_vchr"].ToString().Trim();
                                    objPACSInterface_VO.patientsex = drRecipe["sex_chr"].ToString().Trim();
                                    objPACSInterface_VO.patientage = age;
                                    objPACSInterface_VO.ageunit = "";
                                    objPACSInterface_VO.appliephysician = drRecipe["doctorname"].ToString().Trim();
                                    objPACSInterface_VO.appliedepartment = drRecipe["deptname"].ToString().Trim();
                                    objPACSInterface_VO.studybodypart = drCharge["partname"].ToString().Trim();
                                    objPACSInterface_VO.clinicdiagnose = "";
                                    objPACSInterface_VO.clinicsymptom = "";
                                    objPACSInterface_VO.studyrequesmemo = "";
                                    objPACSInterface_VO.studypatientin = drCharge["outpatrecipeid_chr"].ToString();
                                    objPACSInterface_VO.studypatientbed = "";
                                    objPACSInterface_VO.payquantity = this.dtItem.Rows[i].Cells["coldj"].Value.ToString();
                                    objPACSInterface_VO.telephone = "";
                                    objPACSInterface_VO.othercontact = "";
                                    objPACSInterface_VO.studypatientout = drRecipe["patientcardid_chr"].ToString().Trim();
                                    objPACSInterface_VO.charged = "0";
                                    objPACSInterface_VO.idchina = drRecipe["idcard_chr"].ToString().Trim();
                                    objPACSInterface_VO.patientjob = "";
                                    objPACSInterface_VO.studystate = "";
                                    arlTestArr.Add(objPACSInterface_VO);
                                }
                                else
                                {
                                    bolIsInterHadDate = true;
                                    strRecipeNo = drCharge["outpatrecipeid_chr"].ToString().Trim();
                                }
                            }

                            // When the LIS interface is off, every lab recipe gets a key in
                            // hasRecipeApp, even one with zero quantity. Its value stays null
                            // until a row with a positive quantity adds a list of apply and order
                            // ids.
                            if (!m_blnUseLisInterface && drCharge["tableindex_int"].ToString() == "3")
                            {
                                var strRecipe = drCharge["outpatrecipeid_chr"].ToString();
                                if (!hasRecipeApp.ContainsKey(strRecipe))
                                    hasRecipeApp.Add(strRecipe, null);
                                if (decRetQty > 0)
                                {
                                    clsAppUnitOrderdicID_VO objLis = new clsAppUnitOrderdicID_VO
                                    {
                                        m_strApplID = drCharge["attachid_vchr"].ToString(),
                                        m_strOrderdicID = drCharge["orderdicid_chr"].ToString(),
                                        m_strSOURCEEXTENSIONID_VCHR = drCharge["billrowno_int"].ToString()
                                    };
                                    if (hasRecipeApp[strRecipe] == null)
                                    {
                                        var lstTemp = new List<clsAppUnitOrderdicID_VO>();
                                        lstTemp.Add(objLis);
                                        hasRecipeApp[strRecipe] = lstTemp;
                                    }
                                    else
                                    {
                                        ((List<clsAppUnitOrderdicID_VO>)hasRecipeApp[strRecipe]).Add(objLis);
                                    }
                                }
                            }

                            // Orders with tableindex_int "4" or "5" and a positive quantity become
                            // apply records. strRisOrder grows as "'id1','id2',", and the trailing
                            // comma is cut off before the lookup below.
                            if (drCharge["tableindex_int"].ToString() == "4" || drCharge["tableindex_int"].ToString() == "5")//检查
                            {
                                if (decRetQty > 0)
                                {
                                    clsApplyRecord objApplyRecord = new clsApplyRecord
                                    {
                                        m_strApplyID = drCharge["attachid_vchr"].ToString()

                                    };

                                    objApplyRecord.m_objAttachRelation.m_strSourceItemID = drCharge["outpatrecipeid_chr"].ToString();
                                    objApplyRecord.m_objAttachRelation.m_strChargeItemID = drCharge["orderdicid_chr"].ToString();
                                    ((clsOutpatientTestRecipeDe_VO)objApplyRecord.m_objChargeItem).m_strItemID = objApplyRecord.m_objAttachRelation.m_strChargeItemID;

                                    objApplyRecord.m_objAttachRelation.m_strItemID = drCharge["billrowno_int"].ToString();
                                    objApplyRecord.m_strExecDeptIDForGroup = "";
                                    objApplyRecord.m_strHjalririaid_chr = LoginInfo.m_strHjalririaId;
                                    lstPacs.Add(objApplyRecord);
                                    strRisOrder += "'" + objApplyRecord.m_objAttachRelation.m_strChargeItemID + "',";
                                }
                            }
                            string strOrderKey2 = this.dtItem.Rows[i].Cells["colOrderKey"].Value.ToString();
                            DataTable dt2 = this.hasOrder[strOrderKey2] as DataTable;
                            // One order-detail record per order row with a positive quantity. It
                            // keeps the original recipe, order, bill row and table index, and
                            // m_strRowNo holds the order dictionary id.
                            if (decRetQty > 0)
                            {
                                clsOutpatientOrderRecipeDe_VO objOrderRecipeDe = new clsOutpatientOrderRecipeDe_VO();
                                objOrderRecipeDe.m_strOutpatRecipeID = drCharge["outpatrecipeid_chr"].ToString();
                                objOrderRecipeDe.m_strOrderID = drCharge["orderid_int"].ToString();
                                objOrderRecipeDe.m_strAttachOrderID = strOrderKey2;
                                objOrderRecipeDe.m_strBillNo = drCharge["billrowno_int"].ToString();
                                objOrderRecipeDe.m_decQty = decRetQty;
                                objOrderRecipeDe.m_strTableIndex = drCharge["tableindex_int"].ToString();
                                objOrderRecipeDe.m_strRowNo = drCharge["orderdicid_chr"].ToString();
                                arlOlddeDe.Add(objOrderRecipeDe);
                            }

                            DataRow dr = null;
                            // Each sub-item of the order, taken from hasOrder by the row's
                            // colOrderKey, becomes a new charge item scaled to the kept quantity.
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                dr = dt2.Rows[j];
                                clsOutPatientChargeItem_VO objItem = new clsOutPatientChargeItem_VO();
                                objItem.ItemID = dr["itemid_chr"].ToString().Trim();
                                objItem.InvTypeID = dr["itemopinvtype_chr"].ToString();
                                objItem.CalcTypeID = dr["itemopcalctype_chr"].ToString();
                                objItem.ExecDeptID = dr["execdeptid_chr"].ToString().Trim();
                                objItem.OrgAmount = clsOpdPublic.m_decConvertObjToDecimal(dr["quantity"].ToString());
                                // The sub-item quantity is scaled by the kept share of the order.
                                // For example, with colsl 2, colthsl 1 and a sub-item quantity of
                                // 4, Qty is 1 × 4 / 2 = 2.
                                objItem.Qty = decRetQty * clsOpdPublic.m_decConvertObjToDecimal(dr["quantity"].ToString()) /
                                              clsOpdPublic.m_decConvertObjToDecimal(
                                                  this.dtItem.Rows[i].Cells["colsl"].Value);
                                objItem.Price = clsOpdPublic.m_decConvertObjToDecimal(dr["price"]);
                                objItem.Scale = clsOpdPublic.m_decConvertObjToDecimal(dr["precent_dec"]);
                                objItem.Total = clsOpdPublic.m_decRound(objItem.Qty * objItem.Price, 2);
                                objItem.ItemCode = dr["itemcode_vchr"].ToString();
                                objItem.QueryCode = dr["itemcode_vchr"].ToString();
                                objItem.ItemName = dr["itemname"].ToString();
                                // The invoice type name is set from tableindex_int: "3" gives lab
                                // fee, "4" exam fee and "5" treatment fee. Any other value leaves
                                // the default name.
                                if (drCharge["tableindex_int"].ToString() == "3")
                                {
                                    objItem.InvTypeName = "化验费";
                                }
                                else if (drCharge["tableindex_int"].ToString() == "4")
                                {
                                    objItem.InvTypeName = "检查费";
                                }
                                else if (drCharge["tableindex_int"].ToString() == "5")
                                {
                                    objItem.InvTypeName = "治疗费";
                                }
                                objItem.Standard = dr["spec"].ToString();
                                objItem.Unit = dr["unit"].ToString();
                                objItem.ScaleVal = objItem.Scale.ToString() + "%";
                                objItem.SBTotal = clsOpdPublic.m_decRound(objItem.Total * objItem.Scale / 100, 2);
                                objItem.YBItemCode = dr["itemcode_vchr"].ToString().Trim();
                                objItem.YBCateCode = "";
                                // RecipeType is the table index padded to four digits. For
                                // example, "3" becomes "0003".
                                objItem.RecipeType = drCharge["tableindex_int"].ToString().PadLeft(4, '0');
                                objItem.RowNO = drCharge["billrowno_int"].ToString().Trim() == string.Empty
                                                    ? 0
                                                    : int.Parse(drCharge["billrowno_int"].ToString());
                                objItem.RecipeID = dr["outpatrecipeid_chr"].ToString();
                                objItem.DealStockFlag = "0";
                                if (objItem.ExecDeptID == "")
                                {
                                    objItem.ExecDeptID = "*";
                                }
                                objItem.MedFlag = 0;
                                objItem.m_intIsPatMed = 0;
                                objItem.m_strDeptId = Invoice_VO.m_strDEPTID_CHR;
                                objItem.m_strDeptName = Invoice_VO.m_strDEPTNAME_CHR;
                                objItem.m_strDocId = Invoice_VO.m_strDOCTORID_CHR;
                                objItem.m_strDocName = Invoice_VO.m_strDOCTORNAME_CHR;
                                objItem.m_strOneUseDosage = "";
                                objItem.m_strFreqId = "";
                                objItem.m_strFreqName = "";
                                objItem.m_strUsageId = "";
                                objItem.m_strUsageName = "";
                                arlNewRecipe.Add(objItem);
                                // Only sub-items with a positive scaled quantity go to
                                // arlNewRecipeDe1. All sub-items go to arlNewRecipe.
                                if (objItem.Qty > 0) arlNewRecipeDe1.Add(objItem);

                            }

                        }
                    }
                    //生成舍入费的记录
                    if (drRound != null)
                    {
                        // When drRound is set, the rounding item is re-added in full. Qty equals
                        // its original amount, and DealStockFlag is "1". It is added to both lists
                        // whatever its quantity.
                        clsOutPatientChargeItem_VO objItem = new clsOutPatientChargeItem_VO();
                        objItem.ItemID = drRound["itemid_chr"].ToString().Trim();
                        objItem.InvTypeID = drRound["itemopinvtype_chr"].ToString();
                        objItem.CalcTypeID = drRound["itemopcalctype_chr"].ToString();
                        objItem.ExecDeptID = drRound["execdeptid_chr"].ToString().Trim();
                        objItem.OrgAmount = clsOpdPublic.m_decConvertObjToDecimal(drRound["orgamout_dec"]);
                        objItem.Qty = objItem.OrgAmount;
                        objItem.Price = clsOpdPublic.m_decConvertObjToDecimal(drRound["price_dec"]);
                        objItem.Scale = clsOpdPublic.m_decConvertObjToDecimal(drRound["discount_dec"]) * 100;
                        objItem.Total = clsOpdPublic.m_decRound(objItem.Qty * objItem.Price, 2);
                        objItem.ItemCode = drRound["itemcode_vchr"].ToString();
                        objItem.QueryCode = drRound["itemcode_vchr"].ToString();
                        objItem.ItemName = drRound["itemname_vchr"].ToString();
                        objItem.InvTypeName = drRound["invname"].ToString();
                        objItem.Standard = drRound["itemspec_vchr"].ToString();
                        objItem.Unit = drRound["unitid_chr"].ToString();
                        objItem.ScaleVal = objItem.Scale.ToString() + "%";
                        // Unlike the other items, SBTotal here is not rounded to two places.
                        objItem.SBTotal = objItem.Total * objItem.Scale / 100;
                        objItem.YBItemCode = drRound["itemcode_vchr"].ToString();
                        objItem.YBCateCode = "";
                        objItem.RecipeType = drRound["recipetype_int"].ToString();
                        // RowNO takes the current size of arlNewRecipe. For example, after five
                        // items it is 5, which places the rounding row after the items already
                        // added.
                        objItem.RowNO = arlNewRecipe.Count;
                        objItem.RecipeID = drRound["outpatrecipeid_chr"].ToString();
                        objItem.DealStockFlag = "1";
                        if (objItem.ExecDeptID == "")
                        {
                            objItem.ExecDeptID = "*";
                        }
                        objItem.m_intIsPatMed = 0;
                        objItem.m_strDeptId = Invoice_VO.m_strDEPTID_CHR;
                        objItem.m_strDeptName = Invoice_VO.m_strDEPTNAME_CHR;
                        objItem.m_strDocId = Invoice_VO.m_strDOCTORID_CHR;
                        objItem.m_strDocName = Invoice_VO.m_strDOCTORNAME_CHR;
                        objItem.m_strOneUseDosage = "";
                        objItem.m_strFreqId = "";
                        objItem.m_strFreqName = "";
                        objItem.m_strUsageId = "";
                        objItem.m_strUsageName = "";
                        arlNewRecipe.Add(objItem);
                        arlNewRecipeDe1.Add(objItem);
                    }
                    // One new recipe header is made per original recipe id. Each has status 2,
                    // create type 1, the invoice's doctor and the original send-window info.
                    arlRecipes = new ArrayList();
                    string strDoctorID = string.Empty;
                    for (int i = 0; i < arlRecipeID.Count; i++)
                    {
                        clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO();
                        // The new recipe id is the current time to the second followed by four
                        // characters of the employee id. For example, "yyyyMMddHHmmss" plus the
                        // characters at index 3 to 6.
                        objRecipe.m_strOutpatRecipeID = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyyMMddHHmmss") +
                                                        LoginInfo.m_strEmpID.Substring(3, 4);
                        objRecipe.m_strRecordDate = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss");
                        objRecipe.m_strOperatorID = LoginInfo.m_strEmpID;
                        objRecipe.m_intPStatus = 2;
                        objRecipe.intCreatetype = 1;
                        objRecipe.m_strDoctorID = this.Invoice_VO.m_strDOCTORID_CHR;
                        objRecipe.strMedsendwininfo = drRecipe["medsendwininfo_vchr"].ToString();
                        arlRecipes.Add(objRecipe);
                        // hasRecipeID maps each original recipe id to its new one. The reckoning
                        // form receives this table as m_hasPartReturnRecipeID.
                        hasRecipeID[arlRecipeID[i].ToString()] = objRecipe.m_strOutpatRecipeID;
                        strDoctorID = objRecipe.m_strDoctorID;
                        // The one-second pause makes each header's timestamp, and so its id,
                        // differ from the previous one. For example, three original recipes take
                        // about three seconds and get ids one second apart.
                        Thread.Sleep(1000);
                    }
                    if (lstApp.Count > 0 && strRisOrder != string.Empty)
                    {
                        Hashtable objHasItem = new Hashtable();
                        Hashtable objHasTube = new Hashtable();
                        Inf_clsSvc_OPCharge_Query svc = null;

                        try
                        {
                            svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                            svc.m_lngGetOrderDicSampeCode(strRisOrder.Substring(0, strRisOrder.Length - 1),
                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref objHasItem, ref objHasTube);


                        }
                        catch (Exception ex)
                        {
                            clsLogText objLogText = new clsLogText();
                            objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                        }
                        finally
                        {
                            if (svc != null)
                            {
                                svc = null;
                            }
                        }
                        if (objHasItem.Count > 0)
                        {
                            objPatLis = new clsLisInfAppInfo_VO();
                            objPatLis.m_strAge = age;
                            objPatLis.m_strDiagnose = "";
                            objPatLis.m_strSex = drRecipe["sex_chr"].ToString().Trim();
                            objLIsInfApplyItemArr = lstApp.ToArray();
                        }
                    }
                    // For collected exam records, the service maps order dictionary ids to apply
                    // type ids. A record whose item id is found gets m_strTypeID.
                    // objApplyRecordArr is filled only when the lookup returned entries.
                    if (lstPacs.Count > 0 && strRisOrder != string.Empty)
                    {
                        Hashtable objHasItem = new Hashtable();

                        Inf_clsSvc_OPCharge_Query svc = null;

                        try
                        {
                            svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                            svc.m_lngGetOrderDicApplyID(strRisOrder.Substring(0, strRisOrder.Length - 1),
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref objHasItem);
                        }
                        catch (Exception ex)
                        {
                            clsLogText objLogText = new clsLogText();
                            objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                        }
                        finally
                        {
                            if (svc != null)
                            {
                                svc = null;
                            }
                        }
                        if (objHasItem.Count > 0)
                        {
                            foreach (clsApplyRecord objApp in lstPacs)
                            {
                                if (objHasItem.ContainsKey(((clsOutpatientTestRecipeDe_VO)objApp.m_objChargeItem).m_strItemID))
                                {
                                    objApp.m_strTypeID = objHasItem[((clsOutpatientTestRecipeDe_VO)objApp.m_objChargeItem).m_strItemID].ToString();
                                }
                            }
                            objApplyRecordArr = lstPacs.ToArray();
                        }
                    }
                    // The reckoning form receives the new items, headers, interface records and
                    // original payment table. The same arlNewRecipe list is given as both
                    // RecipeDetailArr and PartReturnRecipeItemArr.
                    frmOPReckoningNew fOpReckoning = new frmOPReckoningNew();
                    #region 给 frmOPReckoning 赋值
                    fOpReckoning.m_PatientBasicInfo = null;
                    fOpReckoning.bolIsInterHadDate = bolIsInterHadDate;
                    fOpReckoning.CurrRecipeNo = strRecipeNo;
                    fOpReckoning.objCalCharge = frmMain.objCalCharge;
                    fOpReckoning.RoundingRule = RoundingRule;
                    fOpReckoning.RoundingCode = RoundingCode;
                    fOpReckoning.MainRecipeArr = arlRecipes;
                    fOpReckoning.CurrInvoNo = frmMain.m_txtInvoiceNO.Text.Trim();
                    fOpReckoning.ChargeItemArr = arlNewRecipeDe1;
                    fOpReckoning.RecipeDetailArr = arlNewRecipe;
                    fOpReckoning.PartReturnRecipeItemArr = arlNewRecipe;
                    fOpReckoning.CMFs = 1;
                    fOpReckoning.m_strInvoiceExpression = this.strInvoiceExpression;
                    fOpReckoning.IsInvoNoPass = this.IsInvoNoPass;
                    fOpReckoning.YBCity = YBCity;
                    fOpReckoning.m_strYBCity = YBCity;
                    fOpReckoning.CMInvoTypeIDArr = CMInvoTypeIDArr;
                    fOpReckoning.MedInvoCatArr = this.MedInvoCatArr;
                    fOpReckoning.ZJCaclCatArr = this.ZJCaclCatArr;
                    fOpReckoning.GzProChargesPayTypeIDArr1 = this.GzProChargesPayTypeIDArr1;
                    fOpReckoning.GzProChargesPayTypeIDArr2 = GzProChargesPayTypeIDArr2;
                    // The card number from lblzlkh is written into the shared Invoice_VO before
                    // that object is handed to the reckoning form.
                    Invoice_VO.CardNO = lblzlkh.Text;
                    fOpReckoning.InvoiceInfo_VO = Invoice_VO;
                    fOpReckoning.btnFP.Enabled = false;
                    // For "016", the form's insurance button is disabled unless the patient's pay
                    // type is in one of the three insurance lists.
                    if (YBCity == "016")
                    {
                        if (!m_lstYbPayType0036.Contains<string>(m_strCurrentPatientPayType) && !m_lstYbPayType0038.Contains<string>(m_strCurrentPatientPayType) && !m_lstYbPayType4036.Contains<string>(m_strCurrentPatientPayType))    //医保病人退费都不直接打发票
                        {
                            fOpReckoning.btnYB.Enabled = false;
                        }
                    }
                    // For "002", an insurance pay type has its insurance charge cancelled right
                    // away, before the reckoning form opens. Other pay types only get the
                    // insurance button disabled.
                    if (YBCity == "002")
                    {
                        if (((clsCtl_OPCharge)frmMain.objController).arrPaytype.IndexOf(m_strCurrentPatientPayType) >= 0)
                        {
                            clsInsInterface objInSInterface = new clsInsInterface();
                            clsInsChargeCancel_VO objInsChargeCancel_VO = new clsInsChargeCancel_VO();
                            objInsChargeCancel_VO.m_strInvoiceNO = this.txtfph.Tag.ToString();
                            objInsChargeCancel_VO.m_strEmpNo = LoginInfo.m_strEmpNo;
                            if (objInsChargeCancel_VO.m_strEmpNo.IndexOf("ZZZD") > 0)
                            {
                                objInsChargeCancel_VO.m_strEmpNo = "712014_" + LoginInfo.m_strEmpNo;
                            }
                            if (objInSInterface.m_lngInsChargeCancel("002", "", objInsChargeCancel_VO, 1) > 0)
                            {
                                clsMessageBox.Show("医保退费成功！");
                            }
                        }
                        else
                        {
                            fOpReckoning.btnYB.Enabled = false;
                        }
                    }
                    fOpReckoning.IDCardNo = m_strIDCard;
                    fOpReckoning.LisInterfaceArr = arlLIsInfAppInfo_VO;
                    fOpReckoning.PacsInterfaceArr = arlTestArr;
                    fOpReckoning.m_objLisPatVO = objPatLis;
                    fOpReckoning.m_objLisItemArr = objLIsInfApplyItemArr;
                    fOpReckoning.m_objTestItemArr = objApplyRecordArr;
                    fOpReckoning.ReturnType = this.ReturnType;
                    // The original invoice key and the totals read from lblje and lblzfje describe
                    // the invoice being partly returned. PartReturnFlag tells the form to treat
                    // this as a partial return.
                    fOpReckoning.PartReturnOrgInvoNo = this.txtfph.Tag.ToString();
                    fOpReckoning.PartReturnOrgTotalSum = clsOpdPublic.m_decConvertObjToDecimal(lblje.Text);
                    fOpReckoning.PartReturnOrgSbSum = clsOpdPublic.m_decConvertObjToDecimal(lblzfje.Text);
                    fOpReckoning.PartReturnFlag = true;
                    fOpReckoning.m_hasPartReturnRecipeID = this.hasRecipeID;
                    fOpReckoning.m_hasOldContainDrugRec = this.hasOldRecipeStatus;
                    fOpReckoning.dtOrgPayment = this.DtPayment;
                    fOpReckoning.PartReturnRecipeItemArr2 = arlNewRecipeDe2;
                    fOpReckoning.PartReturnOrderItemArr = arlOlddeDe;
                    fOpReckoning.m_blnReturnMedFlag = blnReturnMedFlag;
                    fOpReckoning.YBConnParm = ((clsCtl_OPCharge)frmMain.objController).YBConnParm_VO;
                    fOpReckoning.m_blnUseLisInterface = m_blnUseLisInterface;
                    fOpReckoning.m_hasLisApp = hasRecipeApp;
                    // m_blnIsYB and m_blnIsLoveHeart depend on whether the current pay type is in
                    // the controller's arrPaytype or m_arrLoveHeartType list.
                    if (((clsCtl_OPCharge)frmMain.objController).arrPaytype.IndexOf(m_strCurrentPatientPayType) >= 0)
                    {
                        fOpReckoning.m_blnIsYB = true;
                    }
                    else
                    {
                        fOpReckoning.m_blnIsYB = false;
                    }
                    if (((clsCtl_OPCharge)frmMain.objController).m_arrLoveHeartType.IndexOf(m_strCurrentPatientPayType) >= 0)
                    {
                        fOpReckoning.m_blnIsLoveHeart = true;
                    }
                    else
                    {
                        fOpReckoning.m_blnIsLoveHeart = false;
                    }
                    fOpReckoning.m_blnIsGYMXBPateint = m_blnIsGYMXBPateint;
                    fOpReckoning.m_strPatientId = this.m_strCurrentPatientId;
                    #endregion
                    fOpReckoning.m_mthSetParentFrom(frmMain);
                    Inf_clsSvc_OPCharge_Query svc1 = null;

                    try
                    {
                        svc1 = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                        // strDoctorID comes from the last new recipe header. Every header carries
                        // Invoice_VO's doctor, so any header would give the same technical rank.
                        fOpReckoning.m_strTechnicalRank = svc1.m_strGetTechnicalRank(strDoctorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (svc1 != null)
                        {
                            svc1 = null;
                        }
                    }
                    // Only OK from the reckoning form, meaning the new charge went through,
                    // continues to the write-off and printing. Any other result leaves the form
                    // open and the original electronic invoice untouched.
                    if (fOpReckoning.ShowDialog() == DialogResult.OK)
                    {

                        //电子发票冲红处理
                        DateTime nowDate = clsOpdPublic.m_dtGetCurrentTime();
                        if (Invoice_VO.InvoiceType == 1)
                        {
                            var invoiceEBillVO = new WriteOffEBill
                            {
                                billBatchCode = Invoice_VO.BatchCode,
                                billNo = Invoice_VO.m_strINVOICENO_VCHR,
                                @operator = this.LoginInfo.m_strEmpName,
                                busDateTime = nowDate.ToString("yyyyMMddHHmmssfff"),
                                reason = "患者个人原因。",
                                placeCode = this.eInvoice.Params.PlaceCode.Split(';')[0]
                            };

                            ResponseResult<WriteOffEBillResponse> invResult = null;
                            invResult = this.eInvoice.AutoExecute<WriteOffEBill, WriteOffEBillResponse>(invoiceEBillVO);

                            // The result handling matches the full-return paths: three codes let
                            // the operator continue, other failures are logged and end the click,
                            // and success records the refund detail.
                            if (invResult is null || !invResult.Successed)
                            {
                                if (invResult?.resultCode == "E99999" || invResult?.resultCode == "E040216" || invResult?.resultCode == "E03-01037")
                                {
                                    if (MessageBox.Show(invResult.ErrorMessage + "\r\n\r\n是否继续退费？", "发票冲红", MessageBoxButtons.YesNo) != DialogResult.Yes)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    new clsLogText().LogError(JsonConvert.SerializeObject(invResult));
                                    MessageBox.Show(invResult?.ErrorMessage, "发票冲红");
                                    return;
                                }
                            }
                            else
                            {
                                this.eInvoice.Svc.RefundEInvoiceDetail(Invoice_VO.m_strINVOICENO_VCHR, 1);
                            }
                        }
                        // A paper invoice (InvoiceType 0) is printed for the new charge, followed
                        // by the charge and order lists when enabled. The finally saves CurrInvoNo
                        // even if printing fails.
                        if (fOpReckoning.InvoiceType == 0)
                        {
                            try
                            {
                                new clsChargeInvoicePrinter().m_mthPrint(fOpReckoning.ChargeNo, true);
                                if (blnPrintChargeBill)
                                {
                                    clsBillPrinter.m_mthPrintChargeEntry(dwc, fOpReckoning.ChargeNo, this.HjalririaName, this.BillPrinterName, 0);
                                }
                                if (blnPrintOrdicBill)
                                {
                                    clsBillPrinter.m_mthPrintOrderEntry(dwc, fOpReckoning.ChargeNo, this.HjalririaName, this.BillPrinterName, 0);
                                }
                            }

                            catch (Exception)
                            {
                                MessageBox.Show("打印发票、清单失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                m_mthSaveInvoiceNO(fOpReckoning.CurrInvoNo);
                            }
                        }
                        //电子发票
                        else
                        {
                            // For an electronic invoice, the new charge's electronic invoice is
                            // printed using the invoice number from OPChargeInfo_VO.
                            clsBillPrinter.m_mthPrintEFapiao(dwc, fOpReckoning.OPChargeInfo_VO.InvoiceNo, this.HjalririaName, this.BillPrinterName, "");
                        }
                        try
                        {
                            // When IntSendTestApply is non-zero, lab barcodes for the new invoice
                            // are printed. Any error here is swallowed so that success is still
                            // reported.
                            if (this.IntSendTestApply != 0)
                            {
                                string strMsg = string.Empty;
                                new jalmeDor.Mt.Interface.Client.clsLisInterface().m_blnPrintApplBarCodeByInvoiceNO(
                                    fOpReckoning.CurrInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                                    ref strMsg);
                            }
                        }
                        catch
                        {
                            ;
                        }
                        MessageBox.Show("退费成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
                }
            }
            finally
            {
                // Clears the re-entry flag on every exit from the try, whether by return, success
                // or exception.
                m_blnRefing = false;
            }
            #endregion
        }
    }

}
