/*
 * Drives the fever-clinic report form. It reads the temperature, name and card-number boxes, turns
 * them into query arguments, and either fills two grids (visit records and prescription records)
 * or exports the same two tables to Excel. BinddgView and Export both validate the temperature and
 * store it in tw before anything else, because the two data fetchers read tw from the field rather
 * than taking it as an argument. The filter list from GetListFormat is built once per action and
 * shared by both fetches, so the two tables always reflect the same inputs. Set_GUI_Apperance must
 * run first, since every method reaches the controls through m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;

using EmrGui = jalmeDor.Ehr.Control;
using jalmeDor.Emr.Control;
using Sybase.DataWindow;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// 发热门诊就诊情况
    /// </summary>
    public class clsCtl_FeverPatient : clsController_Base
    {
        ///   <summary>   
        ///  发热界面实例
        ///   </summary>   
        private frmFeverPatient m_objViewer;
        //体温
        double tw = 37.3;
        //人群类型
        string m_strTypeID=string.Empty;
        /// <summary>
        /// Domain object that both fetchers query through; this one instance is reused for every
        /// query the controller makes.
        /// </summary>
        clsDcl_InjuryCardManage m_objDomain = new clsDcl_InjuryCardManage();

        public clsCtl_FeverPatient()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is not an frmFeverPatient; every later method
            // relies on m_objViewer being set here.
            m_objViewer = (frmFeverPatient)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 查询
        /// </summary>
        public void BinddgView()
        {
            // Whitespace-only input is caught before parsing, so the user sees the prompt to enter
            // a temperature rather than the invalid-temperature message.
            if (string.IsNullOrWhiteSpace(m_objViewer.ucTextBoxEx1.Text))
            {
                MessageBox.Show("请输入体温");
                return;
            }
            double dblTw;
            // TryParse uses the current culture, so "38.5" parses where '.' is the decimal
            // separator; on failure tw keeps its last value and no query runs.
            if (!Double.TryParse(m_objViewer.ucTextBoxEx1.Text, out dblTw))
            {
                MessageBox.Show("请输入正确的体温");
                return;
            }
            // The value is stored in the field rather than passed on, because GetDtPatient and
            // GetDtPatientCF read tw from there; its initial 37.3 is replaced here before any
            // query.
            tw = dblTw;
            //查询格式
            List<string[]> m_strFormat = GetListFormat();
            // Both grids are filled with the same filter list, visits first, then prescriptions.
            BindPatient(m_strFormat);
            BindPatientCF(m_strFormat);
        }

        /// <summary>
        /// Validates the temperature exactly as BinddgView does, then fetches the same two tables
        /// without binding them to the grids and hands both to the Excel exporter in one DataSet.
        /// </summary>
        public void Export()
        {
            if (string.IsNullOrWhiteSpace(m_objViewer.ucTextBoxEx1.Text))
            {
                MessageBox.Show("请输入体温");
                return;
            }
            double dblTw;
            if (!Double.TryParse(m_objViewer.ucTextBoxEx1.Text, out dblTw))
            {
                MessageBox.Show("请输入正确的体温");
                return;
            }
            tw = dblTw;
            List<string[]> m_strFormat = GetListFormat();
            System.Data.DataSet dt = new DataSet();
            DataTable dtm_strSource1 =this.GetDtPatient(m_strFormat);
            // The table names set here travel inside the DataSet to the exporter; the two names
            // must differ, because a DataSet refuses to hold two tables with the same name.
            dtm_strSource1.TableName="发热门诊病历信息";
            DataTable dtm_strSource2 =this.GetDtPatientCF(m_strFormat);
            dtm_strSource2.TableName ="发热诊疗处方记录表";
            dt.Tables.Add(dtm_strSource1);
            dt.Tables.Add(dtm_strSource2);
            // The exporter receives a DataSet that is already filled, and m_mthExport then does
            // the writing.
            clsExcelExporterNPOI excelExporterNPOI = new clsExcelExporterNPOI(dt);
            excelExporterNPOI.m_mthExport();
        }

        #region 查询格式
        /// <summary>
        /// Builds optional filter conditions from the name and card-number boxes. Each entry is a
        /// two-element array: an SQL fragment with one ? placeholder, and the value bound to it.
        /// Blank boxes add nothing, so with both blank the list is empty and only the date range
        /// and temperature constrain the query. Example: name text " abc " is trimmed and becomes
        /// the value "%abc%", which matches any name containing abc.
        /// </summary>
        private List<string[]> GetListFormat()
        {
            List<string[]> m_strFormat = new List<string[]>();
            if (m_strFormat.Count == 0)
            {
                if (!string.IsNullOrWhiteSpace(m_objViewer.txtName.Text.Trim()))
                {
                    m_strFormat.Add(new string[] { "and d.lastname_vchr  like ? ", string.Format("%{0}%", m_objViewer.txtName.Text.Trim()) });
                }
                if (!string.IsNullOrWhiteSpace(m_objViewer.txtTelphone.Text.Trim()))
                {
                    // The txtTelphone box is matched against b.patientcardid_chr, with the same
                    // %...% substring wrapping as the name.
                    m_strFormat.Add(new string[] { "and b.patientcardid_chr  like ? ", string.Format("%{0}%", m_objViewer.txtTelphone.Text.Trim()) });
                }
            }
            return m_strFormat;
        }
        #endregion

        #region 展开病人病历信息
        /// <summary>
        /// Fetches visit records and binds a copy to dgPatient with captioned, read-only columns; a
        /// null or empty result empties the grid's current table instead of replacing it.
        /// </summary>
        private void BindPatient(List<string[]> listFormat)
        {
            DataTable temPhysical = GetDtPatient(listFormat);
            if (null != temPhysical&&temPhysical.Rows.Count>0)
            {
                // Working on a copy leaves the fetched table's column names untouched.
                DataTable temp = temPhysical.Copy();
                for (int j = 0; j < temp.Columns.Count; j++)
                {
                    if (string.IsNullOrEmpty(m_strLoadField(temp.Columns[j].ColumnName)))
                    {
                        temp.Columns.Remove(temp.Columns[j].ColumnName);
                        if (j > 0)
                        {
                            j--;
                        }
                    }
                    else
                    {
                        // Column codes such as P4 become captions such as 姓名 through
                        // m_strLoadField; names it does not list come back unchanged.
                        temp.Columns[j].ColumnName = m_strLoadField(temp.Columns[j].ColumnName);
                        // Read-only columns stop the grid from accepting edits to report data.
                        temp.Columns[j].ReadOnly = true;
                    }
                }
                m_objViewer.dgPatient.DataSource = temp;
            }
            else
            {
                // Clearing rows in place keeps the grid's existing columns; the cast expects the
                // grid to still be bound to a DataTable from an earlier fetch that returned rows.
                if (null != m_objViewer.dgPatient.Rows && m_objViewer.dgPatient.Rows.Count > 0)
                {
                    DataTable dtTemPhysical = (DataTable)m_objViewer.dgPatient.DataSource;
                    dtTemPhysical.Rows.Clear();
                    m_objViewer.dgPatient.DataSource = dtTemPhysical;
                }
            }
        }
        /// <summary>
        /// 获取病人病历信息
        /// </summary>
        /// <param name="listFormat"></param>
        /// <returns></returns>
        private DataTable GetDtPatient(List<string[]> listFormat)
        {
            // The picker text is reparsed and widened to whole days: the start becomes midnight of
            // the from-date and the end 23:59:59 of the to-date, so the same day on both pickers
            // covers that full day.
            string startTime = m_objViewer.dtpFromDat.Text;
            startTime = DateTime.Parse(startTime).ToString("yyyy-MM-dd") + " 00:00:00";
            string endTime = m_objViewer.dtpToDat.Text;
            endTime = DateTime.Parse(endTime).ToString("yyyy-MM-dd") + " 23:59:59";
            DataTable dtResult = new DataTable();
            // The domain call fills dtResult through its out parameter, using the date range, the
            // filter list and the temperature held in tw.
            long ret = m_objDomain.m_lngFeverPatient(startTime, endTime, listFormat, tw,  out dtResult);
            return dtResult;
        }

        /// <summary>
        /// 获取病人处方信息
        /// </summary>
        /// <param name="listFormat"></param>
        /// <returns></returns>
        private DataTable GetDtPatientCF(List<string[]> listFormat)
        {
            // Same whole-day range as GetDtPatient, so the visit and prescription tables cover
            // identical dates.
            string startTime = m_objViewer.dtpFromDat.Text;
            startTime = DateTime.Parse(startTime).ToString("yyyy-MM-dd") + " 00:00:00";
            string endTime = m_objViewer.dtpToDat.Text;
            endTime = DateTime.Parse(endTime).ToString("yyyy-MM-dd") + " 23:59:59";
            DataTable dtResult = new DataTable();
            // Prescription counterpart of m_lngFeverPatient, called with the same arguments.
            long ret = m_objDomain.m_lngFeverPatientCF(startTime, endTime, listFormat, tw, out dtResult);
            return dtResult;
        }
        #endregion

        #region 展开病人处方信息
        /// <summary>
        /// Applies the same copy, rename and read-only steps as BindPatient, but to prescription
        /// records and the dgPatientCF grid.
        /// </summary>
        private void BindPatientCF(List<string[]> listFormat)
        {
            DataTable temPhysical = GetDtPatientCF(listFormat);
            if (null != temPhysical && temPhysical.Rows.Count > 0)
            {
                DataTable temp = temPhysical.Copy();
                for (int j = 0; j < temp.Columns.Count; j++)
                {
                    if (string.IsNullOrEmpty(m_strLoadField(temp.Columns[j].ColumnName)))
                    {
                        temp.Columns.Remove(temp.Columns[j].ColumnName);
                        if (j > 0)
                        {
                            j--;
                        }
                    }
                    else
                    {
                        temp.Columns[j].ColumnName = m_strLoadField(temp.Columns[j].ColumnName);
                        temp.Columns[j].ReadOnly = true;
                    }
                }
                m_objViewer.dgPatientCF.DataSource = temp;
            }
            else
            {
                if (null != m_objViewer.dgPatientCF.Rows && m_objViewer.dgPatientCF.Rows.Count > 0)
                {
                    DataTable dtTemPhysical = (DataTable)m_objViewer.dgPatientCF.DataSource;
                    dtTemPhysical.Rows.Clear();
                    m_objViewer.dgPatientCF.DataSource = dtTemPhysical;
                }
            }
        }
        #endregion

        #region 根据字段更改列名
        /// <summary>
        /// Maps result column codes to the Chinese captions shown in the grids and used by both
        /// bind methods. Any code not listed is returned exactly as given, so a null or empty
        /// result comes back only for a null or empty input. A new result column needs a case here
        /// to get a caption.
        /// </summary>
        public string m_strLoadField(string Text)
        {
            string ret = "";
            switch (Text)
            {
                case "P7502":
                    ret = "就诊卡号";
                    break;
                case "P7506":
                    ret = "就诊日期";
                    break;
                case "P7000":
                    ret = "门诊就诊流水号";
                    break;
                case "P4":
                    ret = "姓名";
                    break;
                case "P7800":
                    ret = "处方号";
                    break;
                case "P7805":
                    ret = "处方明细代码";
                    break;
                case "P7806":
                    ret = "处方明细名称";
                    break;
                case "P7815":
                    ret = "药物使用-频率";
                    break;
                case "P7817":
                    ret = "药物使用-次剂量";
                    break;
                case "P7818":
                    ret = "药物使用-剂量单位";
                    break;
                case "P900":
                    ret = "医疗机构代码";
                    break;
                case "P6891":
                    ret = "机构名称";
                    break;
                case "P7501":
                    ret = "药就诊类型";
                    break;
                case "P5":
                    ret = "性别";
                    break;
                case "P7":
                    ret = "年龄";
                    break;
                case "P6":
                    ret = "出生日期";
                    break;
                case "P7503":
                    ret = "注册证件类型代码";
                    break;
                case "P13":
                    ret = "注册证件号码";
                    break;
                case "P801":
                    ret = "现住址";
                    break;
                case "P802":
                    ret = "住宅电话";
                    break;
                case "P803":
                    ret = "现住址邮政编码";
                    break;
                case "P7505":
                    ret = "就诊次数";
                    break;
                case "P7507":
                    ret = "主诉";
                    break;
                case "P7526":
                    ret = "症状名称";
                    break;
                case "P7529":
                    ret = "是否留观";
                    break;
                case "P281":
                    ret = "门（急）诊诊断描述";
                    break;
                case "P1":
                    ret = "医疗付款方式";
                    break;
                case "P7508":
                    ret = "总费用";
                    break;
                default:
                    ret = Text;
                    break;
            }
            return ret;
        }
        #endregion
    }
}
