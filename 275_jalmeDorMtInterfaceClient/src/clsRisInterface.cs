/*
 * Connects the client to the RIS side. Applications are cancelled, refunded, sent and queried
 * through an Inf_clsDispatch_Service proxy, and application forms are printed or previewed through
 * clsApplyForm. Examination reports are shown in one of three ways: a built-in dialog, an external
 * viewer started with WinExec, or a form loaded by reflection from a DLL in the startup folder.
 * The service wrappers start from 0, pass the service's result through, and use -1 to mark a
 * caught and logged exception. The class keeps no instance state, so calls are independent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Mt.Ris.Gui;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using System.Runtime.InteropServices;
using jalmeDor.Pacs.ValueObject;


namespace jalmeDor.Mt.Interface.Client
{
    /// <summary>
    /// RIS交互
    /// </summary>
    public class clsRisInterface
    {
        /// <summary>
        /// Imports the Win32 WinExec function, which starts a program from one command-line string.
        /// The int argument is the show-window value, and callers here pass 5 (SW_SHOW).
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WinExec")]
        public static extern int WinExec(String exeName, int operType);
        /// <summary>
        /// 批量取消
        /// </summary>
        /// <param name="p_strOldSourceItemID">被取消的申请单</param>
        /// <param name="p_strNewSourceItemID">新的申请单</param>
        /// <param name="p_intSourceType">类型</param>
        /// <param name="p_lstInfo">申请对应检查列表信息</param>
        /// <returns>0:成功，-1:失败</returns>
        public long m_lngCancel(string p_strOldSourceItemID, 
            string p_strNewSourceItemID, 
            int p_intSourceType, 
            ref ICollection<clsAppUnitOrderdicID_VO> p_lstInfo)
        {
            // Service wrappers in this class create a new Inf_clsDispatch_Service proxy for each
            // call. They log any exception instead of rethrowing it and return -1.
            long lngRes = 0;
            try
            {
                Inf_clsDispatch_Service objService = clsServiceProxyFactory.Create<Inf_clsDispatch_Service>();
                // The list is passed by ref so the service can replace it. If an exception is
                // thrown, the variable keeps whatever it held at that moment.
                lngRes = objService.m_lngCancel(p_strOldSourceItemID
                    , p_strNewSourceItemID
                    , p_intSourceType
                    , ref p_lstInfo);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(e, true);
                lngRes = -1;
            }
            return lngRes;
        }
        /// <summary>
        /// 接口类型为2时使用
        /// </summary>
        /// <param name="p_strSourceItemID">申请方的申请单id</param>
        /// <param name="p_intSourceType">类型2</param>
        /// <returns></returns>
        public long m_lngCancel(string p_strSourceItemID, int p_intSourceType)
        {
            long lngRes = 0;
            try
            {
                Inf_clsDispatch_Service objService = clsServiceProxyFactory.Create<Inf_clsDispatch_Service>();
                // This overload cancels by a single source ID and type, with no replacement
                // application and no item list.
                lngRes = objService.m_lngCancel(p_strSourceItemID
                    , p_intSourceType);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(e, true);
                lngRes = -1;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取申请单状态
        /// </summary>
        /// <param name="p_strApplyID">申请单ID</param>
        /// <param name="p_strOrderDicID">医嘱ID</param>
        /// <param name="p_strSerialID">项目ID</param>
        /// <param name="p_intStatus">返回申请单状态值</param>
        /// <returns>0:成功，-1:失败</returns>
        public long m_lngGetStatus(string p_strApplyID
            , string p_strOrderDicID
            , string p_strSerialID
            , out int p_intStatus)
        {
            long lngRes = 0;
            // The status starts at -1, so a failure before the service writes it leaves -1 in both
            // the return value and the status.
            p_intStatus = -1;
            try
            {
                Inf_clsDispatch_Service objService = clsServiceProxyFactory.Create<Inf_clsDispatch_Service>();
                lngRes = objService.m_lngGetStatus(p_strApplyID
                    , p_strOrderDicID
                    , p_strSerialID
                    , out p_intStatus);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(e, true);
                lngRes = -1;
            }
            return lngRes;
        }
        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="p_lstApply">最后返回其他信息，如申请单号等</param>
        /// <returns>0:成功，-1:失败</returns>
        public long m_lngSend(ref ICollection<jalmeDor.Pacs.ValueObject.clsApplyRecord> p_lstApply)
        {
            long lngRes = 0;
            try
            {
                Inf_clsDispatch_Service objService = clsServiceProxyFactory.Create<Inf_clsDispatch_Service>();
                // The service may fill in the records, for example with application numbers, and
                // return them through the ref list. Read the list only after checking the result.
                lngRes = objService.m_lngSend(ref p_lstApply);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(e, true);
                lngRes = -1;
            }
            return lngRes;
        }
        /// <summary>
        /// 退费
        /// </summary>
        /// <param name="p_strSourceItemID">申请方申请单ID</param>
        /// <param name="p_intSourceType">类型</param>
        /// <returns>0:成功，-1:失败</returns>
        public long m_lngRefund(string p_strSourceItemID, int p_intSourceType)
        {
            long lngRes = 0;
            try
            {
                Inf_clsDispatch_Service objService = clsServiceProxyFactory.Create<Inf_clsDispatch_Service>();
                // The refund is forwarded by source ID and type with no local checks.
                lngRes = objService.m_lngRefund(p_strSourceItemID
                    , p_intSourceType);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(e, true);
                lngRes = -1;
            }
            return lngRes;
        }

        
        
        
        /// <summary>
        /// RIS申请单打印预览
        /// </summary>
        /// <param name="p_strApplyID">申请单ID</param>
        public void m_mthOpenForm(string p_strApplyID)
        {
            // The three form helpers each build a new clsApplyForm and have no try/catch, so an
            // exception reaches the caller, unlike in the service wrappers.
            clsApplyForm applyDoc = new clsApplyForm();
            applyDoc.OpenForm(p_strApplyID);
        }
        /// <summary>
        /// 打印申请单
        /// </summary>
        /// <param name="p_strApplyID">申请单ID</param>
        public void m_mthPrint(string p_strApplyID)
        {
            clsApplyForm applyDoc = new clsApplyForm();
            applyDoc.Print(p_strApplyID);
        }
        /// <summary>
        /// 打印预览申请单
        /// </summary>
        /// <param name="p_strApplyID">申请单ID</param>
        public void m_mthPintPreview(string p_strApplyID)
        {
            clsApplyForm applyDoc = new clsApplyForm();
            applyDoc.PintPreview(p_strApplyID);
        }
        /// <summary>
        /// 检查结果查询
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>       
        /// <param name="p_strHjalririaId">医院ID</param>       
        public string m_strShowRisReport(clsGlobalPatientBaseInfo_VO p_objPatient, string p_strHjalririaId)
        {
            // A null patient returns empty before the setting keyed 3032 is read.
            if (p_objPatient == null)
            {
                return string.Empty;
            }
            string strResult = string.Empty;
            try
            {
                //检查报告类型               
                string strReportType = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3032",p_strHjalririaId);
                // Only "0" is tested on the setting. Every other value falls through to the global
                // hjalriria check, which selects the external viewer, and otherwise to the plug-in
                // DLL.
                if (strReportType == "0")//Ris
                {                    
                        // The dialog gets the register ID, inpatient ID and date, name, and card
                        // number. Only DialogResult.OK copies m_StrReportText into the result.
                        frmCheckResult objResult = new frmCheckResult(p_objPatient.m_strRegisterID, p_objPatient.m_strInPatientID, p_objPatient.m_datInPatientDate, p_objPatient.m_strName, p_objPatient.m_strPatientCardNO);
                        DialogResult objRes =  objResult.ShowDialog();
                        if (objRes == DialogResult.OK)
                        {
                            strResult = objResult.m_StrReportText;
                        }
                    
                }
                    //特定医院的PACS报告查询
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.新城人民)
                {
                   
                    // The viewer path is fixed. When the file is missing, the user sees an error
                    // box and the method returns empty.
                    if (System.IO.File.Exists(@"C:\landwind\KCIS\KCIS.exe"))
                    {
                        //启动调用exe文件 
                         string strExeName = @"C:\landwind\KCIS\KCIS.exe " + p_objPatient.m_strPatientID;//参数传住院号
                        // The command line is the path, one space, then the patient ID. For
                        // example, ID 123 gives the path followed by " 123".
                        WinExec(strExeName, 5);//调用exe文件 
                        TextBox objText = new TextBox();
                        objText.Name = "GetPacsText";
                        strResult = objText.Text;  //获得返回的结果
                      
                    }
                    else
                    {
                        MessageBox.Show("调用文件KCIS.EXE不存在,请联系管理员!"
                            , "错误"
                           , MessageBoxButtons.OK
                           , MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Pacs.Opr.Doctor.Gui.dll is loaded from the startup folder, frmPacsWSLeftNew
                    // is created by name, and m_mthShow is bound at run time through dynamic. That
                    // method receives the TextBox named GetPacsText, and its Text after the call
                    // becomes the result.
                    TextBox objText = new TextBox();
                    objText.Name = "GetPacsText";
                    
                    // A missing DLL, a missing type (CreateInstance then returns null, and the
                    // dynamic call throws) or a missing m_mthShow all throw. The exception is
                    // caught below, and the result stays empty.
                    System.Reflection.Assembly dll = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Pacs.Opr.Doctor.Gui.dll");
                    dynamic obj = dll.CreateInstance("jalmeDor.Pacs.Opr.Doctor.Gui.frmPacsWSLeftNew");
                    obj.m_mthShow(p_objPatient.m_strPatientID, objText);
                    strResult = objText.Text;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the method returns whatever text was captured before the
                // failure.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return strResult;
        }

        /// <summary>
        /// Returns text under the same rules as the external-viewer branch of the overload above,
        /// using the card number as the only argument.
        /// </summary>
        public string m_strShowRisReport(string p_strPatientCardNo)
        {
            // Only null is rejected; an empty card number still starts the viewer with nothing
            // after the path. This overload ignores the report-type setting and the hjalriria
            // check.
            if (p_strPatientCardNo == null)
            {
                return string.Empty;
            }
            string strResult = string.Empty;
            try
            {
               
                    if (System.IO.File.Exists(@"C:\landwind\KCIS\KCIS.exe"))
                    {
                        //启动调用exe文件 
                         string strExeName = @"C:\landwind\KCIS\KCIS.exe " + p_strPatientCardNo;//参数传住院号
                        WinExec(strExeName, 5);//调用exe文件 
                        TextBox objText = new TextBox();
                        objText.Name = "GetPacsText";
                        strResult = objText.Text;  //获得返回的结果
                      
                    }
                    else
                    {
                        // Shown only when the viewer file is absent. The method then returns
                        // empty.
                        MessageBox.Show("调用文件KCIS.EXE不存在,请联系管理员!"
                            , "错误"
                           , MessageBoxButtons.OK
                           , MessageBoxIcon.Error);
                    }
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return strResult;
        }

        /// <summary>
        /// 获取对应申请单的状态
        /// </summary>
        /// <param name="p_strSourceItemID">申请方申请单ID</param>
        /// <param name="p_lstApply">返回申请方对应成员信息列表</param>
        /// <returns>0:成功，-1:失败</returns>
        public long m_lngGetApplyList(string p_strSourceItemID, out List<jalmeDor.Pacs.ValueObject.clsApplyRecord> p_lstApply)
        {
            long lngRes = 0;
            // The list is cleared first, so after a caught exception it stays null unless the
            // service had already set it.
            p_lstApply = null;
            try
            {
                Inf_clsDispatch_Service objService = clsServiceProxyFactory.Create<Inf_clsDispatch_Service>();
                lngRes = objService.m_lngGetApplyList(p_strSourceItemID, out p_lstApply);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(e, true);
                lngRes = -1;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取申请类型列表
        /// </summary>
        /// <param name="p_lstApplyType">返回申请类型列表</param>       
        /// <returns>0:成功，-1:失败</returns>
        public long m_lngGetApplyTypeList( out Dictionary<int, string> p_lstApplyType)
        {
            // Same pattern as the list query: the dictionary stays null after a failure, and its
            // int keys and string values are exactly what the service supplies.
            p_lstApplyType = null;
            long lngRes = 0;
            try
            {
                Inf_clsDispatch_Service objService = clsServiceProxyFactory.Create<Inf_clsDispatch_Service>();
                lngRes = objService.m_lngGetApplyTypeList(out p_lstApplyType);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(e, true);
                lngRes = -1;
            }
            return lngRes;
        }
    }
}
