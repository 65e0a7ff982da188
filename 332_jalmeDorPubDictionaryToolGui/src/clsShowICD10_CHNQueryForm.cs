/*
 * Shows a searchable ICD-10 dictionary in a modal grid form and hands the user's pick back to a
 * text box, a panel or out parameters. Each entry point first calls m_mthGetICDData, which fills
 * the shared m_dtbICD table from a local XML file or, failing that, from the dictionary service.
 * Every service load starts a background thread that saves the table back to XML so later runs can
 * read the file. The refresh label on each form reloads from the service and swaps the new table
 * into whichever form raised the click.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public class clsShowICD10_CHNQueryForm
    {
        /// <summary>
        /// Reused across Show calls until the user closes and disposes it.
        /// </summary>
        private frmQueryGridView m_frmICD = null;
        private frmQueryGridViewSingle m_frmICDSingle = null;
        private DataTable m_dtbICD = null;
        /// <summary>
        /// Copied into the grid form only when that form is created.
        /// </summary>
        private bool m_blnIsReturnOneLine = false;

        /// <summary>
        /// The sender is cast with "as", so a sender that is not a TextBoxBase reaches the form as
        /// null.
        /// </summary>
        public void Show(object sender)
        {
            m_mthGetICDData();

            // A still-live form is shown again as it is, so later changes to m_blnIsReturnOneLine
            // do not reach it.
            if (m_frmICD == null || m_frmICD.IsDisposed)
            {
                m_frmICD = new frmQueryGridView(m_dtbICD, sender as TextBoxBase);
                m_frmICD.m_BlnIsReturnOneLine = this.m_blnIsReturnOneLine;
                m_frmICD.m_StrSearchColumns = new string[] { "code", "name", "PY", "WB" };
                m_frmICD.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            }
            m_frmICD.ShowDialog();
        }

        public void ShowAndReturnOneLine(TextBoxBase sender)
        {
            // The flag stays true for this instance, so later plain Show calls that build a new
            // form also return one line.
            m_blnIsReturnOneLine = true;
            Show(sender);
        }

        /// <summary>
        /// Unlike Show, any existing form is disposed first so the new one is always built with the
        /// given panel as its target.
        /// </summary>
        public void ShowAndReturnCodeAndName(TextBoxBase sender, Panel ICDTarget)
        {
            m_mthGetICDData();
            if (m_frmICD != null && !m_frmICD.IsDisposed)
            {
                m_frmICD.Dispose();
            }
            if (m_frmICD == null || m_frmICD.IsDisposed)
            {
                m_frmICD = new frmQueryGridView(m_dtbICD, sender, ICDTarget);
                m_frmICD.m_BlnIsReturnOneLine = this.m_blnIsReturnOneLine;
                m_frmICD.m_StrSearchColumns = new string[] { "code", "name", "PY", "WB" };
                m_frmICD.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            }
            m_frmICD.ShowDialog();

        }



        /// <summary>
        /// Builds a fresh single-pick form on every call; both out values stay empty unless the
        /// dialog ends with OK.
        /// </summary>
        public bool ShowAndReturnCodeAndName(out string p_strName, out string p_strCode)
        {
            p_strName = string.Empty;
            p_strCode = string.Empty;
            m_mthGetICDData();

            m_frmICDSingle = new frmQueryGridViewSingle(m_dtbICD);
            m_frmICDSingle.m_StrSearchColumns = new string[] { "code", "name", "PY", "WB" };
            m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            DialogResult  dtr= m_frmICDSingle.ShowDialog();

            if (dtr == DialogResult.OK)
            {
                p_strCode = m_frmICDSingle.m_strCode;
                p_strName = m_frmICDSingle.m_strName;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Always reloads from the service and skips the XML file.
        /// </summary>
        void m_tslblRefresh_Click(object sender, EventArgs e)
        {
            m_mthGetDataFromDataBase("ICD10_CNH_Dict.xml", "ICD10_CHN_Dict");
            // The form whose refresh label was clicked gets the refreshed table.
            if (m_frmICDSingle != null && sender == (object)m_frmICDSingle.m_tslblRefresh)
            {
                m_frmICDSingle.m_DtbDataSource = m_dtbICD;
            }
            else if (m_frmICD != null)
            {
                m_frmICD.m_DtbDataSource = m_dtbICD;
            }
        }

        /// <summary>
        /// 先从Xml里获取数据，再从数据库获取。
        /// </summary>
        private void m_mthGetICDData()
        {
            // A cached table with rows is reused; a null or empty table triggers a reload.
            if (m_dtbICD != null && m_dtbICD.Rows.Count > 0) { return; }
            string strFileName = "ICD10_CNH_Dict.xml";
            string strTableName = "ICD10_CHN_Dict";
            m_mthGetDataFromDataBaseOrXML(strFileName, strTableName, ref m_dtbICD);
        }


        /// <summary>
        /// Falls back to the service when the file is missing, reads no rows or throws; the service
        /// path writes m_dtbICD directly, which is the field passed here by ref.
        /// </summary>
        private void m_mthGetDataFromDataBaseOrXML(string strFile, string strTableName, ref DataTable p_dtbTable)
        {
            if (!System.IO.File.Exists(strFile))
            {
                m_mthGetDataFromDataBase(strFile, strTableName);
                return;
            }

            try
            {
                p_dtbTable = new DataTable(strTableName);
                // ReadXml on a DataTable needs a schema, which m_mthWriteXML supplies by writing
                // with WriteSchema.
                p_dtbTable.ReadXml(strFile);
                if (p_dtbTable == null || p_dtbTable.Rows.Count <= 0)
                {
                    m_mthGetDataFromDataBase(strFile, strTableName);
                    return;
                }
            }
            catch (Exception ex)
            {
                clsLogText logTextTemp = new jalmeDor.Pub.Utility.clsLogText();
                bool bl = logTextTemp.LogError(ex);
                m_mthGetDataFromDataBase(strFile, strTableName);
            }

        }
        /// <summary>
        /// The XML save runs only for the ICD file name, because only then is the table added as
        /// the second list item that m_mthWriteXML checks for.
        /// </summary>
        private void m_mthGetDataFromDataBase(string p_strFileName, string p_strTableName)
        {
            ArrayList alParameters = new ArrayList();
            alParameters.Add(p_strFileName);
            long lngRevTemp = 0;

            if (p_strFileName == "ICD10_CNH_Dict.xml")
            {
                lngRevTemp = m_lngGetICDDiagnosisCode(out m_dtbICD);
                if (m_dtbICD != null)
                {
                    // Set so the saved XML carries the same table name that
                    // m_mthGetDataFromDataBaseOrXML reads back.
                    m_dtbICD.TableName = p_strTableName;
                }

                alParameters.Add(m_dtbICD);
            }

            // 新开线程保存XML
            System.Threading.Thread threadTemp = new System.Threading.Thread(m_mthWriteXML);
            // A background thread does not keep the process alive, so a save still running at exit
            // can be cut off.
            threadTemp.IsBackground = true;
            threadTemp.Start(alParameters);

        }

        private void m_mthWriteXML(object Parameters)
        {
            if (Parameters == null) { return; }
            if (Parameters is ArrayList)
            {
                ArrayList alParameters = Parameters as ArrayList;
                // Any other count, such as the one-item list built for other file names, is
                // ignored.
                if (alParameters.Count == 2)
                {
                    string strFileName = alParameters[0].ToString();
                    DataTable dtbDict = alParameters[1] as DataTable;
                    m_mthWriteXML(strFileName, dtbDict);
                }

            }
        }

        /// <summary>
        /// 保存DataTable为XML文件
        /// </summary>
        private void m_mthWriteXML(string p_strFileName, DataTable p_dtbDict)
        {
            // Null or empty tables are not written, so a failed service call leaves any earlier
            // file in place.
            if (!string.IsNullOrEmpty(p_strFileName) && p_dtbDict != null && p_dtbDict.Rows.Count > 0)
            {
                object obj = new object();
                lock (obj)
                {
                    try
                    {
                        // The schema is written so a later ReadXml can rebuild the columns and
                        // their types.
                        p_dtbDict.WriteXml(p_strFileName, XmlWriteMode.WriteSchema);
                    }
                    catch (Exception ex)
                    {
                        clsLogText logTextTemp = new jalmeDor.Pub.Utility.clsLogText();
                        bool bl = logTextTemp.LogError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// 获取ICD-10诊断代码
        /// </summary>
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictionaryToolSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictionaryToolSvc>();

                // Passes the ID from the global settings; if the call throws, the error is logged,
                // 0 is returned and the out table stays null.
                lngRes = objSvc.m_lngGetICD10Dict_CHN_Syndrome(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDictionaryToolSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
    }
}
