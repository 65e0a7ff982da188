/*
 * Handlers for the inpatient order-detail control's shortcut menus, field double-clicks and field
 * exits. Orders are found three ways: a grouped-set search whose confirmed set is saved and can be
 * reported to clinical path, a standard-price pick that can become one order per check part, and a
 * dictionary search whose results fill the item list. Other methods unlock locked fields, set the
 * charge and skin-test flags on an order, enforce a dosage of 1 for continuous frequency, and
 * load, edit and validate execution times. Nearly every method casts ParentForm to
 * frmBIHOrderInput, so the control must be hosted in that form. m_strMedIDArr is built once and
 * reused, while m_strMedDept is rebuilt on every dictionary search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

using jalmeDor.Ums.Interface;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Doctor.Gui.Control
{
    /// <summary>
    /// 在线录入中明细填写区控件类
    /// </summary>
    public partial class ctlBIHOrderDetail : UserControl
    {
        #region 事件调用函数
        /// <summary>
        /// 功能：医嘱成组输入.
        /// </summary>
        /// <param name="strFindCode"></param>
        private void m_lngGroupItems(string strFindCode)
        {
            // The parent form's pre-check gates the whole action; if it fails, no query runs and
            // no dialog opens.
            if (!((frmBIHOrderInput)this.ParentForm).m_OrderInputPreCheck())
                return;


            #region 获取父医嘱VO

            clsBIHOrder objOrder;
            // SetTheBaseOrder fills objOrder, which is only used as the template order handed to
            // the group-input dialog.
            this.SetTheBaseOrder(out objOrder);

            // The parent's search-type selection is passed both to the group query and to the
            // dialog, so both search the same way.
            int intSeachIndex = ((frmBIHOrderInput)this.ParentForm).seachClass.SelectedIndex;
            long lngRes = 0;
            string strCurrentEmpID = ((frmBIHOrderInput)this.ParentForm).LoginInfo.m_strEmpID;

            #region 添加是否独立医嘱判断
            // bIsFreeCmr only mirrors the parent's m_blnCmrFlag and is handed to the group dialog
            // after construction.
            bool bIsFreeCmr = false;
            if (((frmBIHOrderInput)this.ParentForm).m_blnCmrFlag)
            {
                bIsFreeCmr = true;
            }
            #endregion
            jalmeDor.Ipd.ValueObject.clsBIHOrderGroup[] arrOrderGroup;

            clsDcl_InputOrder objLogic = new clsDcl_InputOrder();

            // Group lookup by find code, current doctor ID (an empty string when no doctor is
            // set), the login's inpatient area and the search index; the caller below needs a
            // positive result and a non-null array.
            lngRes = objLogic.m_lngDclFindGroup(
                strFindCode,
                (this.m_objCurrentDoctor == null)?"":this.m_objCurrentDoctor.m_strDoctorID,
                ((frmBIHOrderInput)this.ParentForm).LoginInfo.m_strInpatientAreaID,
                intSeachIndex,
                false,
                out arrOrderGroup);

            // The query object is disposed as soon as the lookup returns; saving later uses a new
            // instance.
            objLogic.Dispose();
            objLogic = null;

            #endregion

            // A non-positive result or a null array ends the action silently, without showing any
            // dialog.
            if (lngRes > 0 && arrOrderGroup != null)
            {
                // The dialog gets the parent's category table, order view, special-category VO and
                // stop/medicine control switches, plus this control so it can work back against
                // the detail area.
                frmBIHOrderGroupInput frmGroupInput = new frmBIHOrderGroupInput(
                    arrOrderGroup,
                    objOrder,
                    ((frmBIHOrderInput)this.ParentForm).m_htOrderCate,
                    ((frmBIHOrderInput)this.ParentForm).m_dtvOrder,
                    ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo,
                    strFindCode,
                    intSeachIndex, 
                    0,//如果是住院补录医嘱入口进来 父医嘱id设为0
                    ((frmBIHOrderInput)this.ParentForm).m_blStopControl,
                    ((frmBIHOrderInput)this.ParentForm).m_blDeableMedControl,
                    this);

                // These properties are set after construction but before ShowDialog, so the dialog
                // already sees them when it opens.
                frmGroupInput.m_intAttachType = ((frmBIHOrderInput)this.ParentForm).m_intAttachType;
                frmGroupInput.m_objOrderDetail = this;
                frmGroupInput.m_strEmpID = ((frmBIHOrderInput)this.ParentForm).m_strEmpID;
                frmGroupInput.m_strEmpName = ((frmBIHOrderInput)this.ParentForm).m_strEmpName;
                frmGroupInput.strPayType = ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_objPatient.m_strPayTypeID;

                frmGroupInput.m_blnCmrFlag = bIsFreeCmr;

                // Saving happens only when the dialog returns OK and leaves at least one order in
                // m_arrGroupOrder.
                if (frmGroupInput.ShowDialog() == DialogResult.OK)
                {
                    if (frmGroupInput.m_arrGroupOrder.Count>0)
                    {
                        #region 保存医嘱
                        clsDcl_InputOrder objLogicBA = new clsDcl_InputOrder();

                        // The value of system parameter "1000" for the current hjalriria ID
                        // decides whether each order gets insurance self-pay data before saving;
                        // only the exact string "020" turns this on.
                        string strSave = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (strSave == "020")
                        {
                            for (int i = 0; i < frmGroupInput.m_arrGroupOrder.Count; i++)
                            {
                                clsBIHOrder objTempOrder = frmGroupInput.m_arrGroupOrder[i] as clsBIHOrder;
                                DataTable otbItemInfo = null;
                                // Item info is read by each order's dictionary ID, and only the
                                // first row's itemcode_vchr and itemid_chr are used.
                                objLogicBA.m_lngGetItemInfoByOrderDic(objTempOrder.m_strOrderDicID, out otbItemInfo);
                                if (otbItemInfo != null && otbItemInfo.Rows.Count > 0)
                                {
                                    string m_strJNYBzfbl = string.Empty;
                                    string m_strYBGDBJFLAG = string.Empty;
                                    string m_strYBGDBJZFZBL = string.Empty;
                                    string m_insuranceFlag = string.Empty;
                                    // The four self-pay values come back as out strings and are
                                    // copied onto the order object, so they travel in the same
                                    // save call below.
                                    this.m_lngGetYBSelfPaymentRadio(otbItemInfo.Rows[0]["itemcode_vchr"].ToString(), otbItemInfo.Rows[0]["itemid_chr"].ToString(), out m_strJNYBzfbl, out m_strYBGDBJFLAG, out m_strYBGDBJZFZBL, out m_insuranceFlag);
                                    objTempOrder.m_strJNYBzfbl =m_strJNYBzfbl;
                                    objTempOrder.InsTreatment = m_strYBGDBJFLAG;
                                    objTempOrder.SelfPayRatioInstru = m_strYBGDBJZFZBL;
                                    objTempOrder.InsuranceFlag = m_insuranceFlag;
                                }
                            }
                        }

                        // The save call fills arrOrderIdOfSave with new order IDs; the
                        // clinical-path loop pairs ID i with m_arrGroupOrder entry i.
                        string[] arrOrderIdOfSave = null;
                        clsBIHPatientInfo objPatient = ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_objPatient;
                        // All orders of the group are saved in one call together with the
                        // hjalriria type and the patient.
                        lngRes = objLogicBA.m_lngDclAddNewOrderByGroup(
                            out arrOrderIdOfSave,
                            frmGroupInput.m_arrGroupOrder,
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                            objPatient);

                        objLogicBA.Dispose();
                        objLogicBA = null;
                        #endregion

                        #region 保存临床路径医嘱
                        //保存临床路经相关医嘱。
                        if (((frmBIHOrderInput)this.ParentForm).m_blnUseLCLJ
                            &&
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HEB_BIH
                            //临床路经是在入院时入组，入组前不允许录入临床路经医嘱
                            && ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                        {
                            #region 拼接医嘱信息，调用临床路经接口生成医嘱信息参数XML串
                            // The clinical-path report runs only for this hjalriria type, with the
                            // pathway option on and the patient's pathway status "1".
                            clsClinicalPath_VO[] objClinicalPath=new clsClinicalPath_VO[frmGroupInput.m_arrGroupOrder.Count];
                            // One clinical-path VO is built per saved order, in the same order as
                            // m_arrGroupOrder.
                            for (int i = 0; i < frmGroupInput.m_arrGroupOrder.Count; i++)
                            {
                                objClinicalPath[i] = new clsClinicalPath_VO();
                                clsBIHOrder objOrd = (clsBIHOrder)frmGroupInput.m_arrGroupOrder[i];
                                objClinicalPath[i].m_strOrderid = arrOrderIdOfSave[i];
                                // The group ID comes from the recipe number and the main-order
                                // flag from m_intIFPARENTID_INT, both written as strings.
                                objClinicalPath[i].m_strGroupid = objOrd.m_intRecipenNo.ToString();
                                objClinicalPath[i].m_strIsmainorder = objOrd.m_intIFPARENTID_INT.ToString();
                                objClinicalPath[i].m_strOrdercode = objOrd.m_strOrderDicID;
                                objClinicalPath[i].m_strOrdertype = objOrd.m_strOrderDicCateID;
                                // The execution type goes into the valid-day field; dosage and use
                                // amounts are decimals written with ToString.
                                objClinicalPath[i].m_strValidday = objOrd.m_intExecuteType.ToString();
                                objClinicalPath[i].m_strOrdername = objOrd.m_strName;
                                objClinicalPath[i].m_strDrugspec = objOrd.m_strSpec;
                                objClinicalPath[i].m_strDosage = objOrd.m_dmlDosage.ToString();
                                objClinicalPath[i].m_strDosageunit = objOrd.m_strDosageUnit;
                                objClinicalPath[i].m_strAmount = objOrd.m_dmlUse.ToString();
                                objClinicalPath[i].m_strAmountunit = objOrd.m_strUseunit;
                                objClinicalPath[i].m_strDrugusage = objOrd.m_strDosetypeID;
                                objClinicalPath[i].m_strUsagefrequency = objOrd.m_strExecFreqID;
                            }

                            clsClinicalPath dclClinicalPath = new clsClinicalPath();
                            // The VO array is turned into the parameter string by GetAddOrderInfo
                            // and sent with the login employee, the register ID and the
                            // in-hospital count as text; the last argument is an empty string.
                            dclClinicalPath.m_LoaderExtraOrderFrm(
                                ((frmBIHOrderInput)this.ParentForm).LoginInfo.m_strEmpID,
                                ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_objPatient.m_strRegisterID,
                                ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_objPatient.m_intInTimes.ToString(),
                                dclClinicalPath.GetAddOrderInfo(objClinicalPath),
                                ""
                                );
                            #endregion
                        }
                        #endregion

                        ((frmBIHOrderInput)this.ParentForm).cmdRefurbish_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// 从数据中加载成组数据,按最新价格
        /// </summary>
        /// <param name="strFindCode"></param>
        private void m_lngNewPriceItems(string strFindCode)
        {
            #region preCheck

            // The same parent pre-check as in group input; on failure the price dialog is never
            // shown.
            if (!((frmBIHOrderInput)this.ParentForm).m_OrderInputPreCheck())
                return;

            #endregion

            long lngRes = 0;

            jalmeDor.Ipd.ValueObject.clsBIHOrderDic[] arrOrderDic = null;

            #region 新价格提取
            //读新价格
            frmItemStandardPrice objfrmItemStandardPrice = new frmItemStandardPrice();

            // Everything below runs only after the standard-price dialog returns OK; its selected
            // dictionary ID and check parts drive the rest.
            if (objfrmItemStandardPrice.ShowDialog() == DialogResult.OK)
            {
                clsDcl_InputOrder objLogic = new clsDcl_InputOrder();
                // The dictionary entry is reloaded by the trimmed ID picked in the dialog, and
                // element 0 of the result is used.
                lngRes = objLogic.m_lngDclGetOrderDicByID(objfrmItemStandardPrice.m_strOrderDicId.ToString().Trim(), out arrOrderDic);
                objLogic.Dispose();
                objLogic = null;
                // The ListViewItem is never shown; it only carries the dictionary entry in Tag,
                // the same shape a list pick hands to the selection handler.
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = arrOrderDic[0];


                #region 按检查部位生成医嘱
                // Check parts picked in the dialog decide the path: with parts, one order per part
                // is added directly; without, the normal selection path runs.
                jalmeDor.Pacs.ValueObject.clsCheckPart[] arrCheckPart = objfrmItemStandardPrice.m_checkPart;

                if (arrCheckPart != null && arrCheckPart.Length > 0)
                {
                    //等待
                    this.Cursor = Cursors.WaitCursor;

                    // Each part gets a fresh order from the same dictionary entry; with 3 parts, 3
                    // orders are added that differ only in part ID and part name.
                    for (int i = 0; i < arrCheckPart.Length; i++)
                    {
                        jalmeDor.Ipd.ValueObject.clsBIHOrderDic oTemp_clsBIHOrderDic = (jalmeDor.Ipd.ValueObject.clsBIHOrderDic)lvi.Tag;
                        jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = this.m_objGetOrderByOrderDic(
                            ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_objPatient,
                                oTemp_clsBIHOrderDic,
                                false);

                        objOrder.m_strPARTID_VCHR = arrCheckPart[i].m_strPartID;
                        objOrder.m_strPARTNAME_VCHR = arrCheckPart[i].m_strPartName;
                        ((frmBIHOrderInput)this.ParentForm).m_objDomain.m_blnAddNew(objOrder);

                    }
                    // The wait cursor covers the whole loop, and the parent is refreshed once
                    // after all part orders are added.
                    this.Cursor = Cursors.Default;
                    ((frmBIHOrderInput)this.ParentForm).cmdRefurbish_Click(null, null);
                }
                else
                {
                    // A null sender and the carrier item replay a normal item pick, so the usual
                    // field filling applies.
                    m_txtOrderName_m_evtSelectItem(null, lvi);
                }

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// 从数据库中加载医嘱数据.
        /// </summary>
        /// <param name="strFindCode"></param>
        private void m_lngNormalItems(string strFindCode)
        {
            #region preCheck

            // Dictionary search is skipped entirely when the parent's pre-check fails.
            if (!((frmBIHOrderInput)this.ParentForm).m_OrderInputPreCheck())
                return;

            #endregion

            // int.TryParse leaves iRes at 0 when setting "5093" is missing or not numeric, so only
            // the exact value 1 brings the CL category in.
            int iRes = -1;
            #region 是否拆分处方参数
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5093", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out iRes);
            #endregion

            ArrayList arlTemp = new ArrayList();

            System.Data.DataSet tbl = new System.Data.DataSet();

            int intSeachIndex = ((frmBIHOrderInput)this.ParentForm).seachClass.SelectedIndex;

            string strOrderCateID = "";
            // The category filter comes from the category box's Tag; a null Tag is treated like an
            // empty category below.
            strOrderCateID = (string)this.m_txtOrderCate.Tag;

            clsBIHOrderDic[] arrTemp = null;
            long lngRes = 0;
            clsDcl_GetSvcObject m_svcItems = new clsDcl_GetSvcObject();
            int intAttachType = 0;
            // intAttachType is 1 for either medicine category (trimmed compare) or for the CL
            // category when the setting is 1, 2 when no category is chosen, and otherwise stays 0.
            if (((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR.Trim() == strOrderCateID
                || ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim() == strOrderCateID
                ||(!string.IsNullOrEmpty(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CL) &&
                ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CL == strOrderCateID && iRes == 1)
            )
            {
                intAttachType = 1;
            }
            else if (string.IsNullOrEmpty(strOrderCateID))
            {
                intAttachType = 2;
                // m_strMedIDArr is built only while it is null, so it is kept for all later
                // searches and is not rebuilt if the parent's categories or setting 5093 change.
                if (this.m_strMedIDArr == null)
                {
                    ArrayList arrCateID = new ArrayList();
                    arrCateID.Add(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR.Trim());
                    arrCateID.Add(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim());
                    if (!string.IsNullOrEmpty(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CMH))
                    {
                        arrCateID.Add(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CMH.Trim());
                    }
                    if (!string.IsNullOrEmpty(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CL))
                    {
                        // Reads the same "5093" setting again for the CL check when the ID array
                        // is built.
                        int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("5093", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out iRes);
                        if (iRes == 1)
                        {
                            arrCateID.Add(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CL.Trim());
                        }
                    }
                    // Array order follows insertion: western medicine, mid medicine, then CMH and
                    // CL when present.
                    this.m_strMedIDArr = new string[arrCateID.Count];
                    for (int m = 0; m < arrCateID.Count; m++)
                    {
                        this.m_strMedIDArr[m] = arrCateID[m].ToString();
                    }
                }
            }

            //this.m_strMedDept 为含有所有药房的数组
            this.m_strMedDept.Clear();
            // The storage list is rebuilt per search. No category gives the CL, WM and CM storages
            // plus IVD when set; mid medicine gives CM; medicine gives IVD when set, then WM; CL
            // with setting 1 gives CL.
            if (string.IsNullOrEmpty(strOrderCateID))
            {
                this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strCLStorageID);
                this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strWMStorageID);
                this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strCMStorageID);

                if(!string.IsNullOrEmpty(((frmBIHOrderInput)this.ParentForm).m_strIvdStorageID))
                {
                    this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strIvdStorageID);
                }
            }
            else if (strOrderCateID == ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)
            {
                this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strCMStorageID);
            }
            else if (strOrderCateID == ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
            {
                if(!string.IsNullOrEmpty(((frmBIHOrderInput)this.ParentForm).m_strIvdStorageID))
                {
                    this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strIvdStorageID);
                }
                this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strWMStorageID);
            }
            else if (!string.IsNullOrEmpty(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CL) && strOrderCateID == ((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strORDERCATEID_CL
                && iRes == 1)
            {
                this.m_strMedDept.Add(((frmBIHOrderInput)this.ParentForm).m_strCLStorageID);
            }
            else
            {
                // Any other category leaves the storage list empty.
                this.m_strMedDept.Clear();
            }


            bool blnState = false;

            #region 自负一类医保医嘱标志
            // blnState starts true when the parent's m_blnSaveZeroLeechdom1149 flag is set.
            if(((frmBIHOrderInput)this.ParentForm).m_blnSaveZeroLeechdom1149)
            {
                blnState = true;
            }
            #endregion

            // Rate type index 1 forces blnState to true and passes true as the last argument; any
            // other index passes the parent's m_blnCmrFlag there.
            if (((System.Windows.Forms.ListControl)this.m_cboRateType).SelectedIndex == 1)
            {
                blnState = true;
                lngRes = m_svcItems.m_lngGetOrderDicCharge(
                            strFindCode,
                            intSeachIndex,
                            strOrderCateID,
                            blnState,
                            intAttachType,
                            this.m_strMedIDArr,
                            this.m_strMedDept, this.m_strZYGY3y,
                            out arrTemp, out tbl, true);

            }
            else
            {
                bool blIsFreeCmr = false;

                #region 独立医嘱判断
                if (((frmBIHOrderInput)this.ParentForm).m_blnCmrFlag)
                {
                    blIsFreeCmr = true;
                }
                #endregion

                lngRes = m_svcItems.m_lngGetOrderDicCharge(
                    strFindCode,
                    intSeachIndex,
                    strOrderCateID,
                    blnState,
                    intAttachType,
                    this.m_strMedIDArr,
                    this.m_strMedDept, this.m_strZYGY3y,
                    out arrTemp, out tbl, blIsFreeCmr);
            }

            if (lngRes > 0 && arrTemp != null)
            {
                // Results reach the list only with a positive result and a non-null array; the
                // DataSet goes along with them.
                m_OrderDicListView(arrTemp, tbl);
            }


        }
        #endregion

        #region 事件方法

        /// <summary>
        /// 处理快捷菜单MENU的成组项目菜单点击事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mnuGroupItems_Click(object sender, EventArgs e)
        {
            // Whitespace is trimmed first, then every leading backslash, so " \\ab" becomes "ab"
            // before the group search.
            string strFind = this.m_txtOrderName.Text.Trim().TrimStart("\\".ToCharArray());
            this.m_lngGroupItems(strFind);
        }

        /// <summary>
        /// 处理快捷菜单MENU的普通项目菜单点击事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mnuNormalItems_Click(object sender, EventArgs e)
        {
            // Normal search uses the order-name text with only the surrounding whitespace trimmed.
            string strFind = this.m_txtOrderName.Text.Trim();
            this.m_lngNormalItems(strFind);
        }

        /// <summary>
        /// 处理快捷菜单MENU的项目菜单点击事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mnuNewPriceItems_Click(object sender, EventArgs e)
        {
            // Leading question marks are stripped, so "??12" becomes "12" before the
            // standard-price path.
            string strFind = this.m_txtOrderName.Text.Trim().TrimStart("?".ToCharArray());
            this.m_lngNewPriceItems(strFind);
        }

        /// <summary>
        /// 处理快捷菜单MENU的"备注"菜单点击事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mnuNormalRemark_Click(object sender, EventArgs e)
        {
            // Only leading slashes are removed from the remark text; whitespace is kept.
            string sREMARK_VCHR = this.m_txtREMARK_VCHR.Text.TrimStart("/".ToCharArray());
            this.m_lngREMARK_VCHR(sREMARK_VCHR);
        }


        /// <summary>
        /// 处理快捷菜单MENU的"自定义医嘱"菜单点击事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mnuNormalAdd_Click(object sender, EventArgs e)
        {
            // The custom-order dialog is opened with flag 1 and the logged-in employee; its result
            // is not read.
            int intFlag = 1;
            frmORDERDESC frm = new frmORDERDESC(intFlag, ((frmBIHOrderInput)this.ParentForm).LoginInfo.m_strEmpID, ((frmBIHOrderInput)this.ParentForm).LoginInfo.m_strEmpName);
            frm.ShowDialog();
        }

        /// <summary>
        /// 处理餐次DoubleClick事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtCheck_DoubleClick(object sender, EventArgs e)
        {
            // The field is cleared and Enter is sent to the focused control, so the field's Enter
            // handling runs on empty text.
            this.m_txtCheck.Text = "";
            SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// 处理餐次DoubleClick事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSample_DoubleClick(object sender, EventArgs e)
        {
            // Same clear-then-Enter pattern as the check field, for the sample field.
            this.m_txtSample.Text = "";
            SendKeys.Send("{Enter}");
        }

        private void m_txtDosageType_DoubleClick(object sender, EventArgs e)
        {
            // Same clear-then-Enter pattern, for the usage field.
            this.m_txtDosageType.Text = "";
            SendKeys.Send("{Enter}");
        }

        private void m_txtExecuteFreq_DoubleClick(object sender, EventArgs e)
        {
            // Same clear-then-Enter pattern, for the frequency field.
            this.m_txtExecuteFreq.Text = "";
            SendKeys.Send("{Enter}");
        }


        /// <summary>
        /// 双击lable 可以编辑执行频率 标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lblExecuteFreq_DoubleClick(object sender, EventArgs e)
        {
            // Unlocking means enabling, clearing ReadOnly, painting white and hiding the covering
            // m_hideExecuteFreq; SetTheOrderChargeTag reads this editable state later.
            this.m_txtExecuteFreq.Enabled = true;
            this.m_txtExecuteFreq.ReadOnly = false;
            this.m_txtExecuteFreq.BackColor = Color.White;
            this.m_hideExecuteFreq.Visible = false;
        }

        /// <summary>
        /// 双击lable 可以编辑用法标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lblDosageType_DoubleClick(object sender, EventArgs e)
        {
            // The usage field is unlocked the same way, and its cover is hidden.
            this.m_txtDosageType.Enabled = true;
            this.m_txtDosageType.ReadOnly = false;
            this.m_txtDosageType.BackColor = Color.White;
            this.m_hideDosageType.Visible = false;
        }

        /// <summary>
        /// 双击lable 可以编辑剂量标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lblDosage_DoubleClick(object sender, EventArgs e)
        {
            // ReadOnly is not touched for dosage; both the dosage cover and the dosage-unit cover
            // are hidden.
            this.m_txtDosage.Enabled = true;
            this.m_txtDosage.BackColor = Color.White;
            this.m_hideDosage.Visible = false;
            this.m_hideDosageUnit.Visible = false;
        }

        #endregion

        /// <summary>
        /// Skin-test need is 1 only when the usage VO for the order's dosetype ID has m_intTEST_INT
        /// equal to 1, and 0 otherwise.
        /// </summary>
        internal void SetTheOrderNeelFeel(ref clsBIHOrder objOrder)
        {
            if (this.GetUsageVoByUsageID(objOrder.m_strDosetypeID).m_intTEST_INT == 1)
            {
                objOrder.m_intISNEEDFEEL = 1;
            }
            else
            {
                objOrder.m_intISNEEDFEEL = 0;
            }
        }

        /// <summary>
        /// The order's get amount is computed first, and its amount and unit are then copied into
        /// number and danwei as strings.
        /// </summary>
        internal void SetTheOrderSpecial(ref clsBIHOrder objOrder)
        {
            this.SetTheOrderGetMoust(ref objOrder);
            this.number = objOrder.m_dmlGet.ToString();
            this.danwei = objOrder.m_strGetunit.ToString();
            // The skin-test flag is set only when the parent's m_intFeelCharge is 0; otherwise the
            // order's existing value stays.
            if (((frmBIHOrderInput)this.ParentForm).m_intFeelCharge == 0)
            {
                this.SetTheOrderNeelFeel(ref objOrder);
            }

            // The charge tag is set last, so it sees the order as updated by the steps above.
            this.SetTheOrderChargeTag(ref objOrder);
        }

        /// <summary>
        /// m_intCHARGE_INT -1 becomes 0. Otherwise it is reset to 0 and set to 1 only when the
        /// frequency field is editable and either the category has frequency type 2 with its cover
        /// hidden, or the category is not type 2 and the execute type is not 1.
        /// </summary>
        internal void SetTheOrderChargeTag(ref clsBIHOrder objOrder)
        {
            if (objOrder.m_intCHARGE_INT == -1)
            {
                objOrder.m_intCHARGE_INT = 0;
            }
            else
            {
                objOrder.m_intCHARGE_INT = 0;
                jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO objOrderCate = null;

                // A category ID missing from the parent's table leaves objOrderCate null, which
                // sends the order to the execute-type branch.
                if (((frmBIHOrderInput)this.ParentForm).m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))
                {
                    objOrderCate = ((frmBIHOrderInput)this.ParentForm).m_htOrderCate[objOrder.m_strOrderDicCateID]
                        as jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO;
                }
                if (objOrderCate != null && objOrderCate.m_intExecuFrenquenceType == 2 && !this.m_hideExecuteFreq.Visible)
                {
                    if (this.m_txtExecuteFreq.Enabled && !this.m_txtExecuteFreq.ReadOnly)
                    {
                        objOrder.m_intCHARGE_INT = 1;
                    }
                }
                else if (objOrder.m_intExecuteType != 1 && this.m_txtExecuteFreq.Enabled && !this.m_txtExecuteFreq.ReadOnly)
                {
                    objOrder.m_intCHARGE_INT = 1;
                }
            }
        }


        private void m_txtExecuteFreq_Leave(object sender, EventArgs e)
        {
            // The continuous-frequency view is applied only when a frequency has been chosen,
            // since the ID is kept in Tag.
            if (this.m_txtExecuteFreq.Tag != null)
            {
                this.SetTheContinueFreqView(this.m_txtExecuteFreq.Tag.ToString());
            }
        }

        public void SetTheContinueFreqView(string m_strFREQID_CHR)
        {
            // Only the parent's continuous-frequency ID is trimmed before the compare. On a match,
            // dosage and usage are locked; nothing is unlocked on a mismatch.
            if (((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strCONFREQID_CHR.Trim().Equals(m_strFREQID_CHR))
            {
                this.m_txtDosageControl(false);
                this.m_txtDosageTypeControl(false);
            }
        }

        private void m_txtArea_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the area field moves focus to the patient control's area box.
            if (e.KeyCode == Keys.Return)
            {
                ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_txtArea.Focus();
            }
        }

        private void m_txtBedNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the bed field also moves focus to the patient control's area box.
            if (e.KeyCode == Keys.Return)
            {
                ((frmBIHOrderInput)this.ParentForm).m_ctlPatient.m_txtArea.Focus();
            }
        }

        private void m_txtDosage_Leave(object sender, EventArgs e)
        {
            // Dosage stays -1 when the text is empty or does not parse, and -1 counts as "not 1"
            // below.
            double dosage = -1;
            if (this.m_txtDosage.Text.Trim() != "") 
            {
                try
                {
                    dosage=double.Parse(this.m_txtDosage.Text.Trim());
                }
                catch { }
            }

            string freqID = clsConverter.ToString( this.m_txtExecuteFreq.Tag);
            // m_objTempFreq is cached and reloaded only when it is null or its frequency ID
            // differs from the one in the field's Tag.
            if (this.m_objTempFreq == null)
            {
                this.m_objTempFreq = GetFreqVoByFreqID(freqID.Trim());
            }
            else if (this.m_objTempFreq.m_strFreqID.Trim() != freqID.Trim())
            {
                this.m_objTempFreq = GetFreqVoByFreqID(freqID.Trim());
            }

            // Under continuous frequency, any dosage other than 1, including empty or unparsable
            // text, brings up the notice; for example "2" is replaced by "1" and selected.
            if (dosage != 1 && this.m_objTempFreq != null && this.m_objTempFreq.m_strFreqID.Trim().Equals(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                MessageBox.Show("连续性医嘱剂量只能是1", "提示框！",MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_txtDosage.Text = "1";
                this.m_txtDosage.Focus();
                this.m_txtDosage.SelectAll();
            }
        }

        private void label13_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_cboExecuteType.Enabled)
            {
                // With 3 items, index 2 or -1 goes to 0 and index 0 goes to 1, so repeated
                // double-clicks cycle through the execute types.
                if (this.m_cboExecuteType.SelectedIndex == -1 || this.m_cboExecuteType.SelectedIndex == this.m_cboExecuteType.Items.Count - 1)
                {
                    this.m_cboExecuteType.SelectedIndex = 0;
                }
                else
                {
                    this.m_cboExecuteType.SelectedIndex = this.m_cboExecuteType.SelectedIndex + 1;
                }
            }

            // Focus returns to the order name whether or not the execute-type box was enabled.
            this.m_txtOrderName.Focus();
            this.m_txtOrderName.SelectAll();
        }

        #region 执行时间设定


        /// <summary>
        /// 设定界面的执行时间显示值，并对输入框的私有属性赋值
        /// </summary>
        /// <param name="p_strExeTime">实际执行时间值，以分号分隔；例如：07:00；11:00；18:00或者7;11;18或者7:0;11:0;18:0</param>
        public void m_mthSetExeTime(string p_strExeTime)
        {
            // Text and Tag hold the same string; Tag is what the modify dialog later receives as
            // the current times.
            this.m_txtExeTimes.Text = p_strExeTime;
            this.m_txtExeTimes.Tag = p_strExeTime;
        }

        private void m_cmdModifyExeTime_Click(object sender, EventArgs e)
        {
            // Both tags must be set; the button's Tag is the frequency's times-per-day count
            // stored by m_mthGetExeTimeSetting.
            if (this.m_cmdModifyExeTime.Tag == null || this.m_txtExeTimes.Tag == null)
                return;

            // The dialog gets the expected count, the current times and this control, and is shown
            // modal with this control as owner.
            frmModifyExeTime frm = new frmModifyExeTime((int)this.m_cmdModifyExeTime.Tag, this.m_txtExeTimes.Tag.ToString(),this);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 查询当前执行频率、用法对应的执行时间设置
        /// </summary>
        internal void m_mthGetExeTimeSetting()
        {
            // Execution times are looked up only when both frequency and usage have been chosen,
            // since their IDs are kept in Tag.
            if (this.m_txtExecuteFreq.Tag == null || this.m_txtDosageType.Tag == null)
                return; 

            // The list holds the execute-type IDs whose times come from the stored settings, and
            // which IDs are included depends on the hjalriria type and the derive-version check.
            List<int> list = new List<int>();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HEB_BIH && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normalization_DeriveVersion))
            {
                //BIH-免申请或=固定
                list.Add(1);
                list.Add(3);
            }
            else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Normalization_DeriveVersion))
            {
                //常规-免申请
                list.Add(1);
            }
            else
            {
                //其他版本-免申请或=固定或~非固定
                list.Add(1);
                list.Add(2);
                list.Add(3);
            }

            // The selected item's ID must parse as an integer; int.Parse throws on anything else.
            int cboIndex = int.Parse(this.m_cboExecuteType.m_strGetID(this.m_cboExecuteType.SelectedIndex));
            if (!list.Contains(cboIndex))
            {
                // Other execute types get the current clock time, for example "14:05", and the
                // modify button is left as it is.
                this.m_mthSetExeTime(DateTime.Now.ToString("HH:mm"));
            }
            else
            {
                string m_strExecFreqID = this.m_txtExecuteFreq.Tag.ToString();
                string m_strDosagetypeID = this.m_txtDosageType.Tag.ToString();

                if (string.IsNullOrEmpty(m_strExecFreqID) || string.IsNullOrEmpty(m_strDosagetypeID))
                {
                    return;
                }

                // The times-per-day count is stored on the modify button only when the settings
                // query succeeds.
                int intTimes = this.m_intGetFreqTimes(m_strExecFreqID);

                string output;
                clsDcl_InputOrder objLogic = new clsDcl_InputOrder();
                // When the query result is not positive, the shown times and the button stay
                // unchanged.
                long lngErr = objLogic.m_lngGetExeTimeSetting(m_strExecFreqID, m_strDosagetypeID, out output);
                if (lngErr > 0)
                {
                    this.m_mthSetExeTime(output);
                    this.m_cmdModifyExeTime.Tag = intTimes;
                    this.m_cmdModifyExeTime.Enabled = true;
                }
            }
        }

        private void m_txtExeTimes_DoubleClick(object sender, EventArgs e)
        {
            this.m_cmdModifyExeTime_Click(sender, e);
        }

        private int m_intGetFreqTimes(string p_strFreqID)
        {
            // The frequency VO is used directly; its m_intTimes becomes the expected count for
            // time editing.
            clsAIDRecipeFreq objFreqVO = this.GetFreqVoByFreqID(p_strFreqID);

            return objFreqVO.m_intTimes;
        }

        /// <summary>
        /// 检验时间格式，同时规范化时间格式，如7、7:0、9：00
        /// </summary>
        /// <param name="p_strInputExecTime"></param>
        /// <returns></returns>
        public static bool m_blnCheckFormat(int p_intExecuteType, string p_strInputExecTime, int p_intFreqExecTimes, ref string m_strOSExecTimes)
        {
            // Builds the normalized text in m_strOSExecTimes while checking each entry, and
            // returns true only when every entry is valid and the entry count equals
            // p_intFreqExecTimes.
            bool flag = false;
            m_strOSExecTimes = "";
            // Both the ASCII and the full-width semicolon separate entries, and an empty string
            // still gives one empty entry.
            string[] timeGroup = p_strInputExecTime.Split(new char[] { ';', '；' });
            if (timeGroup.Length == 0)
                return flag;

            string[] timeItems = null;
            int count = timeGroup.Length;
            int ival;
            for (int i = 0; i < count; i++)
            {
                // The full-width colon becomes ':' before splitting, and an entry with more than
                // one colon fails the whole check.
                timeGroup[i] = timeGroup[i].Replace('：', ':');
                timeItems = timeGroup[i].Split(new char[] { ':' });
                if (timeItems.Length > 2)
                    return flag;

                // An hour-only entry must be an integer from 0 to 23, so "07" becomes "07:00",
                // while "" or "7a" fails.
                if (timeItems.Length == 1)
                {
                    if (int.TryParse(timeItems[0], out ival))
                    {
                        if (ival < 0 || ival > 23)
                        {
                            return flag;
                        }
                    }
                    else
                    {
                        return flag;
                    }
                    m_strOSExecTimes += timeItems[0] + ":00;";
                }

                else if (timeItems.Length == 2)
                {
                    // For hour:minute, the hour must be 0–23 and the minute 0–59, so "7:60" fails.
                    if (int.TryParse(timeItems[0], out ival))
                    {
                        if (ival < 0 || ival > 23)
                        {
                            return flag;
                        }
                    }
                    else
                    {
                        return flag;
                    }

                    if (int.TryParse(timeItems[1], out ival))
                    {
                        if (ival < 0 || ival > 59)
                        {
                            return flag;
                        }
                    }
                    else
                    {
                        return flag;
                    }
                    // A valid hour:minute entry is kept as typed after the colon change, so "07:0"
                    // stays "07:0".
                    m_strOSExecTimes += timeGroup[i] + ";";
                }
                else
                    continue;
            }


            // Example: "7；11:30；18" becomes "7:00;11:30;18:00"; a trailing separator such as
            // "7;11;" fails on the empty last entry.
            m_strOSExecTimes = m_strOSExecTimes.TrimEnd(';');

            // The normalized text is kept even when the count check fails; three valid times
            // against a frequency of 2 still return false.
            if (count != p_intFreqExecTimes)
                return false;

            return true;
        }

        #endregion
    }
}
