/*
 * Drives a window that shows an inpatient's charge lines and passes them to the insurance
 * interface. m_mthShowChargeItem fills the grid from a DataView and totals the lines per invoice
 * category. m_mthRegister, m_mthUpLoad and m_mthYBRefundment pass patient data, grid rows or the
 * settlement number to the clsInsInterface held by the viewer. The calls must come in order:
 * Set_GUI_Apperance stores the viewer, then m_mthInit reads the system parameters and creates and
 * initialises the interface, and only then can upload or cancel test the pay-type lists. Uploads
 * read the grid by column name, skip lines already marked as sent, and choose a detail builder by
 * which parameter list holds the patient's pay type ID. m_lngWriteText appends text to a file and
 * starts the file over once it reaches 2,000,000 bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Charge.Assist;
using jalmeDor.Ins.Interface;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ipd.Charge.Gui
{
    public class clsCtl_YBCommSendWindow : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance; every other method reads controls and patient data
        /// through it, so none of them can run before that call.
        /// </summary>
        private frmYBCommSendWindow m_objViewer;
        /// <summary>
        /// Service object used by m_mthGetInvoiceType to load the invoice category table.
        /// </summary>
        private jalmeDor.Ipd.Base.Gui.clsDcl_Charge objSvc = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();

        /// <summary>
        /// Replaced by a new empty list when an upload or a cancel starts, and set back to null
        /// after a successful upload.
        /// </summary>
        internal List<string> m_lstPchargeIdArr = null;//上传入院存储入院医技组套费用流水号
        internal string m_strHosCode = string.Empty;  //医疗机构编码

        /// <summary>
        /// The four pay-type lists stay null until m_mthInit fills them, so m_mthUpLoad and
        /// m_mthYBRefundment need m_mthInit to have run first. Each list holds the pay type IDs
        /// from one system parameter, split on ';'.
        /// </summary>
        internal List<string> m_lstxaybint = null;   //新安危重病人13
        internal List<string> m_lstxanhint = null;  //新安危重病人15
        internal List<string> m_lstczzgylbx = null;  //彰州职工医疗保险26
        internal List<string> m_lstxnhcom = null;  //新农合异地结算 49 

        /// <summary>
        /// Filled through the out parameter of whichever builder m_mthUpLoad picks, and then passed
        /// to m_mthInsUploadDetail.
        /// </summary>
        internal List<clsYBChargeDetail_VO> m_lstUploadItem = null;

        #region Method

        /// <summary>
        /// 界面外观设置，规范视图相关代码及初始化，主要包括状态栏、工具栏、菜单栏、当前窗体的标题等等
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //注意务必先让模型类实例关联到视图类实例中
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            //设置当前窗体引用，便于代码阅读
            m_objViewer = (frmYBCommSendWindow)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Reads the system parameters for the current Hjalriria ID, stores the city code on the
        /// viewer, and builds the pay-type lists that decide how charges are uploaded.
        /// </summary>
        public void m_mthInit()
        {
            // m_mthRegister, m_mthUpLoad and m_mthYBRefundment all compare this value with "015"
            // and do nothing when it differs.
            m_objViewer.m_strYBCity = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//医保城市暂定 015
            // This organisation code is copied into m_strHjalririaCode of every uploaded detail.
            m_strHosCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0142", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//获得医疗机构编码

            // Each call replaces the viewer's interface object, so it is initialised again from
            // scratch.
            m_objViewer.objInsInterface_Gxjs = new clsInsInterface();
            m_objViewer.objInsInterface_Gxjs.m_mthInsInit("015", 2);

            // Each parameter value is split on ';' into pay type IDs; m_mthUpLoad tests these
            // lists in the order 3058, 3060, 3059, 3068.
            m_lstczzgylbx = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3059", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            m_lstxaybint = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3058", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            m_lstxanhint = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3060", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            m_lstxnhcom = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3068", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
        }

        /// <summary>
        /// 显示/更新医保信息
        /// </summary>
        public void m_mthShowYBInfo()
        {
            // m_mthRegister later reads the medical code and the JYDJH number back from these text
            // boxes, not from the patient object, so any edit made here is what gets sent.
            m_objViewer.m_txtMedicCode.Text = m_objViewer.ucPatientInfo.BihPatient_VO.m_strMedicCode;
            m_objViewer.m_txtIDCard.Text = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
            m_objViewer.m_txtJYDJH.Text = m_objViewer.ucPatientInfo.BihPatient_VO.m_strJYDJH;
        }

        #region 发票分类

        /// <summary>
        /// Rebuilds the grid from the view, leaving out settled lines (pstatus_int "2"). It shows
        /// the total of the remaining lines in lblTotalSum and then refreshes the invoice category
        /// list.
        /// </summary>
        public void m_mthShowChargeItem(DataGridView p_dgvItem, DataView p_dvReulst)
        {
            // The grid is cleared before the empty check, so an empty view leaves an empty grid
            // and a blank total.
            p_dgvItem.Rows.Clear();
            m_objViewer.Cursor = Cursors.WaitCursor;
            int p_iCount = p_dvReulst.Count;
            if (p_iCount == 0)
            {
                m_objViewer.lblTotalSum.Text = "";
                m_objViewer.Cursor = Cursors.Default;
                return;
            }
            decimal dclItemSum = 0;
            if (p_iCount > 0)
            {
                DataRow _row = null;
                string _strBillStatus = "";
                // Counts only the rows that are added, so the sequence column has no gaps where
                // settled rows were skipped.
                int _iCnt = 1;
                for (int i = 0; i < p_iCount; i++)
                {
                    _row = p_dvReulst[i].Row;
                    _strBillStatus = _row["pstatus_int"].ToString();
                    if (_strBillStatus == "2")
                    {
                        //已结费用不显示
                        continue;
                    }
                    // Cells are filled by position, so the order of indexes 0 to 23 must match the
                    // column order of the grid. The upload builders later read those columns by
                    // name.
                    string[] _strChargeDetial = new string[24];
                    string _strChargeCode = _row["orderno_int"].ToString().Trim();
                    // The display date keeps only the day; the builders parse it back and send it
                    // as yyyyMMdd.
                    string _strBeginDate = Convert.ToDateTime(_row["chargeactive_dat"].ToString()).ToString("yyyy-MM-dd");
                    string _strChargeItemID = _row["chargeitemid_chr"].ToString().Trim();
                    string _strUnitPrice = _row["unitprice_dec"].ToString().Trim();
                    string _strStatus = _row["pstatus_int"].ToString();
                    decimal p_decNum = clsCommon.ConvertObjToDecimal(_row["amount_dec"]);
                    decimal _decTotalMoney = 0;
                    decimal _decPriceMoney = 0;
                    decimal _dclMoney = 0;
                    if (_strStatus == "2")
                    {
                        _decTotalMoney = clsCommon.ConvertObjToDecimal(_row["totalmoney_dec"]);
                        _decPriceMoney = _decTotalMoney;
                        _dclMoney = _decTotalMoney - clsCommon.ConvertObjToDecimal(_row["acctmoney_dec"]);
                    }
                    else
                    {
                        // For unsettled lines the amount is price times quantity, and the self-pay
                        // part is that amount times precent_dec / 100. For example, 12.50 × 4 =
                        // 50.00, and at 20 the self-pay part is 10.00.
                        _decTotalMoney = clsCommon.ConvertObjToDecimal(_row["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(_row["amount_dec"]);
                        _decPriceMoney = _decTotalMoney;
                        _dclMoney = _decTotalMoney * clsCommon.ConvertObjToDecimal(_row["precent_dec"]) / 100;
                    }
                    _strChargeDetial[0] = "F";
                    _strChargeDetial[1] = _iCnt.ToString();
                    _strChargeDetial[2] = _strChargeCode; //费用代码
                    _strChargeDetial[3] = _row["ipinvoname"].ToString().Trim();
                    _strChargeDetial[4] = _row["ybcode"].ToString();//医保项目编码   (固定项目编码)  
                    _strChargeDetial[5] = _row["chargeitemname_chr"].ToString().Trim();//费用名称
                    _strChargeDetial[6] = _row["spec_vchr"].ToString();//规格
                    _strChargeDetial[7] = "";  //剂型
                    _strChargeDetial[8] = p_decNum.ToString(); //数量
                    _strChargeDetial[9] = _row["UNIT_VCHR"].ToString(); //单位
                    _strChargeDetial[10] = _strUnitPrice;  //单价
                    // orderexectype_int "4" marks the line as part of a group in cell 11.
                    if (_row["orderexectype_int"].ToString() == "4")
                    {
                        _strChargeDetial[11] = "1";     //组套  -标识
                    }
                    else
                    {
                        _strChargeDetial[11] = "0";
                    }
                    // Shown with two decimals; the builders read this cell back with
                    // Convert.ToDecimal.
                    _strChargeDetial[12] = _decPriceMoney.ToString("0.00");  //总金额
                    _strChargeDetial[13] = _strBeginDate; //计费日期
                    _strChargeDetial[14] = _row["precent_dec"].ToString(); //自理比例
                    // A zero or negative self-pay amount leaves the cell empty rather than showing
                    // 0.00.
                    _strChargeDetial[15] = _dclMoney > 0 ? _dclMoney.ToString("0.00") : "";
                    string _strStatus1 = "";
                    // Any status other than 0, 1 or 2 leaves the status text empty.
                    if (_strStatus == "0")
                    {
                        _strStatus1 = "待确认";
                    }
                    else if (_strStatus == "1")
                    {
                        _strStatus1 = "未结";
                    }
                    else if (_strStatus == "2")
                    {
                        _strStatus1 = "已结";
                    }
                    _strChargeDetial[16] = _strStatus1;  //状态
                    _strChargeDetial[17] = _row["mediitemtype_int"].ToString(); //类别
                    _strChargeDetial[18] = _row["pchargeid_chr"].ToString(); //费用流水号
                    _strChargeDetial[19] = _row["pchargeidorg_chr"].ToString();//原始费用流水号
                    _strChargeDetial[20] = _strStatus;  //结算状态
                    // The builders skip any row whose sendFlag cell reads "已上传", which is the text
                    // written here when sendflag_int is not "0".
                    if (_row["sendflag_int"].ToString() == "0")
                    {
                        _strChargeDetial[21] = "未上传";
                    } //上传标志
                    else
                    {
                        _strChargeDetial[21] = "已上传";
                    }
                    _strChargeDetial[22] = _row["chargeitemid_chr"].ToString(); //费用ID   

                    _strChargeDetial[23] = _row["itemopcode_chr"].ToString(); //项目编码18                   

                    // The footer total adds the stored totalmoney_dec of the shown rows, not the
                    // computed price × quantity that appears in cell 12.
                    dclItemSum += Convert.ToDecimal(_row["totalmoney_dec"].ToString());

                    p_dgvItem.Rows.Add(_strChargeDetial);

                    _iCnt = _iCnt + 1;
                }
                m_objViewer.lblTotalSum.Text = dclItemSum.ToString();
                // Row colouring runs after all rows are added, so it sees the finished grid.
                clsIpdPublic.m_mthSetRowColor(p_dgvItem);

                // Given the whole view, including settled rows, because the category sums do not
                // depend on the grid.
                this.m_mthGetInvoiceType(m_objViewer.lvInvoiceCat, p_dvReulst);
            }
            m_objViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sums price × quantity per invoice category and shows one tile for each category whose
        /// sum is not zero. The list is only rebuilt when the category query returns rows.
        /// </summary>
        public void m_mthGetInvoiceType(ListView p_lsvItem, DataView p_dvView)
        {
            DataTable p_dtReslt = new DataTable();
            // If the query fails or returns no categories, the list view keeps the items it had
            // before.
            long _lngRes = this.objSvc.m_lngGetChargeItemCat(4, ref p_dtReslt);
            if (_lngRes > 0 && p_dtReslt.Rows.Count > 0)
            {
                //发票分类数组
                ArrayList _list = new ArrayList();
                // Each category filter replaces the caller's filter rather than combining with it.
                // The sums therefore cover every row of the table in that category, settled rows
                // included.
                string _strOldFilter = p_dvView.RowFilter;
                for (int i = 0; i < p_dtReslt.Rows.Count; i++)
                {
                    //发票ID
                    string _strID = p_dtReslt.Rows[i]["typeid_chr"].ToString().Trim();
                    //按发票归集费用
                    decimal _sum = 0;
                    // The caller's own filter is put back once every category has been summed.
                    p_dvView.RowFilter = "invcateid_chr = '" + _strID + "'";
                    foreach (DataRowView _row in p_dvView)
                    {
                        // Each line is rounded to two decimals before it is added. For example,
                        // 3.335 × 1 adds 3.34, or 3.33 if clsCommon.Round rounds half to even.
                        _sum += clsCommon.Round(clsCommon.ConvertObjToDecimal(_row["unitprice_dec"]) * clsCommon.ConvertObjToDecimal(_row["amount_dec"]), 2);
                    }
                    // Categories that total exactly zero are left out of the list, including ones
                    // whose charges and refunds cancel out.
                    if (_sum == 0) continue;
                    //写入对象
                    clsInvoiceCat_VO _oblCat = new clsInvoiceCat_VO();
                    _oblCat.CatID = _strID;
                    _oblCat.CatName = p_dtReslt.Rows[i]["typename_vchr"].ToString().Trim();
                    _oblCat.CatSum = _sum;
                    _list.Add(_oblCat);
                }
                // Restored before the list view is touched, so the grid's source view is left as
                // the caller set it.
                p_dvView.RowFilter = _strOldFilter;
                //显示
                p_lsvItem.Items.Clear();
                for (int c = 0; c < _list.Count; c++)
                {
                    clsInvoiceCat_VO _obl = (clsInvoiceCat_VO)_list[c];
                    ListViewItem _item = new ListViewItem();
                    // Name and sum on two lines of the tile, with the sum fixed at two decimals.
                    _item.Text = _obl.CatName + "\r\n" + _obl.CatSum.ToString("0.00");
                    _item.ImageIndex = 11;
                    // The tile keeps its clsInvoiceCat_VO so handlers can read the category ID and
                    // sum back from the item.
                    _item.Tag = _obl;
                    p_lsvItem.Items.Add(_item);
                }
            }
        }

        #endregion

        #region  入院登记、费用上传、医保结算

        /// <summary>
        /// 医保入院登记
        /// </summary>
        public void m_mthRegister()
        {
            // Register, upload and cancel all act only for city "015"; for any other value they
            // return without a message.
            string _strCity = m_objViewer.m_strYBCity;

            if (_strCity == "015")
            {
                // Built from the patient loaded in ucPatientInfo, so a patient must be selected
                // before this is called.
                clsBihPatient_VO _obl = m_objViewer.ucPatientInfo.BihPatient_VO;

                //构建参数
                clsInsRegister_VO _oblInfo = new clsInsRegister_VO();
                _oblInfo.m_strMZLSH = _obl.m_strJYDJH; //门诊流水号
                // Convert.ToDateTime throws if the admission date is not a parsable date.
                _oblInfo.m_datInHjalririaDate = Convert.ToDateTime(_obl.InHjalririaDate); 
                _oblInfo.m_strPatientCardNO = _obl.Zyh; //病人卡号
                _oblInfo.m_strAreaName = _obl.AreaName; //病人病区
                _oblInfo.m_strDoctorName = _obl.DoctorName; //医生姓名
                _oblInfo.m_strBedID = _obl.BedNO; //床位号
                _oblInfo.m_strInDiagnosis = _obl.InDiagnos; //入院诊断
                _oblInfo.m_strOperName = m_objViewer.LoginInfo.m_strEmpName;
                _oblInfo.m_strBZ1 = _obl.Name; //病人姓名
                // Both m_strMZLSH and m_strGHLSH come from the JYDJH number: the first from the
                // patient object, the second from the text box the user can edit.
                _oblInfo.m_strGHLSH = m_objViewer.m_txtJYDJH.Text.Trim();
                _oblInfo.m_strRegisterID = _obl.RegisterID;
  
                clsInsPatient_VO _oblUser = new clsInsPatient_VO();
                _oblUser.m_strYBNO = m_objViewer.m_txtMedicCode.Text.Trim(); //医保基本信息_ID
                
                // Pay type, patient (by YB number) and admission details go to the interface
                // initialised in m_mthInit.
                m_objViewer.objInsInterface_Gxjs.m_lngInsRegister(_strCity, m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID, _oblUser, _oblInfo, 2);
            }
        }

        /// <summary>
        /// 上传费用
        /// </summary>
        public void m_mthUpLoad()
        {
            // Picks a detail builder from the patient's pay type, sends the unsent grid lines, and
            // on success reloads the patient and redraws the grid.
            string _strCity = m_objViewer.m_strYBCity;

            if (_strCity == "015")
            {
                //费用明细
                m_lstPchargeIdArr = new List<string>();
                string p_strPayType = m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID;

                // Lists are tested in this order, so a pay type ID found in more than one list
                // uses the first matching branch.
                if (m_lstxaybint.Contains(p_strPayType))
                {
                    m_mthSetoutCharge_gljsXayb(m_objViewer.m_gdvChargeDetail, out m_lstUploadItem);
                }
                else if (m_lstxanhint.Contains(p_strPayType))
                {
                    m_mthSetoutCharge_gljsXanhint(m_objViewer.m_gdvChargeDetail, out m_lstUploadItem);
                }
                ///彰州职工医疗保险26
                else if (m_lstczzgylbx.Contains(p_strPayType))
                {
                    // This pay type list uses the same builder as the first branch.
                    m_mthSetoutCharge_gljsXayb(m_objViewer.m_gdvChargeDetail, out m_lstUploadItem);
                }
                else if (m_lstxnhcom.Contains(p_strPayType))
                {
                    m_mthSetoutCharge_gljsXanhint(m_objViewer.m_gdvChargeDetail, out m_lstUploadItem);
                }
                else
                {
                    // A pay type in none of the four lists stops here, before anything is sent.
                    MessageBox.Show("病人身份不符,不能上传费用!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                bool _blnSucceed = false;
                // Whether the upload worked is reported only through the ref flag; when it is
                // false the grid and radio buttons stay as they were.
                m_objViewer.objInsInterface_Gxjs.m_mthInsUploadDetail(_strCity, p_strPayType, m_lstUploadItem, 2, ref _blnSucceed);



                if (_blnSucceed)
                {
                    m_lstPchargeIdArr = null;
                    // The patient's record is fetched again before the redraw, so the grid is
                    // built from the refreshed day-account table.
                    m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID);
                    //显示费用
                    m_mthShowChargeItem(m_objViewer.m_gdvChargeDetail, m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView);
                    // Selects the "sent" filter option after a successful upload.
                    m_objViewer.rdoAll.Checked = false;
                    m_objViewer.rdoNoSend.Checked = false;
                    m_objViewer.rdoSend.Checked = true;
                }
            }
        }

        /// <summary>
        /// 医保取消结算
        /// </summary>
        public void m_mthYBRefundment()
        {
            //医保城市 > "015"
            string _strCity = m_objViewer.m_strYBCity;

            if (_strCity == "015")
                
            {
                // The empty branches only check membership: a pay type in any of the four lists
                // goes on to the cancel call, and any other gets the message and returns.
                m_lstPchargeIdArr = new List<string>();
                string p_strPayType = m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID;
                if (m_lstxaybint.Contains(p_strPayType))
                {
                }
                else if (m_lstxanhint.Contains(p_strPayType))
                {
                }
                else if (m_lstczzgylbx.Contains(p_strPayType))
                {
                }
                else if (m_lstxnhcom.Contains(p_strPayType))
                {
                }
                else
                {
                    MessageBox.Show("病人身份不符,不能取消结算!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //构建参数
                clsInsChargeCancel_VO _oblInfo = new clsInsChargeCancel_VO();
                // The cancel request carries only the JYDJH number of the loaded patient.
                _oblInfo.m_strChargeNO = m_objViewer.ucPatientInfo.BihPatient_VO.m_strJYDJH; //门诊流水号
                m_objViewer.objInsInterface_Gxjs.m_lngInsChargeCancel(_strCity, p_strPayType, _oblInfo, 2);
            }
        }
        #region 新安 婴儿

        /// <summary>
        /// 上传费用
        /// </summary>
        /// <param name="p_dgvDate"></param>
        /// <param name="p_lstUploadItem"></param>
        public void m_mthSetoutCharge_gljsXayb(DataGridView p_dgvDate, out List<clsYBChargeDetail_VO> p_lstUploadItem)
        {
            // Makes one clsYBChargeDetail_VO per unsent grid row. Patient-level values (JYDJH,
            // doctor, department) and the operator name repeat on every detail. This builder
            // leaves the item type empty and takes the YB item code from the "itemopcode" column.
            p_lstUploadItem = new List<clsYBChargeDetail_VO>();
            clsYBChargeDetail_VO _oblDetail = null;
            int _iCount = p_dgvDate.RowCount;
            clsBihPatient_VO _oblPatient = this.m_objViewer.ucPatientInfo.BihPatient_VO;
            DataGridViewRow _oblRow = null;
            string _strSendflag = "";


            // Rows are read by column name, so the grid must have every named column. A null cell
            // value would throw at ToString.
            for (int i = 0; i < _iCount; i++)
            {
                _oblRow = p_dgvDate.Rows[i];

                _oblDetail = new clsYBChargeDetail_VO();

                // Skipping rows already marked as sent keeps them from being uploaded twice when
                // the upload is repeated.
                _strSendflag = _oblRow.Cells["sendFlag"].Value.ToString();
                if (_strSendflag == "已上传")
                {
                    continue;
                }
                _oblDetail.m_strJYDJH = _oblPatient.m_strJYDJH;//门诊流水号
                _oblDetail.m_strHjalririaCode = m_strHosCode;//单位编码
                _oblDetail.m_strPchargeId = _oblRow.Cells["hosSerial"].Value.ToString();//项目流水号
                // Re-parses the yyyy-MM-dd display date and sends it without separators as
                // yyyyMMdd.
                _oblDetail.m_strChargeActiveDate = Convert.ToDateTime(_oblRow.Cells["begindate"].Value).ToString("yyyyMMdd");
                //发药日期
                _oblDetail.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;//结算员          
                _oblDetail.m_strItemCode = _oblRow.Cells["ChargeItem"].Value.ToString();//项目编码
                _oblDetail.m_strItemName = _oblRow.Cells["itemname"].Value.ToString();//项目名称
                _oblDetail.m_strSpec = _oblRow.Cells["standard"].Value.ToString();//规格
                _oblDetail.m_strUnit = _oblRow.Cells["unit"].Value.ToString();//单位
                // Price, quantity and amount are parsed from the cell text; a blank or non-numeric
                // cell throws a FormatException.
                _oblDetail.m_dclUnitPrice = Convert.ToDecimal(_oblRow.Cells["price"].Value);//单价
                _oblDetail.m_dclAmount = Convert.ToDecimal(_oblRow.Cells["nums"].Value);//数量
                _oblDetail.m_dclTotalMny = Convert.ToDecimal(_oblRow.Cells["money"].Value);//金额
                _oblDetail.m_strCareDoctorName = _oblPatient.DoctorName;//医生名称
                _oblDetail.m_strDeptName = _oblPatient.m_strCurrentDeptName;//科室名称
                _oblDetail.m_strItemType = "";
                _oblDetail.m_strYBItemFlag = "";
                // Sent as the YB item code by this builder, where the other builders read the
                // "itemcode" column.
                _oblDetail.m_strYBItemCode = _oblRow.Cells["itemopcode"].Value.ToString();//医保项目编码
                p_lstUploadItem.Add(_oblDetail);
            }
        }
        #endregion

        #region  新安 危重病人

        /// <summary>
        /// 上传费用
        /// </summary>
        /// <param name="p_dgvDate"></param>
        /// <param name="p_lstUploadItem"></param>
        public void m_mthSetoutCharge_gljsXanhint(DataGridView p_dgvDate, out List<clsYBChargeDetail_VO> p_lstUploadItem)
        {
            // Same row loop and skip rule as m_mthSetoutCharge_gljsXayb. The differences are that
            // it copies the "itemType" column into m_strItemType and takes the YB item code from
            // the "itemcode" column.
            p_lstUploadItem = new List<clsYBChargeDetail_VO>();
            clsYBChargeDetail_VO _oblDetail = null;
            int _iCount = p_dgvDate.RowCount;
            clsBihPatient_VO _oblPatient = this.m_objViewer.ucPatientInfo.BihPatient_VO;
            DataGridViewRow _oblRow = null;
            string _strSendflag = "";


            for (int i = 0; i < _iCount; i++)
            {
                _oblRow = p_dgvDate.Rows[i];

                _oblDetail = new clsYBChargeDetail_VO();

                _strSendflag = _oblRow.Cells["sendFlag"].Value.ToString();
                if (_strSendflag == "已上传")
                {
                    continue;
                }

                _oblDetail.m_strJYDJH = _oblPatient.m_strJYDJH;//门诊流水号
                _oblDetail.m_strHjalririaCode = m_strHosCode;//单位编码
                _oblDetail.m_strPchargeId = _oblRow.Cells["hosSerial"].Value.ToString();//项目流水号
                _oblDetail.m_strChargeActiveDate = Convert.ToDateTime(_oblRow.Cells["begindate"].Value).ToString("yyyyMMdd");
                                         //发药日期
                _oblDetail.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;//结算员          
                _oblDetail.m_strItemCode = _oblRow.Cells["ChargeItem"].Value.ToString();//项目编码
                _oblDetail.m_strItemName = _oblRow.Cells["itemname"].Value.ToString();//项目名称
                _oblDetail.m_strSpec = _oblRow.Cells["standard"].Value.ToString();//规格
                _oblDetail.m_strUnit = _oblRow.Cells["unit"].Value.ToString();//单位
                _oblDetail.m_dclUnitPrice = Convert.ToDecimal(_oblRow.Cells["price"].Value);//单价
                _oblDetail.m_dclAmount = Convert.ToDecimal(_oblRow.Cells["nums"].Value);//数量
                _oblDetail.m_dclTotalMny = Convert.ToDecimal(_oblRow.Cells["money"].Value);//金额
                _oblDetail.m_strCareDoctorName = _oblPatient.DoctorName;//医生名称
                _oblDetail.m_strDeptName = _oblPatient.m_strCurrentDeptName;//科室名称
                _oblDetail.m_strItemType = _oblRow.Cells["itemType"].Value.ToString();
                _oblDetail.m_strYBItemFlag = "";
                _oblDetail.m_strYBItemCode = _oblRow.Cells["itemcode"].Value.ToString();//医保项目编码
                p_lstUploadItem.Add(_oblDetail);
                
            }
        }

        #endregion

        #region 新安 新农合

        /// <summary>
        /// 上传费用
        /// </summary>
        /// <param name="p_dgvDate"></param>
        /// <param name="p_lstUploadItem"></param>
        public void m_mthSetoutCharge_gljsXahcom(DataGridView p_dgvDate, out List<clsYBChargeDetail_VO> p_lstUploadItem)
        {
            // Builds the same detail list as m_mthSetoutCharge_gljsXanhint, field for field.
            p_lstUploadItem = new List<clsYBChargeDetail_VO>();
            clsYBChargeDetail_VO _oblDetail = null;
            int _iCount = p_dgvDate.RowCount;
            clsBihPatient_VO _oblPatient = this.m_objViewer.ucPatientInfo.BihPatient_VO;
            DataGridViewRow _oblRow = null;
            string _strSendflag = "";


            for (int i = 0; i < _iCount; i++)
            {
                _oblRow = p_dgvDate.Rows[i];

                _oblDetail = new clsYBChargeDetail_VO();

                _strSendflag = _oblRow.Cells["sendFlag"].Value.ToString();
                if (_strSendflag == "已上传")
                {
                    continue;
                }

                _oblDetail.m_strJYDJH = _oblPatient.m_strJYDJH;//门诊流水号
                _oblDetail.m_strHjalririaCode = m_strHosCode;//单位编码
                _oblDetail.m_strPchargeId = _oblRow.Cells["hosSerial"].Value.ToString();//项目流水号
                _oblDetail.m_strChargeActiveDate = Convert.ToDateTime(_oblRow.Cells["begindate"].Value).ToString("yyyyMMdd");
                                         //发药日期
                _oblDetail.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;//结算员          
                _oblDetail.m_strItemCode = _oblRow.Cells["ChargeItem"].Value.ToString();//项目编码
                _oblDetail.m_strItemName = _oblRow.Cells["itemname"].Value.ToString();//项目名称
                _oblDetail.m_strSpec = _oblRow.Cells["standard"].Value.ToString();//规格
                _oblDetail.m_strUnit = _oblRow.Cells["unit"].Value.ToString();//单位
                _oblDetail.m_dclUnitPrice = Convert.ToDecimal(_oblRow.Cells["price"].Value);//单价
                _oblDetail.m_dclAmount = Convert.ToDecimal(_oblRow.Cells["nums"].Value);//数量
                _oblDetail.m_dclTotalMny = Convert.ToDecimal(_oblRow.Cells["money"].Value);//金额
                _oblDetail.m_strCareDoctorName = _oblPatient.DoctorName;//医生名称
                _oblDetail.m_strDeptName = _oblPatient.m_strCurrentDeptName;//科室名称
                _oblDetail.m_strItemType = _oblRow.Cells["itemType"].Value.ToString();
                _oblDetail.m_strYBItemFlag = "";
                _oblDetail.m_strYBItemCode = _oblRow.Cells["itemcode"].Value.ToString();//医保项目编码
                p_lstUploadItem.Add(_oblDetail);

            }
        }

        #endregion

        #region 彰州职工医疗保险，并且生成上传文本

        /// <summary>
        /// 上传费用
        /// </summary>
        public void m_mthSetoutCharge_glyxy(DataGridView p_dgvDate, out List<clsYBChargeDetail_VO> p_lstUploadItem)
        {
            // Same row loop and skip rule as the other builders. It also sends the patient's
            // medical code as m_strZalranexCode and an item index cut from the hospital serial.
            p_lstUploadItem = new List<clsYBChargeDetail_VO>();
            clsYBChargeDetail_VO _oblDetail = null;
            int _iCount = p_dgvDate.RowCount;
            clsBihPatient_VO _oblPatient = this.m_objViewer.ucPatientInfo.BihPatient_VO;
            DataGridViewRow _oblRow = null;     
            string _strSendflag = "";  

            for (int i = 0; i < _iCount; i++)
            {
                _oblRow = p_dgvDate.Rows[i];

                _oblDetail = new clsYBChargeDetail_VO();
                
                _strSendflag = _oblRow.Cells["sendFlag"].Value.ToString();
                if (_strSendflag == "已上传")
                {
                    continue;
                }

                _oblDetail.m_strJYDJH = _oblPatient.m_strJYDJH;//门诊流水号
                _oblDetail.m_strHjalririaCode = m_strHosCode;//单位编码
                // Only this builder sends the patient's zalranex code and an item index.
                _oblDetail.m_strZalranexCode = _oblPatient.m_strMedicCode;//医保编码
                // Keeps everything after the first 12 characters of the serial. A 16-character
                // serial gives its last 4 characters, and a serial shorter than 12 characters
                // makes Substring throw.
                _oblDetail.m_strItemIndex = _oblRow.Cells["hosSerial"].Value.ToString().Substring(12);
                _oblDetail.m_strPchargeId = _oblRow.Cells["hosSerial"].Value.ToString();//项目流水号
                _oblDetail.m_strChargeActiveDate = Convert.ToDateTime(_oblRow.Cells["begindate"].Value).ToString("yyyyMMdd");
                                         //发药日期
                _oblDetail.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;//结算员          
                _oblDetail.m_strItemCode = _oblRow.Cells["ChargeItem"].Value.ToString();//项目编码
                _oblDetail.m_strItemName = _oblRow.Cells["itemname"].Value.ToString();//项目名称
                _oblDetail.m_strSpec = _oblRow.Cells["standard"].Value.ToString();//规格
                _oblDetail.m_strUnit = _oblRow.Cells["unit"].Value.ToString();//单位
                _oblDetail.m_dclUnitPrice = Convert.ToDecimal(_oblRow.Cells["price"].Value);//单价
                _oblDetail.m_dclAmount = Convert.ToDecimal(_oblRow.Cells["nums"].Value);//数量
                _oblDetail.m_dclTotalMny = Convert.ToDecimal(_oblRow.Cells["money"].Value);//金额
                _oblDetail.m_strCareDoctorName = _oblPatient.DoctorName;//医生名称
                _oblDetail.m_strDeptName = _oblPatient.m_strCurrentDeptName;//科室名称
                _oblDetail.m_strItemType = "";
                _oblDetail.m_strYBItemFlag = "";
                _oblDetail.m_strYBItemCode = _oblRow.Cells["itemcode"].Value.ToString();//医保项目编码
                p_lstUploadItem.Add(_oblDetail);
            }
        }

        public void m_mthExportToText_glyxy(List<clsYBChargeDetail_VO> p_lstUploadItem)
        {
        }

        /// <summary>
        /// Writes one line of text and returns 1, or returns 0 after showing a message when an
        /// IOException occurs. Other exception types reach the caller after the writer is closed.
        /// </summary>
        public long m_lngWriteText(string p_strFileName, string p_strText)
        {
            long _lngRes = 0;
            StreamWriter _streamWriter = null;
            try
            {
                FileInfo _fileInfo = new FileInfo(p_strFileName);
                if (_fileInfo.Exists)
                {
                    //检查文件大小>=2MB则重新开始
                    if (_fileInfo.Length >= 2000000)
                    {
                        // Files of 2,000,000 bytes or more are overwritten instead of appended to,
                        // which caps how large the file grows between writes.
                        _streamWriter = new StreamWriter(p_strFileName, false, System.Text.Encoding.Unicode);
                    }
                    else
                    {
                        // Appends to the smaller file, using UTF-16 encoding as every branch here
                        // does.
                        _streamWriter = new StreamWriter(p_strFileName, true, System.Text.Encoding.Unicode);
                    }
                }
                else //文件不存在
                {
                    //建立临时上传文件夹
                    if (!Directory.Exists(_fileInfo.DirectoryName))
                    {
                        // A missing folder is created first so the new file can be opened in it.
                        Directory.CreateDirectory(_fileInfo.DirectoryName);
                    }
                    _streamWriter = new StreamWriter(p_strFileName, false, System.Text.Encoding.Unicode);
                }
                // WriteLine adds a line break, so each call leaves one record per line.
                _streamWriter.WriteLine(p_strText);
                _lngRes = 1;
                _fileInfo = null;
                return _lngRes;
            }
            catch (IOException _e)
            {
                // The error is shown here and the caller receives 0, so callers must check the
                // return value instead of catching the exception.
                MessageBox.Show("生成费用失败:" + _e.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            finally
            {
                // The finally block closes the writer on both the success and the error path, so
                // the file is not left open.
                if (_streamWriter != null)
                {
                    _streamWriter.Close();
                    _streamWriter.Dispose();
                }
                _streamWriter = null;
            }
        }
        #endregion

        #endregion

        #endregion        
    }
}
