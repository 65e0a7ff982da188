/*
 * Prints the front-page record through a print tool created at run time from a separate assembly.
 * m_mthDemoPrint_FromDataSource refuses to print unsaved data, loads the tool chosen for this
 * form's Name, then calls its init, patient-info and content methods by reflection before starting
 * the print. The PrintDocument created in m_mthfrmLoad forwards its BeginPrint, PrintPage and
 * EndPrint events to the tool's methods of the same purpose, also by name. The shared m_objMi
 * field holds whichever MethodInfo was looked up last and is reassigned before every invoke.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Printing;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.DictionaryTool;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan
    {
        #region 私有字段

        #endregion 私有字段


        /// <summary>
        /// 婴儿明细单次打印该表单，诊断，手术明细单中其中一个没有数据则表单不打印
        /// </summary>
        private bool m_bolHaveData = true;

        private void m_mthfrmLoad()
        {
            //添加打印文档事件
            m_pdcPrintDocument = new PrintDocument();
            // Each handler passes its event args as the tool method's only argument, so the tool
            // decides what is drawn on each page.
            m_pdcPrintDocument.BeginPrint += new PrintEventHandler(m_pdcPrintDocument_BeginPrint);
            m_pdcPrintDocument.EndPrint += new PrintEventHandler(m_pdcPrintDocument_EndPrint);
            m_pdcPrintDocument.PrintPage += new PrintPageEventHandler(m_pdcPrintDocument_PrintPage);
        }


        private void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Type l_objType = m_objPrintTool.GetType();
            string l_strMethodName = "m_mthPrintPage";
            m_objMi = l_objType.GetMethod(l_strMethodName);

            object[] l_objInvokArr = new object[]
                                     {
                                         e
                                     };
            if (m_objPrintTool != null)
            {
                m_objMi.Invoke(m_objPrintTool, l_objInvokArr);
            }

            if (ppdPrintPreview != null)
            {
                // With a preview dialog present, the tool's page method is called again for as
                // long as m_blnHandlePrint returns false for the same event args.
                while (ppdPrintPreview.m_blnHandlePrint(e) == false)
                {
                    l_strMethodName = "m_mthPrintPage";
                    m_objMi = l_objType.GetMethod(l_strMethodName);

                    l_objInvokArr = new object[]
                                    {
                                        e
                                    };
                    if (m_objPrintTool != null)
                    {
                        m_objMi.Invoke(m_objPrintTool, l_objInvokArr);
                    }
                }
            }
        }

        private void m_pdcPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            Type l_objType = m_objPrintTool.GetType();

            string l_strMethodName = "m_mthBeginPrint";
            m_objMi = l_objType.GetMethod(l_strMethodName);

            object[] l_objInvokArr = new object[]
                                     {
                                         e
                                     };
            if (m_objPrintTool != null)
            {
                m_objMi.Invoke(m_objPrintTool, l_objInvokArr);
            }
        }

        private void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            Type l_objType = null;

            //   下面是调用打印工具
            string l_strMethodName = "m_mthEndPrint";

            l_objType = m_objPrintTool.GetType();
            m_objMi = l_objType.GetMethod(l_strMethodName);

            object[] l_objInvokArr = new object[]
                                     {
                                         e
                                     };
            if (m_objPrintTool != null)
            {
                m_objMi.Invoke(m_objPrintTool, l_objInvokArr);
            }
        }

        private void m_mthDemoPrint_FromDataSource()
        {
            // Printing needs a record saved in this session and stored, with content whose
            // m_strInHosWaySeq is set. Otherwise the user is told to save first.
            if (m_bolIfHasSave == false || m_objCollection == null || m_objCollection.m_objContent == null ||
                m_objCollection.m_objContent.m_strInHosWaySeq == null||m_blSaved==false)
            {
                MessageBox.Show("该病人还未保存数据，请保存数据后再打印！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Type l_objType = null;
            //此处也是固定代码区，可以不用修改，只要类命不变
            Assembly l_assembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.ModuleConfig.Gui.dll");
            dynamic l_obj = l_assembly.CreateInstance("jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater");

            //   下面是调用打印工具
            string l_strMethodName;

            // The tool and its Type are chosen by this form's Name. When no tool comes back,
            // printing stops without a message.
            l_obj.m_mthGetPrintToolOjbect(this.Name, out m_objPrintTool, out l_objType);//调用默认的取库的打印方式
            if (m_objPrintTool == null)
                return;

            l_strMethodName = "m_mthInitPrintTool";
            m_objMi = l_objType.GetMethod(l_strMethodName);
            object[] l_objInvokArr = new object[]
                                     {
                                         null
                                     };

            if (m_objPrintTool != null)
            {
                m_objMi.Invoke(m_objPrintTool, l_objInvokArr);
            }

            // Both branches pass the current patient, which may be null, together with
            // DateTime.MinValue to m_mthSetPrintInfo.
            if (m_ObjCurrentEmrPatient == null)
            {
                l_strMethodName = "m_mthSetPrintInfo";
                m_objMi = l_objType.GetMethod(l_strMethodName);
                l_objInvokArr = new object[]
                                {
                                    m_ObjCurrentEmrPatient, DateTime.MinValue
                                };
                if (m_objPrintTool != null)
                {
                    m_objMi.Invoke(m_objPrintTool, l_objInvokArr);
                }
            }
            else
            {
                l_strMethodName = "m_mthSetPrintInfo";
                m_objMi = l_objType.GetMethod(l_strMethodName);
                l_objInvokArr = new object[]
                                {
                                    m_ObjCurrentEmrPatient, DateTime.MinValue
                                };
                if (m_objPrintTool != null)
                {
                    m_objMi.Invoke(m_objPrintTool, l_objInvokArr);
                }
            }
            // The order matters: init, patient info, then content, and only after those is the
            // print started.
            l_strMethodName = "m_mthInitPrintContent";
            m_objMi = l_objType.GetMethod(l_strMethodName);
            if (m_objPrintTool != null)
            {
                m_objMi.Invoke(m_objPrintTool, null);
            }
            
            m_mthStartPrint();
        }
    }
}
