/*
 * Builds and manages the charge lines sent to a work-injury insurance interface for one inpatient,
 * and drives an already-open charge-detail form. Once Set_GUI_Apperance binds the form,
 * m_mthInitForm looks up the patient's registration and merges each charge row with the rows
 * linked to it. It then drops excluded and zero-sum lines and shows the rest through
 * m_mthBuidDate. The registration number kept in m_strJYDJH is shared state: m_blReceiveData
 * downloads the settlement result with it, m_mthInitReceiveData shows that result in a second
 * dialog, and m_mthDeleteYbDate deletes by it. m_mthGetYbDate, m_mthSelectYBDate and
 * m_lngSendYbDate reload, filter and resend uploaded lines according to their DRBZ and BZ3 codes,
 * and m_blManageIdentity checks an ID card number's shape and embedded birth date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using Microsoft.Win32;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.ValueObject;


namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 费用明细
    /// </summary>
    public class clsCtl_InsChargeDetail : clsController_Base
    {
        /// <summary>
        /// 费用明细控件
        /// </summary>
        private frmYBChargeDetail m_objViewer;

        /// <summary>
        /// 工伤保险服务类
        /// </summary>
        private clsDcl_InsGZYB objDomain;

        /// <summary>
        /// 工伤保险公共服务类
        /// </summary>
        private clsInsGZYBPublic objPublic;

        /// <summary>
        /// 自付发票
        /// </summary>
        private List<string> lstZFInvoiceArr;

        /// <summary>
        /// 医保Vo
        /// </summary>
        private clsYBCharge_VO objYBChargeVo;



        /// <summary>
        /// Background for alternate grid rows. Each grid-filling method applies it when the
        /// one-based item number is even, so the 2nd, 4th, 6th… items are shaded.
        /// </summary>
        private Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// 初始化工伤费用明细
        /// </summary>
        public clsCtl_InsChargeDetail()
        {
            // Both service objects exist from construction, but the form reference does not exist
            // until Set_GUI_Apperance runs, and almost every method below reads it.
            objPublic = new clsInsGZYBPublic();
            objDomain = new clsDcl_InsGZYB();
        }


        /// <summary>
        /// Charge item id loaded by m_mthInitForm from system parameter "0016". A merged row whose
        /// chargeitemid_chr equals it is not uploaded. It stays empty until m_mthInitForm runs.
        /// </summary>
        public string RoundingCode = "";

        /// <summary>
        /// 交易登记号
        /// </summary>
        internal string m_strJYDJH = "";


        /// <summary>
        /// 设置GUI外观
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">界面</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base call runs first, and the form is then kept for all later methods. Passing a
            // form that is not a frmYBChargeDetail throws InvalidCastException at the cast.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmYBChargeDetail)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化工伤费用明细界面
        /// </summary>
        public void m_mthInitForm()
        {
            // Invoice category ids read from system parameter "3037" and split on ';'. Any charge
            // row whose invcateid_chr is in this list is left out of the upload entirely.
            lstZFInvoiceArr = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3037", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            //处方金额尾数上传费用编码
            RoundingCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The upload list starts empty. It reaches the form and the grid only if at least one
            // line survives the filters below.
            List<clsGZYB_VO> lstYBChargeItemVoArr = new List<clsGZYB_VO>();
            // Stays null when the ID card is empty or the lookup fails. Lines are then built with
            // an empty JYDJH, and the registration header fields are not filled.
            clsInsGZYBRegister_VO objYBRegisterVo = null;

            //匹配的项目，合并费用
            Dictionary<int, int> dicEquable = new Dictionary<int, int>();

            // The registration lookup needs the ID card and the admission date as a short date
            // string. With no ID card it is skipped without any message.
            if (this.m_objViewer.m_objInsPatientVO.m_strIDCardNO != "")
            {
                //调查看工伤登记接口
                string strRYRQ = this.m_objViewer.m_objInsOutChargeVO.m_datInHjalririaDate.ToShortDateString();
                // The registration object comes back through the out parameter, and the return
                // value signals whether a registration was found.
                long lngRes = this.objPublic.m_lngGetRegisterInfo(m_objViewer.YBConnParm_VO.SQLParm, this.m_objViewer.m_objInsPatientVO.m_strIDCardNO, strRYRQ, out objYBRegisterVo);

                // A result of 0 only warns. Building the charge list continues without
                // registration data.
                if (lngRes == 0)
                {
                    MessageBox.Show("没有此病人医保就医登记信息，请核实！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Rows are matched against each other through pchargeid_chr and pchargeidorg_chr, so
            // the whole table is scanned once for every candidate row.
            int iCount = m_objViewer.ChargeDetail.Rows.Count;
            DataRow objTemp = null;
            DataRow objTempOrg = null;
            string strPchargeID = "";
            string CHARGEITEMID = "";
            decimal decTotalAmount = 0;
            decimal decToalPrice = 0;

            // A row becomes an upload line only if three conditions hold: its category is not
            // excluded, it has not already been merged into an earlier row, and it does not itself
            // point at another charge through pchargeidorg_chr.
            for (int i = 0; i < iCount; i++)
            {
                // A new line object is created per row even when the row is skipped. Only objects
                // that pass every check are added to the list.
                clsGZYB_VO objYbChargeItemVo = new clsGZYB_VO();
                objTemp = m_objViewer.ChargeDetail.Rows[i];
                strPchargeID = objTemp["pchargeid_chr"].ToString();
                CHARGEITEMID = objTemp["invcateid_chr"].ToString();
                //不为药品不为自费项目,并且不为冲销项
                if (!lstZFInvoiceArr.Contains(CHARGEITEMID) && !dicEquable.ContainsKey(i) && !(objTemp["pchargeidorg_chr"].ToString() != ""))
                {
                    // The merged amount and total start from this row. Each row's total is rounded
                    // to 2 places before being added, so the line amount is a sum of rounded row
                    // totals.
                    decTotalAmount = clsInsPublic.m_decConvertObjToDecimal(objTemp["amount_dec"]);
                    decToalPrice = clsInsPublic.Round(clsInsPublic.m_decConvertObjToDecimal(objTemp["unitprice_dec"]) * clsInsPublic.m_decConvertObjToDecimal(objTemp["amount_dec"]), 2);
                    
                    //寻找被匹配的项目
                    for (int j = 0; j < iCount; j++)
                    {
                        objTempOrg = m_objViewer.ChargeDetail.Rows[j];
                        // Any row whose trimmed pchargeidorg_chr equals this row's pchargeid_chr
                        // is folded in. Example: unit price 2.5 with amount 3, plus a linked row
                        // at 2.5 with amount -1, gives MCYL 2 and JE 7.50 + (-2.50) = 5.00.
                        if (objTempOrg["pchargeidorg_chr"].ToString().Trim() == strPchargeID)
                        {
                            decTotalAmount += clsInsPublic.m_decConvertObjToDecimal(objTempOrg["amount_dec"]);
                            decToalPrice += clsInsPublic.Round(clsInsPublic.m_decConvertObjToDecimal(objTempOrg["unitprice_dec"]) * clsInsPublic.m_decConvertObjToDecimal(objTempOrg["amount_dec"]), 2);
                            // Records that row j was merged into row i, so the outer loop skips j
                            // when it reaches it.
                            dicEquable.Add(j, i);
                        }
                    }
                    
                    #region 合并费用费用
                    //尾数费用后台不处理
                    if (decTotalAmount != 0 && this.RoundingCode != objTemp["chargeitemid_chr"].ToString())
                    {
                        // Lines get here only when the merged amount is nonzero and the item is
                        // not the RoundingCode item, so a charge fully cancelled by its linked
                        // rows is dropped. The first line built from a found registration also
                        // sets m_strJYDJH, which later download and delete calls use.
                        if (objYBRegisterVo != null)
                        {
                            objYbChargeItemVo.JYDJH = objYBRegisterVo.JYDJH;
                            m_strJYDJH = objYBRegisterVo.JYDJH;
                        }
                        else
                        {
                            objYbChargeItemVo.JYDJH = "";
                        }

                        // These header fields repeat on every line: hospital code from the
                        // connection settings, ID card, inpatient number, admission date and
                        // charge date. XMXH carries the row's pchargeid_chr.
                        objYbChargeItemVo.YYBH = this.m_objViewer.YBConnParm_VO.HospCode;
                        objYbChargeItemVo.GMSFHM = this.m_objViewer.m_objInsPatientVO.m_strIDCardNO;
                        objYbChargeItemVo.ZYH = this.m_objViewer.m_objInsPatientVO.m_strInPatientID;
                        objYbChargeItemVo.RYRQ = this.m_objViewer.m_objInsOutChargeVO.m_datInHjalririaDate.ToShortDateString();
                        objYbChargeItemVo.FYRQ = objTemp["chargeactive_dat"].ToString();
                        objYbChargeItemVo.XMXH = objTemp["pchargeid_chr"].ToString();

                        // The insurance code comes from the row's ybcode column, not from the
                        // hospital item code.
                        string strBillingCodeYB = objTemp["ybcode"].ToString();
                        // A missing insurance code stops the whole build. A message names the
                        // item, nothing is shown in the grid, and m_objYbVoArr is not replaced.
                        if (strBillingCodeYB == "")
                        {

                            MessageBox.Show("项目:" + objTemp["chargeitemname_chr"].ToString() + " 的医保编码为空,请处理后再上传费用!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }
                        objYbChargeItemVo.XMBH = strBillingCodeYB;
                        objYbChargeItemVo.XMMC = objTemp["chargeitemname_chr"].ToString();
                        // FLDM is always "0". JG is the unit price of the outer row only, while
                        // MCYL and JE are the merged amount and the merged total.
                        objYbChargeItemVo.FLDM = "0";
                        objYbChargeItemVo.YPGG = objTemp["spec_vchr"].ToString();
                        objYbChargeItemVo.YPJX = ""; //剂型
                        objYbChargeItemVo.JG = objTemp["unitprice_dec"].ToString();
                        // Amounts are sent as decimal strings, so a fully merged example line
                        // carries MCYL "2" and JE "5.00".
                        objYbChargeItemVo.MCYL = decTotalAmount.ToString();
                        objYbChargeItemVo.JE = decToalPrice.ToString();

                        //未传
                        objYbChargeItemVo.BZ1 = "";
                        objYbChargeItemVo.BZ2 = "";
                        objYbChargeItemVo.BZ3 = "";

                        //工伤接口所需
                        objYbChargeItemVo.DRBZ = "";
                        objYbChargeItemVo.YPLY = "";

                        lstYBChargeItemVoArr.Add(objYbChargeItemVo);

                    }
                    #endregion
                }
            }

            #region 上传费用
            // The cursor is reset on both paths. When nothing is left to upload, the patient
            // fields and the grid are left untouched.
            if (lstYBChargeItemVoArr.Count == 0)
            {
                this.m_objViewer.Cursor = Cursors.Default;
                return;
            }
            this.m_objViewer.Cursor = Cursors.Default;

            // Name, insurance card number and ID card come from the form's patient object, not
            // from the registration.
            this.m_objViewer.txtName.Text = this.m_objViewer.m_objInsPatientVO.m_strName;
            this.m_objViewer.txtInsureNo.Text = this.m_objViewer.m_objInsPatientVO.m_strPatientCardNO;
            this.m_objViewer.txtIDCard.Text = m_objViewer.m_objInsPatientVO.m_strIDCardNO;


            // This same list becomes the form's m_objYbVoArr, which m_lngSendYbDate and
            // m_mthSelectYBDate read later.
            this.m_objViewer.m_objYbVoArr = lstYBChargeItemVoArr;
            // m_mthBuidDate appends to the grid without clearing it first.
            m_mthBuidDate(objYBRegisterVo, lstYBChargeItemVoArr);
            #endregion
        }


        /// <summary>
        /// 添加费用数据显示明细
        /// </summary>
        /// <param name="p_objYBRegisterVo">工伤登记vo</param>
        /// <param name="p_objGZYBVoArr">工伤vo数组</param>
        private void m_mthBuidDate(clsInsGZYBRegister_VO p_objYBRegisterVo, List<clsGZYB_VO> p_objGZYBVoArr)
        {
            // Registration fields are filled only when a registration was found. The card number
            // is written again here, although m_mthInitForm already set it from the same source.
            if (p_objYBRegisterVo != null)
            {
                //显示登记信息
                this.m_objViewer.txtInsureNo.Text = this.m_objViewer.m_objInsPatientVO.m_strPatientCardNO;
                // XB codes "1", "2" and "9" each get a fixed label. Any other value, including
                // empty, shows 未知.
                if (p_objYBRegisterVo.XB == "1")
                    this.m_objViewer.txtSex.Text = "男";
                else if (p_objYBRegisterVo.XB == "2")
                    this.m_objViewer.txtSex.Text = "女";
                else if (p_objYBRegisterVo.XB == "9")
                    this.m_objViewer.txtSex.Text = "未说明";
                else
                    this.m_objViewer.txtSex.Text = "未知";
                this.m_objViewer.txtBirthDate.Text = p_objYBRegisterVo.CSRQ;
                this.m_objViewer.txtDeptName.Text = p_objYBRegisterVo.DWMC;
                this.m_objViewer.txtRegisterNO.Text = p_objYBRegisterVo.JYDJH;
            }

            // The loop appends one grid row per line in list order, so grid position follows the
            // upload order.
            int iCount = p_objGZYBVoArr.Count;
            clsGZYB_VO objYBChargeItemVo = null;
            decimal decTotalCost = 0;
            for (int i = 0; i < iCount; i++)
            {
                // This view uses nine columns. The reload and filter views use eleven, the last
                // two holding the BZ3 result text and the DRBZ state.
                String[] straAddRow = new String[9];
                objYBChargeItemVo = p_objGZYBVoArr[i];
                straAddRow[0] = (i + 1).ToString();
                straAddRow[1] = objYBChargeItemVo.XMBH; //项目编号 HOSPCHARGEITEMCODE
                straAddRow[2] = objYBChargeItemVo.XMMC; //项目名称 CHARGEITEMNAME
                straAddRow[3] = objYBChargeItemVo.YPGG; //规格 SPEC
                straAddRow[4] = objYBChargeItemVo.YPJX; //剂型 DOSEFORMNAME
                straAddRow[5] = objYBChargeItemVo.JG.ToString(); //单价 UNITPRICE
                straAddRow[6] = objYBChargeItemVo.MCYL.ToString(); //数量 AMOUNT
                straAddRow[7] = objYBChargeItemVo.JE.ToString(); //金额 TOTALCOST
                straAddRow[8] = objYBChargeItemVo.YPLY; //药品头字符串 YPEXPLAIN
                this.m_objViewer.m_gdvChargeDetail.Rows.Add(straAddRow);


                //把单数行设置为另一种颜色
                if (Math.IEEERemainder(Convert.ToDouble(i + 1), 2.0) == 0.0)
                {
                    // Uses i as the grid row index. That index is the new row's index only when
                    // the grid held no rows before the loop.
                    this.m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.BackColor = CustomBackColor;
                }
                // The total recomputes JG × MCYL rounded to 2 places, using the outer row's price
                // and the merged amount, instead of summing JE. In the example, 2.5 × 2 = 5.00
                // matches JE, but the two agree only while linked rows share the outer row's
                // price.
                decTotalCost = decTotalCost + clsInsPublic.Round(Convert.ToDecimal(objYBChargeItemVo.JG) * Convert.ToDecimal(objYBChargeItemVo.MCYL), 2);
            }

            // The count is the number of merged lines. The same total is shown as both the overall
            // sum and the insurance sum.
            this.m_objViewer.txtChargeSum.Text = p_objGZYBVoArr.Count.ToString();
            this.m_objViewer.txtTotalSum.Text = decTotalCost.ToString();
            this.m_objViewer.txtYbSum.Text = decTotalCost.ToString();
        }
        /// <summary>
        /// 初始化接受数据
        /// </summary>
        public void m_mthInitReceiveData()
        {
            // Needs a successful m_blReceiveData first, because objYBChargeVo is set only there.
            // If it is null, m_mthSetChargeData throws on its first property read. The dialog is
            // modal and blocks until closed.
            frmYBCharge_GZ objViewer = new frmYBCharge_GZ();
            this.m_mthSetChargeData(objViewer, this.objYBChargeVo);
            objViewer.ShowDialog();
        }

        /// <summary>
        /// 把医保接受的数据赋值到一般接受的界面
        /// </summary>
        /// <param name="p_frmViewer">一般接受界面</param>
        public void m_mthSetChargeData(frmYBCharge_GZ p_frmViewer ,clsYBCharge_VO p_objYBChargeVo)
        {
            // Copies the downloaded settlement amounts, already strings, into the dialog next to
            // patient fields taken from this controller's bound form. The dialog also keeps the
            // settlement object itself.
            p_frmViewer.m_objChargeVo = p_objYBChargeVo;
            p_frmViewer.txtTotalSum.Text = p_objYBChargeVo.ZYZJE;
            p_frmViewer.txtInPatientID.Text = this.m_objViewer.m_objInsPatientVO.m_strInPatientID;
            p_frmViewer.txtName.Text = this.m_objViewer.m_objInsPatientVO.m_strName;
            p_frmViewer.txtSex.Text = this.m_objViewer.m_objInsPatientVO.m_strSex;
            p_frmViewer.txtInCount.Text = this.m_objViewer.m_objInsOutChargeVO.InsuredZycs.ToString();
            p_frmViewer.txtSbSum.Text = p_objYBChargeVo.GRZFJE3;
            p_frmViewer.txtAcct.Text = p_objYBChargeVo.SBZFJE;
            p_frmViewer.txtHISSum.Text = p_objYBChargeVo.YYFDJE;
            p_frmViewer.txtZHZFJE.Text = p_objYBChargeVo.ZHZFJE;
            p_frmViewer.txtBFXMZFJE.Text = p_objYBChargeVo.BFXMZFJE;
            p_frmViewer.txtQFJE.Text = p_objYBChargeVo.QFJE;
            p_frmViewer.txtGRZFJE1.Text = p_objYBChargeVo.GRZFJE1;
            p_frmViewer.txtGRZFJE2.Text = p_objYBChargeVo.GRZFJE2;
            p_frmViewer.txtCXZFJE.Text = p_objYBChargeVo.CXZFJE;
        }
        /// <summary>
        /// 接受数据 2下载费用完成数据
        /// </summary>
        /// <returns></returns>
        public bool m_blReceiveData()
        {
            // Downloads the settlement result by m_strJYDJH, so the registration must first be
            // resolved by m_mthInitForm or m_mthGetRegisterInfo. Otherwise an empty string is
            // passed.
            clsYBCharge_VO objYBChargeVo = null;

            long lngRes = this.objPublic.m_lngReceiveData(this.m_objViewer.YBConnParm_VO.SQLParm, this.m_strJYDJH, out objYBChargeVo);
            // Only a result of exactly 1 with a non-null object counts as success. Any other
            // result leaves the stored settlement unchanged and returns false.
            if (lngRes != 0 && lngRes == 1 && objYBChargeVo != null)
            {
                if (objYBChargeVo.JSRQ == "")
                {
                    // An empty settlement date is filled with the current local date in yyyy-MM-dd
                    // form.
                    objYBChargeVo.JSRQ = DateTime.Now.ToString("yyyy-MM-dd");
                }
                // The same object is stored on the controller, where m_mthInitReceiveData reads
                // it, and on the form. It is then stamped with the registration number.
                this.objYBChargeVo = objYBChargeVo;
                this.m_objViewer.m_objChargeVo = objYBChargeVo;
                this.objYBChargeVo.JYDJH = m_strJYDJH;//将交易登记号赋值给中间表信息对象
                return true;
            }
            // False tells the caller that no settlement is available and that m_mthInitReceiveData
            // must not be called yet.
            return false;
        }

        /// <summary>
        /// 删除医保上传费用明细数据(工伤删除费用)
        /// </summary>
        /// <param name="p_strDSN">医保数据源</param>
        public void m_mthDeleteYbDate(string p_strDSN)
        {
            // Deletes by m_strJYDJH, not by a passed number. A return of 0 means nothing to
            // delete, 1 means success, and any other value is reported as failure.
            long lngRes = this.objPublic.m_lngDeleteYbData(p_strDSN, m_strJYDJH);
            if (lngRes == 0)
            {
                MessageBox.Show("没有可删除的数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (lngRes == 1)
            {
                MessageBox.Show("删除成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MessageBox.Show("删除失败,请重新操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 获取获得费用信息
        /// </summary>
        /// <param name="p_strDSN">医保数据源</param>
        /// <param name="p_strJYDJH">登记号</param>
        public void m_mthGetYbDate(string p_strDSN, string p_strJYDJH)
        {
            // Reloads uploaded lines for the registration number passed in, which may differ from
            // m_strJYDJH. The loaded list replaces the form's m_objYbVoArr.
            List<clsGZYB_VO> lstYBChargeItemVoArr = null;
            long lngRes = this.objPublic.m_lngGetYbData(p_strDSN, p_strJYDJH, out lstYBChargeItemVoArr);
            // Needs both a result of 1 and a non-empty list. Otherwise the grid is cleared and a
            // no-records message is shown.
            if (lngRes == 1 && lstYBChargeItemVoArr.Count > 0)
            {
                this.m_objViewer.m_objYbVoArr = lstYBChargeItemVoArr;
                // The upload button follows the first line's DRBZ alone: it is enabled when that
                // value is "1" and disabled otherwise.
                if (lstYBChargeItemVoArr[0].DRBZ == "1")
                {
                    this.m_objViewer.cmdUp.Enabled = true;
                }
                else
                {
                    this.m_objViewer.cmdUp.Enabled = false;
                }
                // Both result filters become available once lines are loaded.
                this.m_objViewer.rdbFail.Enabled = true;
                this.m_objViewer.rdbSuccess.Enabled = true;
                // A fresh code-to-text map is built on every call.
                Dictionary<string, string> dicDR = m_dicDRBZ();
                int iCount = lstYBChargeItemVoArr.Count;
                // The grid is cleared before rebuilding, unlike in m_mthBuidDate.
                this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
                clsGZYB_VO objYBChargeItemVo = null;
                string strDRName = "";

                for (int i = 0; i < iCount; i++)
                {
                    String[] straAddRow = new String[11];
                    objYBChargeItemVo = lstYBChargeItemVoArr[i];
                    straAddRow[0] = (i + 1).ToString();
                    straAddRow[1] = objYBChargeItemVo.XMBH; //项目编号 HOSPCHARGEITEMCODE
                    straAddRow[2] = objYBChargeItemVo.XMMC; //项目名称 CHARGEITEMNAME
                    straAddRow[3] = objYBChargeItemVo.YPGG; //规格 SPEC
                    straAddRow[4] = objYBChargeItemVo.YPJX; //剂型 DOSEFORMNAME
                    straAddRow[5] = objYBChargeItemVo.JG; //单价 UNITPRICE
                    straAddRow[6] = objYBChargeItemVo.MCYL; //数量 AMOUNT
                    straAddRow[7] = objYBChargeItemVo.JE; //金额 COST
                    straAddRow[8] = objYBChargeItemVo.YPLY; //药品头字符串 EXPLAIN
                    // Column 9 shows the text for the BZ3 code. Codes missing from the map,
                    // including empty, show 未处理.
                    if (dicDR.TryGetValue(objYBChargeItemVo.BZ3, out strDRName))
                    {
                        straAddRow[9] = strDRName;
                    }
                    else
                    {
                        straAddRow[9] = "未处理";
                    }
                    // Column 10 shows DRBZ "0", "1" or "2" as text. Any other value leaves the
                    // cell empty.
                    if (objYBChargeItemVo.DRBZ == "0")
                    {
                        straAddRow[10] = "未读入";
                    }
                    if (objYBChargeItemVo.DRBZ == "1")
                    {
                        straAddRow[10] = "成功";
                    }
                    if (objYBChargeItemVo.DRBZ == "2")
                    {
                        straAddRow[10] = "失败";
                    }
                    this.m_objViewer.m_gdvChargeDetail.Rows.Add(straAddRow);


                    //把单数行设置为另一种颜色
                    if (Math.IEEERemainder(Convert.ToDouble(i + 1), 2.0) == 0.0)
                    {
                        this.m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.BackColor = CustomBackColor;
                    }
                }

                // Returning here skips the no-records handling below.
                return;
            }

            this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
            MessageBox.Show("系统没有当前病人费用记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }


        /// <summary>
        /// 医保返回结果字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> m_dicDRBZ()
        {
            // Maps BZ3 result codes to display text. Both "00" and "00写入成功" map to 成功, and codes
            // without an entry, such as 15 to 20, show as 未处理 in callers.
            Dictionary<string, string> dicDR = new Dictionary<string, string>();
            dicDR.Add("0", "未处理");
            dicDR.Add("00写入成功", "成功");
            dicDR.Add("00", "成功");
            dicDR.Add("01", "项目序号为空");
            dicDR.Add("02", "项目编号为空");
            dicDR.Add("03", "项目名称为空");
            dicDR.Add("04", "费用发生时间为空");
            dicDR.Add("05", "费用发生日期小于登记日期");
            dicDR.Add("06", "项目无有效匹配信息");
            dicDR.Add("07", "项目存在多条匹配记录");
            dicDR.Add("08", "项目的匹配数据不完整");
            dicDR.Add("09", "项目类别错误，项目匹配数据的匹配类型为空值");
            dicDR.Add("10", "统计类别错误，项目匹配数据的统计类别为空值");
            dicDR.Add("11", "费用单价错误，费用单价为空或小于等于0");
            dicDR.Add("12", "费用数量错误，数量为空或等于0");
            dicDR.Add("13", "费用金额错误，金额为空或等于0");
            dicDR.Add("14", "费用金额错误，费用金额不等于费用单价×数量");
            dicDR.Add("21", "金额冲减错误，上传的负费用合计大于正费用合计");

            return dicDR;
        }




        /// <summary>
        /// 数据隔离后重新刷新Grid里的数据
        /// </summary>
        /// <param name="p_strType">0为全部 1成功 2失败</param>
        public void m_mthSelectYBDate(string p_strType)
        {
            // Rebuilds the grid from m_objYbVoArr, which must be non-empty because index 0 is
            // read. The first line's DRBZ decides whether any rows appear, and individual lines
            // are then filtered.
            int m_iCount = this.m_objViewer.m_objYbVoArr.Count;
            Dictionary<string, string> dicDR = m_dicDRBZ();
            decimal decTotalCost = 0;
            clsGZYB_VO objYBChargeItemVo = null;
            //全部
            if (p_strType == "0")
            {
                // For "0" (all), rows are shown only when the first line's DRBZ is "0" or empty.
                // Any other value empties the grid and zeroes the three totals.
                if (this.m_objViewer.m_objYbVoArr[0].DRBZ != "0" && this.m_objViewer.m_objYbVoArr[0].DRBZ != "")
                {
                    this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
                    this.m_objViewer.txtChargeSum.Text = "0";
                    this.m_objViewer.txtTotalSum.Text = "0";
                    this.m_objViewer.txtYbSum.Text = "0";
                    return;
                }
                else
                {
                    this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
                    for (int i = 0; i < m_iCount; i++)
                    {
                        String[] straAddRow = new String[11];
                        objYBChargeItemVo = this.m_objViewer.m_objYbVoArr[i];
                        straAddRow[0] = (i + 1).ToString();
                        straAddRow[1] = objYBChargeItemVo.XMBH; //项目编号 HOSPCHARGEITEMCODE
                        straAddRow[2] = objYBChargeItemVo.XMMC; //项目名称 CHARGEITEMNAME
                        straAddRow[3] = objYBChargeItemVo.YPGG; //规格 SPEC
                        straAddRow[4] = objYBChargeItemVo.YPJX; //剂型 DOSEFORMNAME
                        straAddRow[5] = objYBChargeItemVo.JG; //单价 UNITPRICE
                        straAddRow[6] = objYBChargeItemVo.MCYL; //数量 AMOUNT
                        straAddRow[7] = objYBChargeItemVo.JE; //金额 COST
                        straAddRow[8] = objYBChargeItemVo.YPLY; //药品头字符串 EXPLAIN
                        string strDRName = "";
                        if (dicDR.TryGetValue(objYBChargeItemVo.BZ3,out strDRName))
                        {
                            straAddRow[9] = strDRName;
                        }
                        else
                        {
                            straAddRow[9] = "未处理";
                        }
                        if (objYBChargeItemVo.DRBZ == "0")
                        {
                            straAddRow[10] = "未读入";
                        }
                        if (objYBChargeItemVo.DRBZ == "1")
                        {
                            straAddRow[10] = "成功";
                        }
                        if (objYBChargeItemVo.DRBZ == "2")
                        {
                            straAddRow[10] = "失败";
                        }
                        this.m_objViewer.m_gdvChargeDetail.Rows.Add(straAddRow);


                        //把单数行设置为另一种颜色
                        if (Math.IEEERemainder(Convert.ToDouble(i + 1), 2.0) == 0.0)
                        {
                            this.m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.BackColor = CustomBackColor;
                        }
                        // Here and in the other two branches, the total is JG × MCYL without
                        // rounding, unlike m_mthBuidDate, which rounds each line to 2 places.
                        decTotalCost = decTotalCost + Convert.ToDecimal(objYBChargeItemVo.JG) * Convert.ToDecimal(objYBChargeItemVo.MCYL);
                    }
                    
                }
            }
            //成功
            if (p_strType == "1")
            {
                // For "1", the grid is emptied when the first line's DRBZ is "0". Otherwise, the
                // only lines skipped are those whose DRBZ is "2" and whose BZ3 is not "00".
                if (this.m_objViewer.m_objYbVoArr[0].DRBZ == "0")
                {
                    this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
                    this.m_objViewer.txtChargeSum.Text = "0";
                    this.m_objViewer.txtTotalSum.Text = "0";
                    this.m_objViewer.txtYbSum.Text = "0";
                    return;
                }
                else
                {
                    this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
                    for (int i = 0; i < m_iCount; i++)
                    {
                        String[] straAddRow = new String[11];
                        objYBChargeItemVo = this.m_objViewer.m_objYbVoArr[i];
                        // A skipped line leaves a gap in the numbers in column 0, because that
                        // column keeps the source position i + 1.
                        if (objYBChargeItemVo.BZ3 != "00" && objYBChargeItemVo.DRBZ == "2")
                        {
                            continue ;
                        }
                        straAddRow[0] = (i + 1).ToString();
                        straAddRow[1] = objYBChargeItemVo.XMBH; //项目编号 HOSPCHARGEITEMCODE
                        straAddRow[2] = objYBChargeItemVo.XMMC; //项目名称 CHARGEITEMNAME
                        straAddRow[3] = objYBChargeItemVo.YPGG; //规格 SPEC
                        straAddRow[4] = objYBChargeItemVo.YPJX; //剂型 DOSEFORMNAME
                        straAddRow[5] = objYBChargeItemVo.JG; //单价 UNITPRICE
                        straAddRow[6] = objYBChargeItemVo.MCYL; //数量 AMOUNT
                        straAddRow[7] = objYBChargeItemVo.JE; //金额 COST
                        straAddRow[8] = objYBChargeItemVo.YPLY; //药品头字符串 EXPLAIN
                        string strDRName = "";
                        if (dicDR.TryGetValue(objYBChargeItemVo.BZ3, out strDRName))
                        {
                            straAddRow[9] = strDRName;
                        }
                        else
                        {
                            straAddRow[9] = "未处理";
                        }
                        if (objYBChargeItemVo.DRBZ == "0")
                        {
                            straAddRow[10] = "未读入";
                        }
                        if (objYBChargeItemVo.DRBZ == "1")
                        {
                            straAddRow[10] = "成功";
                        }
                        if (objYBChargeItemVo.DRBZ == "2")
                        {
                            straAddRow[10] = "失败";
                        }
                        // Colouring uses the index returned by Rows.Add, because skipped lines
                        // make grid position differ from i. The shading test still uses i, so two
                        // adjacent visible rows can share a colour.
                        int iRowIndex = this.m_objViewer.m_gdvChargeDetail.Rows.Add(straAddRow);


                        //把单数行设置为另一种颜色
                        if (Math.IEEERemainder(Convert.ToDouble(i + 1), 2.0) == 0.0)
                        {
                            this.m_objViewer.m_gdvChargeDetail.Rows[iRowIndex].DefaultCellStyle.BackColor = CustomBackColor;
                        }
                        decTotalCost = decTotalCost + Convert.ToDecimal(objYBChargeItemVo.JG) * Convert.ToDecimal(objYBChargeItemVo.MCYL);

                    }
                }
            }
            //失败
            if (p_strType == "2")
            {
                // For "2", rows are shown only when the first line's DRBZ is "2", and every line
                // whose BZ3 is "00" is then skipped.
                if (this.m_objViewer.m_objYbVoArr[0].DRBZ != "2")
                {
                    this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
                    this.m_objViewer.txtChargeSum.Text = "0";
                    this.m_objViewer.txtTotalSum.Text = "0";
                    this.m_objViewer.txtYbSum.Text = "0";
                    return;
                }
                else
                {
                    this.m_objViewer.m_gdvChargeDetail.Rows.Clear();
                    for (int i = 0; i < m_iCount; i++)
                    {
                        String[] straAddRow = new String[11];
                        objYBChargeItemVo = this.m_objViewer.m_objYbVoArr[i];
                        if (objYBChargeItemVo.BZ3 == "00")
                            continue;
                        straAddRow[0] = (i + 1).ToString();
                        straAddRow[1] = objYBChargeItemVo.XMBH; //项目编号 HOSPCHARGEITEMCODE
                        straAddRow[2] = objYBChargeItemVo.XMMC; //项目名称 CHARGEITEMNAME
                        straAddRow[3] = objYBChargeItemVo.YPGG; //规格 SPEC
                        straAddRow[4] = objYBChargeItemVo.YPJX; //剂型 DOSEFORMNAME
                        straAddRow[5] = objYBChargeItemVo.JG; //单价 UNITPRICE
                        straAddRow[6] = objYBChargeItemVo.MCYL; //数量 AMOUNT
                        straAddRow[7] = objYBChargeItemVo.JE; //金额 COST
                        straAddRow[8] = objYBChargeItemVo.YPLY; //药品头字符串 EXPLAIN
                        string strDRName = "";
                        if (dicDR.TryGetValue(objYBChargeItemVo.BZ3, out strDRName))
                        {
                            straAddRow[9] = strDRName;
                        }
                        else
                        {
                            straAddRow[9] = "未处理";
                        }
                        if (objYBChargeItemVo.DRBZ == "0")
                        {
                            straAddRow[10] = "未读入";
                        }
                        if (objYBChargeItemVo.DRBZ == "1")
                        {
                            straAddRow[10] = "成功";
                        }
                        if (objYBChargeItemVo.DRBZ == "2")
                        {
                            straAddRow[10] = "失败";
                        }
                        int iRowIndex = this.m_objViewer.m_gdvChargeDetail.Rows.Add(straAddRow);

                        //把单数行设置为另一种颜色
                        if (Math.IEEERemainder(Convert.ToDouble(i + 1), 2.0) == 0.0)
                        {
                            this.m_objViewer.m_gdvChargeDetail.Rows[iRowIndex].DefaultCellStyle.BackColor = CustomBackColor;
                        }
                        decTotalCost = decTotalCost + Convert.ToDecimal(objYBChargeItemVo.JG) * Convert.ToDecimal(objYBChargeItemVo.MCYL);
                    }
                }
            }

            // The count comes from the grid, so it reflects the filtered rows. For a type other
            // than "0", "1" or "2", the existing grid is kept as is and both sums show 0.
            this.m_objViewer.txtChargeSum.Text = this.m_objViewer.m_gdvChargeDetail.Rows.Count.ToString();
            this.m_objViewer.txtTotalSum.Text = decTotalCost.ToString();
            this.m_objViewer.txtYbSum.Text = decTotalCost.ToString();
        }

            
        /// <summary>
        /// 上传费用
        /// </summary>
        /// <param name="p_strDSN">医保数据源</param>
        /// <param name="p_objYbVoArr">医保费用项目vo</param>
        public void m_lngSendYbDate(string p_strDSN, List<clsGZYB_VO> p_objYbVoArr)
        {
            // The registration number from the form's text box is written to the first line only.
            // The list must be non-empty.
            p_objYbVoArr[0].JYDJH = this.m_objViewer.txtRegisterNO.Text;//给vo赋值
            long lngRes = 0;
            // The first line's DRBZ decides the whole upload: "1" does nothing, "2" resends a
            // subset, and "0" or empty sends every line.
            if (p_objYbVoArr[0].DRBZ == "1")
            {
                //全上传成功，不做任何操作
                return;
            }
            //如果不为读入且不成功,则做重新上传操作
            if (p_objYbVoArr[0].DRBZ == "2")
            {
                // The resend list holds only lines whose BZ3 is "00". Lines with any other code
                // are not sent again.
                List<clsGZYB_VO> lstNewYBChargeItemVoArr = new List<clsGZYB_VO>();
                for (int i = 0; i < p_objYbVoArr.Count; i++)
                {
                    if (p_objYbVoArr[i].BZ3 == "00")
                    {
                        lstNewYBChargeItemVoArr.Add(p_objYbVoArr[i]);
                    }
                }
                lngRes = this.objPublic.m_lngSendDate(p_strDSN, lstNewYBChargeItemVoArr);
            }
            // For a DRBZ value other than "0", "1", "2" or empty, lngRes stays 0 and the failure
            // message appears although nothing was sent.
            if (p_objYbVoArr[0].DRBZ == "0" || p_objYbVoArr[0].DRBZ == "")
            {

                lngRes = this.objPublic.m_lngSendDate(p_strDSN, p_objYbVoArr);

            }

            // A result of 0 means failure. Any non-zero result is treated as success.
            if (lngRes == 0)
            {
                MessageBox.Show("上传失败，请重新上传！", "费用上传", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // After success, upload is disabled and receive is enabled, which leads on to
            // m_blReceiveData.
            this.m_objViewer.picSuccess.Visible = true;
            this.m_objViewer.lblSuccess.Visible = true;
            this.m_objViewer.cmdUp.Enabled = false;
            this.m_objViewer.cmdReceive.Enabled = true;

        }

        /// <summary>
        /// 验证身份证
        /// </summary>
        /// <param name="p_strIDCard">身份证号</param>
        /// <returns></returns>
        public bool m_blManageIdentity(string p_strIDCard)
        {
            // An empty string is accepted as valid. Each rejection shows the same message and
            // returns false.
            string strCid = p_strIDCard;
            if (strCid != "")
            {

                DateTime dteBrithday = DateTime.Now;
                // The pattern accepts exactly 15 or 18 characters: a leading 1–9, then 13 or 16
                // digits, then a digit or x/X. Once the match succeeds, the length test below
                // always holds.
                Regex objReg = new Regex("^[1-9]([0-9]{16}|[0-9]{13})[xX0-9]$");
                Match m1 = objReg.Match(strCid);

                if (!m1.Success)
                {
                    MessageBox.Show("请输入有效身份证号！", "医保费用上传", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (strCid.Length == 15 || strCid.Length == 18)
                {
                    //如果是15位身份证号
                    if (strCid.Length == 15)
                    {
                        string temp = "";
                        // For 15 characters, characters 7–8 are a two-digit year prefixed with
                        // "19", followed by month 9–10 and day 11–12. An impossible date makes
                        // Convert.ToDateTime throw and is rejected.
                        temp = string.Format("19{0}-{1}-{2}", strCid.Substring(6, 2), strCid.Substring(8, 2), strCid.Substring(10, 2));
                        try
                        {
                            dteBrithday = Convert.ToDateTime(temp);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("请输入有效身份证号！", "医保费用上传", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    //如果是18位身份证号
                    else
                    {
                        string temp = "";
                        // For 18 characters, the year is characters 7–10, the month 11–12 and the
                        // day 13–14. A month such as 13 fails conversion and is rejected.
                        temp = string.Format("{0}-{1}-{2}", strCid.Substring(6, 4), strCid.Substring(10, 2), strCid.Substring(12, 2));
                        try
                        {
                            dteBrithday = Convert.ToDateTime(temp);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("请输入有效身份证号！", "医保费用上传", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    //如果是未来时间 也无效
                    if (dteBrithday > DateTime.Now)
                    {
                        MessageBox.Show("请输入有效身份证号！", "医保费用上传", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("请输入有效身份证号！", "医保费用上传", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

            }

            // The check digit is not verified, so any final digit or x/X passes once the date is
            // valid.
            return true;

        }


        /// <summary>
        /// 调查看工伤登记接口
        /// </summary>
        /// <param name="p_strIDCard">病人身份证号码</param>
        public void m_mthGetRegisterInfo(string p_strIDCard)
        {
            // Repeats the registration lookup for the given ID card and the admission date. The
            // form and m_strJYDJH change only when the lookup succeeds.
            clsInsGZYBRegister_VO objYBRegisterVo = null;
            string strRYSJ = m_objViewer.m_objInsOutChargeVO.m_datInHjalririaDate.ToShortDateString();
            long lngRes = objPublic.m_lngGetRegisterInfo(
                m_objViewer.YBConnParm_VO.SQLParm, p_strIDCard, strRYSJ, out objYBRegisterVo);
            // A 0 result and a null registration both stop here with a message, leaving the form
            // fields and m_strJYDJH as they were.
            if (lngRes == 0 || objYBRegisterVo == null)
            {
                MessageBox.Show("没有此病人医保就医登记信息，请核实！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //校验病人信息
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.NeiJiangShiZhongYiYiYuan
                && !clsInsGZYBPublic.m_blnValidatePatientInfo(true,this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID,objYBRegisterVo.GMSFHM,objYBRegisterVo.XM, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
            {
                // This extra patient check applies to one hjalriria only. Failing it leaves the
                // registration unused and m_strJYDJH unchanged.
                return;
            }

            // Same sex-code mapping as in m_mthBuidDate: "1", "2" and "9" are labelled, and
            // anything else shows 未知.
            if (objYBRegisterVo.XB == "1")
                m_objViewer.txtSex.Text = "男";
            else if (objYBRegisterVo.XB == "2")
                m_objViewer.txtSex.Text = "女";
            else if (objYBRegisterVo.XB == "9")
                m_objViewer.txtSex.Text = "未说明";
            else
                m_objViewer.txtSex.Text = "未知";

            m_objViewer.txtBirthDate.Text = objYBRegisterVo.CSRQ;
            m_objViewer.txtDeptName.Text = objYBRegisterVo.DWMC;
            m_objViewer.txtRegisterNO.Text = objYBRegisterVo.JYDJH;
            // Later download and delete calls read this value. The text box set just above holds
            // the same number, and m_lngSendYbDate reads it from there.
            m_strJYDJH = objYBRegisterVo.JYDJH;
        }


    }
}
