/*
 * Handles several menu, button and double-click actions of the inpatient order-entry form and two
 * helpers they rely on. The dispensing-slip action takes the selected orders, uses
 * m_Getmedproperty to keep one medicine whose drug property code is "2" or "3", adds patient data
 * from m_ctlPatient and a basic-info query, and hands the result to a printer class loaded at run
 * time. The quantity action rewrites the quantity of each selected order, asking through a dialog
 * only when system parameter "9101" is "1", then reloads the order list once. Other handlers open
 * the medicine lookup and the stop-order reminder forms, and m_mthGetColor rebuilds the
 * type/status colour table kept in m_dtnColorConfig.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Ipd.Doctor.Gui.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Med.Base.Gui;
using jalmeDor.Base.Control;
using System.Drawing;
using System.Data;
using jalmeDor.Opd.ValueObject;
using System.Reflection;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医生医嘱录入窗口
    /// </summary>
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        #region 界面事件

        #region 配液单标签
        /// <summary>
        /// 配液单标签
        /// </summary>
        private void m_MenuPrintCF_Click(object sender, EventArgs e)
        {
            // objinjectArr and objPRDArr2 stay empty; only objPRDArr receives detail lines, and
            // nothing is printed unless it has at least one.
            clsOutpatientPrintRecipe_VO objRecipe = new clsOutpatientPrintRecipe_VO();
            clsRecipeType_VO recipetype = new clsRecipeType_VO();
            //处方单上的药品明细
            objRecipe.objinjectArr = new ArrayList();
            objRecipe.objPRDArr = new ArrayList();
            objRecipe.objPRDArr2 = new ArrayList();

            // Selected orders are returned together with their child orders; with nothing selected
            // the handler ends before any lookup or printing.
            ArrayList alObj = GetTheSelectItemWithSon();
            if (alObj.Count <= 0) return;

            clsBIHOrder orderLst = null;

            #region 赋值给VO 处方单上的详细项目

            for (int i = 0; i < alObj.Count; i++)
            {
                orderLst = (clsBIHOrder)alObj[i];

                // Only orders in the medicine category are checked, and each one costs one
                // drug-property query through m_Getmedproperty.
                if (orderLst.m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
                {
                    string flag = m_Getmedproperty(orderLst.m_strCHARGEITEMID_CHR, 1);
                    // m_Getmedproperty returns "2" when the anaesthesia flag is set and the poison
                    // flag is not, and "3" when the first chlorpromazine flag is the first flag
                    // set, so orders of these two kinds qualify.
                    if (flag == "2" || flag == "3")
                    {

                        clsOutpatientPrintRecipeDetail_VO recipedetail = new clsOutpatientPrintRecipeDetail_VO();
                        recipedetail.m_strChargeName = orderLst.m_strName;
                        recipedetail.m_strMEDNORMALNAME = orderLst.m_mednormalname_vchr;
                        recipedetail.m_strPrice = orderLst.m_dmlPrice.ToString();
                        // The row label shows the order's execute type and a recipe number: type 1
                        // uses the "长" prefix with m_intRecipenNo2; type 2 uses "临" with
                        // m_intRecipenNo; every other value uses "带" with m_intRecipenNo.
                        if (orderLst.m_intExecuteType == 1)
                        {
                            recipedetail.m_strRowNo = "长" + orderLst.m_intRecipenNo2.ToString();
                        }
                        else if (orderLst.m_intExecuteType == 2)
                        {
                            recipedetail.m_strRowNo = "临" + orderLst.m_intRecipenNo.ToString();
                        }
                        else
                        {
                            recipedetail.m_strRowNo = "带" + orderLst.m_intRecipenNo.ToString();
                        }
                        recipedetail.m_strCount = orderLst.m_dmlGet.ToString();
                        recipedetail.m_strUnit = orderLst.m_strGetunit;
                        recipedetail.m_strSpec = orderLst.m_strSpec;
                        // Dose amount and unit are joined with no space, so 0.5 and "g" give
                        // "0.5g".
                        recipedetail.m_strDosage = orderLst.m_dmlDosage.ToString() + orderLst.m_strDosageUnit;
                        recipedetail.m_strUsage = orderLst.m_strDosetypeName;
                        recipedetail.m_strFrequency = orderLst.m_strExecFreqName;
                        objRecipe.objPRDArr.Add(recipedetail);
                        // The loop stops at the first qualifying order, so the slip gets at most
                        // one detail line.
                        break;
                    }
                }

            }
            #endregion
            #region 给VO的基本信息赋值
            objRecipe.m_strCardID = m_ctlPatient.m_objPatient.m_strInHjalririaNo;
            objRecipe.m_strPatientName = m_ctlPatient.m_objPatient.m_strPatientName;
            objRecipe.m_strSex = m_ctlPatient.m_objPatient.m_strSex;
            objRecipe.m_strAge = m_ctlPatient.m_objPatient.m_strAge;
            objRecipe.m_strPatientType = m_ctlPatient.m_objPatient.m_strPayTypeName;
            // orderLst is the order the loop stopped on, or the last selected item when none
            // qualified. It is never null here because the list had at least one item.
            objRecipe.m_strPrintDate = orderLst.m_dtCreatedate.ToString("yyyy年MM月dd日");
            objRecipe.m_strdiagnose = m_ctlPatient.m_objPatient.m_strDiagnose_vchr;
            objRecipe.m_strRecipeID = "";
            DataTable dtpatin = new DataTable();
            // The basic-info lookup supplies address, phone, ID card and government card numbers;
            // when it gives no row, these fields are set to empty strings instead.
            long c = m_objDomain.m_lngGetBasicInfo(this.m_ctlPatient.m_objPatient.m_strRegisterID, out dtpatin);


            if (dtpatin != null && dtpatin.Rows.Count > 0)
            {
                objRecipe.m_strAddress = dtpatin.Rows[0]["homeaddress_vchr"].ToString();
                objRecipe.m_strPhotoNo = dtpatin.Rows[0]["homephone_vchr"].ToString();
                objRecipe.m_strIDcardno = dtpatin.Rows[0]["idcard_chr"].ToString();
                objRecipe.m_strGOVCARD = dtpatin.Rows[0]["govcard_chr"].ToString();
                objRecipe.m_strINSURANCEID = "";
            }
            else
            {
                objRecipe.m_strAddress = "";
                objRecipe.m_strPhotoNo = "";
                objRecipe.m_strIDcardno = "";
                objRecipe.m_strGOVCARD = "";
                objRecipe.m_strINSURANCEID = "";
            }
            objRecipe.m_strDiagDrName = m_ctlPatient.m_objPatient.m_strDOCTOR_VCHR;


            // Department and bed are combined into one string in the form "dept/bed".
            objRecipe.m_strDiagDeptID = this.m_ctlPatient.m_objPatient.m_strDeptName + "/" + this.m_ctlPatient.m_objPatient.m_strBedName;
            objRecipe.m_strRecordEmpID = m_ctlPatient.m_objPatient.m_strDOCTORNO_CHR;

            #region 处方的其它信息可扩展

            // The slip type name is always set to "麻、精一", whatever the matched order's property
            // code.
            recipetype.TYPENAME_VCHR = "麻、精一";

            #endregion

            #endregion

            #region 调用配药单窗口
            if (objRecipe != null && recipetype != null && objRecipe.objPRDArr.Count > 0)
            {
                // The printer assembly is loaded from the application folder only when it is
                // needed, and it is called through dynamic. A missing DLL or a missing
                // m_mthPreview_ZY method only shows up as an exception at run time.
                Assembly assem = Assembly.LoadFrom(Application.StartupPath + "\\Opd.Print.Recipe.dll");
                dynamic print = assem.CreateInstance("jalmeDor.Opd.Print.Recipe.clsRecipePrinter");

                print.m_mthPreview_ZY(objRecipe, recipetype);
            }
            #endregion
        }
        #endregion

        #region 修改个数
        /// <summary>
        /// 修改个数
        /// </summary>
        private void m_MenuModifiesnum_Click(object sender, EventArgs e)
        {
            string result = String.Empty;
            // Parameter "9101" is read for the current hospital ID; only the value "1" turns on
            // the per-row quantity dialog.
            string is_valid = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // A single dialog instance is reused for every selected row, and its fields are set
            // again before each ShowDialog.
            frmLimitnumber limitfrm = new frmLimitnumber();
            if (this.m_dtvOrder.SelectedRows.Count > 0)
            {
                for (int i = 0; i < this.m_dtvOrder.SelectedRows.Count; i++)//循环处理所有选中行
                {
                    clsBIHOrder orderLst = (jalmeDor.Ipd.ValueObject.clsBIHOrder)this.m_dtvOrder.SelectedRows[i].Tag;//获取当前选中行对应的医嘱对象
                    if (is_valid == "1")//判断医院数量是否符合参数标准
                    {
                        // Convert.ToInt32 rounds a decimal quantity to the nearest whole number,
                        // with halves going to the even number: 2.5 shows as 2 and 3.5 as 4.
                        limitfrm.num = Convert.ToInt32(orderLst.m_dmlGet);
                        limitfrm.danwei = orderLst.m_strGetunit;
                        limitfrm.mingcheng = orderLst.m_strDicName;
                        limitfrm.ShowDialog();

                        if (limitfrm.DialogResult == DialogResult.OK)
                        {
                            result = limitfrm.sum;
                        }
                        else
                        {
                            // Cancelling the dialog skips this order and leaves its quantity
                            // unchanged, and the loop moves on to the next selected row.
                            continue;
                        }
                    }
                    else
                    {
                        // With the parameter off, the order's current quantity is written back as
                        // it stands.
                        result = orderLst.m_dmlGet.ToString();
                    }

                    clsDcl_InputOrder dcl_inputorder = new clsDcl_InputOrder();
                    long lngRes = dcl_inputorder.m_lngModifiesthenumber(orderLst.m_strOrderID, result);
                }
                // The list is reloaded once, after all rows are handled, and this also happens
                // when every dialog was cancelled.
                this.m_objDomain.m_mthLoadOrderList();
            }
            else
            {
                MessageBox.Show("请选择医嘱!", "云HIS");
            }

        }
        /// <summary>
        /// 根据药品项目ID获取草药，西药，中药信息
        /// </summary>
        /// <param name="itemid">药品ID</param>
        /// <param name="flag">判断是否获取毒麻精一,还是草药信息,如果参数为1,则获取毒麻精一的信息,如果参数为2,则获取是否为草药信息</param>
        /// <returns>如果参数为1返回毒麻信息,1为毒2为麻,3为精一,4为精二,0为非毒非麻非精;如果参数为2,则返回药品类型</returns>
        private string m_Getmedproperty(string itemid, int flag)
        {
            System.Data.DataTable dt = new DataTable();
            long lngRes = this.m_objDomain.m_lngGetmedproperty(itemid, out dt);

            // Both flag modes need a positive result and exactly one matching row; a failed query,
            // no row or several rows all give "0".
            if (lngRes > 0 && dt.Rows.Count == 1)
            {
                if (flag == 1)
                {
                    // Flags are trimmed and upper-cased, so "t" or "T " also counts as set. They
                    // are tested in the order poison, anaesthesia, chlorpromazine, chlorpromazine
                    // 2, and the first one set wins.
                    string s = dt.Rows[0]["ispoison_chr"].ToString().Trim().ToUpper();
                    string ma = dt.Rows[0]["isanaesthesia_chr"].ToString().Trim().ToUpper();
                    string jin = dt.Rows[0]["ischlorpromazine_chr"].ToString().Trim().ToUpper();
                    string jin2 = dt.Rows[0]["ischlorpromazine2_chr"].ToString().Trim().ToUpper();
                    if (s == "T")
                    {
                        return "1";
                    }
                    else if (ma == "T")
                    {
                        return "2";
                    }
                    else if (jin == "T")
                    {
                        return "3";
                    }
                    else if (jin2 == "T")
                    {
                        return "4";
                    }
                }
                else if (flag == 2)
                {
                    // In type mode the trimmed type ID is returned as stored, which can be an
                    // empty string instead of "0".
                    return dt.Rows[0]["medicinetypeid_chr"].ToString().Trim();
                }
            }
            // "0" is also the result when no flag is set or when flag is neither 1 nor 2.
            return "0";
        }
        #endregion

        #region 药品快捷查询
        /// <summary>
        ///  药品快捷查询
        /// </summary>
        private void m_UCMedFind_Click()
        {
            // For this hjalriria the lookup opens only in the HIS_Lite derived version.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.V100KSY &&
                !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.HIS_Lite))
            {
                return;
            }
            string MEDICINESTDID = "";
            UCMedFind frm = new UCMedFind();
            // When the order-name box carries a dictionary item, its medicine ID is turned into a
            // standard ID so the lookup form opens on that medicine.
            if (this.m_ctlOrderDetail.m_txtOrderName.Tag != "")//把选中的医嘱赋给全局变量
            {
                this.m_objDomain.m_lngGetMedicinestdid(((clsBIHOrderDic)this.m_ctlOrderDetail.m_txtOrderName.Tag).m_strMEDICINEID_CHR, out MEDICINESTDID);
                frm.CurSTDID = MEDICINESTDID;
            }
            frm.ShowDialog();
        }
        #endregion

        #region 特殊用法快捷录入事件
        /// <summary>
        /// 特殊用法快捷录入(杜撰单)
        /// </summary>
        private void m_txtCREATEAREA_DoubleClick(object sender, EventArgs e)
        {
            // The text is cleared first, so the Enter key sent to the focused control goes through
            // the normal Enter path with an empty entry.
            this.m_txtCREATEAREA.Text = "";
            SendKeys.Send("{Enter}");
        }

        #endregion

        #region 停医嘱提醒按钮
        /// <summary>
        /// 停医嘱提醒按钮
        /// </summary>
        private void m_pcBoxAlert_Click(object sender, EventArgs e)
        {
            if (this.m_ctlPatient.m_objPatient == null) return;

            // The confirm form gets the patient's register ID and the same category table,
            // special-category settings and stop/medicine control flags this form uses.
            frmStopOrderConfirm objFrm = new frmStopOrderConfirm(this.m_ctlPatient.m_objPatient.m_strRegisterID);
            objFrm.m_htOrderCate = this.m_htOrderCate;
            objFrm.m_objSpecateVo = this.m_objSpecateVo;
            objFrm.m_blStopControl = m_blStopControl;
            objFrm.m_blDeableMedControl = m_blDeableMedControl;
            objFrm.ShowDialog();

            // A refresh runs after the modal form closes, so stops confirmed there show up in this
            // form's order list.
            this.cmdRefurbish_Click(null, null);
        }

        #endregion
        #endregion

        #region 功能函数

        #region 获取医嘱颜色配置

        /// <summary>
        /// 获取医嘱颜色配置
        /// </summary>
        internal void m_mthGetColor()
        {
            jalmeDor.Ipd.Doctor.Gui.clsDcl_OrderColorConfig dcl_OrderColorConfig =
                new jalmeDor.Ipd.Doctor.Gui.clsDcl_OrderColorConfig();
            jalmeDor.Ipd.ValueObject.clsOrderColorSetVO[] vos = null;
            long colorLngRes = dcl_OrderColorConfig.m_lngGetOrderColorConfig(out vos);
            // If the query fails or returns nothing, the existing colour table is kept; otherwise
            // it is replaced completely.
            if (colorLngRes > 0 && vos != null && vos.Length > 0)
            {
                this.m_dtnColorConfig = new Dictionary<int, Dictionary<int, Color>>();
                foreach (var colorVO in vos)
                {
                    // Color.FromArgb throws ArgumentException if any R, G or B value is outside
                    // 0–255.
                    Color color = Color.FromArgb(colorVO.m_intR, colorVO.m_intG, colorVO.m_intB);
                    if (this.m_dtnColorConfig.ContainsKey(colorVO.m_intType))
                    {
                        if (this.m_dtnColorConfig[colorVO.m_intType].ContainsKey(colorVO.m_intStatus))
                        {
                            // A later row with the same type and status replaces an earlier one:
                            // rows (1, 2, red) then (1, 2, blue) leave [1][2] as blue.
                            this.m_dtnColorConfig[colorVO.m_intType][colorVO.m_intStatus] = color;
                        }
                        else
                        {
                            this.m_dtnColorConfig[colorVO.m_intType].Add(colorVO.m_intStatus, color);
                        }
                    }
                    else
                    {
                        // The first status seen for a new type creates that type's inner table.
                        Dictionary<int, Color> dtnTempContent = new Dictionary<int, Color>();
                        dtnTempContent.Add(colorVO.m_intStatus, color);
                        this.m_dtnColorConfig.Add(colorVO.m_intType, dtnTempContent);
                    }
                }

            }
        }
        #endregion

        #endregion
    }
}
