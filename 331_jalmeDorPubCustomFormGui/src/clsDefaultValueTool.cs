/*
 * Saves and restores per-form default values for input controls. m_mthSaveDefaultValue walks the
 * container tree and reads a text, or a "true" flag, from each supported control into
 * m_htControlValues. It then sends them as one clsDefaultValue_VO to the
 * Inf_clsDefaultValueService2 middle tier, keyed by department, area, form name and page ID. The
 * m_mthSetDefaultValue overloads gather the supported controls into m_arlControls and fetch the
 * stored values for the same key. They pass those values through clsDataShareReplace, loaded from
 * Emr.DataEngine.Gui.dll, together with a patient, then write each value back to every control
 * whose Name matches.
 */
#region 引用命名空间
using System;
using System.Windows.Forms;
using System.Collections;
using jalmeDor;
using System.Collections.Generic;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

#endregion

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 在界面中为控件设置默认值的工具。
    /// </summary>
    public class clsDefaultValueTool
    {
        /// <summary>
        /// Patient handed to the data-share replacement during restore; set by the patient
        /// constructor or by m_mthSetDefaultValue(clsEmrPatient_VO), and null until one of them
        /// runs.
        /// </summary>
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// Root container that both recursive collection passes start from.
        /// </summary>
        private Control m_ctlParent;
        /// <summary>
        /// Form name and page ID are sent with every save and load; the patient constructor fills
        /// both with the container's Name, so such forms are told apart only by that Name.
        /// </summary>
        private string m_strCLSFormName;
        private string m_strPageID;
        /// <summary>
        /// Keyed by control Name. Hashtable.Add throws ArgumentException if two collected controls
        /// share a name, even in different nested containers. The table is cleared before each
        /// collection pass.
        /// </summary>
        private Hashtable m_htControlValues = new Hashtable();// 控件名称和默认值的Hash表
        /// <summary>
        /// Controls found by m_mthGetControls; the restore methods copy it into an array and search
        /// that array by Name.
        /// </summary>
        private ArrayList m_arlControls = new ArrayList();
        private bool m_blnReplaceDataShare = true;

        /// <summary>
        /// 拥有共享数据控件的界面的构造函数。
        /// </summary>
        /// <param name="p_ctlParent"> 界面容器 </param>
        /// <param name="p_strCLSFormName"> 文件类名 </param>
        /// <param name="p_strPageID"> 文件页ID </param>
        public clsDefaultValueTool(Control p_ctlParent, string p_strCLSFormName, string p_strPageID)
        {
            // The form name and page ID, together with department, area and hjalriria, form the key
            // under which defaults are stored and looked up.
            this.m_ctlParent = p_ctlParent;
            this.m_strCLSFormName = p_strCLSFormName;
            this.m_strPageID = p_strPageID;
        }

        #region 没有共享数据控件的界面
        /// <summary>
        /// 没有共享数据控件的界面的构造函数。
        /// </summary>
        /// <param name="p_ctlParent"> 界面容器 </param>
        /// <param name="p_objPatient"> 病人VO </param>
        public clsDefaultValueTool(Control p_ctlParent, clsEmrPatient_VO p_objPatient)
        {
            this.m_ctlParent = p_ctlParent;
            this.m_objPatient = p_objPatient;
            // With no separate form name or page ID, the container's Name serves as both, e.g. a
            // container named pnlMain saves and loads under form pnlMain and page pnlMain.
            m_strCLSFormName = p_ctlParent.Name;
            m_strPageID = p_ctlParent.Name;
        }
        #endregion

        public bool m_BlnReplaceDataShare
        {
            set { this.m_blnReplaceDataShare = false; }
        }
        /// <summary>
        /// 获取容器中所有带默认值的控件的默认值对象，并放到m_htControlValues中。
        /// </summary>
        /// <param name="p_ctlParent"></param>
        private void m_mthAddDefaultValueToHashTable(Control p_ctlParent)
        {
            // Each child is checked and then descended into when it has children, so controls
            // nested inside panels are reached at any depth.
            foreach (Control ctlInPanel in p_ctlParent.Controls)
            {
                // Stays empty for any type not listed below, which keeps that control out of the
                // table while still letting the walk descend into its children.
                string strDefaultValue = "";
                // Matching is on the exact runtime FullName, so a subclass of TextBox or CheckBox
                // is not read unless its own full name is added as a case.
                switch (ctlInPanel.GetType().FullName)
                {
                    case "System.Windows.Forms.TextBox":
                        strDefaultValue = ctlInPanel.Text;
                        break;
                    case "System.Windows.Forms.RichTextBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox_DS":
                        // The two custom rich text boxes are cast to RichTextBox, so each must
                        // derive from it for the cast to succeed.
                        strDefaultValue = ((RichTextBox)ctlInPanel).Text;
                        break;
                    case "jalmeDor.Base.Control.ctlRichTextBox":
                        // This rich text control is read through m_strGetRightText instead of
                        // Text; restore writes it back with m_mthClearText followed by
                        // m_mthInsertText.
                        strDefaultValue = ((jalmeDor.Base.Control.ctlRichTextBox)ctlInPanel).m_strGetRightText();
                        break;
                    case "jalmeDor.Base.Control.ctlComboBox":
                        // Reads the Text of the combo box's first inner child rather than the
                        // combo box's own Text.
                        strDefaultValue = ((jalmeDor.Base.Control.ctlComboBox)ctlInPanel).Controls[0].Text;
                        break;
                    case "jalmeDor.Pub.CustomForm.Gui.ctlComboBox":
                        strDefaultValue = ((ctlComboBox)ctlInPanel).Text;
                        break;
                    case "System.Windows.Forms.ComboBox":
                        strDefaultValue = ((ComboBox)ctlInPanel).Text;
                        break;

                    case "System.Windows.Forms.RadioButton":
                        // A checked box gives "true" and an unchecked one gives an empty string,
                        // which the filter below drops, so the table never holds an unchecked box.
                        strDefaultValue = (((RadioButton)ctlInPanel).Checked) ? "true" : "";
                        break;
                    case "System.Windows.Forms.CheckBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlCheckBox":
                        strDefaultValue = (((CheckBox)ctlInPanel).Checked) ? "true" : "";
                        break;

                }
                //只有在控件默认值属性有定义，并且能取得值的情况下，才放到HashTable里面。
                if (ctlInPanel.AccessibleName != "NoDefault"
                    && strDefaultValue != "")
                {
                    // A control opts out when its AccessibleName is "NoDefault", even if it holds
                    // a value.
                    this.m_htControlValues.Add(ctlInPanel.Name, strDefaultValue);
                }
                // 遇到下拉框控件时不再递归其子控件
                if (ctlInPanel.HasChildren && ctlInPanel.GetType().Name != "ctlComboBox")
                    m_mthAddDefaultValueToHashTable(ctlInPanel);
            }
        }

        /// <summary>
        /// 保存页面容器所有的默认值。
        /// </summary>
        public void m_mthSaveDefaultValue()
        {
            //收集页面容器中所有默认值，存储在HashTable中。
            this.m_htControlValues.Clear();
            // Without the Clear just above, a second save on the same instance would re-add every
            // name and throw.
            this.m_mthAddDefaultValueToHashTable(this.m_ctlParent);

            // If nothing was collected, no VO is built, the service is not called and no message
            // is shown.
            if (this.m_htControlValues.Count > 0)
            {
                //收集到值后才创建VO
                clsDefaultValue_VO objDefaultValueVO = new clsDefaultValue_VO();
                // Department and area come from the global patient when one is set; otherwise the
                // same fixed constant is used for both, matching the fallback used when loading,
                // so a save without a patient is found by a load without one.
                if (clsGlobalValueTool.s_objGlobalPatient != null)
                {
                    objDefaultValueVO.m_strDeptID = clsGlobalValueTool.s_objGlobalPatient.m_strDeptID;
                    objDefaultValueVO.m_strAreaID = clsGlobalValueTool.s_objGlobalPatient.m_strAreaID;
                }
                else
                {
                    objDefaultValueVO.m_strDeptID = "0000001";
                    objDefaultValueVO.m_strAreaID = "0000001";
                }
                objDefaultValueVO.m_strCLSFormName = this.m_strCLSFormName;
                objDefaultValueVO.m_strPageID = m_strPageID;

                //生成传入的VO对象
                List<clsDefaultValue_Control_VO> arlDefaultValueVO = new List<clsDefaultValue_Control_VO>();
                // Hashtable key order is unspecified, so the entries go out in arbitrary order;
                // restore matches them by control name, not by position.
                string[] keysArrary = new string[m_htControlValues.Count];
                m_htControlValues.Keys.CopyTo(keysArrary, 0);
                for (int i = 0; i < keysArrary.Length; i++)
                {
                    clsDefaultValue_Control_VO objTemp = new clsDefaultValue_Control_VO();
                    objTemp.m_strControlName = keysArrary[i];
                    // Values were stored as strings, so ToString returns them unchanged, e.g.
                    // "true" for a checked box.
                    objTemp.m_strDefaultValue = m_htControlValues[keysArrary[i]].ToString();
                    arlDefaultValueVO.Add(objTemp);
                }
                objDefaultValueVO.m_objDefaultValueArr = arlDefaultValueVO.ToArray();

                // Stays 0 when the service call throws, so a failed connection is first logged and
                // then reported with the failure message.
                long lngRes = 0;
                Inf_clsDefaultValueService2 objServiceNew = null;
                try
                {
                    //调用中间层
                    objServiceNew = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                    // The hjalriria ID is read without a null check, so m_OblGlobalHjalriria must be
                    // set before saving.
                    lngRes = objServiceNew.m_lngSaveDefaultValue(null, objDefaultValueVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsDefaultValueService2)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objServiceNew != null)
                    {
                        objServiceNew = null;
                    }
                }

                //处理返回结果
                if (lngRes > 0)
                    MessageBox.Show("保存成功！");
                else
                    MessageBox.Show("保存失败！");
            }
        }

        /// <summary>
        /// 为界面容器中的控件设置病人默认值。
        /// </summary>
        /// <param name="p_objPatient"></param>
        public void m_mthSetDefaultValue(clsEmrPatient_VO p_objPatient)
        {
            // Stores the patient so later calls to the parameterless overload reuse it for the
            // data-share replacement.
            this.m_objPatient = p_objPatient;
            this.m_mthSetDefaultValue();
        }
        /// <summary>
        /// 为界面容器中的控件设置病人默认值。
        /// </summary>
        public void m_mthSetDefaultValue()
        {
            // 压在自界面的控件集合
            this.m_mthGetControls(this.m_ctlParent);
            // Converting with typeof(Control) yields a typed array for the name search below.
            Control[] arrContrls = (Control[])m_arlControls.ToArray(typeof(System.Windows.Forms.Control));


            // 取出病人默认值VO
            clsDefaultValue_VO objDefaultValueVO = null;
            // Department and area follow the same rule as saving, the global patient's IDs when
            // set and the fixed constant otherwise, so both sides build the same key.
            string strDeptID = "";
            string strAreaID = "";

            //因为病人信息中的科室代码会默认生成，所以g_objGlobalPatient可能返回的信息科室代码也是空的
            if (clsGlobalValueTool.s_objGlobalPatient != null)
            {
                strDeptID = clsGlobalValueTool.s_objGlobalPatient.m_strDeptID;
                strAreaID = clsGlobalValueTool.s_objGlobalPatient.m_strAreaID;
            }
            else
            {
                strDeptID = "0000001";
                strAreaID = "0000001";

            }
            long lngRes = 0;
            Inf_clsDefaultValueService2 objServiceNew = null;
            try
            {
                //调用中间层
                objServiceNew = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                // The hjalriria ID is read without a check; if m_OblGlobalHjalriria is null, the
                // exception is raised inside this try and is logged.
                lngRes = objServiceNew.m_lngGetDefaultValue(null, strDeptID, strAreaID, this.m_strCLSFormName, this.m_strPageID, out objDefaultValueVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsDefaultValueService2)操作异常，" + ex.Message);
                // On any service failure the controls are left untouched.
                return;
            }
            finally
            {
                if (objServiceNew != null)
                {
                    objServiceNew = null;
                }
            }
            //获得数据成功
            if (lngRes > 0 && objDefaultValueVO != null)
            {
                // The stored values are copied into a parallel string array so clsDataShareReplace
                // can rewrite them in place; index i of the array belongs to entry i of
                // m_objDefaultValueArr.
                List<string> lstTemp = new List<string>();
                //冗余的，目的在于给obj赋值
                for (int i = 0; i < objDefaultValueVO.m_objDefaultValueArr.Length; i++)
                    lstTemp.Add(objDefaultValueVO.m_objDefaultValueArr[i].m_strDefaultValue);
                // 执行共享域命令，这种执行规则只处理数组替换。
                string[] strDefaultValue = lstTemp.ToArray();
                // The replacer is loaded by path from the startup folder and called late-bound
                // through dynamic. These steps are outside the try, so a missing file or member
                // throws to the caller. The replaced array is read by the same index below, so it
                // has to keep the original length.
                System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Application.StartupPath + @"\Emr.DataEngine.Gui.dll");
                dynamic objAsm = asm.CreateInstance("jalmeDor.Emr.DataEngine.Gui.clsDataShareReplace");
                objAsm.m_mthReplaceDataShareValue(this.m_objPatient, ref strDefaultValue);
                // Each stored entry is compared with every collected control, so all controls
                // sharing that name receive the value; n entries and m controls make n times m
                // comparisons.
                for (int i = 0; i < objDefaultValueVO.m_objDefaultValueArr.Length; i++)
                {
                    for (int j = 0; j < arrContrls.Length; j++)
                    {
                        if (objDefaultValueVO.m_objDefaultValueArr[i].m_strControlName == arrContrls[j].Name)
                        {
                            // 1 设置默认值给控件
                            string strValue = strDefaultValue[i];
                            Control objControl = arrContrls[j];
                            switch (arrContrls[j].GetType().FullName)
                            {
                                case "System.Windows.Forms.TextBox":
                                    objControl.Text = strValue;
                                    break;
                                case "System.Windows.Forms.RichTextBox":
                                case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox":
                                case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox_DS":
                                    objControl.Text = strValue;
                                    break;
                                // Cleared first so the inserted text replaces the current content
                                // instead of adding to it.
                                case "jalmeDor.Base.Control.ctlRichTextBox":
                                    ((jalmeDor.Base.Control.ctlRichTextBox)objControl).m_mthClearText();
                                    ((jalmeDor.Base.Control.ctlRichTextBox)objControl).m_mthInsertText(strValue,0);
                                    break;
                                case "jalmeDor.Base.Control.ctlComboBox":
                                    ((jalmeDor.Base.Control.ctlComboBox)objControl).Text = strValue;
                                    break;
                                case "jalmeDor.Pub.CustomForm.Gui.ctlComboBox":
                                    ((ctlComboBox)objControl).Text = strValue;
                                    break;
                                case "System.Windows.Forms.ComboBox":
                                    objControl.Text = strValue;
                                    break;

                                case "System.Windows.Forms.RadioButton":
                                    RadioButton obj = (RadioButton)objControl;
                                    // Check boxes and radio buttons are checked whenever an entry
                                    // exists, without reading strValue, because only checked ones
                                    // were saved; a control with no entry keeps its current state.
                                    obj.Checked = true;
                                    break;
                                case "System.Windows.Forms.CheckBox":
                                    ((CheckBox)objControl).Checked = true;
                                    break;
                                case "jalmeDor.Pub.CustomForm.Gui.ctlCheckBox":
                                    ((CheckBox)objControl).Checked = true;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  [界面接口05 20140318]为界面容器中的控件设置默认值,把病人对象传入进行替换
        /// </summary>
        /// <param name="m_objPatientVO"></param>
        /// <param name="strCS"></param>
        public void m_mthSetDefaultValue(clsEmrPatient_VO m_objPatientVO,string strCS)
        {
            // 压在自界面的控件集合
            this.m_mthGetControls(this.m_ctlParent);
            Control[] arrContrls = (Control[])m_arlControls.ToArray(typeof(System.Windows.Forms.Control));

            // 取出病人默认值VO
            clsDefaultValue_VO objDefaultValueVO = null;
            // Unlike the other overloads, this one always queries with the fixed constant
            // department and area, and it uses the patient given to this call for replacement
            // without storing it in m_objPatient.
            long lngRes = 0;
            Inf_clsDefaultValueService2 objServiceNew = null;
            try
            {
                //调用中间层
                objServiceNew = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                // The fixed constant here equals the save fallback, so the values found are the
                // ones saved while no global patient was set.
                lngRes = objServiceNew.m_lngGetDefaultValue(null, "0000001", "0000001", this.m_strCLSFormName, this.m_strPageID, out objDefaultValueVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsDefaultValueService2)操作异常，" + ex.Message);
                return;
            }
            finally
            {
                if (objServiceNew != null)
                {
                    objServiceNew = null;
                }
            }

            //获得数据成功
            if (lngRes > 0 && objDefaultValueVO != null)
            {
                List<string> lstTemp = new List<string>();
                //冗余的，目的在于给obj赋值
                for (int i = 0; i < objDefaultValueVO.m_objDefaultValueArr.Length; i++)
                    lstTemp.Add(objDefaultValueVO.m_objDefaultValueArr[i].m_strDefaultValue);
                // 执行共享域命令，这种执行规则只处理数组替换。
                string[] strDefaultValue = lstTemp.ToArray();
                // Same late-bound replacement as the parameterless overload, but with the patient
                // passed to this call.
                System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Application.StartupPath + @"\Emr.DataEngine.Gui.dll");
                dynamic objAsm = asm.CreateInstance("jalmeDor.Emr.DataEngine.Gui.clsDataShareReplace");
                objAsm.m_mthReplaceDataShareValue(m_objPatientVO, ref strDefaultValue);
                for (int i = 0; i < objDefaultValueVO.m_objDefaultValueArr.Length; i++)
                {
                    for (int j = 0; j < arrContrls.Length; j++)
                    {
                        if (objDefaultValueVO.m_objDefaultValueArr[i].m_strControlName == arrContrls[j].Name)
                        {
                            // 1 设置默认值给控件
                            string strValue = strDefaultValue[i];
                            Control objControl = arrContrls[j];
                            switch (arrContrls[j].GetType().FullName)
                            {
                                case "System.Windows.Forms.TextBox":
                                    objControl.Text = strValue;
                                    break;
                                case "System.Windows.Forms.RichTextBox":
                                case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox":
                                case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox_DS":
                                    objControl.Text = strValue;
                                    break;
                                case "jalmeDor.Base.Control.ctlRichTextBox":
                                    ((jalmeDor.Base.Control.ctlRichTextBox)objControl).m_mthClearText();
                                    ((jalmeDor.Base.Control.ctlRichTextBox)objControl).m_mthInsertText(strValue,0);
                                    break;
                                case "com.obsania.Utility.Controls.ctlComboBox":
                                    ((ctlComboBox)objControl).Text = strValue;
                                    break;
                                case "jalmeDor.Pub.CustomForm.Gui.ctlComboBox":
                                    ((ctlComboBox)objControl).Text = strValue;
                                    break;
                                case "System.Windows.Forms.ComboBox":
                                    objControl.Text = strValue;
                                    break;

                                case "System.Windows.Forms.RadioButton":
                                    RadioButton obj = (RadioButton)objControl;
                                    obj.Checked = true;
                                    break;
                                case "System.Windows.Forms.CheckBox":
                                    ((CheckBox)objControl).Checked = true;
                                    break;
                                case "jalmeDor.Pub.CustomForm.Gui.ctlCheckBox":
                                    ((CheckBox)objControl).Checked = true;
                                    break;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// 收集容器中可设置默认值的控件
        /// </summary>
        /// <param name="p_ctlParent"></param>
        private void m_mthGetControls(Control p_ctlParent)
        {
            // Collects only the types listed below; any other control is skipped but is still
            // searched for children.
            foreach (Control ctlInPanel in p_ctlParent.Controls)
            {
                // Like the save pass, the walk stops at any control whose short type name is
                // ctlComboBox, which covers both the Base and the Gui combo box, so their inner
                // children are never collected on their own.
                switch (ctlInPanel.GetType().FullName)
                {
                    case "System.Windows.Forms.TextBox":
                    case "System.Windows.Forms.RichTextBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlRichTextBox_DS":
                    case "jalmeDor.Base.Control.ctlRichTextBox":
                    case "jalmeDor.Base.Control.ctlComboBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlComboBox":
                    case "System.Windows.Forms.ComboBox":
                    case "System.Windows.Forms.RadioButton":
                    case "System.Windows.Forms.CheckBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlCheckBox":
                    case "jalmeDor.Pub.CustomForm.Gui.ctlSourceGrid":
                        m_arlControls.Add(ctlInPanel);
                        break;
                }
                // 遇到下拉框控件时不再递归其子控件
                if (ctlInPanel.HasChildren && ctlInPanel.GetType().Name != "ctlComboBox")
                    m_mthGetControls(ctlInPanel);
            }
        }
    }
}
