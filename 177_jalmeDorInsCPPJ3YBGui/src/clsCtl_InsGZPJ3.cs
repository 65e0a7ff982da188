/*
 * Drives an insurance registration form: it looks up a patient's registration record by ID card
 * number, shows it on the form, registers the visit, merges charge items into a grid and uploads
 * them. Set_GUI_Apperance must run first, since every other method reads or writes m_objViewer.
 * The record that m_LoadRegister loads is kept in btnReadCard.Tag, where AddRegister's second
 * branch and UpLoadCharge read it back. m_mthLoadChargeItem leaves the charge list in
 * dgvChargeItem.Tag for UpLoadCharge. getOutHjalririaChargeBody and m_dtbGetInputList supply the
 * tables that AddRegister's request branch sends through objSZYB, whose reply is parsed as JSON.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;

using jalmeDor.Ins.RENLERA.Gui;
using jalmeDor.Ins.RENLERA.Gui.Controller;

using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using System.Data;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json.Linq;
using System;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    public class clsCtl_InsGZPJ3 : clsController_Base
    {
        /// <summary>
        /// objSZYB builds and sends the request tables, and objIns stores serial info and reads
        /// registration details. m_objViewer stays null until Set_GUI_Apperance assigns it.
        /// </summary>
        clsCtl_SZYBController objSZYB = new clsCtl_SZYBController();
        clsDcl_InsYB objIns = new clsDcl_InsYB();
        frmYB_GZCity_PJ3 m_objViewer = null;

        private InsuranceDomain objDomain = null;

        public clsCtl_InsGZPJ3()
        {
            objDomain = new InsuranceDomain();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmYB_GZCity_PJ3.
            m_objViewer = (frmYB_GZCity_PJ3)frmMDI_Child_Base_in;
        }

        public void m_LoadRegister(string p_strIDCardNo)
        {
            clsDGPJ3YBghdj_VO objM_clsDGPJ3YBghdj_VO = new clsDGPJ3YBghdj_VO();
            // lngRes is not checked; success is judged only by whether the returned record has a
            // JYDJH value.
            long lngRes = this.objDomain.m_lngLoadRegister(p_strIDCardNo, ref objM_clsDGPJ3YBghdj_VO);
            // A null or empty JYDJH means nothing was found, so the form's labels are left as they
            // were.
            if (string.IsNullOrEmpty(objM_clsDGPJ3YBghdj_VO.JYDJH))
            {
                MessageBox.Show("前置机没有查询到病人信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                m_objViewer.lblJYDJH.Text = objM_clsDGPJ3YBghdj_VO.JYDJH;
                m_objViewer.lblName.Text = objM_clsDGPJ3YBghdj_VO.XM;
                m_objViewer.lblSex.Text = p_strXB(objM_clsDGPJ3YBghdj_VO.XB);
                m_objViewer.lblBirthday.Text = objM_clsDGPJ3YBghdj_VO.CSRQ;
                m_objViewer.lblPersIdentity.Text = p_strRYLB(objM_clsDGPJ3YBghdj_VO.RYLB);
                m_objViewer.lblLnc.Text = objM_clsDGPJ3YBghdj_VO.DWMC;
                // Label Tags carry the codes behind the text shown, so later code can read both
                // from the form.
                m_objViewer.lblLnc.Tag = objM_clsDGPJ3YBghdj_VO.BQDM;
                m_objViewer.lblICD.Text = objM_clsDGPJ3YBghdj_VO.RYZD;
                m_objViewer.lblICD.Tag = objM_clsDGPJ3YBghdj_VO.RYZDGJDM;
                // Only DRBZ "1" counts as already registered and disables the register button. Any
                // other value, including null, enables it.
                if (objM_clsDGPJ3YBghdj_VO.DRBZ == "1")
                {
                    m_objViewer.lblDJBZ.Text = "已登记";
                    m_objViewer.lblDJBZ.ForeColor = System.Drawing.Color.Green;
                    m_objViewer.btnRegister.Enabled = false;
                }
                else
                {
                    m_objViewer.lblDJBZ.Text = "未登记";
                    m_objViewer.lblDJBZ.ForeColor = System.Drawing.Color.Red;
                    m_objViewer.btnRegister.Enabled = true;
                }
                m_objViewer.lblCardNo.Tag = objM_clsDGPJ3YBghdj_VO.YYBH;
                m_objViewer.lblCardNo.Text = objM_clsDGPJ3YBghdj_VO.strPatientcardID;
                m_objViewer.lblName.Tag = objM_clsDGPJ3YBghdj_VO.strPatientID;
                m_objViewer.lblPersIdentity.Tag = objM_clsDGPJ3YBghdj_VO.strPaytypeID;
                // The whole record is kept on the button so that AddRegister and UpLoadCharge can
                // reuse it without another lookup.
                m_objViewer.btnReadCard.Tag = objM_clsDGPJ3YBghdj_VO;
            }
        }

        public void AddRegister() {
            // System parameter 9901 for the current site picks the branch. Contains("1") matches
            // any value holding that character, so "1" and "10" both take the request branch.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9901", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains("1"))
            {
                string saveRes = String.Empty;//返回消息数据

                string type = "SZYB_MZcharge";//业务种类编码
                string serialnumber = "011";
                string infc_code= "MZ002";
                // m_dsConstruct takes the interface code and the body-building method, and returns
                // an array of tables indexed by the dtype values Header, Body and Output.
                DataTable[] dtypeBody = objSZYB.m_dsConstruct(infc_code, getOutHjalririaChargeBody);
                DataTable InputTable = m_dtbGetInputList();
                // The charge input list goes as its own argument, not inside the body table.
                saveRes = objSZYB.m_PublicRequest(type, serialnumber, dtypeBody[(int)dtype.Header], dtypeBody[(int)dtype.Body], dtypeBody[(int)dtype.Output], InputTable);

                clsLogText objLog = new clsLogText();
                objLog.LogError("门诊挂号:" + saveRes);
                // The raw reply is logged before parsing, so it is on record even if JObject.Parse
                // throws on text that is not JSON or a missing key fails the next line.
                JObject objResult = JObject.Parse(saveRes);
                if (objResult["transReturnCode"].ToString() == "00000000")
                {
                    // The serial number is read from the Output table's first row. A result below
                    // 1 from m_insertSerialInfo is only logged, and the visit is still reported as
                    // registered.
                    long l = objIns.m_insertSerialInfo(m_objViewer.strRegisterID, dtypeBody[(int)dtype.Output].Rows[0]["m_serialNumber"].ToString(), saveRes, "011OutHjalririaCharge");
                    if (l < 1)
                        objLog.LogError("门诊挂号，m_insertSerialInfo:" + Environment.NewLine + ",strRegisterID:" + m_objViewer.strRegisterID + ",m_serialNumber:" + dtypeBody[(int)dtype.Output].Rows[0]["m_serialNumber"].ToString() + ",strRes:" + saveRes + ",type:011OutHjalririaCharge");
                    // Setting DialogResult closes the form when it was opened with ShowDialog.
                    m_objViewer.DialogResult = System.Windows.Forms.DialogResult.OK;
                    m_objViewer.strPaytypeName = m_objViewer.lblPersIdentity.Text;
                    MessageBox.Show("挂号成功！");
                }
                else
                {
                    MessageBox.Show(objResult["transReturnCode"].ToString() + ":" + objResult["transReturnMessage"].ToString());
                }
            }
            else
            {
                // The Tag is null if m_LoadRegister found no record. m_lngAddRegister is called
                // before the null check, so it receives that null.
                clsDGPJ3YBghdj_VO objM_clsDGPJ3YBghdj_VO = (clsDGPJ3YBghdj_VO)m_objViewer.btnReadCard.Tag;
                long lngRes = this.objDomain.m_lngAddRegister(m_objViewer.strRegisterID, objM_clsDGPJ3YBghdj_VO);
                if (objM_clsDGPJ3YBghdj_VO == null)
                {
                    MessageBox.Show("没有查询到病人信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (lngRes > 0)
                {
                    MessageBox.Show("挂号成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.lblJYDJH.Text = objM_clsDGPJ3YBghdj_VO.JYDJH;
                    m_objViewer.lblName.Text = objM_clsDGPJ3YBghdj_VO.XM;
                    m_objViewer.lblSex.Text = p_strXB(objM_clsDGPJ3YBghdj_VO.XB);
                    m_objViewer.lblBirthday.Text = objM_clsDGPJ3YBghdj_VO.CSRQ;
                    m_objViewer.lblPersIdentity.Text = p_strRYLB(objM_clsDGPJ3YBghdj_VO.RYLB);
                    m_objViewer.lblLnc.Text = objM_clsDGPJ3YBghdj_VO.DWMC;
                    m_objViewer.lblLnc.Tag = objM_clsDGPJ3YBghdj_VO.BQDM;
                    m_objViewer.lblICD.Text = objM_clsDGPJ3YBghdj_VO.RYZD;
                    m_objViewer.lblICD.Tag = objM_clsDGPJ3YBghdj_VO.RYZDGJDM;
                    m_objViewer.lblDJBZ.Text = "已登记";
                    m_objViewer.lblDJBZ.ForeColor = System.Drawing.Color.Green;
                    // After success both buttons are disabled, which blocks a second read or a
                    // repeat registration on this form.
                    m_objViewer.btnReadCard.Enabled = false;
                    m_objViewer.btnRegister.Enabled = false;
                }
                else
                {
                    MessageBox.Show("挂号失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Builds the single-row transBody table that m_dsConstruct calls to fill the request body.
        /// </summary>
        public DataTable getOutHjalririaChargeBody()
        {
            DataTable dTable = new DataTable("transBody");
            dTable.Columns.Add("RegisterID");
            dTable.Columns.Add("m_strMedicCode");
            dTable.Columns.Add("CardPwd");
            dTable.Columns.Add("m_strAccidentNum");
            dTable.Columns.Add("m_strMedicalCategory");
            dTable.Columns.Add("m_strCurrentDeptID");
            dTable.Columns.Add("m_strBookType");
            dTable.Columns.Add("m_serialNumber");
            dTable.Columns.Add("totalMoney");
            dTable.Columns.Add("listsize");
            dTable.Columns.Add("inputlist");
            DataRow row = dTable.NewRow();
            // RegisterID is parameter 9902's value for this site with the form's registration ID
            // appended.
            row["RegisterID"] = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9902", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) + m_objViewer.strRegisterID;
            row["m_strMedicCode"] = m_objViewer.objBihPatient.m_strMedicCode;
            row["CardPwd"] = "000000";
            row["m_strAccidentNum"] = "";
            row["m_strMedicalCategory"] = "11";
            row["m_strCurrentDeptID"] = "0301";

            row["m_strBookType"] = "1";
            // The serial number joins the 9902 prefix, the string from m_strGetDate(1) and a fixed
            // suffix. Two calls that get the same date string therefore produce the same number.
            row["m_serialNumber"] = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9902", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) + objSZYB.m_strGetDate(1) + "1234567";

            row["totalMoney"] = "0.00";
            row["listsize"] = "1";
            row["m_strBookType"] = "1";
            dTable.Rows.Add(row);
            return dTable;
        }
        /// <summary>
        /// Builds one inputlist row for each row of registration detail that objIns returns. With
        /// no detail rows, the table has its columns and no rows.
        /// </summary>
        public DataTable m_dtbGetInputList()
        {
            DataTable dtbChargeDetail = new DataTable();
            objIns.m_mthGetOprRegDetailInfo(m_objViewer.strRegisterID, ref dtbChargeDetail);
            DataTable InputTable = new DataTable("inputlist");
            InputTable.Columns.Add("收费项目流水id");
            InputTable.Columns.Add("costNumber");
            InputTable.Columns.Add("insOrderCode");
            InputTable.Columns.Add("ITEMCODE_VCHR");
            InputTable.Columns.Add("ITEMNAME_VCHR");
            InputTable.Columns.Add("aae019");
            foreach (DataRow dr in dtbChargeDetail.Rows) {
                DataRow row = InputTable.NewRow();
                // The flow id and cost number are constants, so every row carries the same values.
                row["收费项目流水id"] = "2018071601001";
                row["costNumber"] = "20180716001";
                row["insOrderCode"] = dr["insuranceid_chr"];
                row["ITEMCODE_VCHR"] = dr["itemcode_vchr"];
                row["ITEMNAME_VCHR"] = dr["itemname_vchr"];
                // aae019 takes the item's price from itemprice_mny.
                row["aae019"] = dr["itemprice_mny"];
                InputTable.Rows.Add(row);
            }
            return InputTable;
        }

        public void m_mthLoadChargeItem()
        {
            Hashtable htbMerged = new Hashtable();
            string strItemID;
            List<string> lstItemIDs = new List<string>();
            // Collects the distinct ItemIDs so the category lookup runs once per item. IndexOf is
            // a linear search, so this pass grows with the square of the item count.
            for (int i = 0; i < m_objViewer.m_objChargeItemArr.Count; i++)
            {
                strItemID = ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[i]).ItemID;
                if (lstItemIDs.IndexOf(strItemID) < 0)
                {
                    lstItemIDs.Add(strItemID);
                }
            }

            Hashtable htbItemRailwayCatCode = new Hashtable();
            // Fills htbItemRailwayCatCode with a category code for each item ID the domain knows.
            // Items it does not return fall back to "0" below.
            objDomain.m_lngGetItemRailwayCatCode(lstItemIDs, ref htbItemRailwayCatCode);

            int j = 1;
            string[] arrRow;
            string strRailwayCatCode;
            string strTypeName;
            for (int i = 0; i < m_objViewer.m_objChargeItemArr.Count; i++)
            {
                // htbMerged maps the index of an item already folded into an earlier grid row to
                // that row's index. Those items get no row of their own.
                if (htbMerged.ContainsKey(i) == true)
                {
                    continue;
                }

                clsOutPatientChargeItem_VO objItem_in = m_objViewer.m_objChargeItemArr[i] as clsOutPatientChargeItem_VO;
                string strYBItemCode = objItem_in.YBItemCode;

                // The rounding item is not shown as a row of its own.
                if (objItem_in.ItemID == m_objViewer.m_strRoundingCode)
                {
                    continue;
                }

                decimal decQty = objItem_in.Qty;
                decimal decTotal = objItem_in.Total;


                // Later items with the same YBItemCode and a positive Qty are added into this row.
                // The row's own item needs no positive Qty. Example: item 0 (code A, qty 2, total
                // 10), item 1 (code B) and item 2 (code A, qty 1, total 5) give grid row 1 with A,
                // qty 3 and total 15, then row 2 with B.
                for (int k = i + 1; k < m_objViewer.m_objChargeItemArr.Count; k++)
                {
                    if (((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[k]).YBItemCode == strYBItemCode &&
                        ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[k]).Qty > 0 &&
                        !htbMerged.ContainsKey(k))
                    {
                        decQty += ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[k]).Qty;
                        decTotal += ((clsOutPatientChargeItem_VO)m_objViewer.m_objChargeItemArr[k]).Total;
                        htbMerged.Add(k, i);
                    }
                }

                // Columns in order: running number, code, name, spec, an empty column, unit price,
                // merged quantity, merged total, category code and category name. The price comes
                // from the first item of a merged group.
                arrRow = new string[10];
                arrRow[0] = j.ToString();
                arrRow[1] = objItem_in.ItemCode;
                arrRow[2] = objItem_in.ItemName;
                arrRow[3] = objItem_in.Standard;
                arrRow[4] = "";
                arrRow[5] = objItem_in.Price.ToString();
                arrRow[6] = decQty.ToString();
                arrRow[7] = decTotal.ToString();

                // An item with no category code shows "0" and a blank name. A code returned as "0"
                // shows the treatment-item name, and any code outside 0 to 3 keeps the code with a
                // blank name.
                strRailwayCatCode = "0";
                strTypeName = "";
                if (htbItemRailwayCatCode.ContainsKey(objItem_in.ItemID))
                {
                    strRailwayCatCode = htbItemRailwayCatCode[objItem_in.ItemID].ToString();
                    switch (strRailwayCatCode)
                    {
                        case "0":
                            {
                                strTypeName = "诊疗项目";
                                break;
                            }
                        case "1":
                            {
                                strTypeName = "西药";
                                break;
                            }
                        case "2":
                            {
                                strTypeName = "中成药";
                                break;
                            }
                        case "3":
                            {
                                strTypeName = "中草药";
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                }
                arrRow[8] = strRailwayCatCode;
                arrRow[9] = strTypeName;

                m_objViewer.dgvChargeItem.Rows.Add(arrRow);

                // j counts only rows added, so skipped and merged items leave no gaps in the
                // numbering.
                j++;
            }
            // The Tag holds the full list as it was before merging, not the merged grid rows.
            // UpLoadCharge sends that list.
            m_objViewer.dgvChargeItem.Tag = m_objViewer.m_objChargeItemArr;
        }

        public void UpLoadCharge()
        {
            // If m_mthLoadChargeItem has not run, the Tag is null and the domain gets a null list
            // together with the record stored by m_LoadRegister.
            ArrayList arData = (ArrayList)m_objViewer.dgvChargeItem.Tag;
            clsDGPJ3YBghdj_VO objM_clsDGPJ3YBghdj_VO = (clsDGPJ3YBghdj_VO)m_objViewer.btnReadCard.Tag;
            long lngRes = this.objDomain.m_lngUpLoadCharge(objM_clsDGPJ3YBghdj_VO, arData);
            if (lngRes > 0)
            {
                MessageBox.Show("上传成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("上传失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Maps the sex code to display text. Any code other than "1", "2" or "9", including null,
        /// gives the unknown text.
        /// </summary>
        internal string p_strXB(string intFlag)
        {
            string strFlag = "";
            switch (intFlag)
            {
                case "1": strFlag = "男";
                    break;
                case "2": strFlag = "女";
                    break;
                case "9": strFlag = "离休未说明";
                    break;
                default: strFlag = "未知";
                    break;
            }
            return strFlag;
        }

        /// <summary>
        /// Maps the personnel-category code to display text. Codes with no case, such as "6", give
        /// an empty string.
        /// </summary>
        internal string p_strRYLB(string intFlag)
        {
            string strFlag = "";
            switch (intFlag)
            {
                case "1": strFlag = "在职";
                    break;
                case "2": strFlag = "退休";
                    break;
                case "3": strFlag = "离休";
                    break;
                case "4": strFlag = "1－4级工残";
                    break;
                case "5": strFlag = "无业";
                    break;
                case "7": strFlag = "退职";
                    break;
                case "70": strFlag = "学龄前儿童";
                    break;
                case "71": strFlag = "中小学生";
                    break;
                case "72": strFlag = "大中专学生";
                    break;
                case "73": strFlag = "其他未成年人";
                    break;
                case "74": strFlag = "非从业人员";
                    break;
                case "75": strFlag = "老年人";
                    break;
                default: strFlag = "";
                    break;
            }
            return strFlag;
        }
    }
}
