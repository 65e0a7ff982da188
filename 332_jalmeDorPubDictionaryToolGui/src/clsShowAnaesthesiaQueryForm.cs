/*
 * Shows anaesthesia-method dictionary lookups in query dialogs and caches the dictionary in
 * m_dtbAna. Data loads once: from Anaesthesia_Dict.xml in the working directory when that file has
 * rows, otherwise from a service chosen by system setting 3024. Each service load is written back
 * to the file on a background thread. The multi-row dialog is reused until disposed, while the
 * single-pick dialog is rebuilt per call. Both wire their refresh label to a handler that reloads
 * from the service and pushes the new table into whichever dialogs exist.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 麻醉方法字典查询
    /// </summary>
    public class clsShowAnaesthesiaQueryForm
    {
        private frmQueryGridView m_frmAna = null;
        private frmQueryGridViewSingle m_frmAnaSingle = null;
        /// <summary>
        /// An empty or null table makes the next lookup load the data again.
        /// </summary>
        private DataTable m_dtbAna = null;
        /// <summary>
        /// Read only when Show creates m_frmAna. Once ShowAndReturnOneLine sets it, it stays set
        /// for later calls on this instance.
        /// </summary>
        private bool m_blnIsReturnOneLine = false;

        #region 接口实现
        /// <summary>
        /// 麻醉方法查询
        /// </summary>
        /// <param name="sender">文本框对象</param>
        public void Show(object sender)
        {
            //获取麻醉方法数据
            m_mthGetAnaData();

            // The refresh handler is attached only when a new dialog is built, so reopening the
            // same dialog does not attach it twice.
            if (m_frmAna == null || m_frmAna.IsDisposed)
            {
                m_frmAna = new frmQueryGridView(m_dtbAna, sender as TextBoxBase);
                m_frmAna.m_BlnIsReturnOneLine = m_blnIsReturnOneLine;
                m_frmAna.m_StrSearchColumns = new string[] { "name", "PY" };
                //绑定刷新事件
                m_frmAna.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            }
            m_frmAna.ShowDialog();
        }

        /// <summary>
        /// 麻醉方法查询，且返回一行数据
        /// </summary>
        /// <param name="sender">文本框对象</param>
        public void ShowAndReturnOneLine(object sender)
        {
            m_blnIsReturnOneLine = true;
            Show(sender);
        }

        /// <summary>
        /// 麻醉方法查询，返回名称及代码
        /// </summary>
        /// <param name="p_strName">名称</param>
        /// <param name="p_strCode">代码</param>
        /// <returns>成功，返回true</returns>
        public bool ShowAndReturnCodeAndName(out string p_strName, out string p_strCode)
        {
            // Both outputs start empty, so a cancelled dialog leaves the caller with empty strings
            // and false.
            p_strName = string.Empty;
            p_strCode = string.Empty;

            //获取麻醉方法数据
            m_mthGetAnaData();

            // A fresh dialog is built per call, so each dialog gets one refresh handler; the field
            // keeps the latest dialog so a refresh can reach it.
            m_frmAnaSingle = new frmQueryGridViewSingle(m_dtbAna);
            m_frmAnaSingle.m_StrSearchColumns = new string[] { "name", "PY" };
            //绑定刷新事件
            m_frmAnaSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);

            DialogResult dr = m_frmAnaSingle.ShowDialog();

            if (dr == DialogResult.OK)
            {
                p_strCode = m_frmAnaSingle.m_strCode;
                p_strName = m_frmAnaSingle.m_strName;
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 刷新
        private void m_tslblRefresh_Click(object sender, EventArgs e)
        {
            // Refresh goes straight to the service, skipping the XML file, and replaces m_dtbAna
            // before the dialogs receive it. The file is rewritten afterwards in the background.
            m_mthGetDataFromDataBase("Anaesthesia_Dict.xml", "Anaesthesia_Dict");

            if (m_frmAna != null)
            {
                m_frmAna.m_DtbDataSource = m_dtbAna;
            }
            if (m_frmAnaSingle != null)
            {
                m_frmAnaSingle.m_DtbDataSource = m_dtbAna;
            }
        }
        #endregion

        #region 麻醉方法数据获取

        /// <summary>
        /// 获取麻醉方法数据。从XML或数据库获取
        /// </summary>
        private void m_mthGetAnaData()
        {
            if (m_dtbAna != null && m_dtbAna.Rows.Count > 0)
            {
                return;
            }

            //获取麻醉方法数据
            string strFile = "Anaesthesia_Dict.xml";
            string strTableName = "Anaesthesia_Dict";
            m_mthGetDataFromDataBaseOrXML(strFile, strTableName, ref m_dtbAna);
        }

        private void m_mthGetDataFromDataBaseOrXML(string strFile, string strTableName, ref DataTable p_dtbTable)
        {
            // The file name is relative, so File.Exists and ReadXml resolve it against the current
            // working directory.
            if (!File.Exists(strFile))
            {
                m_mthGetDataFromDataBase(strFile, strTableName);
                return;
            }

            try
            {
                // p_dtbTable is m_dtbAna passed by ref, so this new table replaces the cache
                // directly; the service fallback also writes m_dtbAna.
                p_dtbTable = new DataTable(strTableName);
                p_dtbTable.ReadXml(strFile);
                // A file with no rows falls back to the service, so an empty file does not leave
                // the dictionary empty.
                if (p_dtbTable == null || p_dtbTable.Rows.Count <= 0)
                {
                    m_mthGetDataFromDataBase(strFile, strTableName);
                }
            }
            catch (Exception ex)
            {
                // A failed read is logged and swallowed. The cache then holds the table assigned
                // before the failure, and the next lookup tries again if it has no rows.
                clsLogText objLog = new clsLogText();
                bool blnWrite = objLog.LogError(ex);
            }
        }

        private void m_mthGetDataFromDataBase(string p_strFileName, string p_strTableName)
        {
            //记录参数
            ArrayList objArrList = new ArrayList();

            //文件名称
            objArrList.Add(p_strFileName);

            long lngRes = 0;

            //麻醉方法
            if (p_strFileName == "Anaesthesia_Dict.xml")
            {
                // The service result goes straight into m_dtbAna and takes the name that the XML
                // read later gives its new table.
                lngRes = m_lngGetAnaDict(out  m_dtbAna);
                if (m_dtbAna!=null)
                {
                    m_dtbAna.TableName = p_strTableName;
                }
                // Only this file name adds a second item; for any other name the list holds just
                // the name, and the writer ignores it.
                objArrList.Add(m_dtbAna);
            }

            // The write runs on a background thread so the caller does not wait for the file, and
            // IsBackground lets the process exit without waiting.
            Thread objThread = new Thread(new ParameterizedThreadStart(m_mthWriteXML));
            objThread.IsBackground = true;
            objThread.Start(objArrList);
        }

        private void m_mthWriteXML(object Parameters)
        {
            if (Parameters == null)
            {
                return;
            }

            if (Parameters is ArrayList)
            {
                ArrayList objArrList = Parameters as ArrayList;
                // Expects exactly the pair built by m_mthGetDataFromDataBase: the file name first,
                // then the table.
                if (objArrList.Count == 2)
                {
                    string p_strFileName = objArrList[0].ToString();
                    DataTable p_dtbDict = objArrList[1] as DataTable;
                    m_mthWriteXML(p_strFileName, p_dtbDict);
                }
            }
        }

        //保存字典数据
        internal void m_mthWriteXML(string p_strFileName, DataTable p_dtbDict)
        {
            // Null or empty tables are never written, so an empty service result does not
            // overwrite an existing cache file.
            if (string.IsNullOrEmpty(p_strFileName)
                || p_dtbDict == null || p_dtbDict.Rows.Count <= 0)
            {
                return;
            }

            object objSync = new object();
            lock (objSync)
            {
                try
                {
                    // Writing the schema with the rows lets ReadXml rebuild the columns and their
                    // types on the next load.
                    p_dtbDict.WriteXml(p_strFileName, XmlWriteMode.WriteSchema);

                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    bool blnWrite = objLog.LogError(ex);
                }
            }
        }

        /// <summary>
        /// 获取数据库中麻醉方法字典
        /// </summary>
        /// <param name="p_dtbResult">返回麻醉方法字典</param>
        /// <returns>服务调用结果</returns>
        public long m_lngGetAnaDict(out  DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;

            int intUseWorkSvc = 0;
            // Setting 3024 is read for the current hjalriria ID; a value that does not parse
            // leaves 0 and selects the first service.
            string strUseWorkSvc = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            int.TryParse(strUseWorkSvc, out intUseWorkSvc);

            // Values 0 and 1 pick different services. Any other value calls neither, leaving the
            // result null and the return value 0.
            if (intUseWorkSvc == 0)
            {
                Inf_clsDictFromBAServ objSvc = null;

                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
                    lngRes = objSvc.m_lngGetAnaesthesiaMode(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_dtbResult);
                }
                catch (Exception objEx)
                {
                    // Failures are logged with the message only and swallowed, so the caller gets
                    // 0 and possibly a null table.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsDictFromBAServ)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
            }
            else if (intUseWorkSvc == 1)
            {
                Inf_clsDictionaryToolSvc objSvc = null;

                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsDictionaryToolSvc>();
                    lngRes = objSvc.m_lngGetAnaesthesiaDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_dtbResult);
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
            }

            if (p_dtbResult != null)
            {
                // Ensures the py and wb columns exist, adding them empty when the service did not
                // return them.
                if (!p_dtbResult.Columns.Contains("py"))
                {
                    p_dtbResult.Columns.Add("py");
                }
                if (!p_dtbResult.Columns.Contains("wb"))
                {
                    p_dtbResult.Columns.Add("wb");
                }
            }

            return lngRes;
        }


        #endregion
    }
}
