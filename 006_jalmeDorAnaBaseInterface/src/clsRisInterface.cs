/*
 * Shows RIS or PACS results for a patient, choosing the viewer from system setting "6003" read for
 * the global m_strHJALRIRIAID_CHR. With "2" it loads PACS_GUI.dll from the start folder and shows
 * a reflection-built form modally. With "1" it hands off to the client-side clsRisInterface. Any
 * other value does nothing.
 */
using jalmeDor.Base.Global.Data;
using jalmeDor.Mt.Interface.Client;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Interface
{
    /// <summary>
    /// 接口类
    /// </summary>
    public class clsRisInterface
    {
        
        /// <summary>
        /// 实现RIS对接的接口
        /// </summary>
        /// <param name="p_objPatient">病人基本信息</param>
        public static void s_mthShowResult(clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            if (p_objPatient == null)
            {
                return;
            }
            string l_strPacsType = clsGlobalParameterSettingTool.s_strGetSysSettingValue("6003", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (l_strPacsType == "2")
            {
                Assembly l_pacsGui = Assembly.LoadFile(Application.StartupPath + "\\PACS_GUI.dll");
                // Positional constructor arguments: the current employee's m_strEMPID_CHR and an
                // empty string.
                object[] l_objTempobj = new object[2] { clsAneEmployeeManager.m_objEmployee.m_strEMPID_CHR, "" };
                // true makes the type-name lookup case-insensitive; the args select a
                // two-parameter constructor, and an unknown type yields null instead of throwing.
                object l_frmPacsWSLeftNewObj = l_pacsGui.CreateInstance("com.obsania.jalmeDor.gui.PACS.frmPacsWSLeftNew", true, BindingFlags.CreateInstance, null, l_objTempobj, null,null);

                dynamic l_frmPacsWSLeftNew = l_frmPacsWSLeftNewObj;
                l_frmPacsWSLeftNew.m_mthSetPatientInfo(p_objPatient.m_strPatientCardNO, p_objPatient.m_strInPatientID);
                // ShowDialog blocks this call until the PACS form closes.
                l_frmPacsWSLeftNew.ShowDialog();

            }
            else if (l_strPacsType == "1") 
            {
                global::jalmeDor.Mt.Interface.Client.clsRisInterface l_clsRisInterface = new global::jalmeDor.Mt.Interface.Client.clsRisInterface();
                l_clsRisInterface.m_strShowRisReport(p_objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            
            
        }
    }
}
