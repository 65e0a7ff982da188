/*
 * Looks up patient records through Inf_clsPatientSvc and Inf_clsRegister_SupportedSvc for the
 * registration screen. It decrypts stored phone numbers and pushes the results into the viewer's
 * grid, recent-patient list and text boxes. Each search builds a list of two-element string
 * arrays, each holding a SQL condition with a ? placeholder and the value for it. That list goes
 * to m_lngFindRow with a mode string, and the result lands in the shared fields m_dtbPatient or
 * objTable. m_QulForCare and m_GetByCellPhone also set m_blNewCare, which tells later code whether
 * the card or phone belongs to a patient not yet on file. Grid display relies on m_strLoadField to
 * turn database column names into display names.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Security.Principal;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Control;
using jalmeDor.ICCard;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.CryptographyLib;
using HealthCard.Gui;
using jalmeDor.Opd.Print.Invoice.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Data.UDTLib;
using jalmeDor.Base.Global.Info.UDTLib;


namespace jalmeDor.Opd.Register.Gui
{
    public partial class clsController_Patient : clsController_Base
    {

        #region 方法


        /// <summary>
        /// Builds filter conditions from the viewer's search boxes according to Arg, runs the
        /// search, and decrypts phone columns. It then renames or drops columns via m_strLoadField,
        /// numbers the rows and binds the result to m_dtgPatient. patienID is read only in the
        /// fingerprint mode. The return value is whatever m_lngFindRow returned, or 0 if the call
        /// threw.
        /// </summary>
        public long m_SetDatagrid(string Arg, string patienID)
        {
            // Stays 0 when the service call throws, so callers cannot tell a failure from a zero
            // result by this value alone.
            long lngRes = 0;
            // Each condition is a pair: element 0 is the SQL fragment with a ? placeholder,
            // element 1 is the value bound to it. A fresh array is created before each later Add
            // so the entries already in the list are not overwritten.
            string[] strArgs = { " ", " " };
            List<string[]> alParam = new List<string[]>();
            switch (Arg)
            {
                // Fuzzy search: every non-empty box adds a LIKE condition with the trimmed text
                // wrapped in %, so typing 138 in the phone box matches any cellphone containing
                // 138.
                case "模糊查询":
                    if (!string.IsNullOrEmpty(m_objViewer.txtName.Text))
                    {
                        strArgs[0] = "and t1.name_vchr like ? ";
                        strArgs[1] = "%" + m_objViewer.txtName.Text.Trim() + "%";
                        alParam.Add(strArgs);
                    }
                    if (!string.IsNullOrEmpty(m_objViewer.txtTelphone.Text))
                    {
                        strArgs = new string[2];
                        strArgs[0] = "and t2.cellphone_chr like ? ";
                        strArgs[1] = "%" + m_objViewer.txtTelphone.Text.Trim() + "%";
                        alParam.Add(strArgs);
                    }
                    // The single txtCardID2 box is read as an ID card number or an insurance code
                    // depending on the combo box text. Any other combo text ignores the box
                    // entirely.
                    if (m_objViewer.ucComboBoxEx1.Text == "身份证号")
                    {
                        if (!string.IsNullOrEmpty(m_objViewer.txtCardID2.Text))
                        {
                            strArgs = new string[2];
                            strArgs[0] = "and t3.idcard_chr  like ? ";
                            strArgs[1] = "%" + m_objViewer.txtCardID2.Text.Trim() + "%";
                            alParam.Add(strArgs);
                        }
                    }
                    else if (m_objViewer.ucComboBoxEx1.Text == "医保编码")
                    {
                        if (!string.IsNullOrEmpty(m_objViewer.txtCardID2.Text))
                        {
                            strArgs = new string[2];
                            strArgs[0] = "and t3.insuranceid_vchr  like ? ";
                            strArgs[1] = "%" + m_objViewer.txtCardID2.Text.Trim() + "%";
                            alParam.Add(strArgs);
                        }
                    }


                    if (!string.IsNullOrEmpty(m_objViewer.txtPatientCard.Text))
                    {
                        strArgs = new string[2];
                        strArgs[0] = "and t2.patientcardid_chr like ? ";
                        strArgs[1] = "%" + m_objViewer.txtPatientCard.Text.Trim() + "%";
                        alParam.Add(strArgs);
                    }

                    // Every fragment starts with "and", so the first one loses its first three
                    // characters. For example, "and t2.cellphone_chr like ? " becomes "
                    // t2.cellphone_chr like ? ", and the fragments then read as one expression
                    // when joined in order. With no filled box the list stays empty.
                    if (alParam.Count > 0)
                    {
                        alParam[0][0] = alParam[0][0].Substring(3);
                    }
                    break;
                // Exact search: the same boxes as the fuzzy search, but with = comparisons against
                // the trimmed text and no % wildcards.
                case "精确查询":
                    if (!string.IsNullOrEmpty(m_objViewer.txtName.Text))
                    {
                        strArgs[0] = "and t1.name_vchr=? ";
                        strArgs[1] = m_objViewer.txtName.Text.Trim();
                        alParam.Add(strArgs);
                    }
                    if (!string.IsNullOrEmpty(m_objViewer.txtTelphone.Text))
                    {
                        strArgs = new string[2];
                        strArgs[0] = "and t2.cellphone_chr=? ";
                        strArgs[1] = m_objViewer.txtTelphone.Text.Trim();
                        alParam.Add(strArgs);
                    }
                    if (m_objViewer.ucComboBoxEx1.Text == "身份证号")
                    {
                        if (!string.IsNullOrEmpty(m_objViewer.txtCardID2.Text))
                        {
                            strArgs = new string[2];
                            strArgs[0] = "and t3.idcard_chr=? ";
                            strArgs[1] = m_objViewer.txtCardID2.Text.Trim();
                            alParam.Add(strArgs);
                        }
                    }
                    else if (m_objViewer.ucComboBoxEx1.Text == "医保编码")
                    {
                        if (!string.IsNullOrEmpty(m_objViewer.txtCardID2.Text))
                        {
                            strArgs = new string[2];
                            strArgs[0] = "and t3.insuranceid_vchr=? ";
                            strArgs[1] = m_objViewer.txtCardID2.Text.Trim();
                            alParam.Add(strArgs);
                        }
                    }
                    if (!string.IsNullOrEmpty(m_objViewer.txtPatientCard.Text))
                    {
                        strArgs = new string[2];
                        strArgs[0] = "and t2.patientcardid_chr=? ";
                        strArgs[1] = m_objViewer.txtPatientCard.Text.Trim();
                        alParam.Add(strArgs);
                    }

                    if (alParam.Count > 0)
                    {
                        alParam[0][0] = alParam[0][0].Substring(3);
                    }
                    break;
                // Date range search on either the first-visit date or the last-modified date,
                // picked by the radio buttons. Both fragments feed Oracle to_date with a
                // yyyy-mm-dd hh24:mi:ss mask, so the text from ToShortDateString has to fit that
                // mask.
                case "时间查询":
                    if (m_objViewer.m_rdbFirstDate.Checked)
                    {
                        strArgs[0] = "firstdate_dat>=to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                        strArgs[1] = m_objViewer.dtpFromDat.Value.ToShortDateString();
                        alParam.Add(strArgs);

                        strArgs = new string[2];
                        strArgs[0] = "and firstdate_dat<=to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        // The start value has no time part and so reads as midnight. The end value
                        // gets 23:59:59 appended, so records from anywhere on the end day are
                        // included.
                        strArgs[1] = m_objViewer.dtpToDat.Value.ToShortDateString() + " 23:59:59";
                        alParam.Add(strArgs);
                    }
                    else if (m_objViewer.m_rdbLastDate.Checked)
                    {
                        strArgs[0] = "modify_dat>=to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                        strArgs[1] = m_objViewer.dtpFromDat.Value.ToShortDateString();
                        alParam.Add(strArgs);

                        strArgs = new string[2];
                        strArgs[0] = "and modify_dat<=to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        strArgs[1] = m_objViewer.dtpToDat.Value.ToShortDateString() + " 23:59:59";
                        alParam.Add(strArgs);
                    }
                    else
                    {
                        // With neither radio button checked, two conditions that are always true
                        // stand in for the date range. The list keeps the same two-entry shape,
                        // and every record matches.
                        strArgs[0] = "1=? ";
                        strArgs[1] = "1";
                        alParam.Add(strArgs);
                        strArgs = new string[2];
                        strArgs[0] = "and 1=?";
                        strArgs[1] = "1";
                        alParam.Add(strArgs);
                    }
                    break;
                // Fingerprint lookup: a single exact match on the patient ID passed in by the
                // caller, with no "and" to strip.
                case "指纹检索":
                    strArgs[0] = "t1.patientid_chr=?";
                    strArgs[1] = patienID;
                    alParam.Add(strArgs);
                    break;
                default:
                    break;
            }

            DataTable dtbPatient = new DataTable();
            IPrincipal pricipal = null;
            Inf_clsPatientSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The principal is passed as null. Arg doubles as the mode string for the service,
                // and the result table comes back through the out parameter.
                lngRes = objService.m_lngFindRow(pricipal
                    , alParam, Arg, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out dtbPatient);

                if (dtbPatient != null && dtbPatient.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbPatient.Rows.Count; i++)
                    {
                        // Phone numbers may be stored encrypted. Each non-null, non-blank value
                        // that isEncrypt recognises is replaced in place by its decrypted text,
                        // and plain values are left as they are. homephone_vchr is read without a
                        // column check, while the other two phone columns are checked first.
                        if (!(dtbPatient.Rows[i]["homephone_vchr"] == System.Convert.DBNull))
                        {
                            if (!string.IsNullOrEmpty(dtbPatient.Rows[i]["homephone_vchr"].ToString().Trim()))
                            {
                                if (clsEncryptCommon.isEncrypt(dtbPatient.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    dtbPatient.Rows[i]["homephone_vchr"] = (Object)clsEncryptCommon.Decrypt(dtbPatient.Rows[i]["homephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (dtbPatient.Columns.Contains("officephone_vchr"))
                        {
                            if (!(dtbPatient.Rows[i]["officephone_vchr"] == System.Convert.DBNull))
                            {
                                if (!string.IsNullOrEmpty(dtbPatient.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    if (clsEncryptCommon.isEncrypt(dtbPatient.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        dtbPatient.Rows[i]["officephone_vchr"] = (Object)clsEncryptCommon.Decrypt(dtbPatient.Rows[i]["officephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                        }
                        if (dtbPatient.Columns.Contains("mobile_chr"))
                        {
                            if (!(dtbPatient.Rows[i]["mobile_chr"] == System.Convert.DBNull))
                            {
                                if (!string.IsNullOrEmpty(dtbPatient.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    if (clsEncryptCommon.isEncrypt(dtbPatient.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        dtbPatient.Rows[i]["mobile_chr"] = (Object)clsEncryptCommon.Decrypt(dtbPatient.Rows[i]["mobile_chr"].ToString().Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngFindRow)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // The table is kept in the shared field m_dtbPatient, so other methods of the
            // controller work on the same rows that the grid shows.
            m_dtbPatient = dtbPatient;
            if (m_dtbPatient.Rows.Count == 0)
            {
                MessageBox.Show("没有您要查找的数据！");
            }
            // Columns that m_strLoadField maps to an empty string are removed, and the rest are
            // renamed to their display names. After a removal, i is stepped back so that the
            // column sliding into the same index is examined next. For example, with columns A, B,
            // C and B unmapped, B goes at i=1, i drops to 0, and the loop then reads C at index 1.
            for (int i = 0; i < m_dtbPatient.Columns.Count; i++)
            {
                if (string.IsNullOrEmpty(m_strLoadField(m_dtbPatient.Columns[i].ColumnName)))
                {
                    m_dtbPatient.Columns.Remove(m_dtbPatient.Columns[i].ColumnName);
                    if (i >= 0)
                    {
                        i--;
                    }
                }
                else
                {
                    m_dtbPatient.Columns[i].ColumnName = m_strLoadField(m_dtbPatient.Columns[i].ColumnName);
                }
            }
            // Writes a 1-based running number into the column that was renamed to 序号, so the third
            // row gets "3".
            for (int i = 0; i < m_dtbPatient.Rows.Count; i++)
            {
                m_dtbPatient.Rows[i]["序号"] = (i + 1).ToString();
            }
            m_objViewer.m_dtgPatient.DataSource = m_dtbPatient.DefaultView;
            // Without an ID card column the result is taken as not having the standard layout, and
            // the method returns before setting any fixed widths.
            if (m_objViewer.m_dtgPatient.Columns["身份证号"] == null)
            { return lngRes; }  
            m_objViewer.m_dtgPatient.Columns["身份证号"].Width = 130;
            m_objViewer.m_dtgPatient.Columns["序号"].Width = 50;
            m_objViewer.m_dtgPatient.Columns["社保\\医保\\医疗证号"].Width = 140;
            m_objViewer.m_dtgPatient.Columns["公费编号"].Width = 100;
            m_objViewer.m_dtgPatient.Columns["诊疗卡号"].Width = 140;
            m_objViewer.m_dtgPatient.Columns["住址"].Width = 205;
            m_objViewer.m_dtgPatient.Columns["性别"].Width = 42;
            // The patient ID column stays in the bound data so a selected row can still be traced
            // to its record, but it is hidden from the user.
            if (m_objViewer.m_dtgPatient.Columns.Contains("PATIENTID_CHR"))
                m_objViewer.m_dtgPatient.Columns["PATIENTID_CHR"].Visible = false;
            return lngRes;
        }

        /// <summary>
        /// Gives a DataGrid one table style built from every column of dt except PATIENTID_CHR.
        /// Existing styles are cleared first so only this style applies. Lines are black, row
        /// headers are shown and sorting is allowed.
        /// </summary>
        public void m_SetDgrStyle(DataTable dt, DataGrid grid)
        {
            ArrayList arrDispalyF = new ArrayList();
            foreach (DataColumn dcm in dt.Columns)
            {
                if (dcm.ColumnName != "PATIENTID_CHR")
                {
                    arrDispalyF.Add(dcm.ColumnName);
                }
            }
            DataGridTableStyle tStyle = new DataGridTableStyle();
            tStyle = CreateGridColumnStyles(dt, arrDispalyF, 0, 0, 0, 0);
            grid.TableStyles.Clear();
            tStyle.GridLineColor = Color.Black;
            tStyle.ForeColor = Color.Black;
            tStyle.RowHeadersVisible = true;
            tStyle.AllowSorting = true;
            grid.TableStyles.Add(tStyle);
        }
        /// <summary>
        /// Builds one column style per name in DisplayFieldName, in list order. Boolean columns
        /// become check-box columns, and all other columns become DataGridColorTextBoxColumn bound
        /// to dt.DefaultView. MappingName is set to dt.TableName because a DataGrid applies a table
        /// style only to the table whose name matches.
        /// </summary>
        public DataGridTableStyle CreateGridColumnStyles(System.Data.DataTable dt,
            System.Collections.ArrayList DisplayFieldName,
            int QuatiScale, int PriceScale, int MoneyScale, int OtherScale)
        {
            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.MappingName = dt.TableName;
            object NameClass = new object();
            for (int i = 0; i < DisplayFieldName.Count; i++)
            {
                // Type.ToString gives the full type name, so only columns whose DataType is
                // System.Boolean take the check-box branch.
                NameClass = dt.Columns[DisplayFieldName[i].ToString()].DataType;
                if (NameClass.ToString() == "System.Boolean")
                {
                    DataGridBoolColumn boolCol = new DataGridBoolColumn();
                    // A DBNull in a Boolean column is shown as an unchecked box.
                    boolCol.NullValue = false;
                    // The header comes from the column caption when one is set, otherwise from the
                    // column name, and is passed through m_strLoadField in both cases.
                    if (dt.Columns[DisplayFieldName[i].ToString()].Caption == "")
                    {
                        boolCol.HeaderText = this.m_strLoadField(DisplayFieldName[i].ToString());
                    }
                    else
                    {
                        boolCol.HeaderText = this.m_strLoadField(dt.Columns[DisplayFieldName[i].ToString()].Caption);
                    }
                    boolCol.MappingName = DisplayFieldName[i].ToString();
                    TableStyle.GridColumnStyles.Add(boolCol);
                }
                else
                {
                    DataGridColorTextBoxColumn TextBoxColumn = new DataGridColorTextBoxColumn(dt.DefaultView);
                    if (dt.Columns[DisplayFieldName[i].ToString()].Caption == "")
                    {
                        TextBoxColumn.HeaderText = this.m_strLoadField(DisplayFieldName[i].ToString());
                    }
                    else
                    {
                        TextBoxColumn.HeaderText = this.m_strLoadField(dt.Columns[DisplayFieldName[i].ToString()].Caption);
                    }
                    TextBoxColumn.MappingName = DisplayFieldName[i].ToString();
                    // DBNull values in text columns are shown as blank cells.
                    TextBoxColumn.NullText = "";
                    TableStyle.GridColumnStyles.Add(TextBoxColumn);
                }
            }
            return TableStyle;
        }
        public void DataGridColorTextBox(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks the patient service to run m_lngcommPatient for one patient ID under the same
        /// global m_strHJALRIRIAID_CHR value used by the other calls. It returns the service's
        /// result, or 0 after logging if the call throws.
        /// </summary>
        public long m_lngqulbypID(string strPatientID)
        {
            IPrincipal objCurPrinciple = null; //用户类实例
            long lngRes = 0;
            Inf_clsPatientSvc objService = null;//webservice


            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = objService.m_lngcommPatient(objCurPrinciple, strPatientID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngcommPatient)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return 0;
        }
        /// <summary>
        /// Loads one patient's full record, keeps it in patientvalue and brings the patient into
        /// the recent-patient list lsvPatientA. If the patient is already listed, that row is
        /// selected and shown. Otherwise every returned record is added via SetListview, shown, and
        /// the first tab page is made current.
        /// </summary>
        public long m_lngEditPatient(IPrincipal objPrincipal, string strPatientID)//查询到的病人信息
        {
            clsPatient_VO[] objPatient_VO = null;
            long lngRes = 0;
            Inf_clsPatientSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The out array is also written to the shared patientvalue field. If the call
                // throws, objPatient_VO stays null, so nothing is added below but m_ViewRecord
                // still runs.
                lngRes = objService.m_lngShowOneRecord(objPrincipal, strPatientID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatient_VO);
                patientvalue = objPatient_VO;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngShowOneRecord)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // Column 0 of each list row holds the patient ID. Rows ahead of a match are
            // deselected, so the match ends up as the selected row and is shown without adding a
            // duplicate. Rows after the match keep their current selection state.
            for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)//判断此病人是否已经在最近病人列表中
            {
                if (m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.Trim() == strPatientID)
                {
                    m_objViewer.lsvPatientA.Items[i].Selected = true;
                    m_ViewRecord();
                    return lngRes;
                }
                m_objViewer.lsvPatientA.Items[i].Selected = false;
            }
            for (int i = 0; objPatient_VO != null && i < objPatient_VO.Length; i++)
            {
                SetListview(objPrincipal, objPatient_VO[i], new clsclsPatientIdxVO(), new clsPatientCardVO());
            }
            m_ViewRecord();
            m_objViewer.tCtPatient.SelectedIndex = 0;
            return lngRes;
        }
        /// <summary>
        /// Variant with a null principal: only the first returned record is added to the list. It
        /// does no duplicate check and no view refresh, and it leaves patientvalue unchanged.
        /// </summary>
        public long m_lngEditPatient(string strPatientID)
        {
            IPrincipal objPrincipal = null; //用户类实例
            clsPatient_VO[] objPatient_VO = null;
            long lngRes = 0;
            Inf_clsPatientSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = objService.m_lngShowOneRecord(objPrincipal, strPatientID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatient_VO);
                if (objPatient_VO != null)
                {
                    SetListview(objPrincipal, objPatient_VO[0], new clsclsPatientIdxVO(), new clsPatientCardVO());
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngShowOneRecord)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Looks up the patient card for the number typed into txtPatientid. The failure message
        /// calls that number a bank card. On success the text box is overwritten with the first
        /// column of the first row, so later card lookups read the card number.
        /// </summary>
        public void m_lngGetPatientCardid()
        {
            long lngRes = -1;
            Inf_clsRegister_SupportedSvc objService = null;
            DataTable obj = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                lngRes = objService.m_lngGetPatientCardID(m_objViewer.txtPatientid.Text.Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out obj);
                // A positive result with a non-null table is required. If that table has no rows,
                // nothing changes and no message is shown.
                if (lngRes > 0 && obj != null)
                {
                    if (obj.Rows.Count > 0)
                    {
                        m_objViewer.txtPatientid.Text = obj.Rows[0][0].ToString();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("对不起,找不到病人信息!\n请检查该银行卡输入的是否正确，或该银行卡没有绑定诊疗科!", "康达系统", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only the exception message is logged here, unlike the other methods, which log
                // the full exception text.
                objLog.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
        }

        /// <summary>
        /// Checks whether the card number in txtPatientid already belongs to a patient, using an
        /// exact match in "刷卡" mode. It returns 0 and clears m_blNewCare when a record exists, or
        /// returns 1 and sets m_blNewCare when none does. The matched rows, with phones decrypted,
        /// stay in objTable for the caller.
        /// </summary>
        public long m_QulForCare()
        {
            string[] strArgs = { " ", " " };
            List<string[]> alParam = new List<string[]>();
            strArgs[0] = "t2.patientcardid_chr = ?";
            // The card text is passed untrimmed, unlike the search boxes in m_SetDatagrid.
            strArgs[1] = m_objViewer.txtPatientid.Text;
            alParam.Add(strArgs);

            IPrincipal pricipal = null;

            objTable = new DataTable();
            long lngRes = 0;
            Inf_clsPatientSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = objService.m_lngFindRow(pricipal,
                    alParam, "刷卡", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out objTable);

                if (objTable != null && objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        if (!(objTable.Rows[i]["homephone_vchr"] == System.Convert.DBNull))
                        {
                            if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                            {
                                if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["homephone_vchr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (!(objTable.Rows[i]["officephone_vchr"] == System.Convert.DBNull))
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        objTable.Rows[i]["officephone_vchr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                        }
                        if (objTable.Columns.Contains("mobile_chr"))
                        {
                            if (!(objTable.Rows[i]["mobile_chr"] == System.Convert.DBNull))
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        objTable.Rows[i]["mobile_chr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngFindRow)操作异常，" + ex.ToString());
                return -1;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // If the service throws, -1 is returned and m_blNewCare is left as it was.
            if (objTable.Rows.Count > 0)
            {
                this.m_blNewCare = false;
                return 0;
            }
            else
            {
                this.m_blNewCare = true;
                return 1;
            }
        }

        /// <summary>
        /// Looks up patients by the trimmed mobile number with an exact match in "刷卡" mode,
        /// decrypting phone columns as the other lookups do. The result is kept in objTable, and
        /// the return codes match m_QulForCare: 0 with m_blNewCare false for a known number, 1 with
        /// it true otherwise. This method has no try block, so service exceptions reach the caller.
        /// </summary>
        public long m_GetByCellPhone()
        {
            string[] strArgs = { " ", " " };
            List<string[]> alParam = new List<string[]>();
            strArgs[0] = " t2.cellphone_chr = ?";
            strArgs[1] = m_objViewer.txtMobile.Text.Trim();
            alParam.Add(strArgs);
            IPrincipal pricipal = null;
            objTable = new DataTable();
            long lngRes = 0;
            Inf_clsPatientSvc objService = null;
            objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
            lngRes = objService.m_lngFindRow(pricipal,
                alParam, "刷卡", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                , out objTable);

            if (objTable != null && objTable.Rows.Count > 0)
            {
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    if (!(objTable.Rows[i]["homephone_vchr"] == System.Convert.DBNull))
                    {
                        if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                        {
                            if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                            {
                                objTable.Rows[i]["homephone_vchr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());
                            }
                        }
                    }
                    if (objTable.Columns.Contains("officephone_vchr"))
                    {
                        if (!(objTable.Rows[i]["officephone_vchr"] == System.Convert.DBNull))
                        {
                            if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                            {
                                if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["officephone_vchr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                    }
                    if (objTable.Columns.Contains("mobile_chr"))
                    {
                        if (!(objTable.Rows[i]["mobile_chr"] == System.Convert.DBNull))
                        {
                            if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                            {
                                if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["mobile_chr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim());
                                }
                            }
                        }
                    }
                }
                // A match clears m_bolIsChangePhoNum and makes the register button visible.
                m_bolIsChangePhoNum = false;
                // The close button moves 84 pixels right only when the register button was hidden.
                // Calling this again while the button is already visible therefore does not move
                // the close button a second time.
                if (!m_objViewer.btnRegister.Visible) m_objViewer.m_btnClose.Location = new System.Drawing.Point(m_objViewer.m_btnClose.Location.X + 84, m_objViewer.m_btnClose.Location.Y);
                m_objViewer.btnRegister.Visible = true;
            }
            if (objTable.Rows.Count > 0)
            {
                this.m_blNewCare = false;
                return 0;
            }
            else
            {
                this.m_blNewCare = true;
                return 1;
            }
        }

        /// <summary>
        /// 判断当前诊疗卡号是否已被其他病人使用
        /// </summary>
        /// <returns></returns>
        public long m_QulForCareCur()
        {
            // If several rows are selected, the last one wins. If none is selected, the ID stays
            // empty.
            string strPatientid = "";
            for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
            {
                if (m_objViewer.lsvPatientA.Items[i].Selected)
                {
                    strPatientid = m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.Trim();
                }
            }
            string[] strArgs = { " ", " " };
            List<string[]> alParam = new List<string[]>();
            // The query matches rows that carry the typed card number and belong to a patient
            // other than the selected one, so the current patient's own card never counts as
            // taken.
            strArgs[0] = "t2.patientcardid_chr = ?";
            strArgs[1] = m_objViewer.txtPatientid.Text;
            alParam.Add(strArgs);

            strArgs = new string[2];
            strArgs[0] = " and t2.patientid_chr<>?";
            strArgs[1] = strPatientid;
            alParam.Add(strArgs);

            IPrincipal pricipal = null;

            objTable = new DataTable();
            long lngRes = 0;
            Inf_clsPatientSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = objService.m_lngFindRow(pricipal,
                    alParam, "刷卡", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out objTable);

                if (objTable != null && objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        if (!(objTable.Rows[i]["homephone_vchr"] == System.Convert.DBNull))
                        {
                            if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                            {
                                if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["homephone_vchr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (!(objTable.Rows[i]["officephone_vchr"] == System.Convert.DBNull))
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        objTable.Rows[i]["officephone_vchr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                        }
                        if (objTable.Columns.Contains("mobile_chr"))
                        {
                            if (!(objTable.Rows[i]["mobile_chr"] == System.Convert.DBNull))
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    if (clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        objTable.Rows[i]["mobile_chr"] = (Object)clsEncryptCommon.Decrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngFindRow)操作异常，" + ex.ToString());
                // The exception is logged and then rethrown, so unlike m_QulForCare the caller
                // must handle service failures.
                throw;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // 0 means another patient already holds the card, and 1 means it is free. This method
            // never touches m_blNewCare.
            if (objTable.Rows.Count > 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        #endregion
    }
}
