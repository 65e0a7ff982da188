/*
 * Loads the order-execution screen's numbered system settings into flags on the viewer and this
 * controller, then sets up the ward picker, the order grid's selection controls and the
 * special-category list. It also provides bed lookup, select-all toggling, a check against the
 * configured difference-price medicine types, and a filter that returns order IDs that may not be
 * executed. GetTheControl must run before IniTheForm, because IniTheForm reads m_blCanSelectOrder,
 * which GetTheControl sets. IniTheForm fills m_strDiffMedicineType, which m_blnIsDiffMed splits,
 * so IniTheForm must run first. Bed lookup works only on the orders already cached in m_glsOrder;
 * it does not query the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Svc;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.ValueObject.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.BaseConstanst;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Gui
{
    public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
    {
        /// <summary>
        /// 参数的配置
        /// </summary>
        internal void GetTheControl()
        {
            // Each setting is fetched as text for the current hospital-area ID and parsed with
            // TryParse. A missing or non-numeric value leaves 0, so the matching flag ends up
            // false. For example, "1" sets the flag and "abc" clears it.
            int intTempValue = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1028", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue);
            // The test is against zero, so any nonzero number turns the flag on, including "2" or
            // "-1".
            if (intTempValue == 0)
            {
                this.m_objViewer.m_blNeedComfirm = false;
            }
            else
            {
                this.m_objViewer.m_blNeedComfirm = true;
            }
            int intTempValue1 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1029", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue1);
            if (intTempValue1 == 0)
            {
                this.m_objViewer.m_blExeConfirm = false;
            }
            else
            {
                this.m_objViewer.m_blExeConfirm = true;
            }
            int intTempValue2 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue2);
            if (intTempValue2 == 0)
            {
                this.m_objViewer.m_blNeedMessageAlert = false;
            }
            else
            {
                this.m_objViewer.m_blNeedMessageAlert = true;
            }
            // These parse straight into viewer fields. When parsing fails, TryParse writes 0 into
            // the field, overwriting whatever it held before.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1039", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intMessageOpenTime);
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1040", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intMessageCloseTime);
            // The four decimal thresholds behave the same way: text that does not parse gives 0m.
            // For example, "50.5" gives 50.5m.
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1018", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_dmlMedOCMin);
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1019", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_dmlNoMedOCMin);
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_dmlMedICMin);
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1021", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_dmlNoMedICMin);

            //未发药执行弹出提示框提示
            int intTempValue3 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1030", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue3);
            if (intTempValue3 == 0)
            {
                this.m_objViewer.m_blMoneyControl = false;
            }
            else
            {
                this.m_objViewer.m_blMoneyControl = true;
            }

            int intTempValue4 = 0;//执行长嘱最近时间进行提示
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1046", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue4);
            if (intTempValue4 == 0)
            {
                this.m_objViewer.m_blLessExecuteAlert = false;
            }
            else
            {
                this.m_objViewer.m_blLessExecuteAlert = true;
            }

            int intTempValue5 = 0;//医嘱全部执行复选框是否允许
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1047", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue5);
            if (intTempValue5 == 0)
            {
                this.m_objViewer.m_blCanSelectOrder = false;
            }
            else
            {
                this.m_objViewer.m_blCanSelectOrder = true;
            }

            //全部执行是否弹出需要退的药品
            int intTempValue7 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1049", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue7);
            if (intTempValue7 == 0)
            {
                this.m_objViewer.m_blPutMedicineFormDic = false;
            }
            else
            {
                this.m_objViewer.m_blPutMedicineFormDic = true;
            }

            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("4006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intLisDiscountNum);
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("4007", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_decLisDiscountMount);
            int intTemp2 = 0;//是否进行检验审核优惠操作
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("4008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTemp2);
            if (intTemp2 == 0)
            {
                this.m_objViewer.m_blLisDiscount = false;
            }
            else
            {
                this.m_objViewer.m_blLisDiscount = true;
            }

            //是否强控医嘱不可执行
            int intTempValue8 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue8);
            // Unlike the flags above, this one is tested for exactly 1, so a value of "2" leaves
            // m_blDeableMedControl false. GetTheStopOrders reads this flag together with
            // m_blStopControl.
            if (intTempValue8 == 1)
            {
                this.m_objViewer.m_blDeableMedControl = true;
            }
            else
            {
                this.m_objViewer.m_blDeableMedControl = false;
            }

            //停止的药品是否无法执行
            int intTempValue9 = 0;
            // Also tested for exactly 1. When m_blStopControl stays false, GetTheStopOrders blocks
            // orders that are unaudited or stopped.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1037", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValue9);
            if (intTempValue9 == 1)
            {
                this.m_objViewer.m_blStopControl = true;
            }
            else
            {
                this.m_objViewer.m_blStopControl = false;
            }

            //是否送检验中心系统
            int intTempValueSendLis = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1050", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValueSendLis);
            if (intTempValueSendLis == 0)
            {
                this.m_objViewer.m_blSendLisBill = false;
            }
            else
            {
                this.m_objViewer.m_blSendLisBill = true;
            }

            int iSatop = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1053", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out iSatop);
            // Exactly 1 enables the alert. Any other value, including an unparseable one, disables
            // it.
            if (iSatop == 1)
            {
                this.m_objViewer.m_blAutoStopAlert = true;
            }
            else
            {
                this.m_objViewer.m_blAutoStopAlert = false;
            }

            //是否进行检验中间件调用
            int intTempValueLisInterFace = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1071", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValueLisInterFace);
            // This and the next few settings only ever set their flag to true and never reset it.
            // If the method runs again after the setting becomes 0, the earlier true remains.
            if (intTempValueLisInterFace == 1)
            {
                this.m_objViewer.m_blnLisInterFace = true;
            }

            //是否进行影像中间件调用
            int intTempValuePacsInterFace = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1072", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTempValuePacsInterFace);
            if (intTempValuePacsInterFace == 1)
            {
                this.m_objViewer.m_blnPacsIntreFace = true;
            }

            int int1082 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1082", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1082);
            // Same one-way pattern, but the result goes to a controller field rather than the
            // viewer.
            if (int1082 == 1)
            {
                this.m_blnRecruit2Zero = true;
            }

            // Parsed directly into the viewer. Failure gives 0.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1081", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intFeelChareg);

            //是否共享
            int int1087 = 0;
            // One-way as well: m_blnShare becomes true only for exactly 1 and is never set back to
            // false here.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1087", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1087);
            if (int1087 == 1)
            {
                this.m_blnShare = true;
            }

            //是否允许透支
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1068", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_intOverDraftMode);
            // The raw mode number stays on the controller in m_intOverDraftMode, and the viewer
            // receives only a nonzero-means-true boolean. For example, mode 2 gives m_blnOverDraft
            // true while keeping the 2.
            if (this.m_intOverDraftMode == 0)
            {
                this.m_objViewer.m_blnOverDraft = false;
            }
            else
            {
                this.m_objViewer.m_blnOverDraft = true;
            }

            //是否开富文本标记
            int int1089 = 0;
            // Only exactly 1 turns on the rich-text flag. Other values leave it unchanged.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1089", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1089);
            if (int1089 == 1)
            {
                this.m_objViewer.m_blnRich = true;
            }
            //发药单显示开单科室,问其他科室要药也显示病区科室
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1090", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intSendCreatDept);

            // Stored on the controller, not the viewer. Failure gives 0.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1080", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intMedicineOnly);

            //加载出药单传票据编号参数
            int int1096 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1096", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1096);
            // Exactly 1 gives true. Every other value explicitly gives false.
            if (int1096 == 1)
            {
                this.m_objViewer.m_blnReCalFlag = true;
            }
            else
            {
                this.m_objViewer.m_blnReCalFlag = false;
            }

            //加载临时医嘱是否自动取消
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intTypePControl);

            //加载医嘱执行方式
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1098", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intOrderExecType);

            //加载打印长嘱是否控制 1076
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1076", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intMedFlag);

            //夫妻病区（护理组）明细是否连续显示参数
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intFEQContinous);

            //全部标记是否受时间限制
            int int1117 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1117", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1117);
            // Exactly 1 gives true. Every other value explicitly resets the flag to false.
            if (int1117 == 1)
            {
                this.m_objViewer.m_blnSetAllPutFlag = true;
            }
            else
            {
                this.m_objViewer.m_blnSetAllPutFlag = false;
            }

            //获取多个药厂参数设置
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1605", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intMultiFactory);

            //TMAff参数控制 1124
            int int1124 = 0;
            // The result goes to the controller field m_blnTMAff. It is set in both branches, so a
            // repeated call always reflects the current setting.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1124);
            if (int1124 == 1)
            {
                this.m_blnTMAff = true;
            }
            else
            {
                this.m_blnTMAff = false;
            }

            //获取临嘱打印后未执行服药时间点（试用）1129
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1129", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intTempOrderPutMedTime);

            //带药确认（1131）
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1131", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_intParam1131);

            //带药生成新领药单
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1007", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_intNewOrderOlnyRep1132);

            //医嘱执行界面定时检查未执行按钮激活(1135)
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1135", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_intTimerCheakUnPutmed);

            //限定医嘱执行状态,自动延长天数
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1142", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_intLimitrateControl);

            //在HIS上面显示检验回执信息
            int int1147 = 0;
            // Exactly 1 enables m_blnLisInterFace1147. Other values set it to false.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1147", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1147);
            if (int1147 == 1)
            {
                this.m_objViewer.m_blnLisInterFace1147 = true;
            }
            else
            {
                this.m_objViewer.m_blnLisInterFace1147 = false;
            }
            //是否生成补充请领
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1497", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_intRepairControl);
            // The numeric value is kept in m_intRepairControl. Only a positive value turns on
            // m_blnRepairControl, and zero or a negative value leaves the boolean as it was.
            if (this.m_intRepairControl > 0)
            {
                this.m_blnRepairControl = true;
            }

            //作废医嘱送申请单2
            int int1498 = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1498", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out int1498);
            // One-way: exactly 1 sets m_blnRepairInvalid1498, and nothing here clears it.
            if (int1498 == 1)
            {
                this.m_blnRepairInvalid1498 = true;
            }
            //差价药控制开关
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9129", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_objViewer.m_intDiffCoston);
        }

        /// <summary>
        /// Prepares the form once the settings are loaded. It loads the wards for the logged-in
        /// employee, binds them to the ward picker, defaults the picker to the login ward, and
        /// shows the grid's select controls if configured. It also stores the special
        /// order-category IDs and reads the difference-price settings.
        /// </summary>
        internal void IniTheForm()
        {
            // Marks that the form is in its first load. The grid's select-all box starts checked.
            m_blFirstLoad = true;
            this.m_objViewer.m_chkSelectAll.Checked = true;
            DataTable dtbArea = new DataTable();
            long lngRes = 0;

            //加载病区
            Inf_clsBIHNoTransation objCommMana = null;
            // Errors from the service call are logged and swallowed. The form keeps loading with
            // whatever dtbArea holds, which is the empty table created above unless the call
            // replaced it.
            try
            {
                objCommMana = clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                lngRes = objCommMana.m_lngFindAreaByEmpID(this.objPrincipal, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out dtbArea, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsBIHNoTransation.IniTheForm)操作异常，" + exp.Message);
            }
            finally
            {
                // The finally block only drops the proxy reference. No explicit close or dispose
                // is made on it here.
                if (objCommMana != null)
                {
                    objCommMana = null;
                }
            }

            // The out parameter may come back null, so the picker is bound only when a table
            // exists.
            if (dtbArea != null)
            {
                // The first column has width 0, so the ward ID is carried for ValueMember but not
                // shown. Users filter by code, name or pinyin code.
                this.m_objViewer.m_txtArea.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室id",0),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 60),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "病区名称", 120),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60)});
                this.m_objViewer.m_txtArea.ValueMember = "deptid_chr";
                this.m_objViewer.m_txtArea.DisplayMember = "deptname_vchr";
                this.m_objViewer.m_txtArea.DataSource = dtbArea;
                this.m_objViewer.m_txtArea.IsEnterShow = true;
            }
            // If nothing was typed or preselected, the picker falls back to the logged-in user's
            // inpatient ward name and ID.
            if (this.m_objViewer.m_txtArea.Text.Trim().Equals(""))
            {
                this.m_objViewer.m_txtArea.SelectedText = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaName;
                this.m_objViewer.m_txtArea.SelectedValue = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaID;
            }

            // Both combo boxes get fixed starting states. m_cboState is set through its display
            // text rather than its index.
            this.m_objViewer.m_cboCode.SelectedIndex = 0;
            this.m_objViewer.m_cboState.Text = "全部医嘱";
            //按参数的是否允许选择医嘱
            if (this.m_objViewer.m_blCanSelectOrder)
            {
                // The checkbox column, commit button and select-all box are only made visible when
                // setting 1047 is nonzero. Otherwise they keep their designer visibility.
                this.m_objViewer.m_dtvOrderList.Columns["m_dtvselectCheck"].Visible = true;
                this.m_objViewer.m_cmdToCommit.Visible = true;
                this.m_objViewer.m_chkSelectAll.Visible = true;
            }

            //保存特殊医嘱类
            m_glstOrderCateID = new List<string>(2);
            // The list always holds exactly these two IDs from m_objSpecateVo, so TrimExcess
            // changes nothing on a list created with capacity 2.
            m_glstOrderCateID.Add(m_objSpecateVo.m_strMID_MEDICINE_CHR);
            m_glstOrderCateID.Add(m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR);
            m_glstOrderCateID.TrimExcess();

            //初始化临嘱打印后未执行服药时间点（试用）
            this.m_mthInitCbo();

            // Setting 9129 is compared here as exact text "1". A value such as "01" parses to 1 in
            // GetTheControl's m_intDiffCoston but makes this flag false.
            m_blnDiffCostOn = String.Compare(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9129", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), "1") == 0;
            //  参数控制是否判断进行差价药报警
            m_strDiffMedicineType = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9139", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // The virtual-prepay flag comes from the derive-version check rather than from a
            // numbered setting.
            m_blnIsUseVirtualPrepay = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.IsUseVirtualPrepay);

        }

        /// <summary>
        /// 初始化临嘱打印后未执行服药时间点（试用）
        /// </summary>
        private void m_mthInitCbo()
        {
            //临嘱打印后未执行服药时间点
            this.m_objViewer.m_cboExecTime.Items.Clear();
            // DropDownList style restricts the user to listed times. When m_lstTempPOPutMedTime is
            // null, the combo is left cleared and empty.
            this.m_objViewer.m_cboExecTime.DropDownStyle = ComboBoxStyle.DropDownList;
            if (this.m_lstTempPOPutMedTime != null)
            {
                foreach (string strTime in this.m_lstTempPOPutMedTime)
                {
                    this.m_objViewer.m_cboExecTime.Items.Add(strTime);
                }
            }
        }

        /// <summary>
        /// 病区选择
        /// </summary>
        public void m_txtAreaSelectItem()
        {
            // Pending window messages are processed first, such as the closing of the ward list.
            // The reload then runs, and focus moves to the code combo for the next entry.
            Application.DoEvents();
            this.refreshTheData();
            this.m_objViewer.m_cboCode.Focus();
        }

        /// <summary>
        /// 是否是差价药
        /// </summary>
        /// <param name="p_strMedicineType"></param>
        /// <returns></returns>
        private bool m_blnIsDiffMed(string p_strMedicineType)
        {
            // Relies on m_strDiffMedicineType, which IniTheForm fills from setting 9139. A null
            // value would make Split throw.
            bool blnIsOrNo = false;
            string[] strDiffMedTypeArry = m_strDiffMedicineType.Split(';');
            if (strDiffMedTypeArry == null || strDiffMedTypeArry.Length == 0)
                return blnIsOrNo;

            // Each semicolon-separated entry is compared in full and case-sensitively. For a
            // setting of "A;B", type "B" matches, "b" does not, and "AB" does not.
            foreach (string strType in strDiffMedTypeArry)
            {
                if (String.Compare(strType, p_strMedicineType) == 0)
                {
                    blnIsOrNo = true;
                    break;
                }
            }
            return blnIsOrNo;
        }

        internal void SelectAll()
        {
            // The checkbox cells are set to the strings "1" and "0" on every row. ControlTheButton
            // then refreshes the buttons from the new selection.
            if (m_objViewer.m_chkSelectAll.Checked)
            {
                for (int intLoop = 0; intLoop < m_objViewer.m_dtvOrderList.Rows.Count; intLoop++)
                {
                    m_objViewer.m_dtvOrderList.Rows[intLoop].Cells["m_dtvselectCheck"].Value = ("1");
                }
            }
            else
            {
                for (int intLoop = 0; intLoop < m_objViewer.m_dtvOrderList.Rows.Count; intLoop++)
                {
                    m_objViewer.m_dtvOrderList.Rows[intLoop].Cells["m_dtvselectCheck"].Value = ("0");
                }
            }
            this.ControlTheButton();
        }

        /// <summary>
        /// 床号查找
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        internal void m_txtBedNo2FindItem(string strFindCode, ListView lvwList)
        {
            // Clears any previous bed selection before searching, so a stale clsBIHBed in Tag
            // cannot be used if the search fails.
            this.m_objViewer.m_txtBedNo2.Tag = null;
            // A ward must be chosen first. Otherwise the picker is cleared and focused, and the
            // method returns without searching.
            if (this.m_objViewer.m_txtArea.SelectedValue == null)
            {
                MessageBox.Show("请先指定病区!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.m_txtArea.Text = "";
                this.m_objViewer.m_txtArea.SelectedValue = null;
                this.m_objViewer.m_txtArea.Focus();
                return;
            }
            string strAreaID = this.m_objViewer.m_txtArea.SelectedValue.ToString();
            clsBIHBed[] objBedInfo = null;
            string strBedno = this.m_objViewer.m_txtBedNo2.Text.Trim();
            // The beds come from the cached order list, not from the server. A null or empty
            // result means no loaded order matches the typed code.
            ArrayList arr = this.GetTheBed(strFindCode);
            if (arr == null || arr.Count < 1)
            {
                MessageBox.Show("当前科室没有可以执行的医嘱！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.m_txtBedNo2.Focus();
                return;
            }
            if (arr.Count > 0)
            {
                objBedInfo = (clsBIHBed[])arr.ToArray(typeof(clsBIHBed));
            }
            if (objBedInfo != null)
            {
                if (objBedInfo.Length == 0)
                {
                    MessageBox.Show("当前科室没有床位，请重新选病区", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.m_objViewer.m_txtBedNo2.Focus();
                    return;
                }
                // Adds one row per distinct bed with its name, patient name and sex. Tag holds the
                // clsBIHBed that m_txtBedNo2SelectItem later copies into m_txtBedNo2.Tag.
                for (int i = 0; i < objBedInfo.Length; i++)
                {
                    ListViewItem liv = new ListViewItem(objBedInfo[i].m_strBedName);
                    liv.SubItems.Add(objBedInfo[i].m_objPatient.m_strPatientName);
                    liv.SubItems.Add(objBedInfo[i].m_objPatient.m_strSex);
                    liv.Tag = objBedInfo[i];
                    lvwList.Items.Add(liv);
                }

            }
        }

        /// <summary>
        /// Builds one clsBIHBed per distinct bed ID found in m_glsOrder. It returns null when no
        /// orders are cached.
        /// </summary>
        private ArrayList GetTheBed(string m_strBedNo)
        {
            if (m_glsOrder == null || m_glsOrder.Count < 1)
            {
                return null;
            }
            ArrayList arrBedId = new ArrayList();
            ArrayList arrBedInfo = new ArrayList();
            string strBedId = "";
            // When m_blBedIdKey is set, the bed is matched by the ID at m_intBedIndex in
            // m_arrBedIdList, ignoring the typed text. An index past the end falls back to 0; for
            // example, index 5 with 3 IDs uses the first ID.
            if (this.m_blBedIdKey == true)
            {//鼠标通过列表改变床号,则用该航的床号ＩＤ

                if (this.m_intBedIndex != -1 && m_arrBedIdList != null && m_arrBedIdList.Count > 0)
                {
                    if (this.m_intBedIndex >= m_arrBedIdList.Count || this.m_intBedIndex <= -1)
                    {
                        m_intBedIndex = 0;
                    }
                    strBedId = Convert.ToString(m_arrBedIdList[m_intBedIndex]);
                }
                // The flag is cleared after one use, so the next search goes back to matching on
                // the typed text.
                this.m_blBedIdKey = false;//ＩＤ有优先性
            }
            for (int i = 0; i < m_glsOrder.Count; i++)
            {
                clsBIHCanExecOrder objOrder = m_glsOrder[i];
                // Without an ID, matching is a case-sensitive substring test on the bed name.
                // Typing "1" matches beds named "1", "10" and "21".
                if (strBedId.Equals(""))
                {
                    if (!objOrder.m_strBedName.Contains(m_strBedNo))
                        continue;
                }
                else
                {
                    if (!objOrder.m_strBedID.Equals(strBedId))
                        continue;
                }
                // Beds are deduplicated by bed ID. The first matching order supplies the patient
                // name, ward and sex for that bed.
                if (arrBedId.Contains(objOrder.m_strBedID))
                {
                    continue;
                }
                if (!arrBedId.Contains(objOrder.m_strBedID))
                {
                    arrBedId.Add(objOrder.m_strBedID);
                    clsBIHBed objBedInfo = new clsBIHBed();
                    // The bed object is built only from order fields. Values the orders do not
                    // carry are left at their defaults.
                    objBedInfo.m_strAreaID = objOrder.m_strCURAREAID_CHR;
                    objBedInfo.m_strBedID = objOrder.m_strBedID;
                    objBedInfo.m_strBedName = objOrder.m_strBedName;
                    objBedInfo.m_objPatient = new clsBIHPatientInfo();
                    objBedInfo.m_objPatient.m_strPatientName = objOrder.m_strPatientName;
                    objBedInfo.m_objPatient.m_strAreaName = objOrder.m_strCURAREAName;
                    objBedInfo.m_objPatient.m_strSex = objOrder.m_strPatientSex;
                    arrBedInfo.Add(objBedInfo);
                }
            }
            return arrBedInfo;
        }

        /// <summary>
        /// 初始化查找床号列表的格式
        /// </summary>
        /// <param name="lvwList"></param>
        internal void m_txtBedNo2InitListView(ListView lvwList)
        {
            // Three columns total 170 pixels inside a 190-pixel-wide list, and the headers are
            // hidden.
            lvwList.Columns.Add("床　号", 50, HorizontalAlignment.Left);
            lvwList.Columns.Add("姓　名", 80, HorizontalAlignment.Left);
            lvwList.Columns.Add("性　别", 40, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 190;
        }

        /// <summary>
        /// 选择床号后,触发事件
        /// </summary>
        /// <param name="lviSelected"></param>
        internal void m_txtBedNo2SelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[0] is the bed name written by m_txtBedNo2FindItem. The stored clsBIHBed
                // goes into Tag for later lookups.
                this.m_objViewer.m_txtBedNo2.Text = lviSelected.SubItems[0].Text;
                this.m_objViewer.m_txtBedNo2.Tag = lviSelected.Tag;
                this.m_objViewer.m_txtBedNo2.SelectAll();
                //select case索引号为？才进行刷新操作,否则只改变值
                this.m_objViewer.m_cboCode.SelectedIndex = 1;
                // A wait cursor is shown while refreshTheDataByBed(true) reloads the orders for
                // the chosen bed.
                this.m_objViewer.Cursor = Cursors.WaitCursor;
                this.refreshTheDataByBed(true);
                this.m_objViewer.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 停止医嘱中包括药品不可执行
        /// </summary>
        /// <returns></returns>
        private ArrayList GetTheStopOrders(ArrayList m_arrOrderIDs)
        {
            // Returns the distinct IDs of orders that must not be executed. The input must be
            // non-null, because Count is read before any check.
            ArrayList arrNoRun = new ArrayList();
            // An empty input returns an empty list without calling the service.
            if (!(m_arrOrderIDs.Count > 0))//停止的医嘱中含有药品,则查不到
            {
                return arrNoRun;
            }
            string[] arrStrOrderIDs = (string[])m_arrOrderIDs.ToArray(typeof(string));

            DataTable dtbOrderStopInfo = null;
            // The call's return code is not checked. If no table comes back, the result is simply
            // empty.
            this.m_objManage.m_lngGetOrderStopSign(arrStrOrderIDs, out dtbOrderStopInfo);

            if (dtbOrderStopInfo != null)
            {
                string strOrderID = "";
                string strIAuditing = "";
                string strIfStop = "";
                string strIPNoQtyFlag = "";
                string strItemSrcType = "";
                bool blnIsNo;
                for (int i = 0; i < dtbOrderStopInfo.Rows.Count; i++)
                {
                    blnIsNo = false;
                    DataRow dr = dtbOrderStopInfo.Rows[i];
                    strOrderID = dr["orderid_chr"].ToString().Trim();
                    strIAuditing = dr["STATUS_INT"].ToString().Trim();
                    strIfStop = dr["IFSTOP_INT"].ToString().Trim();
                    strItemSrcType = dr["ITEMSRCTYPE_INT"].ToString().Trim();
                    strIPNoQtyFlag = dr["IPNOQTYFLAG_INT"].ToString().Trim();
                    // A STATUS_INT of "0" or an IFSTOP_INT of "1" blocks the order, but only while
                    // m_blStopControl is false.
                    if (strIAuditing.Equals("0") || strIfStop.Equals("1"))
                    {
                        if (!this.m_objViewer.m_blStopControl)
                        {
                            blnIsNo = true;
                        }
                    }
                    // While m_blDeableMedControl is false, an order with ITEMSRCTYPE_INT "1" and
                    // IPNOQTYFLAG_INT "1" is also blocked. For example, a row with status "2",
                    // ifstop "0", src "1" and noqty "1" is blocked with both flags false, and is
                    // allowed when m_blDeableMedControl is true.
                    if (!this.m_objViewer.m_blDeableMedControl)
                    {
                        if (strItemSrcType.Equals("1") && strIPNoQtyFlag.Equals("1"))
                        {
                            blnIsNo = true;
                        }
                    }
                    if (blnIsNo)
                    {
                        // The table may return several rows for the same order, so each ID is
                        // added only once.
                        if (!arrNoRun.Contains(strOrderID))
                        {
                            arrNoRun.Add(strOrderID);
                        }
                    }
                }
            }
            return arrNoRun;
        }
    }
}
