/*
 * Reads the current hjalriria's system settings for the order-entry form and forwards order work
 * (signing, deleting, voiding, stopping, inserting surgery and ward-transfer orders, certificate
 * updates, group and renumber calls) to lower layers. Two routes are used. Wrappers over
 * clsDcl_InputOrder or clsDcl_CommitOrder create that object for a single call and dispose it
 * afterwards. Wrappers over a clsServiceProxyFactory proxy pass objPrincipal, log any exception
 * instead of rethrowing, and then return the 0 they started with. The shared state is the global
 * hjalriria in clsGlobalValueTool.m_OblGlobalHjalriria, whose ID or enum many calls forward, and
 * the form m_frmInput, which some methods read from or write into, so both must be set up before
 * these methods run.
 */
using System;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入DOMAIN
    /// create date:  2008/7/20
    /// </summary>
    public partial class clsBIHOrderInputDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 方法

        /// <summary>
        /// Reads the order-entry settings for the current hjalriria into out parameters. Out
        /// parameters bind by position, so callers must keep this exact order. Note that
        /// p_intLimitrate comes before p_intDigitalSign in the list, although setting 1138 is read
        /// before 1142 below.
        /// </summary>
        internal void m_lngGetBihOrderControls(out int m_intBihNameOpen,
                                              out int m_intBihBlankOutOpen,
                                              out  int m_intTypePControl,
                                              out int m_intShowCodexRemarkFrm, out int ShowCodexRemarkFrmTimerinterval,
                                              out int m_intLessMedControl,
                                              out int m_intDoctorSign,
                                              out int m_intZCaoControl,
                                              out int m_intCommitControl,
                                              out int m_intUpControl,
                                               out int m_intStopControl,
                                              out int m_intDeableMedControl,
                                              out int m_intStopTipControl,
                                              out int m_intCanChangeOrder,
                                              out int m_intSendLisBill,
                                              out int m_intStopTimeSwitth,
                                              out int m_intLisDiscount,
                                              out int m_intLisDiscountNum,
                                              out decimal m_decLisDiscountMount,
                                              out int m_intAutoStopAlert,
                                              out int m_intStartTimeSwitth,
                                              out  int m_intFeelCharge,
                                              out int m_intAttachType,
                                              out int m_intCommitControl2,
                                              out bool blnFillApplyBill,
                                              out bool blnLisInterFace,
                                              out int m_intMedFlag,
                                              out int m_intAutoStopOrder,
                                              out bool blnChangeCreator,
                                              out bool blnCreateDept,
                                              out bool blnPacsInterFace,
                                              out bool blnTmpOrderShowFreq,
                                              out bool blnChangeAmount,
                                              out int p_intNewOrderOlnyRep1132, 
                                              out int p_intLimitrate, 
                                              out int p_intDigitalSign,
                                              out int m_intOutHjalririaTimeLimit)
        {
            // These presets give every out parameter a value before any read, as C# requires. Each
            // int output preset to -1 here is read again below, and Int32.TryParse always writes
            // its out argument, storing 0 when the text is not a number. So a missing or
            // non-numeric setting ends as 0, not -1.
            m_intBihNameOpen = -1;
            m_intBihBlankOutOpen = -1;
            m_intTypePControl = -1;
            m_intShowCodexRemarkFrm = -1;
            ShowCodexRemarkFrmTimerinterval = -1;
            m_intZCaoControl = -1;
            m_intLessMedControl = -1;
            m_intDoctorSign = -1;
            m_intCommitControl = -1;
            m_intUpControl = -1;
            m_intStopControl = -1;
            m_intDeableMedControl = -1;
            m_intStopTipControl = -1;
            m_intCanChangeOrder = -1;
            m_intSendLisBill = -1;
            m_intStopTimeSwitth = -1;
            m_intLisDiscount = -1;
            m_intLisDiscountNum = -1;
            m_decLisDiscountMount = -1;
            m_intAutoStopAlert = -1;
            m_intStartTimeSwitth = -1;
            m_intFeelCharge = -1;
            // m_intAttachType is overwritten by setting 1083 below, so this 0 is also what an
            // unparsable value gives.
            m_intAttachType = 0;
            // m_intCommitControl2 is not assigned again anywhere in this method, so callers always
            // receive 1 for it.
            m_intCommitControl2 = 1;
            blnFillApplyBill = false;
            blnLisInterFace = false;
            // m_intMedFlag keeps this 0 unless setting 1076 parses to exactly 1, which maps to -1;
            // the mapping is traced at that read.
            m_intMedFlag = 0;
            m_intAutoStopOrder = 0;
            blnChangeCreator = false;
            blnCreateDept = false;
            blnPacsInterFace = false;
            blnTmpOrderShowFreq = false;
            blnChangeAmount = false;
            p_intNewOrderOlnyRep1132 = 0;
            p_intDigitalSign = 0;
            p_intLimitrate = 0;
            // The bool outputs start false and are set again from their settings below. These
            // presets only matter until then.
            m_intOutHjalririaTimeLimit = 0;


            // Every setting is looked up for the hjalriria held in
            // clsGlobalValueTool.m_OblGlobalHjalriria, so that global must be loaded before this is
            // called. Each read writes a different target, so the order of the reads does not
            // matter.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1003", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intUpControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1017", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intBihNameOpen);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1023", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intBihBlankOutOpen);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1024", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intTypePControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1025", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intLessMedControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1026", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intDoctorSign);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1050", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intSendLisBill);
            // Keys 0059 and 0060 are passed as four-character strings with the leading zero, in
            // the same form as the other keys.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0059", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intShowCodexRemarkFrm);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0060", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out ShowCodexRemarkFrmTimerinterval);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1027", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intZCaoControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1032", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intCommitControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1036", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intDeableMedControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1037", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intStopControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1044", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intStopTipControl);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1045", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intCanChangeOrder);


            // Setting 4007, read just after 4006, is parsed with decimal.TryParse on the trimmed
            // text. A fractional value such as 0.8 is therefore kept as 0.8m, where Int32.TryParse
            // would reject it and give 0. Unparsable text still gives 0 there too.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1051", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intStopTimeSwitth);
            //检验打折次数 4006
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("4006", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intLisDiscountNum);
            //检验打折 4007
            decimal.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("4007", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Trim(), out m_decLisDiscountMount);
            //检验打折敏感控制 4008
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("4008", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intLisDiscount);
            // 1053 and 1054 are copied as plain integers; callers compare the numbers themselves.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1053", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intAutoStopAlert);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1054", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intStartTimeSwitth);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1081", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intFeelCharge);
            // 1083 overwrites the 0 preset of m_intAttachType; a value like 2 is passed through as
            // 2.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1083", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intAttachType);

            // Flag settings are first parsed into a local int and then mapped to bool. Only
            // exactly 1 gives true, so 0, 2, an empty value or text that is not a number all give
            // false. The same pattern repeats for 1071, 1102, 1103, 1072, 1104 and 1114.
            Int32 IntFillApplyBill = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1067", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntFillApplyBill);
            if (IntFillApplyBill == 1)
            {
                blnFillApplyBill = true;
            }
            else
            {
                blnFillApplyBill = false;
            }
            Int32 IntLisInterFace = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1071", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntLisInterFace);
            if (IntLisInterFace == 1)
            {
                blnLisInterFace = true;
            }
            else
            {
                blnLisInterFace = false;
            }
            // Setting 1076 maps as follows: 1 gives m_intMedFlag = -1 and 2 gives 0. Any other
            // value, including a parse failure that yields 0, falls through both branches and
            // leaves the preset 0. For example, 3 gives 0.
            Int32 IntMedFlag = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1076", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntMedFlag);
            if (IntMedFlag == 1)
            {
                m_intMedFlag = -1;
            }
            else if (IntMedFlag == 2)
            {
                m_intMedFlag = 0;
            }
            // m_intAutoStopOrder takes the number from 1095 unchanged, unlike the neighbouring
            // flag settings, which are reduced to bool.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1095", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intAutoStopOrder);
            Int32 IntChangeCreator = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1102", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntChangeCreator);
            if (IntChangeCreator == 1)
            {
                blnChangeCreator = true;
            }
            else
            {
                blnChangeCreator = false;
            }
            Int32 IntCreateDept = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1103", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntCreateDept);
            if (IntCreateDept == 1)
            {
                blnCreateDept = true;
            }
            else
            {
                blnCreateDept = false;
            }
            Int32 IntPacsInterFace = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1072", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntPacsInterFace);
            if (IntPacsInterFace == 1)
            {
                blnPacsInterFace = true;
            }
            else
            {
                blnPacsInterFace = false;
            }
            Int32 IntTmpOrderShowFreq = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1104", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntTmpOrderShowFreq);
            if (IntTmpOrderShowFreq == 1)
            {
                blnTmpOrderShowFreq = true;
            }
            else
            {
                blnTmpOrderShowFreq = false;
            }
            Int32 IntChangeAmount = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1114", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IntChangeAmount);
            if (IntChangeAmount == 1)
            {
                blnChangeAmount = true;
            }
            else
            {
                blnChangeAmount = false;
            }

            // Setting 1007 is what fills p_intNewOrderOlnyRep1132. The next two reads put 1138
            // into p_intDigitalSign and 1142 into p_intLimitrate.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1007", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out p_intNewOrderOlnyRep1132);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1138", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out p_intDigitalSign);
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1142", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out p_intLimitrate);

            // Settings 1147, 1149 and 1151 are not returned through parameters. They are written
            // straight into fields of m_frmInput, again true only for exactly 1. m_frmInput must
            // therefore be assigned before this method is called, and these form fields change as
            // a side effect of reading the controls.
            Int32 Int1147 = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1147", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out Int1147);
            if (Int1147 == 1)
            {
                m_frmInput.m_blnLisInterFace1147 = true;
            }
            else
            {
                m_frmInput.m_blnLisInterFace1147 = false;
            }
            Int32 Int1149 = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1149", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out Int1149);
            if (Int1149 == 1)
            {
                m_frmInput.m_blnSaveZeroLeechdom1149 = true;
            }
            else
            {
                m_frmInput.m_blnSaveZeroLeechdom1149 = false;
            }
            Int32 Int1151 = 0;
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1151", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out Int1151);

            if (Int1151 == 1)
            {
                m_frmInput.m_blnSaveExeTime1151 = true;
            }
            else
            {
                m_frmInput.m_blnSaveExeTime1151 = false;
            }

            // Setting 1033 is read last. Its preset of 0 is also what a missing or non-numeric
            // value yields, so callers cannot tell the two apart.
            Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1033", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intOutHjalririaTimeLimit);

        }

        /// <summary>
        /// Forwards clsBIHOrder.m_strOrderID to the data layer and returns that layer's result code
        /// unchanged. A null clsBIHOrder raises NullReferenceException when the ID is read.
        /// </summary>
        internal long m_mthCurrentOrderDoctorSign(clsBIHOrder clsBIHOrder, string empid_chr, string lastname_vchr)
        {
            long lngRes = 0;
            // A fresh clsDcl_InputOrder is created for this one call and disposed right after, the
            // same pattern that every data-layer wrapper in this class follows.
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclCurrentOrderDoctorSign(clsBIHOrder.m_strOrderID);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;

            return lngRes;
        }


        /// <summary>
        /// Asks the order service for the registration's orders that are not yet executed. It
        /// returns their count in m_intCount and their names joined into NotExecuteOrderName, built
        /// from the first column of the returned table.
        /// </summary>
        internal long m_lngGetNotExecuteOrderByRegID(string m_strRegisterID, out int m_intCount, out string NotExecuteOrderName)
        {
            long lngRes = 0;
            m_intCount = 0;
            Inf_clsBIHOrderInterface objSvc = null;
            NotExecuteOrderName = "";
            // The table starts empty. If the service call throws before a table comes back, the
            // loop below then runs zero times and NotExecuteOrderName stays "".
            System.Data.DataTable dtbExecuteOrder = new System.Data.DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                // The registration ID and the global hjalriria ID go to the service together with
                // objPrincipal. The service's return code becomes the method's result.
                lngRes = objSvc.m_lngGetNotExecuteOrderByRegID(objPrincipal, m_strRegisterID, out m_intCount, out dtbExecuteOrder, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                // The exception message is logged and not rethrown, so on failure the caller gets
                // lngRes = 0 with a count of 0.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();

                objLogger.LogError("连接中间件Inf_clsBIHOrderInterface )操作异常，" + e.Message);
            }
            finally
            {
                if (objSvc != null)
                    objSvc = null;
            }
            // Each name is trimmed and followed by one space. For example, rows "A" and " B " give
            // "A B ", so a non-empty result always ends with a space.
            for (int i = 0; i < dtbExecuteOrder.Rows.Count; i++)
            {
                NotExecuteOrderName = NotExecuteOrderName + dtbExecuteOrder.Rows[i][0].ToString().Trim() + " ";
            }

            return lngRes;
        }

        /// <summary>
        /// Same proxy pattern as m_lngGetNotExecuteOrderByRegID, but it returns only the count of
        /// orders not yet stopped and no names.
        /// </summary>
        internal long m_lngGetNotStopOrderByRegID(string m_strRegisterID, out int m_intCount)
        {

            long lngRes = 0;
            m_intCount = 0;
            Inf_clsBIHOrderInterface objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                // The count comes back through the service's out parameter. On an exception it
                // keeps the 0 assigned above.
                lngRes = objSvc.m_lngGetNotStopOrderByRegID(objPrincipal, m_strRegisterID, out m_intCount, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();

                objLogger.LogError("连接中间件Inf_clsBIHOrderInterface )操作异常，" + e.Message);
            }
            finally
            {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Deletes by order ID alone through clsDcl_CommitOrder. The overload below goes through
        /// clsDcl_InputOrder instead and also takes p_strDeleteContinueIDArr and an employee ID.
        /// </summary>
        internal long m_lngDeleteOrder(string[] p_strDeleteOrderIDArr)
        {
            long lngRes = 0;
            clsDcl_CommitOrder clsDcl_CommitOrder = new clsDcl_CommitOrder();
            lngRes = clsDcl_CommitOrder.m_lngDclDeleteOrder(p_strDeleteOrderIDArr);
            clsDcl_CommitOrder.Dispose();
            clsDcl_CommitOrder = null;
            return lngRes;
        }

        internal long m_lngDeleteOrder(string[] p_strDeleteOrderIDArr, string[] p_strDeleteContinueIDArr, string p_strEmpID)
        {
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            // The three arguments reach m_lngDclDeleteOrder in the same order they arrive, and its
            // return code is the method's result.
            lngRes = clsDcl_InputOrder.m_lngDclDeleteOrder(p_strDeleteOrderIDArr, p_strDeleteContinueIDArr, p_strEmpID);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }

        /// <summary>
        /// Voids orders. The hjalriria is passed to the data layer as the m_enmHjalriria enum, not as
        /// the hjalriria ID string. The three lists are passed through as given.
        /// </summary>
        internal long m_lngBlankOutOrder(string[] p_strBlankOutOrderIDArr, string DELETERID_CHR, string DELETERNAME_VCHR, System.Collections.Generic.List<string> m_glsMedOrderID, System.Collections.Generic.List<string> p_glstLisInter, System.Collections.Generic.List<string> p_glstPacsInter)
        {
            long lngRes = 0;
            clsDcl_CommitOrder clsDcl_CommitOrder = new clsDcl_CommitOrder();
            // The deleter ID and name are forwarded unchanged. The hjalriria enum is appended as
            // the last argument.
            lngRes = clsDcl_CommitOrder.m_lngDclBlankOutOrder(p_strBlankOutOrderIDArr, DELETERID_CHR, DELETERNAME_VCHR, m_glsMedOrderID, p_glstLisInter, p_glstPacsInter, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            clsDcl_CommitOrder.Dispose();
            clsDcl_CommitOrder = null;
            return lngRes;

        }
        /// <summary>
        /// Stops orders through clsDcl_InputOrder with the doctor and p_DicDef. No finish time is
        /// passed here. m_lngStopOrderByDefTime below goes through clsDcl_CommitOrder and takes an
        /// explicit dtmFinish.
        /// </summary>
        public long m_lngStopOrder(string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, System.Collections.Generic.Dictionary<int, decimal> p_DicDef)
        {
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclStopOrder(p_strStopOrderIDArr, strDoctorID, strDoctorName, p_DicDef);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }

        /// <summary>
        /// Same inputs as m_lngStopOrder plus dtmFinish, which is handed to
        /// m_lngDclStopOrderByDefTime unchanged.
        /// </summary>
        public long m_lngStopOrderByDefTime(string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, System.Collections.Generic.Dictionary<int, decimal> p_DicDef, DateTime dtmFinish)
        {
            long lngRes = 0;
            clsDcl_CommitOrder clsDcl_CommitOrder = new clsDcl_CommitOrder();
            lngRes = clsDcl_CommitOrder.m_lngDclStopOrderByDefTime(p_strStopOrderIDArr, strDoctorID, strDoctorName, p_DicDef, dtmFinish);
            clsDcl_CommitOrder.Dispose();
            clsDcl_CommitOrder = null;
            return lngRes;
        }

        /// <summary>
        /// Passes the order IDs and one finish time to m_lngDclUpdateOrderEndDate in a single call
        /// and returns its code.
        /// </summary>
        public long m_lngUpdateOrderEndDate(string[] p_arrOrderID, DateTime p_dtmFinishTime)
        {
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclUpdateOrderEndDate(p_arrOrderID, p_dtmFinishTime);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }

        /// <summary>
        /// There are four m_lngGetStopPOInfo overloads. This one and the next call the
        /// no-transaction service and return two clsStopPutMedInf_VO lists plus an int-to-decimal
        /// dictionary. The two after them call clsDcl_InputOrder, add department time spans and a
        /// finish time, and return only the p_glsNotPutMed list and the dictionary.
        /// </summary>
        internal long m_lngGetStopPOInfo(string[] p_strOrderIDArr, out System.Collections.Generic.List<clsStopPutMedInf_VO> p_glsPutMed, out System.Collections.Generic.List<clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef)
        {
            // Outputs are nulled first, so if the proxy call throws, the caller receives null
            // lists, a null dictionary and a result of 0. Callers should check for null before
            // using them.
            p_glsPutMed = null;
            p_DicRef = null;
            p_glsNotPutMed = null;
            long lngRes = 0;
            Inf_clsBIHOrderServiceNoTransation_Svc objService = null;

            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
                lngRes = objService.m_lngGetStopPOInfo(objPrincipal, p_strOrderIDArr, out p_glsPutMed, out p_glsNotPutMed, out  p_DicRef);
            }
            catch (System.Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // Failures are logged with the service name and message and are not rethrown.
                objLogger.LogError("连接中间件Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Same as the overload above but selects by registration ID instead of an array of order
        /// IDs.
        /// </summary>
        internal long m_lngGetStopPOInfo(string p_strRegisterID, out System.Collections.Generic.List<clsStopPutMedInf_VO> p_glsPutMed, out System.Collections.Generic.List<clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef)
        {
            p_glsPutMed = null;
            p_DicRef = null;
            p_glsNotPutMed = null;
            long lngRes = 0;
            Inf_clsBIHOrderServiceNoTransation_Svc objService = null;

            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
                lngRes = objService.m_lngGetStopPOInfo(objPrincipal, p_strRegisterID, out p_glsPutMed, out p_glsNotPutMed, out  p_DicRef);
            }
            catch (System.Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }

            return lngRes;
        }

        /// <summary>
        /// The department-to-TimeSpan dictionary and p_dtmFinishTime are forwarded unchanged to
        /// m_lngDclGetStopPOInfo. No put-medicine list is produced by this form.
        /// </summary>
        public long m_lngGetStopPOInfo(string[] p_strOrderIDArr, System.Collections.Generic.Dictionary<string, TimeSpan> p_gdicDeptTS, DateTime p_dtmFinishTime, out System.Collections.Generic.List<clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef)
        {
            p_glsNotPutMed = null;
            p_DicRef = null;
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclGetStopPOInfo(p_strOrderIDArr, p_gdicDeptTS, p_dtmFinishTime, out p_glsNotPutMed, out p_DicRef);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }

        /// <summary>
        /// Registration-ID form of the overload above. It assigns the outputs in the opposite
        /// order, which has no effect on the result.
        /// </summary>
        public long m_lngGetStopPOInfo(string p_strRegisterID, System.Collections.Generic.Dictionary<string, TimeSpan> p_gdicDeptTS, DateTime p_dtmFinishTime, out System.Collections.Generic.List<clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef)
        {
            p_DicRef = null;
            p_glsNotPutMed = null;
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclGetStopPOInfo(p_strRegisterID, p_gdicDeptTS, p_dtmFinishTime, out p_glsNotPutMed, out p_DicRef);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }



        /// <summary>
        /// Inserts a surgery order. The hjalriria enum is taken from the global hjalriria settings;
        /// the order, handler and patient are taken from the caller.
        /// </summary>
        internal long m_lngInsertOPERATIONOrder(clsBIHOrder order, string p_strHandlersID, string p_strHandlers, System.Collections.Generic.Dictionary<int, decimal> p_DicDef, clsBIHPatientInfo objPatient)
        {
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            // The global hjalriria enum is inserted between p_DicDef and objPatient in the
            // data-layer argument list. The other arguments pass through unchanged.
            lngRes = clsDcl_InputOrder.m_lngDclInsertOPERATIONOrder(order, p_strHandlersID, p_strHandlers, p_DicDef, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;

        }
        /// <summary>
        /// Inserts a ward-transfer order for this registration, again with the hjalriria enum from
        /// the global settings.
        /// </summary>
        internal long m_lngInsertChangeAreaOrder(string m_strRegisterID, clsBIHOrder order, string p_strHandlersID, string p_strHandlers, clsBIHPatientInfo objPatient)
        {
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            // The registration ID is passed separately from the order, ahead of it, together with
            // the handler ID and name.
            lngRes = clsDcl_InputOrder.m_lngDclInsertChangeAreaOrder(m_strRegisterID, order, p_strHandlersID, p_strHandlers, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }

        /// <summary>
        /// Forwards the registration ID alone to clsDcl_InputOrder.m_lngUpdateTransfer and returns
        /// its code.
        /// </summary>
        internal long m_lngUpdateTransfer(string m_strRegisterID)
        {
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngUpdateTransfer(m_strRegisterID);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;

            return lngRes;

        }

        /// <summary>
        /// Forwards the diagnosis pairs, the special flag, the order, the handler, p_blnAuto,
        /// p_gDicDef and m_objOutHosCertificateVO to m_lngDclMethod4Complete, followed by the
        /// hjalriria enum and the patient.
        /// </summary>
        internal long m_lngMethod4Complete(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, clsBIHOrder p_objOrder, string p_strHandlersID, string p_strHandlers, bool p_blnAuto, System.Collections.Generic.Dictionary<int, decimal> p_gDicDef, clsOutHosCertificateVO m_objOutHosCertificateVO)
        {
            long lngRes = 0;
            // The patient is not a parameter. It is read from
            // m_frmInput.m_ctlPatient.m_objPatient, so the patient control must hold the patient
            // being processed when this is called.
            clsBIHPatientInfo p_objPatient = m_frmInput.m_ctlPatient.m_objPatient;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclMethod4Complete(p_lstDiag, p_blnIsSpecial, p_objOrder, p_strHandlersID, p_strHandlers, p_blnAuto, p_gDicDef, m_objOutHosCertificateVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, p_objPatient);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }

        /// <summary>
        /// Updates the certificate for a registration with the diagnosis list, the special flag and
        /// the handler ID. Unlike m_lngMethod4Complete, it passes no hjalriria enum and no patient.
        /// </summary>
        internal long m_lngUpdateOutHosCertificate(string p_strRegisterID, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, string p_strHandlersID, clsOutHosCertificateVO m_objOutHosCertificateVO)
        {
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclUpdateOutHosCertificate(p_strRegisterID, p_lstDiag, p_blnIsSpecial, p_strHandlersID, m_objOutHosCertificateVO);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }



        /// <summary>
        /// Sends the given clsComuseorderdic entries to the order-group service with the global
        /// hjalriria ID. A failure is logged and yields 0.
        /// </summary>
        internal long m_cmdAddOrderNornal(clsComuseorderdic[] m_arrOrderdic)
        {
            long lngRes = 0;
            Inf_clsBIHOrderGroupService objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
                lngRes = objSvc.m_lngAddOrderNornal(objPrincipal, m_arrOrderdic, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();

                objLogger.LogError("连接中间件clsBIHOrderGroupService)操作异常，" + e.Message);
            }
            finally
            {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Loads a table for one charge item ID into dtRecord. dtRecord is set to null before the
        /// call so the out parameter has a value from the start.
        /// </summary>
        public long m_lngGetmedproperty(string chrgitemid, out System.Data.DataTable dtRecord)
        {
            dtRecord = null;
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclGetmedproperty(chrgitemid, out dtRecord);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }

        /// <summary>
        /// Loads a table for a registration ID into dtRecord through
        /// clsDcl_InputOrder.m_lngDclGetBasicInfo.
        /// </summary>
        public long m_lngGetBasicInfo(string Registerid, out System.Data.DataTable dtRecord)
        {
            dtRecord = null;
            long lngRes = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            clsDcl_InputOrder.m_lngDclGetBasicInfo(Registerid, out dtRecord);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }





        /// <summary>
        /// Calls the order service's m_lngReSortOrderNO for this registration and the global
        /// hjalriria ID. An exception is logged and the method returns 0.
        /// </summary>
        internal long m_lngReSortOrderNO(string m_strRegisterid)
        {
            long lngRes = 0;
            Inf_clsBIHOrderInterface objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                lngRes = objSvc.m_lngReSortOrderNO(objPrincipal, m_strRegisterid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();

                objLogger.LogError("连接中间件Inf_clsBIHOrderInterface )操作异常，" + e.Message);
            }
            finally
            {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Fills m_frmInput.m_objSpecateVo directly through the out argument of
        /// m_objInputOrder.m_lngGetSpecorderCateBySp. Nothing is returned to the caller, so
        /// m_frmInput must already be assigned.
        /// </summary>
        internal void m_LoadGetSPECORDERCATE()
        {
            long lngRes = 0;
            lngRes = m_objInputOrder.m_lngGetSpecorderCateBySp(out m_frmInput.m_objSpecateVo);
            return;
        }

        /// <summary>
        /// Returns m_objInputOrder's result code and m_blAccess flag for the employee exactly as
        /// they come back.
        /// </summary>
        internal long m_lngAddGetAccessPower(string m_strEmpID, out bool m_blAccess)
        {
            return m_objInputOrder.m_lngAddGetAccessPower(m_strEmpID, out m_blAccess);
        }


        /// <summary>
        /// Returns in m_decMoneySum the amount produced by m_lngDclMoneyCountNewOrder for the
        /// registration. It starts at 0 so the out value is set even before the call.
        /// </summary>
        internal long m_lngMoneyCountNewOrder(string m_strRegisterID, out decimal m_decMoneySum)
        {
            long lngRes = 0;
            m_decMoneySum = 0;
            clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
            lngRes = clsDcl_InputOrder.m_lngDclMoneyCountNewOrder(m_strRegisterID, out m_decMoneySum);
            clsDcl_InputOrder.Dispose();
            clsDcl_InputOrder = null;
            return lngRes;
        }
        #endregion
    }
}
