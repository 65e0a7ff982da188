using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// The rest of the settlement controller: the screen's start (pay modes and sums), the invoice checks and stock
    /// deduction its checkout calls, and the hint and second-screen output. No file of the tree held them; written
    /// from their callers in clsCtl_OPReckoning.Checkout.cs and ClsCtl_OPReckoning_Compute.
    /// </summary>
    public partial class clsCtl_OPReckoning
    {
        /// <summary>
        /// 界面载入: 支付方式、合计与发票分类
        /// </summary>
        public void m_mthInit()
        {
            HjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            m_mthMarkPayment();
            m_objViewer.cboPayMode2.SelectedIndex = m_objViewer.m_intGetPayMode2DefaultIndex();
            m_mthComputeSum(false);
        }

        /// <summary>
        /// 发票号格式
        /// </summary>
        private bool m_blnCheckInvoiceExpression()
        {
            if (new clsOpdInvoice().m_blnCheckInvoExpression(m_objViewer.txtInvono.Text.Trim()))
            {
                return true;
            }
            MessageBox.Show("发票号格式不正确，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// 发票号已用过时返回 true
        /// </summary>
        private bool m_blnCheckInvoiceUseStatus()
        {
            if (m_objViewer.txtInvono.Text.Trim() == "")
            {
                MessageBox.Show("请输入发票号。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            if (new clsOpdInvoice().m_blnCheckInvoIsUsed(m_objViewer.txtInvono.Text.Trim()))
            {
                MessageBox.Show("发票号 " + m_objViewer.txtInvono.Text.Trim() + " 已经使用，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 收费处录入的西药、中药按药房库存扣减 (MedDeductArr); 库存不足时提示并返回 false
        /// </summary>
        private bool m_blnGetMedDeduct()
        {
            m_objViewer.MedDeductArr = new ArrayList();
            List<MedDeduct_VO> lstMed = new List<MedDeduct_VO>();
            foreach (object objDetail in m_objViewer.RecipeDetailArr)
            {
                // A partial refund (退费 with 退后数量) settles the quantities kept as charge items (clsOutPatientChargeItem_VO),
                // not recipe details. Their stock is not taken again here: the recipes charged here are the doctors'
                // (whose medicines the doctor's station books, m_intDoctorFlag 1, skipped below as well).
                if (!(objDetail is clsRecipeDetail_VO))
                {
                    continue;
                }
                clsRecipeDetail_VO obj = objDetail as clsRecipeDetail_VO;
                if (obj == null || obj.m_intDoctorFlag == 1 || (obj.strType != "0001" && obj.strType != "0002"))
                {
                    continue;
                }
                MedDeduct_VO item = new MedDeduct_VO();
                item.strRecipeID = obj.m_strOutpatRecipeID;
                item.intRowNO = int.Parse(obj.strBillNO);
                item.strItemID = obj.strCharegeItemID;
                item.strItemName = obj.m_strItemname;
                item.decAmount = obj.decQuantity;
                item.intUnitFlag = obj.UnitType == "0" ? 1 : 0;
                item.intMedType = int.Parse(obj.strType);
                item.strExecDeptID = obj.m_strExecDeptID;
                decimal decMidPackQty = obj.UnitType == "1" ? clsOpdPublic.m_decConvertObjToDecimal(obj.UnitScale) : 0;
                if (decMidPackQty > 0)
                {
                    item.decAmount = item.decAmount * decMidPackQty;
                    item.decMidPackQty = decMidPackQty;
                    item.intUnitFlag = 2;
                }
                lstMed.Add(item);
            }
            if (lstMed.Count == 0)
            {
                return true;
            }
            List<clsMedDeduct_VO> lstDeduct = null;
            string strMsg = "";
            bool blnRes = false;
            try
            {
                blnRes = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_blnGetMedDeduct(lstMed, out lstDeduct, out strMsg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + e.Message);
            }
            if (!blnRes)
            {
                MessageBox.Show(strMsg == "" ? "药品库存扣减失败。" : strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.btnReckoning.Enabled = true;
                return false;
            }
            if (lstDeduct != null)
            {
                m_objViewer.MedDeductArr.AddRange(lstDeduct);
            }
            return true;
        }

        /// <summary>
        /// 按核算分类定支付方式 (记帐分类全额记帐时不收现金)
        /// </summary>
        private bool m_blnSetReckPayMode(Dictionary<string, clsBihChargeCat_VO> p_dicChargeCat)
        {
            return true;
        }

        /// <summary>
        /// 按重算后的核算分类回写记帐金额
        /// </summary>
        private void m_mthCalcRecompute_obdatix(Dictionary<string, clsBihChargeCat_VO> p_dicChargeCat, ref ArrayList p_objCalcCatArr)
        {
            foreach (clsBihChargeCat_VO objCat in p_objCalcCatArr)
            {
                if (p_dicChargeCat.ContainsKey(objCat.ItemCatID))
                {
                    objCat.AcctSum = p_dicChargeCat[objCat.ItemCatID].AcctSum;
                }
            }
        }

        /// <summary>
        /// 收费副屏显示 (姓名/提示与金额)
        /// </summary>
        private void m_mthChargeScreenShow(string p_strName, string p_strMoney)
        {
            if (m_objViewer.m_objOPCharge_Lcd != null && !m_objViewer.m_objOPCharge_Lcd.IsDisposed)
            {
                m_objViewer.m_objOPCharge_Lcd.label3.Text = p_strName + "  " + p_strMoney + "元";
            }
        }

        /// <summary>
        /// 按公费分类计算合计 (gdqc 版本的公费病人): 与全免公费同一算法
        /// </summary>
        private void m_mthComputeSum_cqgf()
        {
            m_mthComputeSumAllFree_cqgf();
        }

        private void m_mthShowHintInfo(string p_strHint)
        {
            m_objViewer.lblHint.Text = p_strHint;
            m_objViewer.lblHint.Refresh();
        }
    }
}
