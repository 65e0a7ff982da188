/*
 * Drives an insurance settlement screen: it fills the form's patient fields, deletes and
 * re-uploads fee details, then fetches the settlement result and shows the amounts and a breakdown
 * table. The form is captured once in Set_GUI_ApperanceEx, and every other method reads its
 * properties, so that call must come first. The form's p_intMZorZY picks the branch: 1 works by
 * bill number (its messages cite an outpatient number), and 2 works by m_strZyh plus InsuredZycs.
 * Fee work and result fetching run inside WaittingUI.WaittingForWork with a progress message, and
 * control updates go through RequireUIThread.
 */
using jalmeDor.Base.Gui;
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Data;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    public class clsCtl_SNYBCharge : clsController_Base
    {
        /// <summary>
        /// Holds the form given to Set_GUI_ApperanceEx. It stays null until then, so calling any
        /// other method earlier throws a NullReferenceException.
        /// </summary>
        frmYBCharge_DB2 m_objViewer = null;

        public clsCtl_SNYBCharge(){ }

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is any other type, so this
            // controller only works with frmYBCharge_DB2.
            m_objViewer = (frmYBCharge_DB2)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Fills the form's fields, then on branch 1 resolves the insurance bill number that the
        /// upload and receive steps later read from BillNo.
        /// </summary>
        public void m_mthInit()
        {
            // BeginInvoke only queues the field setup on the form's thread and returns at once, so
            // the bill-number lookup below can finish before these controls are filled.
            m_objViewer.BeginInvoke(new Action(delegate
            {
                // Passing a null dataset shows a placeholder page until m_mthReceiveYBChargeInfo
                // replaces it with the real breakdown.
                m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDataSet(null, "待接收结算数据");
                if (m_objViewer.p_intMZorZY == 1)
                {
                    //如果是门诊就显示医保的结算单号输入栏
                    m_objViewer.txtBillNo.Visible = true;
                    m_objViewer.lbBillNo.Visible = true;

                    // The patient object may be absent; the fields then keep whatever text they
                    // already had.
                    if (m_objViewer.p_objInsPatientVO != null)
                    {
                        m_objViewer.txtZYH.Text = m_objViewer.p_objInsPatientVO.m_strPatientCardNO;
                        m_objViewer.txtName.Text = m_objViewer.p_objInsPatientVO.m_strName;
                        m_objViewer.txtIDCard.Text = m_objViewer.p_objInsPatientVO.m_strIDCardNO;
                    }
                }
                else
                {
                    // On branch 2 the admission number and name come from the charge object, but
                    // the ID card still needs the patient object, which is checked separately.
                    if (m_objViewer.p_objInsOutChargeVO != null)
                    {
                        m_objViewer.txtZYH.Text = m_objViewer.p_objInsOutChargeVO.m_strZyh;
                        m_objViewer.txtName.Text = m_objViewer.p_objInsOutChargeVO.m_strPatientName;
                        if (m_objViewer.p_objInsPatientVO != null)
                        {
                            m_objViewer.txtIDCard.Text = m_objViewer.p_objInsPatientVO.m_strIDCardNO;
                        }
                    }
                }
            }));

            if (m_objViewer.p_intMZorZY == 1)
            {
                clsDcl_ZENVIVANDomain objDomain = new clsDcl_ZENVIVANDomain();
                long lngReCord = 0;

                string strBillNo = "";          //结算单号
                //先查医保结算单号
                lngReCord = objDomain.m_lngGetYbBillNo(m_objViewer.p_objInsOutChargeVO.m_strRecipeID, out strBillNo);
                // The number is used only if the lookup returns a positive result and a non-empty
                // string. Otherwise the save is skipped and BillNo keeps its previous value.
                if (lngReCord > 0 && !String.IsNullOrEmpty(strBillNo))
                {
                    lngReCord = objDomain.m_lngSaveYbBillNo(
                            m_objViewer.p_objInsOutChargeVO.m_strRecipeID, strBillNo);
                    // BillNo is set only after the save also reports success, so the form never
                    // holds a number that failed to persist.
                    if (lngReCord > 0)
                    {
                        m_objViewer.BillNo = strBillNo;
                    }

                }
            }


        }

        /// <summary>
        /// 根据选择后的方法调用医保操作
        /// </summary>
        public void m_mthYBOperationBySeletEnum()
        {
            
            // Processes pending window messages, such as the queued field setup from m_mthInit,
            // before starting the long-running work.
            Application.DoEvents();
            // e_DeleteUploadFee and e_UploadFee run the same delete-then-upload sequence and
            // differ only in their progress text. e_UploadedBefore only shows the success label,
            // and any other value does nothing.
            if (m_objViewer.SelectTypeEnum == frmSelectOperateTypeEnum.e_DeleteUploadFee)
            {
                //先删除之前上传的费用信息
                clsYbPublic_DB2 objYbPublicBll = new clsYbPublic_DB2();
                jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWork(delegate(jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWorkObject o)
                {
                    if (m_objViewer.p_intMZorZY == 1)
                    {
                        string strBillNo = m_objViewer.BillNo;
                        o.UpdateMessage("正在删除之前的费用记录，请稍候...");
                        // The upload runs only when this delete returns a positive result. A
                        // failed delete stops the sequence with a warning, so nothing is uploaded
                        // on top of stale records.
                        long lngRes = objYbPublicBll.m_lngDeleteChargeFee_MZ(m_objViewer.BillNo);
                        if (lngRes > 0)
                        {
                            o.UpdateMessage("正在上传费用信息，请稍候...");
                            lngRes = objYbPublicBll.m_lngUploadChargeFee_MZ(strBillNo, m_objViewer.p_lstHXM_MZ);
                            if (lngRes > 0)
                            {
                                // Label changes are marshalled to the form's thread, because this
                                // delegate runs inside the wait-form worker.
                                m_objViewer.RequireUIThread(delegate
                                {
                                    m_objViewer.lblUpload_Success.Text = "传送数据成功";
                                    m_objViewer.lblUpload_Success.Visible = true;
                                });
                            }
                            else
                            {
                                clsPublic.ShowWarn(m_objViewer, "费用明细上传失败");
                            }
                        }
                        else
                        {
                            clsPublic.ShowWarn(m_objViewer, "费用明细删除失败");
                        }
                    }
                    else if (m_objViewer.p_intMZorZY == 2)
                    {
                        // On branch 2 the old fees are identified by admission number and
                        // InsuredZycs, while the upload below sends only p_lstHXM_ZY, so those
                        // items are expected to carry their own keys.
                        long lngRes = objYbPublicBll.m_lngDeleteChargeFee_ZY(m_objViewer.p_objInsOutChargeVO.m_strZyh, m_objViewer.p_objInsOutChargeVO.InsuredZycs);
                        if (lngRes > 0)
                        {
                            o.UpdateMessage("正在上传费用信息，请稍候...");
                        
                            lngRes = objYbPublicBll.m_lngUploadChargeFee_ZY(m_objViewer.p_lstHXM_ZY);
                            if (lngRes > 0)
                            {
                                m_objViewer.RequireUIThread(delegate
                                {
                                    m_objViewer.lblUpload_Success.Text = "传送数据成功";
                                    m_objViewer.lblUpload_Success.Visible = true;
                                });
                            }
                            else
                            {
                                clsPublic.ShowWarn(m_objViewer, "费用明细上传失败");
                            }
                        }
                        else
                        {
                            clsPublic.ShowWarn(m_objViewer, "费用明细删除失败");
                        }
                    }


                }, null, "", "正在删除之前上传的数据，请稍候...");

            }
            else if (m_objViewer.SelectTypeEnum == frmSelectOperateTypeEnum.e_UploadedBefore)
            {
                // No server call is made: fees marked as already uploaded only get the success
                // label, on the current thread.
                m_objViewer.lblUpload_Success.Text = "传送数据成功";
                m_objViewer.lblUpload_Success.Visible = true;
            }
            else if (m_objViewer.SelectTypeEnum == frmSelectOperateTypeEnum.e_UploadFee)
            {
                //上传费用信息
                clsYbPublic_DB2 objYbPublicBll = new clsYbPublic_DB2();
                // Same sequence as the delete branch. Even a plain upload deletes the existing
                // records first and aborts with a warning if that delete fails.
                jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWork(delegate(jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWorkObject o)
                {
                    if (m_objViewer.p_intMZorZY == 1)
                    {
                        string strBillNo = m_objViewer.BillNo;
                        o.UpdateMessage("正在检查费用记录，请稍候...");
                        long lngRes = objYbPublicBll.m_lngDeleteChargeFee_MZ(strBillNo);
                        if (lngRes > 0)
                        {
                            o.UpdateMessage("正在上传费用信息，请稍候...");
                            lngRes = objYbPublicBll.m_lngUploadChargeFee_MZ(strBillNo, m_objViewer.p_lstHXM_MZ);
                            if (lngRes > 0)
                            {
                                m_objViewer.RequireUIThread(delegate
                                {
                                    m_objViewer.lblUpload_Success.Text = "传送数据成功";
                                    m_objViewer.lblUpload_Success.Visible = true;
                                });
                            }
                            else
                            {
                                clsPublic.ShowWarn(m_objViewer, "费用明细上传失败");
                            }
                        }else
                        {
                            clsPublic.ShowWarn(m_objViewer, "费用明细删除失败");
                        }
                    }
                    else if (m_objViewer.p_intMZorZY == 2)
                    {
                        o.UpdateMessage("正在检查费用记录，请稍候...");
                        long lngRes = objYbPublicBll.m_lngDeleteChargeFee_ZY(m_objViewer.p_objInsOutChargeVO.m_strZyh, 
                            m_objViewer.p_objInsOutChargeVO.InsuredZycs);
                        if (lngRes > 0)
                        {
                            o.UpdateMessage("正在上传费用信息，请稍候...");
                            lngRes = objYbPublicBll.m_lngUploadChargeFee_ZY(m_objViewer.p_lstHXM_ZY);
                            if (lngRes > 0)
                            {
                                m_objViewer.RequireUIThread(delegate
                                {
                                    m_objViewer.lblUpload_Success.Text = "传送数据成功";
                                    m_objViewer.lblUpload_Success.Visible = true;
                                });
                            }
                            else
                            {
                                clsPublic.ShowWarn(m_objViewer, "费用明细上传失败");
                            }
                        }
                        else
                        {
                            // Branch values other than 1 and 2 skip both inner blocks, so the wait
                            // form finishes with no message.
                            clsPublic.ShowWarn(m_objViewer, "费用明细删除失败");
                        }
                    }

                }, null, "", "正在上传数据，请稍候..");

            }
        }




        /// <summary>
        /// 接收医保结算信息
        /// </summary>
        public void m_mthReceiveYBChargeInfo()
        {
            //接受医保结算信息并显示
            clsYbPublic_DB2 objYbPublicBll = new clsYbPublic_DB2();
            // Fetches the settlement for the current branch. Its return code is ignored: only a
            // non-null table with rows counts as success, and only row 0 is read.
            jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWork(delegate(jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWorkObject o)
            {
                
                if (m_objViewer.p_intMZorZY == 1)
                {
                    DataTable dtResult = null;
                    string strBillNo = m_objViewer.BillNo;
                    long lngRes = objYbPublicBll.m_lngGetYBChargeResult_MZ(strBillNo,out dtResult);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        m_objViewer.RequireUIThread(delegate
                        {
                            m_objViewer.txtTotalMny.Text = dtResult.Rows[0]["YLFYZE"].ToString();
                            m_objViewer.txtAccMny.Text = dtResult.Rows[0]["TCZFJE"].ToString();
                            // txtSbMny gets the total minus TCZFJE, to two decimals. For example,
                            // YLFYZE 100.5 and TCZFJE 60.25 give "40.25", while txtAccMny shows
                            // TCZFJE unchanged.
                            m_objViewer.txtSbMny.Text = (clsPublic.m_decConvertObjToDecimal(dtResult.Rows[0]["YLFYZE"].ToString()) -
                                clsPublic.m_decConvertObjToDecimal(dtResult.Rows[0]["TCZFJE"].ToString())).ToString("F2");
                            m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(GetChargeInfo_MZ(dtResult), 3, null);
                        });
                    }
                    else
                    {
                        // An empty result is reported as a warning rather than an error, and the
                        // amount fields keep their previous text.
                        m_objViewer.RequireUIThread(delegate
                        {
                            clsPublic.ShowWarn("【门诊号：" + m_objViewer.p_objInsPatientVO.m_strPatientCardNO + " 医保结算记录为空，请检查医保是否已结算");
                        });
                    }
                }
                else if (m_objViewer.p_intMZorZY == 2)
                {
                    DataTable dtResult = null;
                    long lngRes = objYbPublicBll.m_lngGetYBChargeResult_ZY(m_objViewer.p_objInsOutChargeVO.m_strZyh,
                        m_objViewer.p_objInsOutChargeVO.InsuredZycs,out dtResult);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        m_objViewer.RequireUIThread(delegate
                        {
                            // Branch 2 reverses branch 1's roles: txtSbMny shows GRBLZF directly
                            // and txtAccMny gets the remainder. For example, YLFYZE 200 and GRBLZF
                            // 30 give "30.00" and "170.00".
                            decimal decSbMny = clsPublic.m_decConvertObjToDecimal(dtResult.Rows[0]["GRBLZF"]);
                            m_objViewer.txtTotalMny.Text = dtResult.Rows[0]["YLFYZE"].ToString();
                            m_objViewer.txtSbMny.Text = decSbMny.ToString("F2");
                            m_objViewer.txtAccMny.Text = (clsPublic.m_decConvertObjToDecimal(dtResult.Rows[0]["YLFYZE"].ToString()) -
                                decSbMny).ToString("F2");
                            m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(GetChargeInfo_ZY(dtResult), 3, null);
                        });
                    }
                    else
                    {
                        m_objViewer.RequireUIThread(delegate
                        {
                            // The message quotes both keys so the operator can check the
                            // settlement on the insurance side.
                            clsPublic.ShowWarn(string.Format("【住院号：{0} 住院次数：{1}】医保结算记录为空，请检查医保是否已结算", m_objViewer.p_objInsOutChargeVO.m_strZyh,
                                    m_objViewer.p_objInsOutChargeVO.InsuredZycs));
                        });
                    }
                }
                
            }, null, "", "正在接收结果，请稍候...");
        }

        /// <summary>
        /// Turns row 0 of a branch-1 result into ordered label/value pairs for the HTML table. A
        /// missing column throws ArgumentException from the DataRow indexer, and DBNull values
        /// become empty strings.
        /// </summary>
        private NameValueCollection GetChargeInfo_MZ(DataTable dtChargeInfo)
        {
            // NameValueCollection keeps insertion order, so the table rows appear in the order
            // added below. Its Add appends to an existing key, so a repeated label would merge
            // into one comma-joined cell.
            NameValueCollection nv = new NameValueCollection();
            DataRow drInfo = dtChargeInfo.Rows[0];
            nv.Add("超标床位费", drInfo["CBCWF"].ToString());
            nv.Add("自费药品费", drInfo["ZFYP"].ToString());
            nv.Add("乙类药品费", drInfo["YLYP"].ToString());
            nv.Add("中成药品费", drInfo["ZCYP"].ToString());
            nv.Add("中草药费", drInfo["ZCYF"].ToString());
            nv.Add("高新仪器、治疗费", drInfo["GXYLF"].ToString());
            nv.Add("其他费用", drInfo["QTFY"].ToString());
            nv.Add("离休不纳入抢救费用", drInfo["LXQJF"].ToString());
            nv.Add("离休不纳入非抢救费用", drInfo["LXFQJF"].ToString());
            nv.Add("离休进口材料", drInfo["LXJKCL"].ToString());
            return nv;

        }


        /// <summary>
        /// Builds the branch-2 breakdown. It shares the first seven lines with the branch-1
        /// version, then adds the deductible, the tiered personal burden, the over-limit amount and
        /// each fund's payment.
        /// </summary>
        private NameValueCollection GetChargeInfo_ZY(DataTable dtChargeInfo)
        {
            NameValueCollection nv = new NameValueCollection();
            DataRow drInfo = dtChargeInfo.Rows[0];
            nv.Add("超标床位费", drInfo["CBCWF"].ToString());
            nv.Add("自费药品费", drInfo["ZFYP"].ToString());
            nv.Add("乙类药品费", drInfo["YLYP"].ToString());
            nv.Add("中成药品费", drInfo["ZCYP"].ToString());
            nv.Add("中草药费", drInfo["ZCYF"].ToString());
            nv.Add("高新仪器、治疗费", drInfo["GXYLF"].ToString());
            nv.Add("其他费用", drInfo["QTFY"].ToString());
            nv.Add("起付标准费", drInfo["QFBZF"].ToString());
            nv.Add("年工资2倍段负担费用", drInfo["GRFD2"].ToString());
            nv.Add("年工资3倍段负担费用", drInfo["GRFD3"].ToString());
            nv.Add("年工资3倍以上负担费用", drInfo["GRFD3S"].ToString());
            nv.Add("超最高限额费用", drInfo["GRFDCG"].ToString());
            // The same three retiree labels as branch 1 are read here from YLXMa, YLXMb and YLXMc
            // instead of LXQJF, LXFQJF and LXJKCL, so the column names must match this branch's
            // result table.
            nv.Add("离休不纳入抢救费用", drInfo["YLXMa"].ToString());
            nv.Add("离休不纳入非抢救费用", drInfo["YLXMb"].ToString());
            nv.Add("离休进口材料", drInfo["YLXMc"].ToString());
            // The fund payments follow the personal-burden lines, so the rendered table lists the
            // patient's share before each fund's share.
            nv.Add("基本医疗统筹支付", drInfo["JBYLTCZF"].ToString());
            nv.Add("补充医疗统筹支付", drInfo["BCYLTCZF"].ToString());
            nv.Add("公务员统筹支付", drInfo["GWYTCZF"].ToString());
            nv.Add("离休基金支付", drInfo["LXJJZF"].ToString());
            nv.Add("工伤基金支付", drInfo["GSJJZF"].ToString());
            nv.Add("生育基金支付", drInfo["SYJJZF"].ToString());
            return nv;

        }

    }
}
