using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Cp.Opr;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 医嘱模板组
    /// </summary>
    public class clsCtl_NodeOrderGenerate : clsController_Base
    {
        #region 私有属性
        /// <summary>
        /// Node number as text and path ID, stored by m_lngGetOrderCpDetailByCpNode on every load
        /// and passed back when SaveTheGroup saves a delete reason for an unticked row, so they
        /// always refer to the last node loaded.
        /// </summary>
        private string m_strOrderNode;
        private string m_strCpid;
        /// <summary>
        /// Rank-check object created by reflection in SaveTheGroup on each call; it is only ever
        /// used through dynamic calls, so its method names and signatures are bound at run time.
        /// </summary>
        private object objCtlRank;
        /// <summary>
        /// Default cut-off time of day returned by m_tsGetTSByOrder; SaveTheGroup counts only
        /// execution times that fall before the cut-off. It starts at 18:00, as does the IVD value
        /// on the next line, while the WM value starts at 15:00.
        /// </summary>
        internal System.TimeSpan ts_PutTime = new TimeSpan(18, 00, 00);
        /// <summary>
        /// Returned by m_tsGetTSByOrder when the pharmacy's department type is in m_glsIDVDeptID.
        /// </summary>
        internal System.TimeSpan ts_PutIDVTime = new TimeSpan(18, 00, 00);
        /// <summary>
        /// Returned when the department type is in m_glsWMDeptID; that test runs before the
        /// m_glsIDVDeptID one, so a type found in both lists gets this time.
        /// </summary>
        internal System.TimeSpan ts_PutWMTime = new TimeSpan(15, 00, 00);
        /// <summary>
        /// Detail table of the current node; m_LoadDataInfo replaces it through the out argument,
        /// ListViewbind maps it into grid rows, and SaveTheGroup looks rows up in it by detail ID.
        /// </summary>
        private DataTable m_dtOrderGroupDetail = new DataTable();
        #endregion

        #region 公共属性
        /// <summary>
        /// Usage IDs from parameter 3044, split on '*'; m_strVerifyMedStore sends any medicine
        /// order with one of these usages to m_strIvdStorageID.
        /// </summary>
        internal List<string> m_lstUseageID = new List<string>();
        /// <summary>
        /// Pharmacy IDs taken from the user's storage setting in m_mthInit; when that lookup fails
        /// they stay empty, m_strVerifyMedStore then returns an empty store for the affected
        /// orders, and m_blChcekOpcurrentgross skips the stock check for them.
        /// </summary>
        internal string m_strIvdStorageID = string.Empty;
        internal string m_strWMStorageID = string.Empty;
        internal string m_strCMStorageID = string.Empty;
        /// <summary>
        /// Department IDs from parameter 3043; when the form's department is listed, western
        /// medicines without an IVD usage go to m_strWMStorageID.
        /// </summary>
        internal List<string> m_lstDeptID = new List<string>();
        /// <summary>
        /// Pharmacy IDs from parameter 3046; a long-term western medicine routed to one of them
        /// gets the temp-only message in the out argument of m_strVerifyMedStore.
        /// </summary>
        internal List<string> m_lstTempOnly = new List<string>();
        /// <summary>
        /// Copied to the charge flag of each order that is routed to a pharmacy; Set_GUI_Apperance
        /// sets -1 for setting 1076 value 1 and 0 for value 2, and keeps the current value for
        /// anything else.
        /// </summary>
        internal int m_intMedFlag = -1;
        /// <summary>
        /// Usage-ID cache built on the first call to GetUsageVoByUsageID; once it is non-null it is
        /// never refilled.
        /// </summary>
        public Hashtable m_htTempUsage;
        /// <summary>
        /// Usage list behind m_htTempUsage; if it is set before the first lookup, the service call
        /// is skipped and this array is used as it is.
        /// </summary>
        public clsBSEUsageType[] m_arrUsage;
        /// <summary>
        /// Frequency-ID cache built on the first call to GetFreqVoByFreqID; a failed load leaves it
        /// empty but non-null, so later lookups do not retry.
        /// </summary>
        public Hashtable m_htTempFreq;
        /// <summary>
        /// 药房与科室的字典集
        /// </summary>
        internal Dictionary<string, string> m_dtnStorageDefDept;
        /// <summary>
        /// Department-type lists that m_tsGetTSByOrder checks against the value m_dtnStorageDefDept
        /// gives for a pharmacy.
        /// </summary>
        internal List<string> m_glsIDVDeptID;
        internal List<string> m_glsWMDeptID;
        /// <summary>
        /// Special order-category VO loaded in m_mthInit; m_strVerifyMedStore compares category IDs
        /// with its fields and reads it without a null check, so m_mthInit must have loaded it
        /// before any save.
        /// </summary>
        public clsSPECORDERCATE m_objSpecateVo;
        /// <summary>
        /// Usage IDs for long-term and temporary orders; m_strVerifyMedStore replaces both lists on
        /// every call through m_lngGetIVDdefUsage, and LoadThePARMVALUE appends to them when rows
        /// 3010 or 3011 come back.
        /// </summary>
        internal List<string> m_glsLongUsage;
        internal List<string> m_glsTempUsage;
        /// <summary>
        /// 药房与医嘱列表类型
        /// </summary>
        internal Dictionary<string, int> m_dtnStorageDefTypes;
        /// <summary>
        /// 是否启用科室多生产企业标志
        /// </summary>
        internal int m_intMulitProductionFlag;
        /// <summary>
        /// 是否存储医嘱数量为0的药品
        /// true=保留
        /// </summary>
        public bool m_blnSaveZeroLeechdom1149;
        #endregion

        #region 私有方法

        /// <summary>
        /// Form this controller drives, cast from the argument of Set_GUI_Apperance; every grid and
        /// form field used below goes through it, so Set_GUI_Apperance must run first.
        /// </summary>
        private frmNodeOrderGenerate m_objViewer;

        #endregion

        #region 公共方法

        /// <summary>
        /// 返回数据源
        /// </summary>
        /// <returns></returns>
        public DataTable m_GetListDataSource()
        {
            // SaveTheGroup treats a null table as nothing to save and returns false without a
            // message.
            if (m_dtOrderGroupDetail == null)
            {
                return null;
            }

            return m_dtOrderGroupDetail;
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // A form of any other type makes this cast throw InvalidCastException.
            this.m_objViewer = (frmNodeOrderGenerate)frmMDI_Child_Base_in;
            int intMulitProductionFlag = 0;
            // Each setting is read with TryParse, so a missing or non-numeric value reads as 0.
            // Setting 1121 equal to 1 makes m_blChcekOpcurrentgross use the multi-production stock
            // lookup, the one that can swap in another medicine.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1121", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intMulitProductionFlag);
            this.m_intMulitProductionFlag = intMulitProductionFlag;
            int intSaveZeroLeechdom = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1149", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSaveZeroLeechdom);
            // Only the value 1 turns this on; when on, m_blChcekOpcurrentgross skips the
            // empty-stock test for charged orders and forces blOk to true, so a shortage never
            // blocks a save.
            if (intSaveZeroLeechdom == 1)
            {
                this.m_blnSaveZeroLeechdom1149 = true;
            }
            else
            {
                this.m_blnSaveZeroLeechdom1149 = false;
            }
            int intMedFlag = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1076", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intMedFlag);
            // Value 1 gives -1 and value 2 gives 0; any other value, including a failed parse,
            // keeps what m_intMedFlag held, which is -1 on a fresh controller.
            if (intMedFlag == 1)
            {
                this.m_intMedFlag = -1;
            }
            else if (intMedFlag == 2)
            {
                this.m_intMedFlag = 0;
            }
        }

        /// <summary>
        /// 根据模板组节点获取组套项目
        /// </summary>
        /// <param name="p_strCpId"></param>
        /// <param name="intCpNode"></param>
        /// <param name="m_dtOrderGroupDetail"></param>
        /// <returns></returns>
        internal long m_lngGetOrderCpDetailByCpNode(string p_strCpId, int intCpNode, out DataTable m_dtOrderGroupDetail)
        {
            // Stored for SaveTheGroup, which passes them along when it saves delete reasons.
            m_strCpid = p_strCpId;
            m_strOrderNode = intCpNode.ToString();
            // The out parameter hides the field of the same name; m_LoadDataInfo passes the field
            // itself, so the field receives the table. It is null until the service fills it and
            // stays null if the call fails.
            m_dtOrderGroupDetail = null;
            int intLoadGroupDoctorInfo = 0;
            // Setting 1021 is passed straight to the service as an argument; a failed parse sends
            // 0.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1021", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intLoadGroupDoctorInfo);

            long lngRes = 0;
            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objGroupService = null;
            try
            {
                objGroupService = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                // The result is returned as it is; m_LoadDataInfo rebuilds the grid only when it
                // is above 0.
                lngRes = objGroupService.m_lngGetOrderCpDetailByCpNode(p_strCpId, 
                                                        intCpNode, 
                                                        out m_dtOrderGroupDetail, 
                                                        true, 
                                                        intLoadGroupDoctorInfo,
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                // Failures are logged and lngRes stays 0, so the caller treats the node as not
                // loaded.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (null != objGroupService)
                    objGroupService = null;
            }


            return lngRes;
        }

        /// <summary>
        /// 重新绑定治疗列表
        /// </summary>
        /// <param name="m_strCpId"></param>
        /// <param name="intCpNode"></param>
        public void m_LoadDataInfo(string m_strCpId, int intCpNode)
        {
            // An empty path ID returns at once and leaves the grid and the category table as they
            // are.
            if (m_strCpId == string.Empty)
            {
                return;
            }

            long lngRes = -1;

            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objService = null;
            clsT_aid_bih_ordercate_VO[] m_arrOrderCateVO = new clsT_aid_bih_ordercate_VO[0];
            try
            {
                objService = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                // Exceptions from this call are swallowed without logging.
                lngRes = objService.m_lngGetOrderCateVO(null, 0, out m_arrOrderCateVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {

            }
            finally
            {
                objService = null;
            }

            // The category table is rebuilt from scratch; a repeated category ID keeps the first
            // VO. ListViewbind and SaveTheGroup read it for view names and append types.
            this.m_objViewer.m_htOrderCate.Clear();
            for (int i = 0; i < m_arrOrderCateVO.Length; i++)
            {
                if (!this.m_objViewer.m_htOrderCate.ContainsKey(m_arrOrderCateVO[i].m_strORDERCATEID_CHR))
                {
                    this.m_objViewer.m_htOrderCate.Add(m_arrOrderCateVO[i].m_strORDERCATEID_CHR, m_arrOrderCateVO[i]);
                }
            }
            // Fills the field m_dtOrderGroupDetail; the grid is rebuilt only for a positive
            // result, so a failed load leaves the previous rows on screen.
            lngRes = this.m_lngGetOrderCpDetailByCpNode(m_strCpId, intCpNode, out m_dtOrderGroupDetail);
            if (lngRes > 0)
            {
                // ListViewbind reads the field just filled, not a parameter, so the order of these
                // two calls matters.
                this.ListViewbind(m_strCpId, intCpNode);
            }
            clsBIHOrder objOrder;
            decimal dcmAllSum = 0;
            // Casts every row tag to clsBIHOrder, so every grid row must carry one, as
            // ListViewbind sets.
            for (int i = 0; i < m_objViewer.m_dtvCpNodeDetail.RowCount; i++)
            {
                objOrder = (clsBIHOrder)m_objViewer.m_dtvCpNodeDetail.Rows[i].Tag;
                dcmAllSum += objOrder.m_dmlPrice * objOrder.m_dmlGet;
            }
        }


        /// <summary>
        /// 显示列表
        /// </summary>
        /// <param name="p_strCpId"></param>
        /// <param name="intCpNode"></param>
        private void ListViewbind(string p_strCpId, int intCpNode)
        {
            // Rows are cleared before the rebuild, so any ticks or delete reasons entered by the
            // user are lost on each load.
            m_objViewer.m_dtvCpNodeDetail.Rows.Clear();

            DataView objRow = new DataView(m_dtOrderGroupDetail);
            clsT_aid_bih_ordergroup_detail_VO[] m_arrObjItem;
            // GetGroupDetailData also replaces the form's unit and frequency dictionaries as a
            // side effect.
            GetGroupDetailData(objRow, out m_arrObjItem);
            // Set by any shown row that is out of stock or stopped; a single message then covers
            // all of them after the loop.
            bool IsSetMedWarning = false;
            for (int i = 0; i < m_arrObjItem.Length; i++)
            {
                clsT_aid_bih_ordergroup_detail_VO m_objItem = (clsT_aid_bih_ordergroup_detail_VO)m_arrObjItem[i];
                clsT_aid_bih_ordercate_VO m_objOrderCate = null;
                // A category missing from the table leaves m_objOrderCate null, and the item is
                // then named from OrderdicName.
                if (m_objViewer.m_htOrderCate.ContainsKey(m_objItem.m_strOrderDicCateID))
                {
                    m_objOrderCate = (clsT_aid_bih_ordercate_VO)m_objViewer.m_htOrderCate[m_objItem.m_strOrderDicCateID];
                }
                clsBIHOrder orderGroup = new clsBIHOrder();
                orderGroup.m_strOrderID = m_objItem.m_strDETAILID_CHR;
                orderGroup.m_strOrderDicID = m_objItem.m_strORDERDICID_CHR;
                orderGroup.m_strOrderDicCateID = m_objItem.m_strOrderDicCateID;
                orderGroup.m_strOrderDicCateName = m_objItem.m_strOrderDicCateName;
                orderGroup.m_strRegisterID = null;
                orderGroup.m_intRecipenNo = m_objItem.m_intRecipenNo;
                // Items whose category view name is "文字医嘱" take their free text from NAME_VCHR;
                // all other items use the dictionary name.
                if (m_objOrderCate != null && m_objOrderCate.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱"))
                {
                    orderGroup.m_strName = m_objItem.m_strOrderName;
                }
                else
                {
                    orderGroup.m_strName = m_objItem.m_strOrderdicName;
                }
                orderGroup.m_strSpec = m_objItem.m_strItemspec_vchr;
                orderGroup.m_strExecFreqID = m_objItem.m_strFREQID_CHR;
                orderGroup.m_strExecFreqName = m_objItem.m_strExecFreqName;
                // Float fields reach decimal through their string form; m_dmlDosageRate then
                // copies m_dmlUse.
                orderGroup.m_dmlDosage = decimal.Parse(m_objItem.m_fltDOSAGE_DEC.ToString());
                orderGroup.m_strDosageUnit = m_objItem.m_strDOSAGEUNIT_CHR;
                orderGroup.m_dmlGet = decimal.Parse(m_objItem.m_fltGET_DEC.ToString());
                orderGroup.m_strGetunit = m_objItem.m_strGETUNIT_CHR;
                orderGroup.m_dmlUse = decimal.Parse(m_objItem.m_fltUSE_DEC.ToString());
                orderGroup.m_strUseunit = m_objItem.m_strUSEUNIT_CHR;
                orderGroup.m_dmlDosageRate = orderGroup.m_dmlUse;
                orderGroup.m_strDosetypeID = m_objItem.m_strDOSETYPE_CHR;

                orderGroup.m_strDosetypeName = m_objItem.m_strDosetypeName;
                orderGroup.m_strEntrust = m_objItem.m_strENTRUST_VCHR;
                orderGroup.m_dmlPrice = m_objItem.m_dmlPrice;
                orderGroup.m_intIsRich = m_objItem.m_intISRICH_INT;
                orderGroup.m_intRateType = m_objItem.m_intRateType;
                orderGroup.m_strSAMPLEID_VCHR = m_objItem.m_strSAMPLEID_VCHR;
                orderGroup.m_strPARTID_VCHR = m_objItem.m_strPARTID_VCHR;
                orderGroup.m_intExecuteType = m_objItem.m_intEXECUTETYPE_INT;
                orderGroup.m_intOUTGETMEDDAYS_INT = m_objItem.m_intOUTGETMEDDAYS_INT;
                orderGroup.m_intATTACHTIMES_INT = m_objItem.m_intATTACHTIMES_INT;
                orderGroup.m_strSAMPLEID_VCHR = m_objItem.m_strSAMPLEID_VCHR;
                orderGroup.m_strSAMPLEName_VCHR = m_objItem.m_strSAMPLEName_VCHR;
                orderGroup.m_strPARTID_VCHR = m_objItem.m_strPARTID_VCHR;
                orderGroup.m_strPARTNAME_VCHR = m_objItem.m_strPARTNAME_VCHR;
                orderGroup.m_intISNEEDFEEL = m_objItem.m_intISNEEDFEEL;
                orderGroup.m_dmlOneUse = m_objItem.m_dmlOneUse;
                // Group ID joins path ID and node with a dash, so path "P1" and node 3 give
                // "P1-3".
                orderGroup.m_strGroupId = p_strCpId + "-" + intCpNode;
                orderGroup.m_intIFPARENTID_INT = m_objItem.m_intIFPARENTID_INT;
                orderGroup.m_intIPCHARGEFLG_INT = m_objItem.m_intIPChargeflag;
                orderGroup.m_dmlPACKQTY_DEC = m_objItem.m_dclPackQty;
                orderGroup.m_strExecDeptID = m_objItem.m_strExecDeptID;
                orderGroup.m_strExeTime = m_objItem.m_strExecTime;
                orderGroup.m_strREMARK_VCHR = m_objItem.m_strRemark;
                orderGroup.m_intISClinical = m_objItem.m_intISClinical;
                orderGroup.m_strCPOrderseq = m_objItem.m_strCPOrderseq;
                orderGroup.m_strCnid = m_objItem.m_strCnid;  

                // Items whose category is in m_strOrderCateList, or whose name is blank, get no
                // row; dtv_DetalNo still uses the source index, so the shown numbers can skip,
                // such as 1, 3.
                if (!m_objViewer.m_strOrderCateList.Contains(m_objItem.m_strOrderDicCateID.ToString().Trim())
                    && !orderGroup.m_strName.Trim().Equals(""))
                {
                    m_objViewer.m_dtvCpNodeDetail.Rows.Add();
                    DataGridViewRow rowInfo = m_objViewer.m_dtvCpNodeDetail.Rows[m_objViewer.m_dtvCpNodeDetail.RowCount - 1];


                    // The cell tag marks whether the row may be pre-ticked: "1" allows it and "0"
                    // blocks it.
                    rowInfo.Cells["dtv_Check"].Tag = "1";

                    if (m_objViewer.m_blDeableMedControl == false)
                    {
                        // Out-of-stock items (flag 1) are marked red unless m_blDeableMedControl
                        // is true; GetGroupDetailData only sets this flag for rows with
                        // ITEMSRCTYPE_INT "1".
                        if (m_objItem.m_intIPNOQTYFLAG_INT == 1)//缺药
                        {
                            rowInfo.Cells["dtv_Check"].Tag = "0";
                            rowInfo.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            IsSetMedWarning = true;
                        }
                    }

                    if (m_objViewer.m_blStopControl == false)
                    {
                        // stopStatus 0 marks a stopped item; gray is applied after red, so an item
                        // both stopped and out of stock shows gray.
                        if (m_objItem.m_intOrderDicStop == 0)
                        {
                            rowInfo.Cells["dtv_Check"].Tag = "0";
                            rowInfo.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
                            IsSetMedWarning = true;
                        }

                    }

                    // Select-all ticks only rows whose tag is not "0"; every other row starts
                    // unticked.
                    if (m_objViewer.ra_selectAll.Checked && rowInfo.Cells["dtv_Check"].Tag.ToString() != "0")
                    {
                        rowInfo.Cells["dtv_Check"].Value = "1";
                    }
                    else
                    {
                        rowInfo.Cells["dtv_Check"].Value = "0";
                    }

                    rowInfo.Cells["dtv_DetalNo"].Value = i + 1;
                    rowInfo.Cells["dtv_RecipeNo"].Value = m_objItem.m_intRecipenNo.ToString();
                    // Rate types other than 0, 1 and 2 leave the cell unset.
                    switch (m_objItem.m_intRateType)
                    {
                        case 0:
                            rowInfo.Cells["RATETYPE_INT"].Value = "否";
                            break;
                        case 1:
                            rowInfo.Cells["RATETYPE_INT"].Value = "是";
                            break;
                        case 2:
                            rowInfo.Cells["RATETYPE_INT"].Value = "";
                            break;
                    }
                    // GetGroupDetailData turns a missing or 0 execute type into 1, so "长期" is the
                    // default label.
                    if (m_objItem.m_intEXECUTETYPE_INT == 1)
                    {
                        rowInfo.Cells["dtv_ExecuteType"].Value = "长期";
                    }
                    else if (m_objItem.m_intEXECUTETYPE_INT == 2)
                    {
                        rowInfo.Cells["dtv_ExecuteType"].Value = "临时";
                    }
                    else if (m_objItem.m_intEXECUTETYPE_INT == 3)
                    {
                        rowInfo.Cells["dtv_ExecuteType"].Value = "出院带药";
                    }
                    else
                    {
                        rowInfo.Cells["dtv_ExecuteType"].Value = "";
                    }
                    rowInfo.Cells["ZalranexTypeName"].Value = m_objItem.m_strZalranexTypeName;
                    rowInfo.Cells["dtv_Name"].Value = m_objItem.m_strOrderdicName;

                    // Part name wins over sample name; with neither ID set, the method cell stays
                    // empty.
                    if (!m_objItem.m_strPARTID_VCHR.Trim().Equals(""))
                    {
                        rowInfo.Cells["dtv_method"].Value = m_objItem.m_strPARTNAME_VCHR;
                    }
                    else if (!m_objItem.m_strSAMPLEID_VCHR.Trim().Equals(""))
                    {
                        rowInfo.Cells["dtv_method"].Value = m_objItem.m_strSAMPLEName_VCHR;
                    }

                    rowInfo.Cells["dtv_Dosage"].Value = m_objItem.m_fltDOSAGE_DEC + m_objItem.m_strDOSAGEUNIT_CHR;
                    rowInfo.Cells["dtv_UseType"].Value = m_objItem.m_strDosetypeName;
                    rowInfo.Cells["dtv_Freq"].Value = m_objItem.m_strExecFreqName;
                    // A zero or negative get amount shows as blank rather than 0.
                    if (m_objItem.m_fltGET_DEC > 0.0f)
                    {
                        rowInfo.Cells["dtv_Get"].Value = m_objItem.m_fltGET_DEC + m_objItem.m_strGETUNIT_CHR;

                    }
                    else
                    {
                        rowInfo.Cells["dtv_Get"].Value = "";
                    }
                    if (m_objItem.m_intEXECUTETYPE_INT == 3)
                    {
                        // Discharge medicine shows days and total, so 7 days with a get amount of
                        // 2 gives "7天共14" plus the unit; the product is a float, so fractional
                        // amounts print in float form.
                        rowInfo.Cells["dtv_sum"].Value = m_objItem.m_intOUTGETMEDDAYS_INT + "天共" + Convert.ToString(m_objItem.m_fltGET_DEC * m_objItem.m_intOUTGETMEDDAYS_INT) + m_objItem.m_strGETUNIT_CHR;

                    }
                    else
                    {
                        rowInfo.Cells["dtv_sum"].Value = "";
                    }
                    rowInfo.Cells["ATTACHTIMES_INT"].Value = m_objItem.m_intATTACHTIMES_INT;
                    rowInfo.Cells["m_dgrExecTime"].Value = m_objItem.m_strExecTime;
                    rowInfo.Cells["dtv_ENTRUST"].Value = m_objItem.m_strENTRUST_VCHR;
                    rowInfo.Cells["m_dgrRemark"].Value = m_objItem.m_strRemark;
                    rowInfo.Cells["classname"].Value = m_objItem.m_strClassName;
                    if (m_objOrderCate != null && m_objOrderCate.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱"))
                    {
                        rowInfo.Cells["dtv_Name"].Value = m_objItem.m_strOrderName;
                    }
                    // SaveTheGroup and m_lngBindChargeListByGroupDetail read the order back from
                    // this tag.
                    rowInfo.Tag = orderGroup;
                }


            }
            if (IsSetMedWarning)
            {
                // Shown once per load, after all rows exist, however many items are flagged.
                MessageBox.Show("该模板有医嘱项目内容停用或缺药【红色--缺药||灰色--停用】，请及时维护临床路径医嘱模板！！",
                                 "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

        }

        /// <summary>
        /// 反映射
        /// </summary>
        /// <param name="objRow"></param>
        private void GetGroupDetailData(DataView objRow,
                            out clsT_aid_bih_ordergroup_detail_VO[] m_arrObjItem)
        {
            // Both form dictionaries are replaced on each call and keyed by detail ID; Add throws
            // on a repeated detail ID, so detail IDs in the view must be unique.
            m_objViewer.m_gDicOPUnit = new Dictionary<string, jalmeDor.Ipd.ValueObject.clsBIHOrderGroupOPUnit_VO>(objRow.Count);
            m_arrObjItem = new clsT_aid_bih_ordergroup_detail_VO[objRow.Count];
            m_objViewer.m_gDicIDRefFreq = new Dictionary<string, string>(objRow.Count);

            System.Collections.ArrayList Recipenolist = new System.Collections.ArrayList();

            for (int i = 0; i < objRow.Count; i++)
            {
                m_arrObjItem[i] = new clsT_aid_bih_ordergroup_detail_VO();
                //明细编号
                m_arrObjItem[i].m_strDETAILID_CHR = Convert.ToString(objRow[i]["DETAILID_CHR"].ToString().Trim());
                // Unit data for each detail; the two charge flags keep the VO default when their
                // column is DBNull.
                clsBIHOrderGroupOPUnit_VO m_objOPUnit = new clsBIHOrderGroupOPUnit_VO();
                m_objOPUnit.m_strOPUnit = Convert.ToString(objRow[i]["itemopunit_chr"].ToString().Trim());
                if (objRow[i]["opchargeflg_int"] != DBNull.Value)
                {
                    m_objOPUnit.m_intOPChargeFlag = Convert.ToInt16(objRow[i]["opchargeflg_int"].ToString().Trim());
                }
                m_objOPUnit.m_strItemUnit = objRow[i]["itemunit_chr"].ToString().Trim();
                m_objOPUnit.m_strIPUnit = objRow[i]["itemipunit_chr"].ToString().Trim();
                if (objRow[i]["ipchargeflg_int"] != DBNull.Value)
                {
                    m_objOPUnit.m_intIPChargeFlag = Convert.ToInt16(objRow[i]["ipchargeflg_int"].ToString().Trim());
                }
                this.m_objViewer.m_gDicOPUnit.Add(objRow[i]["detailid_chr"].ToString().Trim(), m_objOPUnit);
                //项目编号
                m_arrObjItem[i].m_strORDERDICID_CHR = Convert.ToString(objRow[i]["ORDERDICID_CHR"].ToString().Trim());
                //项目名称
                m_arrObjItem[i].m_strOrderdicName = Convert.ToString(objRow[i]["OrderdicName"].ToString().Trim());
                //项目名称
                m_arrObjItem[i].m_strOrderName = Convert.ToString(objRow[i]["NAME_VCHR"].ToString().Trim());
                //规格
                m_arrObjItem[i].m_strItemspec_vchr = Convert.ToString(objRow[i]["itemspec_vchr"].ToString().Trim());
                //执行频率
                m_arrObjItem[i].m_strFREQID_CHR = Convert.ToString(objRow[i]["FREQID_CHR"].ToString().Trim());
                //执行频率名称
                m_arrObjItem[i].m_strExecFreqName = Convert.ToString(objRow[i]["freqname_chr"].ToString().Trim());
                //剂量
                if (! objRow[i]["DOSAGE_DEC"].ToString().Trim().Equals(""))
                {
                    // Numeric columns are parsed only when non-blank, so a blank value keeps the
                    // VO default; float.Parse and int.Parse follow the current culture and throw
                    // on bad text, which ends the whole mapping.
                    m_arrObjItem[i].m_fltDOSAGE_DEC = float.Parse(objRow[i]["DOSAGE_DEC"].ToString().Trim());
                }
                //剂量单位
                m_arrObjItem[i].m_strDOSAGEUNIT_CHR = Convert.ToString(objRow[i]["DOSAGEUNIT_CHR"].ToString().Trim());
                //规格
                if (! objRow[i]["USE_DEC"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_fltUSE_DEC = float.Parse(objRow[i]["USE_DEC"].ToString().Trim());
                }
                //规格单位
                m_arrObjItem[i].m_strUSEUNIT_CHR = Convert.ToString(objRow[i]["USEUNIT_CHR"].ToString().Trim());
                //领量
                if (! objRow[i]["GET_DEC"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_fltGET_DEC = float.Parse(objRow[i]["GET_DEC"].ToString().Trim());
                }
                //领量单位
                m_arrObjItem[i].m_strGETUNIT_CHR = Convert.ToString(objRow[i]["GETUNIT_CHR"].ToString().Trim());
                //用法
                m_arrObjItem[i].m_strDOSETYPE_CHR = Convert.ToString(objRow[i]["DOSETYPE_CHR"].ToString().Trim());
                //用法名称
                m_arrObjItem[i].m_strDosetypeName = Convert.ToString(objRow[i]["usagename_vchr"].ToString().Trim());
                //医嘱说明
                m_arrObjItem[i].m_strENTRUST_VCHR = Convert.ToString(objRow[i]["ENTRUST_VCHR"].ToString().Trim());
                //是否关联其他项目
                if (! objRow[i]["ISRICH_INT"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intISRICH_INT = int.Parse(objRow[i]["ISRICH_INT"].ToString().Trim());
                }

                m_arrObjItem[i].m_strPARENTID_CHR = Convert.ToString(objRow[i]["PARENTID_CHR"].ToString().Trim());
                if (! objRow[i]["IFPARENTID_INT"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intIFPARENTID_INT = int.Parse(objRow[i]["IFPARENTID_INT"].ToString().Trim());
                }
                if (! objRow[i]["EXECUTETYPE_INT"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intEXECUTETYPE_INT = int.Parse(objRow[i]["EXECUTETYPE_INT"].ToString().Trim());
                }
                // A 0 or missing execute type becomes 1, the long-term type in the labels of
                // ListViewbind.
                if (m_arrObjItem[i].m_intEXECUTETYPE_INT == 0)
                {
                    m_arrObjItem[i].m_intEXECUTETYPE_INT = 1;
                }
                if (! objRow[i]["OUTGETMEDDAYS_INT"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intOUTGETMEDDAYS_INT = int.Parse(objRow[i]["OUTGETMEDDAYS_INT"].ToString().Trim());
                }
                if (! objRow[i]["ATTACHTIMES_INT"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intATTACHTIMES_INT = int.Parse(objRow[i]["ATTACHTIMES_INT"].ToString().Trim());
                }
                m_arrObjItem[i].m_strSAMPLEID_VCHR = Convert.ToString(objRow[i]["SAMPLEID_VCHR"].ToString().Trim());
                m_arrObjItem[i].m_strSAMPLEName_VCHR = Convert.ToString(objRow[i]["sample_type_desc_vchr"].ToString().Trim());
                m_arrObjItem[i].m_strPARTID_VCHR = Convert.ToString(objRow[i]["PARTID_VCHR"].ToString().Trim());
                m_arrObjItem[i].m_strPARTNAME_VCHR = Convert.ToString(objRow[i]["partname"].ToString().Trim());
                m_arrObjItem[i].m_strZalranexTypeName = Convert.ToString(objRow[i]["typename_vchr"].ToString().Trim());

                m_arrObjItem[i].m_strOrderDicCateID = Convert.ToString(objRow[i]["ordercateid_chr"].ToString().Trim());
                m_arrObjItem[i].m_strOrderDicCateName = Convert.ToString(objRow[i]["viewname_vchr"].ToString().Trim());
                if (! objRow[i]["RECIPENO_INT"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intRecipenNo = int.Parse(objRow[i]["RECIPENO_INT"].ToString().Trim());
                }
                if (! objRow[i]["RATETYPE_INT"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intRateType = int.Parse(objRow[i]["RATETYPE_INT"].ToString().Trim());
                }
                if (! objRow[i]["ItemPrice"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_dmlPrice = decimal.Parse(objRow[i]["ItemPrice"].ToString().Trim());
                }
                // ISNEEDFEEL is parsed only when non-blank, while SINGLEAMOUNT_DEC after it uses
                // TryParse, so a blank or bad single amount gives 0 instead of throwing.
                if (! objRow[i]["ISNEEDFEEL"].ToString().Trim().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intISNEEDFEEL = int.Parse(objRow[i]["ISNEEDFEEL"].ToString().Trim());
                } decimal.TryParse(objRow[i]["SINGLEAMOUNT_DEC"].ToString().Trim(), out m_arrObjItem[i].m_dmlOneUse);
                if (! objRow[i]["stopStatus"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_intOrderDicStop = int.Parse(objRow[i]["stopStatus"].ToString().Trim());
                }
                // The out-of-stock flag is read only for rows with ITEMSRCTYPE_INT "1"; other rows
                // keep the default and are never painted red.
                if (! objRow[i]["IPNOQTYFLAG_INT"].ToString().Trim().Equals("") &&
                     objRow[i]["ITEMSRCTYPE_INT"].ToString().Trim().Equals("1"))
                {
                    m_arrObjItem[i].m_intIPNOQTYFLAG_INT = int.Parse(objRow[i]["IPNOQTYFLAG_INT"].ToString().Trim());

                }
                if (objRow[i]["ipchargeflg_int"] != DBNull.Value)
                {
                    m_arrObjItem[i].m_intIPChargeflag = int.Parse(objRow[i]["ipchargeflg_int"].ToString().Trim());
                }
                if (objRow[i]["packqty_dec"] != DBNull.Value)
                {
                    m_arrObjItem[i].m_dclPackQty = decimal.Parse(objRow[i]["packqty_dec"].ToString().Trim());
                }
                // A null or blank execution department falls back to the create area of the form's
                // base order.
                if (objRow[i]["opexecdept_chr"] == null || objRow[i]["opexecdept_chr"].ToString().Trim() == "")
                {
                    m_arrObjItem[i].m_strExecDeptID = m_objViewer.baseBIHOrder.m_strCREATEAREA_ID;
                }
                else
                {
                    m_arrObjItem[i].m_strExecDeptID = objRow[i]["opexecdept_chr"].ToString().Trim();
                }
                // When exetimes_vchr is DBNull, the times come from exetimes2 instead.
                if (objRow[i]["exetimes_vchr"] != DBNull.Value)
                {
                    m_arrObjItem[i].m_strExecTime = objRow[i]["exetimes_vchr"].ToString();
                }
                else
                {
                    m_arrObjItem[i].m_strExecTime = objRow[i]["exetimes2"].ToString();
                }
                if (objRow[i]["remark_vchr"] != DBNull.Value)
                {
                    m_arrObjItem[i].m_strRemark = objRow[i]["remark_vchr"].ToString();
                }
                // 用explain_chr字段转换为临床重点医嘱
                m_arrObjItem[i].m_intISClinical = 1;
                // explain_chr gives 2 for "重点医嘱", 3 for "其他医嘱", and 1 for any other text or
                // DBNull.
                if (objRow[i]["explain_chr"] != DBNull.Value)
                {
                    string explin = objRow[i]["explain_chr"].ToString().Trim();

                    if (explin == "重点医嘱")
                    {
                        m_arrObjItem[i].m_intISClinical = 2;
                    }
                    else if (explin == "其他医嘱")
                    {
                        m_arrObjItem[i].m_intISClinical = 3;
                    }
                    else
                    {
                        m_arrObjItem[i].m_intISClinical = 1;
                    }

                }

                m_arrObjItem[i].m_strCPOrderseq = objRow[i]["orderseq_vchr"].ToString().Trim();
                m_arrObjItem[i].m_strCnid       = objRow[i]["cnid_chr"].ToString().Trim();
                m_arrObjItem[i].m_strClassName = objRow[i]["classname_chr"].ToString().Trim();

                //父医嘱

                m_arrObjItem[i].m_intIFPARENTID_INT = 1;

                // The parent flag set just above replaces the IFPARENTID_INT column: the first row
                // of each recipe number gets 1 and later rows get 0, so recipe numbers 1, 1, 2
                // give 1, 0, 1.
                if (Recipenolist.Contains(m_arrObjItem[i].m_intRecipenNo.ToString()))
                {
                    m_arrObjItem[i].m_intIFPARENTID_INT = 0;
                }
                else
                {
                    Recipenolist.Add(m_arrObjItem[i].m_intRecipenNo.ToString());
                }


                //医嘱分组集合ID-》orgfreq
                m_objViewer.m_gDicIDRefFreq.Add(m_arrObjItem[i].m_strDETAILID_CHR, objRow[i]["orgFreq"].ToString());
            }
        }
        #endregion

        #region 存储医嘱
        /// <summary>
        /// 加载药房设置等参数
        /// </summary>
        /// <returns></returns>
        internal long LoadThePARMVALUE()
        {
            System.Collections.ArrayList p_alParmCode = new System.Collections.ArrayList();
            System.Data.DataTable p_dtParmInfo = new System.Data.DataTable();
            // Only codes listed in the switch below change anything; any other returned row is
            // ignored.
            p_alParmCode.Add("0013");
            p_alParmCode.Add("3040");
            p_alParmCode.Add("3043");
            p_alParmCode.Add("3044");
            p_alParmCode.Add("3046");
            p_alParmCode.Add("3052");
            p_alParmCode.Add("3066");
            long lngRes = 0;

            Inf_clsBIHOrderInterface objBIHOrderInterface = null;
            try
            {
                objBIHOrderInterface = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                System.Security.Principal.IPrincipal p_objPrincipal = null;
                lngRes = objBIHOrderInterface.LoadThePARMVALUE(p_objPrincipal, p_alParmCode, out p_dtParmInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception Exp)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Errors are logged and lngRes stays 0, so none of the lists changes.
                objLog.LogError("连接中间件clsBIHOrderInterface)操作异常，" + Exp.Message);
            }
            finally
            {
                if (null != objBIHOrderInterface)
                    objBIHOrderInterface = null;
            }
            // Lists are only appended to, never cleared, so a second call keeps earlier entries;
            // empty pieces and duplicates are skipped, so "A*B**A" adds A and B.
            if (lngRes > 0 && p_dtParmInfo != null)
            {
                string strParmCode = "";
                string strParmValue = "";
                int i = p_dtParmInfo.Rows.Count;
                System.Data.DataRow drowInfo = null;
                string[] strArrayTemp = null;
                for (int j = 0; j < i; j++)
                {
                    drowInfo = p_dtParmInfo.Rows[j];
                    strParmCode = drowInfo["parmcode_chr"].ToString().Trim();
                    strParmValue = drowInfo["parmvalue_vchr"].ToString().Trim();

                    // Codes 3043, 3044 and 3046 fill m_lstDeptID, m_lstUseageID and m_lstTempOnly,
                    // which m_strVerifyMedStore reads to pick a pharmacy.
                    switch (strParmCode)
                    {
                        case "3010":
                            strArrayTemp = strParmValue.Split('*');
                            if (strArrayTemp.Length > 0)
                            {
                                foreach (string strInformationTemp in strArrayTemp)
                                {
                                    if (!string.IsNullOrEmpty(strInformationTemp) && !this.m_glsLongUsage.Contains(strInformationTemp))
                                    {
                                        this.m_glsLongUsage.Add(strInformationTemp);
                                    }
                                }
                            }
                            break;
                        case "3011":
                            strArrayTemp = strParmValue.Split('*');
                            if (strArrayTemp.Length > 0)
                            {
                                foreach (string strInformationTemp in strArrayTemp)
                                {
                                    if (!string.IsNullOrEmpty(strInformationTemp) && !this.m_glsTempUsage.Contains(strInformationTemp))
                                    {
                                        this.m_glsTempUsage.Add(strInformationTemp);
                                    }
                                }
                            }
                            break;
                        case "3043":
                            strArrayTemp = strParmValue.Split('*');
                            if (strArrayTemp.Length > 0)
                            {
                                foreach (string strInformationTemp in strArrayTemp)
                                {
                                    if (!string.IsNullOrEmpty(strInformationTemp) && !this.m_lstDeptID.Contains(strInformationTemp))
                                    {
                                        this.m_lstDeptID.Add(strInformationTemp);
                                    }
                                }
                            }
                            break;
                        case "3044":
                            strArrayTemp = strParmValue.Split('*');
                            if (strArrayTemp.Length > 0)
                            {
                                foreach (string strInformationTemp in strArrayTemp)
                                {
                                    if (!string.IsNullOrEmpty(strInformationTemp) && !this.m_lstUseageID.Contains(strInformationTemp))
                                    {
                                        this.m_lstUseageID.Add(strInformationTemp);
                                    }
                                }
                            }
                            break;
                        case "3046":
                            strArrayTemp = strParmValue.Split('*');
                            if (strArrayTemp.Length > 0)
                            {
                                foreach (string strInformationTemp in strArrayTemp)
                                {
                                    if (!string.IsNullOrEmpty(strInformationTemp) && !this.m_lstTempOnly.Contains(strInformationTemp))
                                    {
                                        this.m_lstTempOnly.Add(strInformationTemp);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取执行费用列表
        /// </summary>
        internal void m_lngBindChargeListByGroupDetail()
        {
            // Works on the first selected row only; with nothing selected the charge grid is left
            // unchanged.
            if (m_objViewer.m_dtvCpNodeDetail.SelectedRows.Count > 0)
            {
                System.Collections.ArrayList objChrageList = new ArrayList();
                clsBIHOrder objBIHOrder = (clsBIHOrder)m_objViewer.m_dtvCpNodeDetail.SelectedRows[0].Tag;

                // Reset to null so that a failed call shows an empty charge grid instead of the
                // previous lines.
                objChrageList = null;

                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objGroupService = null;
                try
                {
                    objGroupService = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    objGroupService.m_lngGetChargeListByGroupDetail(objBIHOrder, out objChrageList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception exp)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsBIHOrderGroupService)操作异常，" + exp.Message);
                }
                finally
                {
                    if (null != objGroupService)
                        objGroupService = null;
                }

                // The ArrayList is copied into a typed array; any item of another type makes
                // ToArray throw.
                this.ListViewDetailBind(objChrageList == null ? null : (clsORDERCHARGEDEPT_VO[])objChrageList.ToArray(typeof(clsORDERCHARGEDEPT_VO)));
            }

        }

        /// <summary>
        /// 计价内容列表
        /// </summary>
        private void ListViewDetailBind(clsORDERCHARGEDEPT_VO[] m_arrDEPT_VO)
        {
            // Cleared first, so a null input leaves the charge grid empty and the sum label
            // untouched.
            m_objViewer.m_dtvChangeList.Rows.Clear();

            if (m_arrDEPT_VO == null)
            {
                return;
            }

            decimal dcmAllSum = new decimal(0);
            for (int i = 0; i < m_arrDEPT_VO.Length; i++)
            {
                clsORDERCHARGEDEPT_VO deptItem = m_arrDEPT_VO[i];
                m_objViewer.m_dtvChangeList.Rows.Add();
                DataGridViewRow rowInfo = m_objViewer.m_dtvChangeList.Rows[m_objViewer.m_dtvChangeList.RowCount - 1];
                rowInfo.Cells["dtv_NO"].Value = Convert.ToString(i + 1);
                rowInfo.Cells["dtv_ItemName"].Value = deptItem.m_strChargeitemname_chr;

                rowInfo.Cells["dtv_ChargeClass"].Value = "";
                //计价类别：0=主项目；1=辅助项目；2=用法带出，3=录入补充
                switch (deptItem.m_intFLAG_INT)
                {
                    case 0:
                        rowInfo.Cells["dtv_ChargeClass"].Value = "主项目";
                        break;
                    case 1:
                        rowInfo.Cells["dtv_ChargeClass"].Value = "辅助项目";
                        break;
                    case 2:
                        rowInfo.Cells["dtv_ChargeClass"].Value = "用法带出";
                        break;
                    case 3:
                        rowInfo.Cells["dtv_ChargeClass"].Value = "补充录入项目";
                        break;
                }

                rowInfo.Cells["dtv_ITEMSPEC_VCHR"].Value = deptItem.m_strSpec_vchr;
                rowInfo.Cells["dtv_MinPrice"].Value = deptItem.m_decUnitprice_dec;
                rowInfo.Cells["dtv_QTY_INT"].Value = deptItem.m_decAmount_dec;
                // Each line total is unit price times amount, and their sum feeds the label; lines
                // of 3.5 × 2 and 10 × 1 show "费用合计:17.00".
                rowInfo.Cells["dtv_priceAdd"].Value = deptItem.m_decUnitprice_dec * deptItem.m_decAmount_dec;
                dcmAllSum = dcmAllSum + deptItem.m_decUnitprice_dec * deptItem.m_decAmount_dec;

                rowInfo.Tag = deptItem;


            }

            m_objViewer.m_lblChargeSum.Text = "费用合计:" + dcmAllSum.ToString("0.00");

        }

        /// <summary>
        /// IPD医嘱展示过程
        /// </summary>
        /// <param name="m_strCpId">临床路径医嘱模板组ID</param>
        /// <param name="intCpNode">当前临床路径医嘱模板组节点</param>
        internal void bindGroupListView(string m_strCpId, int intCpNode)
        {
            // Entry point for the form; all the work happens in m_LoadDataInfo.
            this.m_LoadDataInfo(m_strCpId, intCpNode);
        }

        /// <summary>
        /// 存储临床路径医嘱模板组
        /// </summary>
        /// <returns></returns>
        public bool SaveTheGroup()
        {
            //全院权限-----------------------------------------------------------------------
            // 启用[诊疗项目权限控制]（2）

            Assembly Ass = Assembly.LoadFrom(Application.StartupPath + "\\Med.Base.Gui.dll");
            // The rank-check object is built from Med.Base.Gui.dll in the startup folder on every
            // call and is first primed with the login employee ID; a missing file throws before
            // anything is saved.
            objCtlRank = Ass.CreateInstance("jalmeDor.Med.Base.Gui.clsCtl_RankOperate");

            ((dynamic)objCtlRank).m_hasGetGradeMedByEmpID(m_objViewer.LoginInfo.m_strEmpID);



            bool blResult = false;
            // m_arrGroupOrder is reset here and is what the form reads afterwards: only ticked
            // rows that pass every check end up in it.
            m_objViewer.m_arrGroupOrder = new ArrayList();
            bool blflag = false;
            DataTable objtable = m_GetListDataSource();
            // A null table or an empty grid skips the loop and returns false without a message.
            if (objtable != null && m_objViewer.m_dtvCpNodeDetail.RowCount > 0)
            {
                for (int i = 0; i < m_objViewer.m_dtvCpNodeDetail.RowCount; i++)
                {

                    // Unticked rows: with enmHjalriria.SHANGHUA each one needs a delete reason. The
                    // reason is saved at once, even if the whole save later returns false.
                    if (m_objViewer.m_dtvCpNodeDetail.Rows[i].Cells["dtv_Check"].Value.ToString().Trim().Equals("0"))
                    {
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SHANGHUA)
                        {
                            if (m_objViewer.m_dtvCpNodeDetail.Rows[i].Cells["dtv_DeleteReason"].Value == null)
                            {
                                // A missing reason only sets blflag; the loop goes on, so other
                                // rows are still processed before the final false.
                                blflag = true;
                            }
                            else
                            {
                                
                                    clsBIHOrder objOrder = (clsBIHOrder)m_objViewer.m_dtvCpNodeDetail.Rows[i].Tag;
                                    // BaseToVo copies patient context onto the row's order before
                                    // its reason is saved with the stored node and path ID.
                                    this.BaseToVo(ref objOrder);
                                    objOrder.m_strDeleteReason = m_objViewer.m_dtvCpNodeDetail.Rows[i].Cells["dtv_DeleteReason"].Value.ToString();
                                    clsDcl_CpDomainControl objCpDomainControl = new clsDcl_CpDomainControl();
                                    //保存删除项目理由
                                    objCpDomainControl.m_lngSaveDeleteReason(objOrder, m_strOrderNode, m_strCpid);
                                
                            }
                        }
                    }
                    else
                    {
                        clsBIHOrder currentOrder = (clsBIHOrder)m_objViewer.m_dtvCpNodeDetail.Rows[i].Tag;
                        // The same context copy also fills frequency times and days, which the
                        // first-dose rules below read.
                        this.BaseToVo(ref currentOrder);
                        // The first ticked row that fails the stock check ends the save at once;
                        // orders already added to m_arrGroupOrder stay there, and the check has
                        // already shown its own message.
                        if (!m_blChcekOpcurrentgross(ref currentOrder))
                        {
                            return false;
                        }
                        // Append type comes from the order's category; an unknown category reads
                        // as 0.
                        int m_intAppendType = 0;
                        if (m_objViewer.m_htOrderCate.ContainsKey(currentOrder.m_strOrderDicCateID))
                        {
                            m_intAppendType = ((clsT_aid_bih_ordercate_VO)m_objViewer.m_htOrderCate[currentOrder.m_strOrderDicCateID]).m_intAPPENDVIEWTYPE_INT;
                        }
                        // Only long-term orders (execute type 1) get a first-dose count; all other
                        // types are set to 0 further down.
                        if (currentOrder.m_intExecuteType == 1)
                        {
                            clsBSEUsageType objUsage = GetUsageVoByUsageID(currentOrder.m_strDosetypeID);
                            // The hjalriria-specific rules are tested first and take priority over
                            // m_intAttachType. GetUsageVoByUsageID never returns null, so an
                            // unknown usage reads as a default usage VO here.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.NEIJIANG
                               && objUsage.m_intPUTMED_INT == 1)
                            {
                                currentOrder.m_intATTACHTIMES_INT = 0;
                            }
                            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SHANGHUA
                                && m_intAppendType == 1)
                            {
                                currentOrder.m_intATTACHTIMES_INT = currentOrder.m_intFreqTime;
                            }
                            else if (m_objViewer.m_intAttachType == 0) //自动根据频率设置首剂规则：sXX
                            {
                                // Rule 0 only touches orders whose count is 1 and whose usage has
                                // PUTMED 1: it keeps 1 for once a day (days 1, times 1) and sets 0
                                // otherwise, so three times a day gives 0.
                                if (currentOrder.m_intATTACHTIMES_INT == 1 && objUsage.m_intPUTMED_INT == 1)
                                {
                                    if (currentOrder.m_intFreqDays == 1 && currentOrder.m_intFreqTime == 1)
                                    {
                                        currentOrder.m_intATTACHTIMES_INT = 1;
                                    }
                                    else
                                    {
                                        currentOrder.m_intATTACHTIMES_INT = 0;
                                    }
                                }
                            }
                            else if (m_objViewer.m_intAttachType == 1)
                            {
                                // Rule 1 needs append type 1 and execution times: it counts the
                                // times that fall strictly between now and the pharmacy cut-off
                                // from m_tsGetTSByOrder.
                                if (m_intAppendType == 1 && !string.IsNullOrEmpty(currentOrder.m_strExeTime))
                                {
                                    try
                                    {

                                        DateTime seloperationDateTime = DateTime.Now;

                                        clsGetCurrentTime objTime = new clsGetCurrentTime();
                                        // The time from clsGetCurrentTime replaces the local
                                        // DateTime.Now set above.
                                        seloperationDateTime = objTime.m_dtmDateTimeNow();
                                        objTime = null;
                                        TimeSpan operationTime = seloperationDateTime.TimeOfDay;
                                        TimeSpan anesTime = m_tsGetTSByOrder(currentOrder);
                                        int a = 0;
                                        // After the cut-off nothing is counted. With now 10:00,
                                        // cut-off 18:00 and times "08:00;12:00;16:00;20:00", only
                                        // 12:00 and 16:00 count, giving 2; at 19:00 the count is
                                        // 0.
                                        if (operationTime > anesTime)
                                        {
                                            a = 0;
                                        }
                                        else
                                        {
                                            foreach (string strTime in currentOrder.m_strExeTime.Split(';'))
                                            {
                                                // TimeSpan.Parse throws on a bad entry and the catch
                                                // below then sets the count to 0; a pharmacy that is
                                                // not a key of m_dtnStorageDefDept ends the same
                                                // way.
                                                TimeSpan seloperationTime = System.TimeSpan.Parse(strTime.Trim());
                                                if (seloperationTime > operationTime
                                                    && anesTime > seloperationTime)
                                                {
                                                    a++;
                                                }
                                            }
                                        }
                                        currentOrder.m_intATTACHTIMES_INT = a;
                                    }
                                    catch
                                    {
                                        currentOrder.m_intATTACHTIMES_INT = 0;
                                    }

                                }
                            }

                        }
                        else
                        {
                            currentOrder.m_intATTACHTIMES_INT = 0;
                        }

                        // The rank check receives the name, grade code and item ID of the source
                        // table row whose detail ID is this row's order. When it returns true the
                        // row is unticked and the order is left out of m_arrGroupOrder.
                        DataRow drDetail = objtable.Rows[i];
                        // Grid rows can be fewer than table rows, since ListViewbind skips some
                        // items, so row i is only a fallback and the loop matches on detail ID.
                        foreach (DataRow drFind in objtable.Rows)
                        {
                            if (drFind["detailid_chr"].ToString().Trim().Equals(currentOrder.m_strOrderID))
                            {
                                drDetail = drFind;
                                break;
                            }
                        }
                        if (((dynamic)objCtlRank).m_mthCheckPrompTypeMessage(drDetail["name_vchr"].ToString(), drDetail["mgrdcode_vchr"].ToString(), drDetail["itemid_chr"].ToString()))
                        {

                            // 不满足权限,该医嘱改为不选择

                            if (m_objViewer.m_dtvCpNodeDetail.Rows.Count > 0)
                            {
                                // The untick is written back to the grid, so rows dropped by the
                                // rank check show as unticked.
                                m_objViewer.m_dtvCpNodeDetail.Rows[i].Cells["dtv_Check"].Value = "0"; 
                            }
                        }
                        else
                        {
                            m_objViewer.m_arrGroupOrder.Add(currentOrder);
                        }



                    }
                    
                
                }
                // True needs at least one collected order; otherwise a warning asks for items to
                // be chosen.
                if (m_objViewer.m_arrGroupOrder.Count > 0)
                {
                    blResult = true;
                }
                else
                {
                    MessageBox.Show("请选择项目!", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // A missing delete reason under SHANGHUA turns success into false, but the
                // collected orders stay in m_arrGroupOrder and reasons already saved remain.
                if (blflag == true && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SHANGHUA)
                {
                    MessageBox.Show("请填写删除医嘱理由！", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    blResult = false;
                }

            }
            return blResult;
        }

        /// <summary>
        /// 判断是否超出用药量
        /// </summary>
        internal bool m_blChcekOpcurrentgross(ref clsBIHOrder p_objOrder)
        {
            bool blOk = true;
            //取得当前用药需要的药品量
            decimal decMedicineSum = System.Convert.ToDecimal(p_objOrder.m_dmlGet + (p_objOrder.m_dmlOneUse * p_objOrder.m_intATTACHTIMES_INT));
            if (p_objOrder.m_intIPCHARGEFLG_INT == 0)
            {
                decMedicineSum = decMedicineSum * p_objOrder.m_dmlPACKQTY_DEC;
            }
            string strDocCMD = "";
            // An empty store, as for non-medicine categories, skips every check and returns true
            // with the order unchanged.
            string strMedStore = m_strVerifyMedStore(p_objOrder.m_strOrderDicCateID, p_objOrder.m_intExecuteType, p_objOrder.m_strDosetypeID, out strDocCMD);
            string strMedGetDeptID = "";
            if (!string.IsNullOrEmpty(strMedStore))
            {
                clsMedChange_VO objMegChgVO = null;

                long lngRes = -1;
                //是否启用科室多生产企业

                clsDcl_CpDomainControl objDclCpDomainControl = new clsDcl_CpDomainControl();
                // Setting 1121 equal to 1 uses the multi-production lookup, the only branch that
                // can return a replacement medicine in objMegChgVO.
                if (m_intMulitProductionFlag == 1)//是多生产企业
                {                  
                    lngRes = objDclCpDomainControl.m_lngGetMedStoreByDoctorWorkStation_ForMulitProduce(strMedStore, p_objOrder.m_strOrderDicID
                                                                                                 , decMedicineSum, out blOk, out strMedGetDeptID, out objMegChgVO);
                }
                else
                {
                    lngRes = objDclCpDomainControl.m_lngGetMedStoreByDoctorWorkStation(strMedStore, p_objOrder.m_strOrderDicID
                                                                                                 , decMedicineSum, out blOk, out strMedGetDeptID);                
                }

                // With setting 1149 off, a charged order (rate type 0) fails when the lookup
                // returns below 0 or yields no pharmacy department.
                if (!this.m_blnSaveZeroLeechdom1149 && p_objOrder.m_intRateType == 0)//m_blnSaveZeroLeechdom1149（参数是否保存0量医嘱 1149）
                {//当为收费医嘱时，必须控制为大于0量的医嘱才可以开立成功
                    if (lngRes < 0 || string.IsNullOrEmpty(strMedGetDeptID))
                    {                        
                        MessageBox.Show(string.Format("药房没有药品({0})的可用库存，请重新选择。", p_objOrder.m_strName), "提示框！");
                        return false;
                    }
                }

                if (this.m_blnSaveZeroLeechdom1149)//存储医嘱数量为0的药品	1149	
                {
                    blOk = true;

                }

                if (!blOk)//库存不足
                {
                    System.Windows.Forms.MessageBox.Show(p_objOrder.m_strName + "\r\n库存不足，不能保存医嘱？", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }

                // The pharmacy department from the lookup replaces the execution department when
                // one comes back.
                if (!string.IsNullOrEmpty(strMedGetDeptID))
                {
                    p_objOrder.m_strExecDeptID = strMedGetDeptID;
                }

                // Every order routed to a pharmacy is marked as medicine and takes m_intMedFlag as
                // its charge flag.
                p_objOrder.m_blnMedinceFlag = true;

                //处方药品为收费药品
                p_objOrder.m_intChargeFlag = m_intMedFlag;

                // A replacement medicine swaps ID, name and spec, and the get unit follows the
                // charge flag: the outpatient unit for 0 and the inpatient unit otherwise.
                if (objMegChgVO != null)
                {
                    //替换药品信息

                    p_objOrder.m_strOrderDicID = objMegChgVO.m_strOrderDicID;
                    p_objOrder.m_strName = objMegChgVO.m_strOrderDicName;
                    p_objOrder.m_strSpec = objMegChgVO.m_strOrderSpec;
                    p_objOrder.m_intMultiProduction = 1;
                    //此时改变了药品需要改变计价单位
                    if (p_objOrder.m_intIPCHARGEFLG_INT == 0)
                    {
                        p_objOrder.m_strGetunit = objMegChgVO.m_strOPUnit;
                    }
                    else
                    {
                        p_objOrder.m_strGetunit = objMegChgVO.m_strIPUnit;
                    }

                }

            }

            return blOk;
        }

        /// <summary>
        /// 根据用药频率ID得到频率VO
        /// </summary>
        /// <param name="m_strExecFreqID"></param>
        /// <returns></returns>
        public clsAIDRecipeFreq GetFreqVoByFreqID(string m_strExecFreqID)
        {
            // The cache loads all frequencies on the first call; later calls only read the
            // hashtable.
            if (this.m_htTempFreq == null)
            {
                m_htTempFreq = new Hashtable();
                clsAIDRecipeFreq[] arrAidFreq;
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objService = null;
                try
                {
                    objService = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                    objService.m_lngGetRecipeFreq("", out arrAidFreq, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    for (int i = 0; i < arrAidFreq.Length; i++)
                    {
                        // Add throws on a repeated frequency ID, and the empty catch then leaves
                        // the cache with the entries added so far.
                        m_htTempFreq.Add(arrAidFreq[i].m_strFreqID, arrAidFreq[i]);
                    }

                }
                catch (Exception)
                {
                }
                finally
                {
                    objService = null;
                }
            }
            // An unknown ID gets a new default VO, so callers never receive null.
            clsAIDRecipeFreq objFreq = (clsAIDRecipeFreq)m_htTempFreq[m_strExecFreqID];
            if (objFreq == null)
            {
                objFreq = new clsAIDRecipeFreq();
            }
            return objFreq;

        }

        /// <summary>
        /// Copies patient, creator, area, doctor, date and sign context from the form's base order
        /// onto an order, then its frequency times and days; both SaveTheGroup branches call it
        /// before using the order.
        /// </summary>
        private void BaseToVo(ref clsBIHOrder order)
        {
            order.m_strRegisterID = m_objViewer.baseBIHOrder.m_strRegisterID;
            order.m_strPatientID = m_objViewer.baseBIHOrder.m_strPatientID;
            order.m_intIsRepare = m_objViewer.baseBIHOrder.m_intIsRepare;
            order.m_strCreator = m_objViewer.baseBIHOrder.m_strCreator;
            order.m_strCreatorID = m_objViewer.baseBIHOrder.m_strCreatorID;
            order.m_dtCreatedate = m_objViewer.baseBIHOrder.m_dtCreatedate;
            order.m_strCURNURSEUNIT_VCHR = m_objViewer.baseBIHOrder.m_strCURNURSEUNIT_VCHR;
            order.m_strCREATEAREA_ID = m_objViewer.baseBIHOrder.m_strCREATEAREA_ID;
            order.m_strCREATEAREA_Name = m_objViewer.baseBIHOrder.m_strCREATEAREA_Name;
            order.m_strCHARGEDOCTORGROUPID = m_objViewer.baseBIHOrder.m_strCHARGEDOCTORGROUPID;
            order.m_strDOCTORID_CHR = m_objViewer.baseBIHOrder.m_strDOCTORID_CHR;
            order.m_strDOCTOR_VCHR = m_objViewer.baseBIHOrder.m_strDOCTOR_VCHR;
            order.m_strDOCTORGROUPID_CHR = m_objViewer.baseBIHOrder.m_strDOCTORGROUPID_CHR;
            order.m_strCURAREAID_CHR = m_objViewer.baseBIHOrder.m_strCURAREAID_CHR;
            order.m_strCURBEDID_CHR = m_objViewer.baseBIHOrder.m_strCURBEDID_CHR;
            order.m_dtStartDate = m_objViewer.baseBIHOrder.m_dtStartDate;
            order.m_dtFinishDate = m_objViewer.baseBIHOrder.m_dtFinishDate;
            order.SIGN_INT = m_objViewer.baseBIHOrder.SIGN_INT;
            // Times and days come from the cached frequency VO; an unknown frequency ID gives the
            // values of a default VO.
            clsAIDRecipeFreq m_objAIDFreq = GetFreqVoByFreqID(order.m_strExecFreqID);
            if (m_objAIDFreq != null)
            {
                order.m_intFreqTime = m_objAIDFreq.m_intTimes;
                order.m_intFreqDays = m_objAIDFreq.m_intDays;

            }
        }

        /// <summary>
        /// 根据用法ID得到用法VO
        /// </summary>
        /// <param name="m_strUsageID"></param>
        /// <returns></returns>
        public clsBSEUsageType GetUsageVoByUsageID(string m_strUsageID)
        {
            // The cache is built once; a repeated usage ID keeps the first VO, and a failed load
            // leaves the cache empty for the controller's lifetime.
            if (this.m_htTempUsage == null)
            {
                m_htTempUsage = new Hashtable();

                if (m_arrUsage == null)
                {
                    global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objService = null;
                    try
                    {
                        objService = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                        objService.m_lngGetUsageType("", out m_arrUsage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        objService = null;
                    }

                }
                if (m_arrUsage != null)
                {
                    for (int i = 0; i < m_arrUsage.Length; i++)
                    {
                        if (!m_htTempUsage.ContainsKey(m_arrUsage[i].m_strUsageID))
                        {
                            m_htTempUsage.Add(m_arrUsage[i].m_strUsageID, m_arrUsage[i]);
                        }
                    }
                }
            }
            // An unknown ID gets a new default VO, so callers never receive null.
            clsBSEUsageType objType = (clsBSEUsageType)m_htTempUsage[m_strUsageID];
            if (objType == null)
            {
                objType = new clsBSEUsageType();
            }
            return objType;

        }

        /// <summary>
        /// 根据当前医嘱（对象）查找药房设置的时间
        /// </summary>
        /// <param name="objOrder"></param>
        /// <returns></returns>
        internal System.TimeSpan m_tsGetTSByOrder(clsBIHOrder objOrder)
        {
            string strMedDept;

            // The order is routed through m_strVerifyMedStore; no pharmacy means the default
            // cut-off.
            string strMedstore = m_strVerifyMedStore(objOrder.m_strOrderDicCateID, objOrder.m_intExecuteType, objOrder.m_strDosetypeID, out strMedDept);
            if (string.IsNullOrEmpty(strMedstore))
            {
                return this.ts_PutTime;
            }

            // The pharmacy must be a key of m_dtnStorageDefDept, or the indexer throws.
            string strDeptType = this.m_dtnStorageDefDept[strMedstore];
            if (this.m_glsWMDeptID.Contains(strDeptType))
            {
                //无菌
                return this.ts_PutWMTime;
            }
            if (this.m_glsIDVDeptID.Contains(strDeptType))
            {
                //静脉
                return this.ts_PutIDVTime;
            }

            return this.ts_PutTime;
        }

        /// <summary>
        /// 验证当前病人药物应该走哪个药剂科室
        /// </summary>
        /// <returns></returns>
        internal string m_strVerifyMedStore(string m_strCateID,int m_intExecType
                                                ,string m_strDosetypeID,out string m_strOKFlag)
        {
            string strRes = "";
            m_strOKFlag = "";
            clsDcl_CpDomainControl objClsControl = new clsDcl_CpDomainControl();
            // Both usage lists are replaced on every call by the values for codes 3010 and 3011,
            // dropping anything LoadThePARMVALUE appended.
            objClsControl.m_lngGetIVDdefUsage("3010", "3011", out this.m_glsLongUsage, out this.m_glsTempUsage);

            // Categories matching m_strMID_MEDICINE_CHR, or the non-empty m_strORDERCATEID_CMH, go
            // to the IVD store for usages in m_lstUseageID and to the CM store otherwise.
            if (m_strCateID == this.m_objSpecateVo.m_strMID_MEDICINE_CHR
                || (!string.IsNullOrEmpty(this.m_objSpecateVo.m_strORDERCATEID_CMH)
                    && m_strCateID == this.m_objSpecateVo.m_strORDERCATEID_CMH))
            {
                //中成药

                if (this.m_lstUseageID.Contains(m_strDosetypeID))
                {
                    //静点收费配住院发药窗
                    strRes = m_strIvdStorageID;
                }
                else
                {
                    //其他普通药房
                    strRes = m_strCMStorageID;
                }

            }
            else if (m_strCateID == this.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
            {
                //西药
                if (this.m_lstUseageID.Contains(m_strDosetypeID))
                {
                    //静点用的都到配置中心
                    strRes = m_strIvdStorageID;
                }
                else if (this.m_lstDeptID.Contains(this.m_objViewer.m_strDeptID))
                {
                    //这些科室的药都走无菌药房
                    strRes = m_strWMStorageID;
                }
                else if (m_intExecType == 1 && this.m_glsLongUsage.Contains(m_strDosetypeID))
                { 
                    //长期用药
                    strRes = m_strIvdStorageID;
                }
                else if (this.m_glsTempUsage.Contains(m_strDosetypeID)
                        && m_intExecType == 2)
                {  
                    // 临时用药
                    strRes = m_strIvdStorageID;
                }
                else
                {
                    // Western medicines are tested in order: IVD usage, listed department,
                    // long-term with a long usage, temporary with a temporary usage; the first
                    // match wins and anything else lands here in the WM store. A listed department
                    // therefore still loses to an IVD usage.
                    strRes = m_strWMStorageID;
                }

            }
            //非药品项目都不走药房处理
            if (string.IsNullOrEmpty(strRes.Trim()))
            {
                // Other categories get no store, and an empty configured store ID also returns
                // empty, so the caller skips all pharmacy handling.
                return strRes;
            }

            // The out text is set only for long-term western orders routed to a temp-only pharmacy
            // that is also a key of m_dtnStorageDefTypes, which m_mthInit must have loaded.
            if (this.m_dtnStorageDefTypes.ContainsKey(strRes)
                    && this.m_lstTempOnly.Contains(strRes) && m_intExecType == 1
                    && m_strCateID == this.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
            {

                m_strOKFlag = "当前设置的药房，只能开临嘱。";
            }


            return strRes;


        }


        /// <summary>
        /// 初始化一些物理参数
        /// </summary>
        public void m_mthInit()
        {
            // Loads the parameter lists, then the special category VO, the user's three pharmacy
            // IDs and the storage dictionaries; exceptions are swallowed, so a failure leaves
            // every field not yet loaded unchanged.
            this.LoadThePARMVALUE();
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> dicIdvDefUsage = null;
            Dictionary<string, string> dicRelateUsage = null;
            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objService = null;
            clsStorageUserSettingVO objUserSetting = null;
            long lngRes = -1;
            try
            {
                objService = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                Ipd.Base.Svc.Inf_clsBIHSPM_Svc objService2 = null;
                objService2 = clsServiceProxyFactory.Create<Ipd.Base.Svc.Inf_clsBIHSPM_Svc>();
                System.Security.Principal.IPrincipal p_objPrincipal = null;
                lngRes = objService2.m_strGetSpecordercateBySP(p_objPrincipal, out this.m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                lngRes = objService.m_lngGetUserSetting(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out objUserSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Pharmacy IDs change only when the user setting comes back; otherwise they keep
                // their current values, empty on a fresh controller.
                if (lngRes > 0 && objUserSetting != null)
                {
                    this.m_strWMStorageID = objUserSetting.m_strWMStorageID;
                    this.m_strCMStorageID = objUserSetting.m_strCMStorageID;
                    this.m_strIvdStorageID = objUserSetting.m_strIvdStorageID;
                }

                // Fills m_dtnStorageDefTypes and m_dtnStorageDefDept, which m_strVerifyMedStore
                // and m_tsGetTSByOrder read.
                lngRes = objService.m_lngGetSysStorageConfig(out dicIdvDefUsage, out dicRelateUsage, out this.m_dtnStorageDefTypes, out this.m_dtnStorageDefDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {
            }

            finally
            {
                objService = null;
            }
        }
        #endregion
    }
}
