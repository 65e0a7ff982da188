/*
 * Opens modal pickers for ICD10 codes and hjalriria diagnoses and hands the chosen code and name
 * back to the caller. Each Show method first fills the dictionary tables through m_mthGetICDData
 * or m_mthGetHjalririaDiagData, which read an XML cache file in the application startup folder or,
 * when the file is missing, empty or unreadable, fetch the list from a back-end service and write
 * a new cache file on a background thread. The file and table name depend on IsTcm and on the
 * employee number, so each employee can have a cache that also counts how often each code was
 * picked. The refresh label on either form deletes the cache and reloads from the back end, and
 * RunWorkerCompleted pushes the new table into whichever form is open. m_dtbICD,
 * m_dtbHjalririaDiagnose and the two form fields are shared by all these paths.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// ICD10查询窗体.
    /// </summary>
    public class clsShowICD10QueryForm
    {
        /// <summary>
        /// Set through IsUseInMZ; when true, m_lngGetICDDiagnosisCode reads the ICD list from the
        /// dictionary tool service and skips the system setting lookup.
        /// </summary>
        private bool m_blnIsUseInMZ = false;
        public bool IsUseInMZ
        {
            set
            {
                this.m_blnIsUseInMZ = value;
            }
        }
        /// <summary>
        /// Selects the TCM file and table names (ICD10_Tcm_Dict, or customize_ICD_Tcm plus the
        /// employee number) and, when the data source is 1, the TCM service call. It is read at
        /// each load and refresh, so set it before the first Show call; a table already cached in
        /// m_dtbICD is kept whatever its value.
        /// </summary>
        public bool IsTcm = false;
        /// <summary>
        /// 使用范围
        /// </summary>
        private int m_intState = 0;
        /// <summary>
        /// Passed only to the TCM-version constructor of frmQueryGridViewSingle, together with
        /// m_strText; the other constructor does not receive it.
        /// </summary>
        public int IntState
        {
            set
            {
                this.m_intState = value;
            }
        }
        private delegate void m_mthFreshData();
        /// <summary>
        /// Static, so WriteXml calls from the background threads of every instance of this class
        /// take turns instead of writing cache files at the same moment.
        /// </summary>
        private static readonly object s_objWriteXmlLock = new object();
        /// <summary>
        /// 0 means the last refresh targeted the ICD list and 1 the hjalriria list;
        /// RunWorkerCompleted reads it to choose which grid to update. It starts at 0, so loads
        /// outside a refresh update the ICD grid.
        /// </summary>
        private int m_intRefreshArea;
        /// <summary>
        /// Multi-column picker reused across calls while it is not disposed, so settings applied
        /// when it is created stay until it is disposed.
        /// </summary>
        private frmQueryGridView m_frmICD = null;
        /// <summary>
        /// Single-selection picker; the methods that use it build a new one on every call, and once
        /// it is non-null it switches m_tslblRefresh_Click and RunWorkerCompleted to their
        /// single-form branch for the rest of this object's life.
        /// </summary>
        private frmQueryGridViewSingle m_frmICDSingle = null;
        /// <summary>
        /// Cached ICD table shared by every picker; a non-empty table is not reloaded except by the
        /// refresh label or a back-end fetch.
        /// </summary>
        private DataTable m_dtbICD = null;
        private DataTable m_dtbHjalririaDiagnose = null;
        /// <summary>
        /// Copied into a new frmQueryGridView when it is created; ShowAndReturnOneLine sets it to
        /// true and nothing here sets it back to false.
        /// </summary>
        private bool m_blnIsReturnOneLine = false;
        /// <summary>
        /// Empty means the shared dictionary files; a value switches file and table names to the
        /// customize_ variants and makes back-end loads add a USETIMES column. Only the overload
        /// taking p_strEmpNO sets it, and it stays for later calls.
        /// </summary>
        private string m_strEmpNO = string.Empty;
        private int m_intAllHav = 0;
        /// <summary>
        /// Set only by the string constructor and passed with m_intState to the TCM-version single
        /// form.
        /// </summary>
        private string m_strText = string.Empty;

        /// <summary>
        /// 无参构造，提供无参数构造供反射操作.
        /// </summary>
        public clsShowICD10QueryForm()
        {

        }

        /// <summary>
        /// 有参构造.
        /// </summary>
        public clsShowICD10QueryForm(string p_strText)
        {
            this.m_strText = p_strText;
        }

        /// <summary>
        /// Accepts any sender; a sender that is not a TextBoxBase reaches the form as null because
        /// of the as cast.
        /// </summary>
        public void Show(object sender)
        {
            this.m_mthGetICDData();

            // The form and its refresh handler are created once and reused; a later call with a
            // different sender or flag still shows the existing form with its original settings
            // until that form is disposed.
            if (this.m_frmICD == null || this.m_frmICD.IsDisposed)
            {
                this.m_frmICD = new frmQueryGridView(this.m_dtbICD, sender as TextBoxBase);
                this.m_frmICD.m_BlnIsReturnOneLine = this.m_blnIsReturnOneLine;
                // Search runs over code, name and the PY and WB columns, which
                // m_lngGetICDDiagnosisCode adds when the back end leaves them out.
                this.m_frmICD.m_StrSearchColumns = new string[] { "code", "name", "PY", "WB" };

                // Subscribed only at creation, so reusing the form never adds a second handler.
                this.m_frmICD.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            }

            this.m_frmICD.ShowDialog();
        }

        /// <summary>
        /// The flag is set before Show so that a newly created form copies it; an undisposed form
        /// from an earlier Show keeps its own value.
        /// </summary>
        public void ShowAndReturnOneLine(TextBoxBase sender)
        {
            this.m_blnIsReturnOneLine = true;
            this.Show(sender);
        }

        /// <summary>
        /// Same flow as Show, but passes the Panel to the form constructor and needs no cast
        /// because sender is already a TextBoxBase.
        /// </summary>
        public void ShowAndReturnCodeAndName(TextBoxBase sender, Panel ICDTarget)
        {
            this.m_mthGetICDData();

            if (this.m_frmICD == null || this.m_frmICD.IsDisposed)
            {
                this.m_frmICD = new frmQueryGridView(this.m_dtbICD, sender, ICDTarget);
                this.m_frmICD.m_BlnIsReturnOneLine = this.m_blnIsReturnOneLine;
                this.m_frmICD.m_StrSearchColumns = new string[] { "code", "name", "PY", "WB" };
                this.m_frmICD.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            }

            this.m_frmICD.ShowDialog();
        }

        /// <summary>
        /// 通知外部删除事件.
        /// </summary>
        public event clsPublicICDTool.DeleteDiagItemHandl OnDiagItemDeleted;
        /// <summary>
        /// 选择ICD.
        /// </summary>
        /// <param name="p_strEmpNO"></param>
        /// <param name="p_objICDArr"></param>
        public void ShowAndReturnCodeAndName(TextBoxBase sender, Panel ICDTarget, string p_strEmpNO, out clsICDCollection_VO[] p_objICDArr)
        {
            // The out array stays null unless the dialog closes with OK.
            p_objICDArr = null;
            // Stored before loading so m_mthGetICDData picks the per-employee file and table name,
            // e.g. employee number 1001 with IsTcm false gives customize_ICD1001.xml. A table
            // already cached in m_dtbICD is still kept, and the number persists for later calls on
            // this object.
            this.m_strEmpNO = p_strEmpNO;
            this.m_mthGetICDData();

            // Runs only for a table with a usetimes column, which per-employee loads add;
            // DataTable column lookups ignore case, so USETIMES matches this name.
            if (m_dtbICD != null &&
                m_dtbICD.Columns.Contains("usetimes") && !m_dtbICD.Columns.Contains("usetiems_sort"))
            {
                DataTable dtbTempSource = m_dtbICD;
                dtbTempSource.Columns.Add("usetiems_sort", typeof(int));
                // USETIMES is a string column when this class adds it, so a plain sort would be
                // textual and put 10 before 9; this computed integer column sorts numerically,
                // e.g. usetimes 9, 10 and 2 become 10, 9, 2.
                dtbTempSource.Columns["usetiems_sort"].Expression = "Convert(usetimes, 'System.Int32') ";
                dtbTempSource.AcceptChanges();
                // ToTable copies the sorted rows into a new table, so the most-used codes come
                // first in the grid and m_dtbICD no longer refers to the source table.
                m_dtbICD = new DataView(dtbTempSource, "", "usetiems_sort desc", DataViewRowState.CurrentRows).ToTable();
                // Removing the helper column from the copy lets the check above pass again on the
                // next call, so each call re-sorts by the latest counts.
                m_dtbICD.Columns.Remove("usetiems_sort");
                m_dtbICD.AcceptChanges();
                dtbTempSource.Dispose();
                dtbTempSource = null;
            }

            if (this.m_frmICD == null || this.m_frmICD.IsDisposed)
            {
                this.m_frmICD = new frmQueryGridView(this.m_dtbICD, sender, ICDTarget, true);
                this.m_frmICD.m_BlnIsReturnOneLine = this.m_blnIsReturnOneLine;
                this.m_frmICD.m_StrSearchColumns = new string[] { "code", "name", "PY", "WB" };
                this.m_frmICD.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
                // Forwards the form's delete notifications to this class's OnDiagItemDeleted; the
                // event is read at the time of each delete, so handlers added after the form was
                // created still receive them.
                this.m_frmICD.OnDiagItemDeleted += (strICDCode, ICDName) =>
                {
                    if (this.OnDiagItemDeleted != null)
                        this.OnDiagItemDeleted(strICDCode, ICDName);
                };
            }
            // Counts are persisted only after an OK close; any other result leaves m_dtbICD and
            // the file untouched and the out array null.
            System.Windows.Forms.DialogResult objReturn = this.m_frmICD.ShowDialog();
            if (objReturn == System.Windows.Forms.DialogResult.OK)
            {
                // Counts are written before the array is handed back; an error while writing the
                // file is logged inside m_mthWriteXML and the array is still returned.
                this.m_mthWriteEmpICDFile(this.m_frmICD.m_objICDArr);
                p_objICDArr = this.m_frmICD.m_objICDArr;
            }
        }

        /// <summary>
        /// 显示选择框，并返回ICD代码与名称.
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_strCode"></param>
        public bool ShowAndReturnCodeAndName(out String p_strName, out String p_strCode)
        {
            // Both outputs are empty strings unless the dialog closes with OK; the return value
            // tells the caller which case happened.
            p_strName = string.Empty;
            p_strCode = string.Empty;
            this.m_mthGetICDData();
            // Both dictionaries are loaded before the form is built because the single form is
            // given the ICD list and the hjalriria list together.
            this.m_mthGetHjalririaDiagData();

            // The TCM version check decides which constructor runs; only that version passes
            // m_strText and m_intState to the form.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TCM))
            {
                this.m_frmICDSingle = new frmQueryGridViewSingle(this.m_dtbICD, this.m_strText, this.m_intState, this.m_dtbHjalririaDiagnose);
            }
            else
            {
                this.m_frmICDSingle = new frmQueryGridViewSingle(this.m_dtbICD, this.m_dtbHjalririaDiagnose);
            }
            // Search covers both the ICD columns and the hjalriria diagnosis columns, because this
            // form shows both lists.
            this.m_frmICDSingle.m_StrSearchColumns = new string[] { "icode", "iname", "hcode", "hname", "code", "name", "PY", "WB" };
            // A new form is built on each call, so this handler is attached once to each form.
            this.m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            this.m_frmICDSingle.m_blnIsShowType = true;

            System.Windows.Forms.DialogResult objReturn = this.m_frmICDSingle.ShowDialog();
            if (objReturn == System.Windows.Forms.DialogResult.OK)
            {
                // m_intHIType 0 means an ICD code was chosen; any other value means a hjalriria
                // diagnosis was chosen.
                if (this.m_frmICDSingle.m_intHIType == 0)
                {
                    p_strCode = this.m_frmICDSingle.m_strCode;
                    p_strName = this.m_frmICDSingle.m_strName;
                }
                else
                {
                    p_strCode = this.m_frmICDSingle.m_strHCode;
                    p_strName = this.m_frmICDSingle.m_strHName;
                }
                return true;
            }
            return false;
        }

        //多选模式
        public bool ShowAndReturnCodeAndNameMutiSelectMode(out String p_strName, out String p_strCode)
        {
            // Same flow as the two-output ShowAndReturnCodeAndName except that MutiSelect is set
            // on the form; the outputs are still read from the same code and name fields.
            p_strName = string.Empty;
            p_strCode = string.Empty;
            this.m_mthGetICDData();
            this.m_mthGetHjalririaDiagData();

            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TCM))
            {
                this.m_frmICDSingle = new frmQueryGridViewSingle(this.m_dtbICD, this.m_strText, this.m_intState, this.m_dtbHjalririaDiagnose);
            }
            else
            {
                this.m_frmICDSingle = new frmQueryGridViewSingle(this.m_dtbICD, this.m_dtbHjalririaDiagnose);
            }
            this.m_frmICDSingle.m_StrSearchColumns = new string[] { "icode", "iname", "hcode", "hname", "code", "name", "PY", "WB" };
            this.m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            this.m_frmICDSingle.m_blnIsShowType = true;
            this.m_frmICDSingle.MutiSelect = true;

            System.Windows.Forms.DialogResult objReturn = this.m_frmICDSingle.ShowDialog();
            if (objReturn == System.Windows.Forms.DialogResult.OK)
            {
                if (this.m_frmICDSingle.m_intHIType == 0)
                {
                    p_strCode = this.m_frmICDSingle.m_strCode;
                    p_strName = this.m_frmICDSingle.m_strName;
                }
                else
                {
                    p_strCode = this.m_frmICDSingle.m_strHCode;
                    p_strName = this.m_frmICDSingle.m_strHName;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 显示选择框，并返回诊断代码和名称.
        /// </summary>
        /// <param name="p_intType">代码类别. 0=ICD10, 1=医院诊断</param>
        /// <param name="p_strHName">医院诊断名称</param>
        /// <param name="p_strHCode">医院诊断代码</param>
        /// <param name="p_strIName">ICD10编码名称</param>
        /// <param name="p_strICode">ICD10编码</param>
        public bool ShowAndReturnCodeAndName(out int p_intType, out string p_strHName, out string p_strHCode, out String p_strIName, out String p_strICode)
        {
            // All five outputs start empty with type 0, so a dialog closed without OK returns
            // false with these defaults.
            p_intType = 0;
            p_strHName = string.Empty;
            p_strHCode = string.Empty;
            p_strIName = string.Empty;
            p_strICode = string.Empty;
            this.m_mthGetICDData();
            this.m_mthGetHjalririaDiagData();


            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TCM))
            {
                this.m_frmICDSingle = new frmQueryGridViewSingle(this.m_dtbICD, this.m_strText, this.m_intState,this.m_dtbHjalririaDiagnose);
            }
            else
            {
                this.m_frmICDSingle = new frmQueryGridViewSingle(this.m_dtbICD, this.m_dtbHjalririaDiagnose);
            }
            this.m_frmICDSingle.m_StrSearchColumns = new string[] { "icode", "iname", "hcode", "hname", "code", "name", "PY", "WB" };
            this.m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            this.m_frmICDSingle.m_blnIsShowType = true;

            System.Windows.Forms.DialogResult objReturn = this.m_frmICDSingle.ShowDialog();
            if (objReturn == System.Windows.Forms.DialogResult.OK)
            {
                if (this.m_frmICDSingle.m_intHIType == 0)
                {
                    p_intType = 0;
                    p_strICode = this.m_frmICDSingle.m_strCode;
                    p_strIName = this.m_frmICDSingle.m_strName;
                }
                else
                {
                    // A hjalriria pick returns its own code and name, and also the ICD code and
                    // name the form holds for it.
                    p_intType = 1;
                    p_strHCode = this.m_frmICDSingle.m_strHCode;
                    p_strHName = this.m_frmICDSingle.m_strHName;
                    p_strICode = this.m_frmICDSingle.m_strCode;
                    p_strIName = this.m_frmICDSingle.m_strName;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 刷新数据.
        /// </summary>
        private void m_tslblRefresh_Click(object sender, EventArgs e)
        {
            // Without a single form, the multi-column form is the one clicked: its cache file is
            // deleted first so m_mthGetDataFromDataBaseOrXML cannot find it and has to fetch from
            // the back end, which also writes a new file.
            if (this.m_frmICDSingle == null)
            {
                string strXmlName = "ICD10_Dict.xml";
                string strTableName = "ICD10_Dict";
                if (this.IsTcm)
                {
                    strXmlName = "ICD10_Tcm_Dict.xml";
                    strTableName = "ICD10_Tcm_Dict";
                    if (!string.IsNullOrEmpty(this.m_strEmpNO))
                    {
                        strXmlName = "customize_ICD_Tcm" + this.m_strEmpNO + ".xml";
                        strTableName = "customize_ICD_Tcm" + this.m_strEmpNO;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(this.m_strEmpNO))
                    {
                        strXmlName = "customize_ICD" + this.m_strEmpNO + ".xml";
                        strTableName = "customize_ICD" + this.m_strEmpNO;
                    }
                }
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + strXmlName))
                {
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\" + strXmlName);
                }
                // That fetch increments m_intAllHav because no file exists, then calls
                // RunWorkerCompleted, which puts the new m_dtbICD into m_frmICD when
                // m_intRefreshArea is 0 or the counter is 2.
                this.m_mthGetDataFromDataBaseOrXML(strXmlName, strTableName, ref m_dtbICD);
            }
            else
            {
                // The label is disabled and the status text set before the fetch;
                // RunWorkerCompleted, called at the end of m_mthGetDataFromDataBase, enables it
                // again and clears the text.
                this.m_frmICDSingle.m_tslblRefresh.Enabled = false;
                this.m_frmICDSingle.label1.Text = "刷新中...";
                // radioButton2 refreshes the ICD list (area 0) and radioButton1 refreshes the
                // hjalriria list (area 1). RunWorkerCompleted uses the area to decide which grid
                // gets the new data.
                if (this.m_frmICDSingle.radioButton2.Checked)
                {
                    this.m_intRefreshArea = 0;

                    string strXmlName = "ICD10_Dict.xml";
                    string strTableName = "ICD10_Dict";
                    if (this.IsTcm)
                    {
                        strXmlName = "ICD10_Tcm_Dict.xml";
                        strTableName = "ICD10_Tcm_Dict";
                        if (!string.IsNullOrEmpty(this.m_strEmpNO))
                        {
                            strXmlName = "customize_ICD_Tcm" + this.m_strEmpNO + ".xml";
                            strTableName = "customize_ICD_Tcm" + this.m_strEmpNO;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.m_strEmpNO))
                        {
                            strXmlName = "customize_ICD" + this.m_strEmpNO + ".xml";
                            strTableName = "customize_ICD" + this.m_strEmpNO;
                        }
                    }
                    if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + strXmlName))
                    {
                        File.Delete(System.Windows.Forms.Application.StartupPath + "\\" + strXmlName);
                    }
                    // Calls m_mthGetDataFromDataBase directly instead of the file-or-back-end
                    // path, so m_intAllHav is not changed by this refresh.
                    this.m_mthGetDataFromDataBase(strXmlName, strTableName);
                    if (this.m_frmICDSingle != null)
                    {
                        this.m_frmICDSingle.m_DtbDataSource = this.m_dtbICD;
                    }
                    else if (this.m_frmICD != null)
                    {
                        this.m_frmICD.m_DtbDataSource = this.m_dtbICD;
                    }
                }
                else if (this.m_frmICDSingle.radioButton1.Checked)
                {
                    this.m_intRefreshArea = 1;
                    string strXmlName = "HjalririaDiagnose_Dict.xml";
                    string strTableName = "HjalririaDiagnose_Dict";
                    if (!string.IsNullOrEmpty(this.m_strEmpNO))
                    {
                        strXmlName = "customize_HjalririaDiagnose" + this.m_strEmpNO + ".xml";
                        strTableName = "customize_HjalririaDiagnose" + this.m_strEmpNO;
                    }
                    if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + strXmlName))
                    {
                        File.Delete(System.Windows.Forms.Application.StartupPath + "\\" + strXmlName);
                    }

                    // Same delete and direct fetch for the hjalriria list; the table name passed
                    // here is a hjalriria name, which is what makes m_mthGetDataFromDataBase call
                    // the hjalriria service.
                    this.m_mthGetDataFromDataBase(strXmlName, strTableName);
                    this.m_frmICDSingle.m_DtbHDataSource = this.m_dtbHjalririaDiagnose;
                }
            }
        }

        /// <summary>
        /// 获得ICD信息.
        /// </summary>
        private void m_mthGetICDData()
        {
            // Returns early when rows are already cached, so a null or empty table is the only
            // case that reaches the file or the back end.
            if (m_dtbICD != null && m_dtbICD.Rows.Count > 0)
            {
                return;
            }
            // Names are ICD10_Dict by default, ICD10_Tcm_Dict when IsTcm is set, and customize_ICD
            // or customize_ICD_Tcm plus the employee number when one is set.
            string strXmlName = "ICD10_Dict.xml";
            string strTableName = "ICD10_Dict";
            if (this.IsTcm)
            {
                strXmlName = "ICD10_Tcm_Dict.xml";
                strTableName = "ICD10_Tcm_Dict";
                if (!string.IsNullOrEmpty(this.m_strEmpNO))
                {
                    strXmlName = "customize_ICD_Tcm" + this.m_strEmpNO + ".xml";
                    strTableName = "customize_ICD_Tcm" + this.m_strEmpNO;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(this.m_strEmpNO))
                {
                    strXmlName = "customize_ICD" + this.m_strEmpNO + ".xml";
                    strTableName = "customize_ICD" + this.m_strEmpNO;
                }
            }
            // m_dtbICD is passed by ref so a table read from the cache file replaces the field
            // directly.
            this.m_mthGetDataFromDataBaseOrXML(strXmlName, strTableName, ref m_dtbICD);
        }
        /// <summary>
        /// 获得ICD信息
        /// </summary>
        public void m_mthGetICDData(out DataTable m_outICD)
        {
            if (m_dtbICD != null && m_dtbICD.Rows.Count > 0)
            {
                m_outICD = null;
            }
            string strXmlName = "ICD10_Dict.xml";
            string strTableName = "ICD10_Dict";
            if (this.IsTcm)
            {
                strXmlName = "ICD10_Tcm_Dict.xml";
                strTableName = "ICD10_Tcm_Dict";
                if (!string.IsNullOrEmpty(this.m_strEmpNO))
                {
                    strXmlName = "customize_ICD_Tcm" + this.m_strEmpNO + ".xml";
                    strTableName = "customize_ICD_Tcm" + this.m_strEmpNO;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(this.m_strEmpNO))
                {
                    strXmlName = "customize_ICD" + this.m_strEmpNO + ".xml";
                    strTableName = "customize_ICD" + this.m_strEmpNO;
                }
            }
            this.m_mthGetDataFromDataBaseOrXML(strXmlName, strTableName, ref m_dtbICD);
            // The caller receives the same table object the pickers use, not a copy.
            m_outICD = m_dtbICD;
        }

        /// <summary>
        /// 获得医院诊断信息.
        /// </summary>
        private void m_mthGetHjalririaDiagData()
        {
            // Like m_mthGetICDData, but the hjalriria names do not depend on IsTcm.
            if (m_dtbHjalririaDiagnose != null && m_dtbHjalririaDiagnose.Rows.Count > 0)
            {
                return;
            }
            string strXmlName = "HjalririaDiagnose_Dict.xml";
            string strTableName = "HjalririaDiagnose_Dict";
            if (!string.IsNullOrEmpty(this.m_strEmpNO))
            {
                strXmlName = "customize_HjalririaDiagnose" + this.m_strEmpNO + ".xml";
                strTableName = "customize_HjalririaDiagnose" + this.m_strEmpNO;
            }
            this.m_mthGetDataFromDataBaseOrXML(strXmlName, strTableName, ref m_dtbHjalririaDiagnose);
        }

        /// <summary>
        /// 从XML或数据库获取字典.
        /// </summary>
        /// <param name="strFile">XML文件名</param>
        /// <param name="strTableName"></param>
        /// <param name="p_dtbTable"></param>
        private void m_mthGetDataFromDataBaseOrXML(string strFile, string strTableName, ref DataTable p_dtbTable)
        {
            // Cache files live directly in the application startup folder, one per file name, so
            // the ICD and hjalriria lists and every employee variant each have their own file.
            string strPath = System.Windows.Forms.Application.StartupPath + "\\" + strFile;
            if (!File.Exists(strPath))
            {
                // Counts back-end loads made because no cache file existed, and resets on any file
                // hit. RunWorkerCompleted treats a value of 2 as "both lists were just fetched"
                // and pushes both tables to the form, e.g. when neither the ICD file nor the
                // hjalriria file existed on first open.
                m_intAllHav++;
                this.m_mthGetDataFromDataBase(strFile, strTableName);
            }
            else
            {
                m_intAllHav = 0;
                // The cache files are written with their schema, so ReadXml can rebuild the
                // columns and their types from the file into this named table.
                DataTable dtbTable = new DataTable(strTableName);
                bool isSuccess = true;
                // The lines after this call read dtbTable and isSuccess as the delegate leaves
                // them.
                WaittingUI.WaittingForWork((o) =>
                {
                    try
                    {
                        dtbTable.ReadXml(strPath);
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be read is logged and deleted, so the next load does
                        // not try it again; a failed delete is ignored.
                        clsLogText objLogText = new clsLogText();
                        bool isBool = objLogText.LogError(ex);
                        objLogText.LogError("删除" + strPath);
                        try
                        {
                            File.Delete(strPath);
                        }
                        catch { }
                        dtbTable = null;
                        isSuccess = false;
                    }
                }, null, "", "正在加载诊断数据，请稍候...");
                // The ref target is replaced even when reading failed, so the shared field is null
                // until the back-end fetch below fills it.
                p_dtbTable = dtbTable;
                // A read failure, a null table or a file with no rows all fall back to the back
                // end; a file with rows is used as is and is only renewed through the refresh
                // label.
                if (!isSuccess || p_dtbTable == null || p_dtbTable.Rows.Count <= 0)
                {
                    this.m_mthGetDataFromDataBase(strFile, strTableName);
                }
            }
        }

        /// <summary>
        /// 从数据库获取诊断字典.
        /// </summary>
        private void m_mthGetDataFromDataBase(string p_strFileName, string p_strTableName)
        {
            // The list carries the file name first and, once the fetch runs, the table second;
            // m_mthWriteXML writes only when both are present.
            System.Collections.ArrayList arrParameter = new System.Collections.ArrayList();
            arrParameter.Add(p_strFileName);
            WaittingUI.WaittingForWork((o) =>
            {
                try
                {
                    long lngRes = 0;

                    // Only the hjalriria table names, plain or per employee, fetch the hjalriria
                    // list. Every other name, including all ICD names, fetches the ICD list.
                    if (p_strTableName == "HjalririaDiagnose_Dict" || p_strTableName.StartsWith("customize_HjalririaDiagnose"))
                    {
                        // Fetched straight into the shared field, so the table the hjalriria grid
                        // was given is replaced by this call.
                        lngRes = this.m_lngGetHjalririaDiagnosisCode(out this.m_dtbHjalririaDiagnose);
                        if (this.m_dtbHjalririaDiagnose != null)
                        {
                            this.m_dtbHjalririaDiagnose.TableName = p_strTableName;
                            // For an employee list every row starts with USETIMES "0", which
                            // m_mthWriteEmpICDFile later raises; a fresh fetch therefore resets
                            // earlier counts once its file is written.
                            if (!string.IsNullOrEmpty(this.m_strEmpNO))
                            {
                                if (!this.m_dtbHjalririaDiagnose.Columns.Contains("USETIMES"))
                                {
                                    this.m_dtbHjalririaDiagnose.Columns.Add("USETIMES", typeof(string));
                                }

                                foreach (DataRow drSource in this.m_dtbHjalririaDiagnose.Rows)
                                {
                                    drSource["USETIMES"] = "0";
                                    drSource.EndEdit();
                                }
                            }
                        }
                        // Added even when the fetch returned null; m_mthWriteXML then sees a null
                        // table and writes nothing.
                        arrParameter.Add(this.m_dtbHjalririaDiagnose);
                    }
                    else
                    {
                        lngRes = this.m_lngGetICDDiagnosisCode(out this.m_dtbICD);
                        if (this.m_dtbICD != null)
                        {
                            this.m_dtbICD.TableName = p_strTableName;
                            if (!string.IsNullOrEmpty(this.m_strEmpNO))
                            {
                                if (!this.m_dtbICD.Columns.Contains("USETIMES"))
                                {
                                    this.m_dtbICD.Columns.Add("USETIMES", typeof(string));
                                }

                                foreach (DataRow drSource in this.m_dtbICD.Rows)
                                {
                                    drSource["USETIMES"] = "0";
                                    drSource.EndEdit();
                                }
                            }
                        }
                        arrParameter.Add(this.m_dtbICD);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and shown in a message box; if the throw came before the
                    // table was added, the list holds only the file name and no cache file is
                    // written.
                    clsLogText objLogText = new clsLogText();
                    bool isBool = objLogText.LogError(ex);
                    MessageBox.Show("获取诊断数据失败：" + ex.Message);
                }
            }, null, "", "正在获取诊断数据，请稍候...");
            // The cache file is written on a background thread so the UI does not wait for it;
            // IsBackground lets the process exit without waiting for the write.
            System.Threading.Thread thdWriteXml = new System.Threading.Thread(m_mthWriteXML);
            thdWriteXml.IsBackground = true;
            thdWriteXml.Start(arrParameter);
            // Called directly with null arguments rather than as a worker event, so
            // RunWorkerCompleted has to handle e being null.
            this.RunWorkerCompleted(null, null);
        }

        private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (this.m_frmICDSingle == null)
                this.m_frmICD.m_tslblRefresh.Enabled = false;
            else
                this.m_frmICDSingle.m_tslblRefresh.Enabled = false;

            System.Collections.Generic.List<string> lstParams = (System.Collections.Generic.List<string>)e.Argument;
            string p_strFileName = lstParams[0].ToString();
            string p_strTableName = lstParams[1].ToString();
            System.Collections.ArrayList arrParameter = new System.Collections.ArrayList();
            arrParameter.Add(p_strFileName);
            long lngRes = 0;

            if (p_strTableName == "HjalririaDiagnose_Dict")
            {
                lngRes = this.m_lngGetHjalririaDiagnosisCode(out this.m_dtbHjalririaDiagnose);
                if (this.m_dtbHjalririaDiagnose != null)
                {
                    this.m_dtbHjalririaDiagnose.TableName = p_strTableName;
                    if (!string.IsNullOrEmpty(this.m_strEmpNO))
                    {
                        if (!this.m_dtbHjalririaDiagnose.Columns.Contains("USETIMES"))
                        {
                            this.m_dtbHjalririaDiagnose.Columns.Add("USETIMES", typeof(string));
                        }

                        foreach (DataRow drSource in this.m_dtbHjalririaDiagnose.Rows)
                        {
                            drSource["USETIMES"] = "0";
                            drSource.EndEdit();
                        }
                    }
                }
                arrParameter.Add(this.m_dtbHjalririaDiagnose);
            }
            else
            {
                lngRes = this.m_lngGetICDDiagnosisCode(out this.m_dtbICD);
                if (this.m_dtbICD != null)
                {
                    this.m_dtbICD.TableName = p_strTableName;
                    if (!string.IsNullOrEmpty(this.m_strEmpNO))
                    {
                        if (!this.m_dtbICD.Columns.Contains("USETIMES"))
                        {
                            this.m_dtbICD.Columns.Add("USETIMES", typeof(string));
                        }

                        foreach (DataRow drSource in this.m_dtbICD.Rows)
                        {
                            drSource["USETIMES"] = "0";
                            drSource.EndEdit();
                        }
                    }
                }
                arrParameter.Add(this.m_dtbICD);
            }
            System.Threading.Thread thdWriteXml = new System.Threading.Thread(m_mthWriteXML);
            thdWriteXml.IsBackground = true;
            thdWriteXml.Start(arrParameter);
            if (this.m_frmICDSingle == null)
                this.m_frmICD.m_tslblRefresh.Enabled = true;
            else
                this.m_frmICDSingle.m_tslblRefresh.Enabled = true;
        }

        private void RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On the first open neither form exists yet, so nothing is pushed; the form then
            // receives the table through its constructor.
            if (this.m_frmICDSingle == null && this.m_frmICD == null)
                return;

            if (this.m_frmICDSingle == null)
            {
                this.m_frmICD.m_tslblRefresh.Enabled = true;
                // In the multi-column branch only the ICD table is pushed, for a count of 2 or a
                // refresh area of 0; area 1 pushes nothing here.
                if (this.m_intAllHav == 2)
                {
                    this.m_frmICD.m_DtbDataSource = this.m_dtbICD;
                }
                else
                {
                    if (this.m_intRefreshArea == 0)
                    {
                        this.m_frmICD.m_DtbDataSource = this.m_dtbICD;
                    }
                }
            }
            else
            {
                this.m_frmICDSingle.m_tslblRefresh.Enabled = true;
                // e is null for direct calls, so only a real worker result can show the cancelled
                // text.
                if (e != null && e.Cancelled)
                {
                    this.m_frmICDSingle.label1.Text = "已取消";
                }
                else
                {
                    this.m_frmICDSingle.label1.Text = "";
                    if (this.m_intAllHav == 2)
                    {
                        this.m_frmICDSingle.m_DtbDataSource = this.m_dtbICD;
                        this.m_frmICDSingle.m_DtbHDataSource = this.m_dtbHjalririaDiagnose;
                    }
                    else
                    {
                        if (this.m_intRefreshArea == 0)
                        {
                            this.m_frmICDSingle.m_DtbDataSource = this.m_dtbICD;
                        }
                        else
                        {
                            this.m_frmICDSingle.m_DtbHDataSource = this.m_dtbHjalririaDiagnose;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Thread entry point; it expects the ArrayList built by m_mthGetDataFromDataBase and
        /// ignores any other argument.
        /// </summary>
        private void m_mthWriteXML(object Parameters)
        {
            if (Parameters == null)
            {
                return;
            }
            if (Parameters is System.Collections.ArrayList)
            {
                System.Collections.ArrayList arrParameters = Parameters as System.Collections.ArrayList;
                // Exactly two items means the fetch added its table; with only the file name
                // nothing is written.
                if (arrParameters.Count == 2)
                {
                    string p_strFileName = arrParameters[0].ToString();
                    DataTable p_dtbDict = arrParameters[1] as DataTable;
                    this.m_mthWriteXML(p_strFileName, p_dtbDict);
                }
            }
        }

        /// <summary>
        /// 将数据写入XML.
        /// </summary>
        /// <param name="p_strFileName">文件名</param>
        /// <param name="p_dtbDict"></param>
        private void m_mthWriteXML(string p_strFileName, DataTable p_dtbDict)
        {
            // Null or empty tables are never written, so an empty back-end result leaves no cache
            // file and the next load goes to the back end again.
            if (string.IsNullOrEmpty(p_strFileName) || p_dtbDict == null || p_dtbDict.Rows.Count <= 0)
            {
                return;
            }

            // The lock keeps two threads from writing at once, for example when a refresh starts a
            // second write before the first has ended.
            lock (s_objWriteXmlLock)
            {
                try
                {
                    // WriteSchema stores column names and types with the rows, which lets
                    // m_mthGetDataFromDataBaseOrXML read the file back without a separate schema.
                    // An existing file is overwritten.
                    p_dtbDict.WriteXml(Application.StartupPath + "\\" + p_strFileName, XmlWriteMode.WriteSchema);
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    bool isBool = objLogText.LogError(exp);
                }
            }
        }

        /// <summary>
        /// 写Emp维护的ICD10到文件中.
        /// </summary>
        /// <param name="p_objICD"></param>
        private void m_mthWriteEmpICDFile(clsICDCollection_VO[] p_objICD)
        {
            // Only picks from the employee overload of ShowAndReturnCodeAndName reach here, and
            // only with at least one code.
            if (p_objICD == null || p_objICD.Length == 0)
            {
                return;
            }
            if (m_dtbICD != null)
            {
                // A table without USETIMES gets the column with every row set to 0 before
                // counting, so int.Parse below reads a number for rows already present.
                if (!m_dtbICD.Columns.Contains("USETIMES"))
                {
                    m_dtbICD.Columns.Add("USETIMES", typeof(string));
                    foreach (DataRow drSource in m_dtbICD.Rows)
                    {
                        drSource["USETIMES"] = "0";
                        drSource.EndEdit();
                    }
                }
                for (int i = 0; i < p_objICD.Length; i++)
                {
                    string strCode = p_objICD[i].m_strICDCODE_VCHR ?? string.Empty;
                    // Single quotes in the code are doubled so the filter expression stays a valid
                    // string literal; e.g. a code A'1 becomes CODE = 'A''1'.
                    DataRow[] drSourceArr = m_dtbICD.Select("CODE = '" + strCode.Replace("'", "''") + "'");
                    if (drSourceArr != null && drSourceArr.Length > 0)
                    {
                        // The first matching row gains one pick, e.g. a stored "3" becomes 4, kept
                        // as text by the string column.
                        drSourceArr[0]["USETIMES"] = int.Parse(drSourceArr[0]["USETIMES"].ToString()) + 1;
                        drSourceArr[0].EndEdit();
                    }
                    else
                    {
                        // A code not in the table is added with only CODE and USETIMES 1; its
                        // other columns stay at their defaults.
                        DataRow drSourceTemp = m_dtbICD.NewRow();
                        drSourceTemp["CODE"] = p_objICD[i].m_strICDCODE_VCHR;
                        drSourceTemp["USETIMES"] = 1;
                        drSourceTemp.EndEdit();
                        m_dtbICD.Rows.Add(drSourceTemp);
                    }
                }

                // Counts change m_dtbICD in memory every time, but reach a file only when an
                // employee number is set, and then only the employee's file for the current IsTcm
                // value.
                if (!string.IsNullOrEmpty(this.m_strEmpNO))
                {
                    string strXmlName = "ICD10_Dict.xml";
                    string strTableName = "ICD10_Dict";
                    if (this.IsTcm)
                    {
                        strXmlName = "customize_ICD_Tcm" + this.m_strEmpNO + ".xml";
                        strTableName = "customize_ICD_Tcm" + this.m_strEmpNO;
                    }
                    else
                    {
                        strXmlName = "customize_ICD" + this.m_strEmpNO + ".xml";
                        strTableName = "customize_ICD" + this.m_strEmpNO;
                    }
                    m_mthWriteXML(strXmlName, this.m_dtbICD);
                }
            }
        }

        /// <summary>
        /// 获取ICD10编码.
        /// </summary>
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Without the outpatient flag, the source comes from the system setting keyed 3024 for
            // the current hjalriria; a value that does not parse leaves intDataSource at 0, since
            // TryParse writes 0 on failure.
            int intDataSource = 0;//数据源，默认基础数据平台
            if (this.m_blnIsUseInMZ)
            {
                intDataSource = 1;
            }
            else
            {
                string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                int.TryParse(strValue, out intDataSource);
            }

            // Only 0 and 1 are handled; any other setting value fetches nothing and returns 0 with
            // a null table.
            if (intDataSource == 0)
            {
                Inf_clsDictFromBAServ objDictFromBaServ = null;
                try
                {
                    objDictFromBaServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
                    lngRes = objDictFromBaServ.m_lngGetICDDiagnosisCode
                        (null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                }
                catch (Exception exp)
                {
                    // Exceptions from the service are logged and not rethrown, so lngRes stays 0
                    // and callers must check the table for null.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsDictFromBAServ)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objDictFromBaServ != null)
                    {
                        objDictFromBaServ = null;
                    }
                }
            }
            else if (intDataSource == 1)
            {
                Inf_clsDictionaryToolSvc objDictToolSvc = null;
                try
                {
                    objDictToolSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictionaryToolSvc>(); ;
                    // With data source 1, IsTcm chooses between the TCM and the regular ICD10
                    // dictionary call.
                    if (this.IsTcm)
                    {
                        lngRes = objDictToolSvc.m_lngGetICD10Dict_CHN(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                    }
                    else
                    {
                        lngRes = objDictToolSvc.m_lngGetICD10Dict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                    }
                }
                catch (Exception exp)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsDictionaryToolSvc)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objDictToolSvc != null)
                    {
                        objDictToolSvc = null;
                    }
                }
            }
            // The py and wb columns are added empty when missing, so the PY and WB search columns
            // the forms are given exist; column lookup ignores case.
            if (p_dtbResult != null)
            {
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

        /// <summary>
        /// 获取医院诊断编码.
        /// </summary>
        public long m_lngGetHjalririaDiagnosisCode(out DataTable p_dtbResult)
        {
            // Always uses the dictionary tool service; unlike the ICD fetch it reads no
            // data-source setting and ignores IsTcm and the outpatient flag.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictionaryToolSvc objDictToolSvc = null;
            try
            {
                objDictToolSvc =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictionaryToolSvc>(); ;
                lngRes = objDictToolSvc.m_lngGetHjalririaDiagnoseDict
                    (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception exp)
            {
                // Exceptions are logged and swallowed, leaving lngRes at 0.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDictFromBAServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (objDictToolSvc != null)
                {
                    objDictToolSvc = null;
                }
            }
            // Same py and wb column guarantee as the ICD fetch, so the hjalriria grid can search
            // those columns too.
            if (p_dtbResult != null)
            {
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
    }
}
