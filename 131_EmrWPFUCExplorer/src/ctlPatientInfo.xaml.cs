/*
 * Shows a patient's name and doctor in labels and, when clicked, makes the patient held in Tag the
 * application-wide global patient. A single click runs m_blnSelectPatient, which builds the global
 * patient through m_mthSetGlobalPatient and then updates the main window caption by calling
 * m_mthSetCurPatient on the MDI parent through reflection. A double click selects the patient the
 * same way and then takes this hjalriria's value of system parameter "3001". It searches the EMR
 * module tree for a leaf whose form description equals that value, and passes the match to
 * m_mthSetEmrMenuItemClick in Emr.Base.Gui.dll, called by late binding. Control Tag and the static
 * fields of clsGlobalValueTool carry all shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.PatientManage.Gui;

namespace Emr.WPFUCExplorer
{
    /// <summary>
    /// ctlPatientInfo.xaml 的交互逻辑
    /// </summary>
    public partial class ctlPatientInfo : UserControl
    {
         public ctlPatientInfo()
        {
            InitializeComponent();

         
        }

          
        public  void setSex(string p_strSex)
        {
            


        }

        public void SetBedCode(string p_strBedCode)
        {
       
        }

        /// <summary>
        /// The value is written to the patient-name label, whatever the parameter is called.
        /// </summary>
        public void SetPatientName(string p_strDoctorName)
        {
            lblPatientName.Content = p_strDoctorName;
        }

        public void SetDoctorName(string p_strDoctorName)
        {
            lblDoctorName.Content = p_strDoctorName;
        }

        private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
     
            // Tag carries the patient object; without one there is no patient to select and no
            // form to open.
            if (this.Tag == null)
            {
                return;
            }

            // The patient is selected first, as on a single click, so the global patient and the
            // main-window caption are set before any form opens.
            if (!m_blnSelectPatient())
                return;
            
            #region 获取Menu_VO
            jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO objEmrModule_VO = null;
            if (objEmrModule_VO == null)
            {
                // This hjalriria's value of system parameter "3001" is matched against form
                // descriptions in the module tree.
                string p_strPartInKey = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // With no module tree loaded, or an empty one, the handler stops here, but the
                // patient chosen above stays selected.
                if (jalmeDor.Emr.Base.Gui.clsEmrModuleTool.s_objEMRModuleNode == null || jalmeDor.Emr.Base.Gui.clsEmrModuleTool.s_objEMRModuleNode.m_ArlChilds.Count == 0)
                {
                    return;
                }

                List<clsEmrModuleNode_VO> arlModule = jalmeDor.Emr.Base.Gui.clsEmrModuleTool.s_objEMRModuleNode.m_ArlChilds;

                // objEmrModule_VO stays null when no leaf's form description matches the parameter
                // value.
                objEmrModule_VO = this.m_objGetDoubleClickShowForm(arlModule, p_strPartInKey);
            }
            #endregion

            #region 实现其中两级菜单单击事件
            // The DLL is found through the process's current working directory, so it must be
            // present there at run time.
            System.Reflection.Assembly m_asmEmrMenuBar_Gui = System.Reflection.Assembly.LoadFrom(Environment.CurrentDirectory +"\\Emr.Base.Gui.dll");

            // The instance is created with the type's default constructor, and the full type name
            // must match exactly.
            object m_ObjEmrMenuBar = m_asmEmrMenuBar_Gui.CreateInstance("jalmeDor.Emr.Base.Gui.clsEmrModuleTool");
            //执行这个方法
            dynamic methodCaller = m_ObjEmrMenuBar;
            // The method is bound by name at run time, and the module found above is passed as it
            // is, null included.
            methodCaller.m_mthSetEmrMenuItemClick(objEmrModule_VO);
            #endregion
          
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            m_blnSelectPatient();
        }

        /// <summary>
        /// Returns true once the global patient is set, even if the caption update then fails.
        /// </summary>
        private bool m_blnSelectPatient()
        {
            // The flag is raised only after the global patient is stored, so a failure while
            // setting the caption still returns true. A failed cast or a failed patient setup
            // returns false after the message box.
            bool blnPatientSet = false;
            try
            {
                if (this.Tag == null)
                {
                    return false;
                }
                // Tag must hold a clsEmrInBedPatient_VO. Any other type makes the cast throw, and
                // the catch below reports it.
                clsEmrInBedPatient_VO InBedPatientObject = (clsEmrInBedPatient_VO)this.Tag;
                //设置全局患者对象
                m_mthSetGlobalPatient(InBedPatientObject);
                blnPatientSet = true;

                // If s_frmMDIParent is null, this throws, and the catch reports it; the global
                // patient has already been set by then.
                System.Type type = clsGlobalValueTool.s_frmMDIParent.GetType();

                // This finds a public instance method by name; a parent form without it just
                // leaves the caption unchanged.
                System.Reflection.MethodInfo methodInfo = type.GetMethod("m_mthSetCurPatient");
                if (methodInfo != null)
                {
                    // For name "Li" and bed code "12 " the caption reads "当前病人:  Li   12床"; both
                    // fields are trimmed first.
                    methodInfo.Invoke(clsGlobalValueTool.s_frmMDIParent, new string[] { "当前病人:  " + InBedPatientObject.m_strLASTNAME_VCHR.Trim() + "   " + InBedPatientObject.m_strCODE_CHR.Trim() + "床" });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return blnPatientSet;
        }

        /// <summary>
        /// Searches depth first in list order and returns the first leaf whose form description
        /// equals p_strFormTitle. Nodes with children are never compared themselves, only searched.
        /// For the tree [A(children B, C), D], if C matches, C is returned and D is never checked.
        /// Null entries are skipped, and null comes back when nothing matches.
        /// </summary>
        private clsEmrModule_VO m_objGetDoubleClickShowForm(List<clsEmrModuleNode_VO> arrModule, string p_strFormTitle)
        {
            if (arrModule == null)
            {
                return null;
            }
            clsEmrModule_VO objEmrModule = null;
            int Count = arrModule.Count;
            for (int i = 0; i < Count; i++)
            {
                clsEmrModuleNode_VO objMenu_VO = arrModule[i];
                if (objMenu_VO != null)
                {
                    if (objMenu_VO.m_ArlChilds.Count == 0)
                    {
                        if (objMenu_VO.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormDesc == p_strFormTitle)
                        {
                            objEmrModule = objMenu_VO.m_ObjCurrentModuleNode;
                            break;
                        }
                    }
                    else
                    {
                        objEmrModule = m_objGetDoubleClickShowForm(objMenu_VO.m_ArlChilds, p_strFormTitle);
                        if (objEmrModule != null)
                        {
                            break;
                        }
                    }
                }
            }
            return objEmrModule;
        }

        /// <summary>
        /// A null argument clears the global patient. Otherwise a new global object is filled and
        /// assigned only at the end, so readers never see a half-filled one.
        /// </summary>
        static internal void m_mthSetGlobalPatient(clsEmrInBedPatient_VO p_objEmrInBedPatient_VO)
        {
            if (p_objEmrInBedPatient_VO == null)
            {
                clsGlobalValueTool.s_objGlobalPatient = null;
                return;
            }
            clsEmrPatientSessionInfo_VO[] arrPatientSessionInfo = p_objEmrInBedPatient_VO.m_arlSessionInfo.ToArray();
            clsGlobalPatientBaseInfo_VO objGlobalPatient = new clsGlobalPatientBaseInfo_VO();
            objGlobalPatient.m_datInPatientDate = p_objEmrInBedPatient_VO.m_dtmHISInDate;
            // A patient with no sessions is reloaded by register ID, and the loaded session list
            // is stored back on the passed object, so later selections of the same object skip
            // this lookup.
            if (arrPatientSessionInfo == null || (arrPatientSessionInfo != null && arrPatientSessionInfo.Length == 0))
            {
                clsEmrInBedPatient_VO m_objEmrInBedPatient_VO = null;
                clsHjalririaManagerDomain objDiagoseiBLL = new clsHjalririaManagerDomain();
                            objDiagoseiBLL.m_lngGetPatinetByRegisterID(
                                p_objEmrInBedPatient_VO.m_strREGISTERID_CHR, out m_objEmrInBedPatient_VO);
                objDiagoseiBLL = null;


                p_objEmrInBedPatient_VO.m_arlSessionInfo = m_objEmrInBedPatient_VO.m_arlSessionInfo;
                arrPatientSessionInfo = p_objEmrInBedPatient_VO.m_arlSessionInfo.ToArray();

                m_objEmrInBedPatient_VO = null;
            }

            // The selected session index picks which admission supplies leave date, department and
            // area. For example, index 1 takes the second session. A negative index leaves those
            // fields at their defaults.
            if (arrPatientSessionInfo != null && arrPatientSessionInfo.Length > 0 && p_objEmrInBedPatient_VO.m_intSelectedSessionIndex >= 0)
            {
                objGlobalPatient.m_datLeaveHjalririaDate = arrPatientSessionInfo[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_dtmOutDate;
                objGlobalPatient.m_strDaptName = arrPatientSessionInfo[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strDeptName;
                objGlobalPatient.m_strDeptID = arrPatientSessionInfo[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strDeptId;
                objGlobalPatient.m_strAreaName = arrPatientSessionInfo[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strAreaName;
                objGlobalPatient.m_strAreaID = arrPatientSessionInfo[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strAreaId;
            }
            objGlobalPatient.m_intInPatientCount = p_objEmrInBedPatient_VO.m_intINPATIENTCOUNT_INT;
            // Age is worked out from birth date and admission date only when missing, then cached
            // on the passed object for later calls.
            if (p_objEmrInBedPatient_VO.m_strAGELONG_CHR == null)
            {
                int intAgeUnit = 0;
                //计算年龄
                p_objEmrInBedPatient_VO.m_strAGELONG_CHR = jalmeDor.Pub.Utility.clsCalculateAge.s_strCalAge(
                    p_objEmrInBedPatient_VO.m_strBIRTH_DAT, p_objEmrInBedPatient_VO.m_dtmHISInDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intAgeUnit);
            }
            objGlobalPatient.m_strAge = p_objEmrInBedPatient_VO.m_strAGELONG_CHR;
            objGlobalPatient.m_strBedID = p_objEmrInBedPatient_VO.m_strBEDID_CHR;
            objGlobalPatient.m_strBedName = p_objEmrInBedPatient_VO.m_strCODE_CHR;
            objGlobalPatient.m_strChargeType = p_objEmrInBedPatient_VO.m_strPayTypeID;
            objGlobalPatient.m_strInPatientID = p_objEmrInBedPatient_VO.m_strHISInPatientID;
            objGlobalPatient.m_strName = p_objEmrInBedPatient_VO.m_strLASTNAME_VCHR;
            objGlobalPatient.m_strPatientCardNO = p_objEmrInBedPatient_VO.m_strPatientCardID_VCHR;
            objGlobalPatient.m_strPatientID = p_objEmrInBedPatient_VO.m_strPATIENTID_CHR;
            objGlobalPatient.m_strRegisterID = p_objEmrInBedPatient_VO.m_strREGISTERID_CHR;
            objGlobalPatient.m_strSex = p_objEmrInBedPatient_VO.m_strSEX_CHR;

            // If anything above throws, this line is not reached and the previous global patient
            // remains.
            clsGlobalValueTool.s_objGlobalPatient = objGlobalPatient;
        }
    }
}
