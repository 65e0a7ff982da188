/*
 * Moves employee data between the employee form and the employee management services. fillListView
 * loads a queried DataView into the employee list and keeps m_lstCurrentEmpList holding the same
 * items. Selecting a row goes through lsvIndexChanged, which calls bindItem to fill the detail
 * fields and fillrolelistview for the roles. bindItem ends by reloading the employee's
 * departments: the private bindMapToListView fetches them, caches the table in listView2.Tag, and
 * hands off to the public overload, which filters by hjalriria. addItem builds a clsEmployee_VO
 * from the form, saves it through the modify service and appends the new row, while
 * m_mthSetDefDepartment changes a department flag and reloads the departments on success. The
 * label lbl_Id carries the current employee id that these methods read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using System.Collections.Generic;
using System.IO;

namespace jalmeDor.Base.BaseInfo.Gui
{
    public partial class clsCtl_Employee : clsController_Base
    {
        #region 方法
        /// <summary>
        /// 填充员工列表 
        /// </summary>
        /// <param name="dv"></param>
        public void fillListView(DataView dv)
        {
            //显示查询出来的记录数量
            this.m_objViewer.labCount.Text = "(暂无记录)";
            // A null view returns before anything is cleared, so the employee list and
            // m_lstCurrentEmpList keep the previous query's rows while the count label shows the
            // placeholder text.
            if (dv == null)
            {
                return;
            }
            // dv.Count counts the rows visible through the view, so a RowFilter already set on it
            // is reflected, unlike dv.Table.Rows.Count.
            this.m_objViewer.labCount.Text = string.Concat("共有", dv.Count.ToString(), "条记录");

            // m_lstCurrentEmpList is cleared and refilled with exactly the items put into the list
            // view, and addItem appends to both, so the two hold the same rows.
            this.m_lstCurrentEmpList.Clear();
            this.m_objViewer.m_lsvEmployee.Items.Clear();
            if (dv.Table.Rows.Count > 0)
            {
                // Sorting by empno_chr fixes the order in which the foreach below enumerates the
                // rows, and so the order of the list.
                dv.Sort = "empno_chr";
            }
            // The array is sized from dv.Count after sorting, which doesn't change the count, so
            // the loop fills every slot.
            ListViewItem[] listItemArray = new ListViewItem[dv.Count];
            int i = 0;
            foreach (DataRowView dr in dv)
            {
                // The item text is empid_chr, which lsvIndexChanged later reads back as the
                // employee id. The subitems then follow in a fixed column order: number, name,
                // stauts, rank, department, ins code, ins status.
                ListViewItem item = new ListViewItem(dr["empid_chr"].ToString());
                item.SubItems.Add(dr["empno_chr"].ToString().Trim());
                // SubItems.Add returns the new subitem, so the Tag set here carries pycode_chr on
                // the name column only.
                item.SubItems.Add(dr["lastname_vchr"].ToString().Trim()).Tag = dr["pycode_chr"].ToString().Trim();
                item.SubItems.Add(dr["stauts"].ToString().Trim());
                item.SubItems.Add(dr["technicalrank_chr"].ToString().Trim());
                item.SubItems.Add(dr["deptname_vchr"].ToString().Trim());
                item.SubItems.Add(dr["ins_code_chr"].ToString().Trim());
                item.SubItems.Add(dr["ins_status"].ToString().Trim());

                listItemArray[i++] = item;
            }
            this.m_objViewer.m_lsvEmployee.Items.AddRange(listItemArray);
            // The same call with an empty string ends addItem, so it runs each time the employee
            // list has been rebuilt or extended.
            this.m_objViewer.m_mthSetDepartEmpStatusColor("");
            m_lstCurrentEmpList.AddRange(listItemArray); //20091020 加载员工
        }
        /// <summary>
        /// listview索引发生变化
        /// </summary>
        /// <param name="item"></param>
        public void lsvIndexChanged(ListViewItem lsvItem)
        {
            // The text is empid_chr from fillListView or the id returned in addItem, and lbl_Id is
            // where bindMapToListView and m_mthSetDefDepartment read the current employee.
            string id = lsvItem.Text;
            this.m_objViewer.lbl_Id.Text = id;
            // An empty id still overwrites lbl_Id with an empty string, but no details or roles
            // are loaded, so the fields of the previous selection stay on the form.
            if (id != "")
            {
                bindItem(id);
                fillrolelistview(id);
            }
        }
        /// <summary>
        /// 绑定到列表
        /// </summary>
        private void bindMapToListView()
        {
            // Hides the department chooser panel before the department list is rebuilt.
            this.m_objViewer.panelChooseDept.Visible = false;
            // The employee id comes from lbl_Id, so lsvIndexChanged or a successful addItem must
            // have set it first.
            string p_strEmpId = this.m_objViewer.lbl_Id.Text;
            DataTable p_dtDept = null;
            Inf_clsEmployeeManageSvc objEmployeeManageSvc = null;
            try
            {
                objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                // If the proxy call throws, the error is only logged and p_dtDept stays null; that
                // null is cached in Tag below and makes the overload leave the department list
                // empty.
                objEmployeeManageSvc.m_lngGetDeptByEmpId(null, p_strEmpId, m_objViewer.m_strCurrentHjalririaID, out p_dtDept);
            }
            catch (Exception _e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + _e.Message);
            }
            finally
            {
                if (objEmployeeManageSvc != null)
                {
                    // Setting the local to null only drops this reference; the proxy gets no other
                    // cleanup here.
                    objEmployeeManageSvc = null;
                }
            }
            string hjalririaid = string.Empty;
            // With no hjalriria selected the id stays empty, and the overload then sets no new row
            // filter.
            if (m_objViewer.m_cboHjalriria.SelectedValue != null)
            {
                hjalririaid = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString().Trim();
            }
            // The fetched table is cached in Tag so the public overload can refilter by another
            // hjalriria without calling the service again.
            this.m_objViewer.listView2.Tag = p_dtDept;
            bindMapToListView(hjalririaid);
        }

        /// <summary>
        /// 绑定到列表
        /// </summary>
        /// <param name="p_strHosp_Id"></param>
        public void bindMapToListView(string p_strHosp_Id)
        {
            // Clearing first means every early return below leaves the department list empty
            // rather than showing stale rows.
            this.m_objViewer.listView2.Items.Clear();
            if (this.m_objViewer.listView2.Tag == null)
            {
                return;
            }

            // A Tag holding anything other than a DataTable becomes null through "as" and takes
            // the same early return as a missing table.
            DataTable p_dtDept = this.m_objViewer.listView2.Tag as DataTable;
            if (p_dtDept == null || p_dtDept.Rows.Count == 0)
            {
                return;
            }
            DataView dataview = p_dtDept.DefaultView;
            if (!string.IsNullOrEmpty(p_strHosp_Id))
            {
                // Single quotes are doubled for the RowFilter string literal. For example, O'B
                // becomes 'O''B'. The filter stays on the table's DefaultView until replaced, and
                // an empty hjalriria id leaves any earlier filter in place.
                dataview.RowFilter = "hjalririaid_chr='" + p_strHosp_Id.Replace("'", "''") + "'";
            }
            // Count is the number of rows passing the filter; for example, 5 cached rows with 2 in
            // the chosen hjalriria give 2 items.
            if (dataview.Count > 0)
            {
                int recordCount = dataview.Count;
                ListViewItem[] listItemArray = new ListViewItem[recordCount];
                for (int i = 0; i < recordCount; i++)
                {
                    DataRowView dr = dataview[i];
                    // Column 0 is DEPTID_CHR, which m_mthSetDefDepartment reads from the selected
                    // item as the department id. Short number and name come next, then three flag
                    // columns.
                    listItemArray[i] = new ListViewItem(dr["DEPTID_CHR"].ToString());
                    listItemArray[i].SubItems.Add(dr["SHORTNO_CHR"].ToString());
                    listItemArray[i].SubItems.Add(dr["DEPTNAME_VCHR"].ToString());


                    // A flag shows "√" only when its trimmed text is exactly "1"; any other value,
                    // including DBNull, whose ToString is empty, gives a blank cell, so every row
                    // has six columns.
                    if (dr["DEFAULT_DEPT_INT"].ToString().Trim() == "1")
                    {
                        listItemArray[i].SubItems.Add("√");
                    }
                    else
                    {
                        listItemArray[i].SubItems.Add("");
                    }
                    if (dr["DEFAULT_INPATIENT_DEPT_INT"].ToString().Trim() == "1")
                    {
                        listItemArray[i].SubItems.Add("√");
                    }
                    else
                    {
                        listItemArray[i].SubItems.Add("");
                    }
                    if (dr["default_nursing_unit_int"].ToString().Trim() == "1")
                    {
                        listItemArray[i].SubItems.Add("√");
                    }
                    else
                    {
                        listItemArray[i].SubItems.Add("");
                    }
                }
                this.m_objViewer.listView2.Items.AddRange(listItemArray);
            }
        }

        /// <summary>
        /// 设置默认科室
        /// </summary>
        public void m_mthSetDefDepartment(int status_int)
        {
            // resultValue stays 0 when the service call throws, which leads to the failure message
            // below.
            long resultValue = 0;
            Inf_clsEmployeeManageSvc_Modify objEmployeeManageSvc_Modify = null;
            try
            {
                objEmployeeManageSvc_Modify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                // The target is the employee in lbl_Id and the department in column 0 of the first
                // selected listView2 row, with status_int passed through as is. If no row is
                // selected, the index access throws inside the try, which is logged and ends in
                // the failure message.
                resultValue = objEmployeeManageSvc_Modify.m_lngSetDefDepartment(null, this.m_objViewer.lbl_Id.Text.Trim(), this.m_objViewer.listView2.SelectedItems[0].SubItems[0].Text.Trim(), status_int, m_objViewer.m_strCurrentHjalririaID);
            }
            catch (Exception _e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + _e.Message);
            }
            finally
            {
                if (objEmployeeManageSvc_Modify != null)
                {
                    objEmployeeManageSvc_Modify = null;
                }
            }
            if (resultValue > 0)
            {
                // Success reloads through the private overload, which fetches the departments
                // again and reapplies the current hjalriria filter.
                bindMapToListView();
            }
            else
            {
                MessageBox.Show("设置员工所属默认科室失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns a stored code string into a ComboBox index. Anything int.Parse rejects, such as
        /// null, "" or "a", yields -1, which clears the combo's selection; for example, "2" selects
        /// index 2.
        /// </summary>
        private int m_intConvertComboxIndex(string p_strValue)
        {
            int index = -1;
            try
            {
                index = int.Parse(p_strValue);
            }
            catch (Exception)
            {
            }
            return index;
        }

        /// <summary>
        /// 绑定列表项
        /// </summary>
        /// <param name="id"></param>
        public void bindItem(string id)
        {

            clsEmployee_VO objValue;
            long lngRes = 0;
            // This call has no try/catch, so a service exception here propagates to the caller,
            // unlike the other service calls in this controller.
            Inf_clsEmployeeManageSvc objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
            string p_strMark = string.Empty;
            // p_strMark comes back alongside the employee and is shown in txt_GhRule, which
            // addItem later sends to the service.
            lngRes = objEmployeeManageSvc.m_lngGetEmpByID(null, id, this.m_objViewer.m_strCurrentHjalririaID, out objValue, out p_strMark);
            objEmployeeManageSvc = null;
            // When lngRes is 0 or less the form is left entirely as it was.
            if (lngRes > 0)
            {
                this.m_objViewer.lbl_empId.Text = objValue.m_strEMPID_CHR.ToString();
                // Identity 2 maps to checked and anything else to unchecked; addItem writes 2 or 1
                // back.
                this.m_objViewer.chkEMPLOYEEIDENTITY.Checked = objValue.m_intEMPLOYEEIDENTITY_INT == 2;
                this.m_objViewer.txt_empno.Text = objValue.m_strEMPNO_CHR;
                // The Tag keeps the employee number as loaded; addItem sets the same Tag after a
                // successful save.
                this.m_objViewer.txt_empno.Tag = objValue.m_strEMPNO_CHR;
                this.m_objViewer.txt_lastname.Text = objValue.m_strLASTNAME_VCHR;
                this.m_objViewer.m_txtReserveNo.Text = objValue.m_strReserveNo;
                this.m_objViewer.cbo_sex.Text = objValue.m_strSEX_CHR;
                this.m_objViewer.txt_pycode.Text = objValue.m_strPYCODE_CHR;
                this.m_objViewer.txt_empidcard.Text = objValue.m_strEMPIDCARD_CHR;
                this.m_objViewer.cbo_technicalrank.Text = objValue.m_strTECHNICALRANK_CHR;

                this.m_objViewer.textBox1.Text = objValue.m_strDocRegCode;

                if (string.IsNullOrEmpty(objValue.m_strEDUCATIONALLEVEL_CHR))
                {
                    this.m_objViewer.cbo_educationallevel.Text = "";
                }
                else
                {
                    this.m_objViewer.cbo_educationallevel.Text = objValue.m_strEDUCATIONALLEVEL_CHR.Trim();
                }
                this.m_objViewer.txt_languageability.Text = objValue.m_strLANGUAGEABILITY_VCHR;
                this.m_objViewer.cbo_maritalstatus.Text = objValue.m_strMARITALSTATUS_CHR;
                // Status 1 leaves the box unchecked and any other value checks it. addItem writes
                // checked as 0 and unchecked as 1, so a stored 2 would be shown checked and saved
                // back as 0.
                this.m_objViewer.chk_status.Checked = (objValue.m_intSTATUS_INT == 1) ? false : true;
                this.m_objViewer.txt_officephone.Text = objValue.m_strOFFICEPHONE_VCHR;
                this.m_objViewer.txt_homephone.Text = objValue.m_strHOMEPHONE_VCHR;
                this.m_objViewer.txt_mobile.Text = objValue.m_strMOBILE_VCHR;
                this.m_objViewer.txt_officeaddress.Text = objValue.m_strOFFICEADDRESS_VCHR;
                this.m_objViewer.txt_officezip.Text = objValue.m_strOFFICEZIP_CHR;
                this.m_objViewer.txt_homeaddress.Text = objValue.m_strHOMEADDRESS_VCHR;
                this.m_objViewer.txt_homezip.Text = objValue.m_strHOMEZIP_CHR;
                this.m_objViewer.txt_email.Text = objValue.m_strEMAIL_VCHR;
                this.m_objViewer.txt_shortname.Text = objValue.m_strSHORTNAME_CHR;
                this.m_objViewer.txt_contactName.Text = objValue.m_strCONTACTNAME_VCHR;
                this.m_objViewer.txt_contactPhone.Text = objValue.m_strCONTACTPHONE_VCHR;
                // These flags are checked only for exactly "1", and addItem writes "1" or "0", so
                // the two methods round-trip.
                this.m_objViewer.chk_hasprescriptionright.Checked = (objValue.m_strHASPRESCRIPTIONRIGHT_CHR == "1") ? true : false;
                this.m_objViewer.chk_haspsychosisprescriptionright.Checked = (objValue.m_strHASPSYCHOSISPRESCRIPTIONRIGHT_ == "1") ? true : false;
                this.m_objViewer.chk_hasopiateprescriptionright.Checked = (objValue.m_strHASOPIATEPRESCRIPTIONRIGHT_CHR == "1") ? true : false;
                this.m_objViewer.chk_isexternalexpert.Checked = (objValue.m_strISEXTERNALEXPERT_CHR == "1") ? true : false;
                this.m_objViewer.chk_isexpert.Checked = (objValue.m_strISEXPERT_CHR == "1") ? true : false;
                this.m_objViewer.txt_experience.Text = objValue.m_strEXPERIENCE_VCHR;
                this.m_objViewer.txt_remark.Text = objValue.m_strREMARK_VCHR;


                // The five codes are stored as index strings and converted to indexes through
                // m_intConvertComboxIndex.
                this.m_objViewer.comboGWZT.SelectedIndex = m_intConvertComboxIndex(objValue.m_strGWZT);
                this.m_objViewer.comboZYJSZC.SelectedIndex = m_intConvertComboxIndex(objValue.m_strZYJSZC);
                this.m_objViewer.comboZYJSZYZG.SelectedIndex = m_intConvertComboxIndex(objValue.m_strZYJSZWZG);
                this.m_objViewer.comboZYLB.SelectedIndex = m_intConvertComboxIndex(objValue.m_strZYLB);
                this.m_objViewer.comboZYZGLB.SelectedIndex = m_intConvertComboxIndex(objValue.m_strZYZGLB);
                m_objViewer.txt_GhRule.Text = p_strMark;

                // Reset first, so only a case-insensitive "true" checks the box; for example,
                // "True" checks it, while "1" or an empty value leaves it unchecked.
                this.m_objViewer.checkBox1.Checked = false;
                if (!string.IsNullOrEmpty(objValue.m_strXZKSFZR) && objValue.m_strXZKSFZR.ToLower() == "true")
                {
                    this.m_objViewer.checkBox1.Checked = true;
                }


                // An empty or unparsable date leaves the picker at its earlier value, because the
                // catch swallows the parse error. addItem writes these dates with
                // DateTime.ToString in the current culture, which DateTime.Parse reads in the same
                // culture.
                if (!string.IsNullOrEmpty(objValue.m_strBIRTHDATE_DAT))
                {
                    try
                    {
                        this.m_objViewer.dtp_birthDate.Value = DateTime.Parse(objValue.m_strBIRTHDATE_DAT);
                    }
                    catch { }
                }
                if (!string.IsNullOrEmpty(objValue.m_strBEGINDATE_DAT))
                {
                    try
                    {
                        this.m_objViewer.dtp_beginDate.Value = DateTime.Parse(objValue.m_strBEGINDATE_DAT);
                    }
                    catch { }
                }
                // A null or empty stored value sets an empty PasswordValue, so a previous
                // employee's value isn't carried over.
                if (!string.IsNullOrEmpty(objValue.m_strPSW_CHR))
                {
                    m_objViewer.txt_emplyeePaspasswordword.PasswordValue = objValue.m_strPSW_CHR;
                }
                else
                {
                    m_objViewer.txt_emplyeePaspasswordword.PasswordValue = "";
                }
                //设置主运维权限
                if (!string.IsNullOrEmpty(objValue.m_strTECHNICALLEVEL_CHR))
                {
                    // chk_manageRight changes only when the level is non-empty, and otherwise
                    // keeps its earlier state; addItem writes "56" when the box is checked.
                    this.m_objViewer.chk_manageRight.Checked = (objValue.m_strTECHNICALLEVEL_CHR.Trim() == "56");
                }
                // The signature bytes are decoded, written to a fixed BMP file, read back whole,
                // and used to build a new Image over a fresh MemoryStream. The displayed image
                // then doesn't rest on byteMs, which the using disposes, since a GDI+ image needs
                // its source stream to stay open.
                if (objValue.m_bytSign != null)
                {
                    using (MemoryStream byteMs = new MemoryStream(objValue.m_bytSign))
                    {
                        Bitmap imgBmp = (Bitmap)Image.FromStream(byteMs);
                        this.m_objViewer.m_picture.Image = null;
                        // Any earlier file at this path is deleted and replaced. Fingerprint and
                        // face use their own file names, so the three images never share a file.
                        string strPendingBmpFilePath = @"c:\\temp.bmp";
                        if (System.IO.File.Exists(strPendingBmpFilePath))
                        {
                            System.IO.File.Delete(strPendingBmpFilePath);
                        }
                        imgBmp.Save(strPendingBmpFilePath);
                        using (FileStream fs = new FileStream(strPendingBmpFilePath, FileMode.Open, FileAccess.Read))
                        {
                            int intByteLength = (int)fs.Length;
                            byte[] imgBtArray = new byte[intByteLength];
                            // A single Read into a buffer of the file's full length supplies the
                            // bytes for the new image.
                            fs.Read(imgBtArray, 0, intByteLength);
                            Image tempImg = Image.FromStream(new MemoryStream(imgBtArray));
                            this.m_objViewer.m_picture.Image = tempImg;
                        }
                    }
                    // Visibility follows whether an image ended up in the box.
                    if (this.m_objViewer.m_picture.Image == null)
                        this.m_objViewer.m_picture.Visible = false;
                    else
                        this.m_objViewer.m_picture.Visible = true;
                }
                else
                {
                    this.m_objViewer.m_picture.Image = null;
                    this.m_objViewer.m_picture.Visible = false;
                }
                if (objValue.m_bytFingerprint != null)
                {
                    // Same file round trip as the signature, applied to the fingerprint image.
                    using (MemoryStream byteMs = new MemoryStream(objValue.m_bytFingerprint))
                    {
                        Bitmap imgBmp = (Bitmap)Image.FromStream(byteMs);
                        this.m_objViewer.m_ImgEmpFingerprint.Image = null;
                        string strPendingBmpFilePath = @"c:\\temp1.bmp";
                        if (System.IO.File.Exists(strPendingBmpFilePath))
                        {
                            System.IO.File.Delete(strPendingBmpFilePath);
                        }
                        imgBmp.Save(strPendingBmpFilePath);
                        using (FileStream fs = new FileStream(strPendingBmpFilePath, FileMode.Open, FileAccess.Read))
                        {
                            int intByteLength = (int)fs.Length;
                            byte[] imgBtArray = new byte[intByteLength];
                            fs.Read(imgBtArray, 0, intByteLength);
                            Image tempImg = Image.FromStream(new MemoryStream(imgBtArray));
                            this.m_objViewer.m_ImgEmpFingerprint.Image = tempImg;
                        }
                    }
                    if (this.m_objViewer.m_ImgEmpFingerprint.Image == null)
                        this.m_objViewer.m_ImgEmpFingerprint.Visible = false;
                    else
                        this.m_objViewer.m_ImgEmpFingerprint.Visible = true;
                }
                else
                {
                    this.m_objViewer.m_ImgEmpFingerprint.Image = null;
                    this.m_objViewer.m_ImgEmpFingerprint.Visible = false;
                }

                this.m_objViewer.txtNationalCode.Text = objValue.m_strNationalCode;
                this.m_objViewer.txtNationalName.Text = objValue.m_strNationalName;
                // The Tag holds m_byteFinger, and addItem reads it back from there. A null value
                // here also replaces whatever the Tag held for the previous employee.
                this.m_objViewer.m_ImgEmpFingerprint.Tag = objValue.m_byteFinger;
                if (objValue.m_bytFace != null)
                {
                    // Same file round trip again, for the face image.
                    using (MemoryStream byteMs = new MemoryStream(objValue.m_bytFace))
                    {
                        Bitmap imgBmp = (Bitmap)Image.FromStream(byteMs);
                        this.m_objViewer.m_imgFace.Image = null;
                        string strPendingBmpFilePath = @"c:\\temp2.bmp";
                        if (System.IO.File.Exists(strPendingBmpFilePath))
                        {
                            System.IO.File.Delete(strPendingBmpFilePath);
                        }
                        imgBmp.Save(strPendingBmpFilePath);
                        using (FileStream fs = new FileStream(strPendingBmpFilePath, FileMode.Open, FileAccess.Read))
                        {
                            int intByteLength = (int)fs.Length;
                            byte[] imgBtArray = new byte[intByteLength];
                            fs.Read(imgBtArray, 0, intByteLength);
                            Image tempImg = Image.FromStream(new MemoryStream(imgBtArray));
                            this.m_objViewer.m_imgFace.Image = tempImg;
                        }
                    }
                    if (this.m_objViewer.m_imgFace.Image == null)
                        this.m_objViewer.m_imgFace.Visible = false;
                    else
                        this.m_objViewer.m_imgFace.Visible = true;
                }
                else
                {
                    this.m_objViewer.m_imgFace.Image = null;
                    this.m_objViewer.m_imgFace.Visible = false;
                }
                this.checkStatus();
                // This requires at least one hjalriria entry. The combo is set before the
                // department reload so the filter uses the first hjalriria.
                m_objViewer.m_cboHjalriria.SelectedIndex = 0;
                // The departments are fetched for the id in lbl_Id, which lsvIndexChanged set
                // before calling bindItem.
                bindMapToListView();
            }
        }
        /// <summary>
        /// 增加Item
        /// </summary>
        public void addItem()
        {
            //New一个vo类
            clsEmployee_VO objValue = new clsEmployee_VO();
            // This is the inverse of bindItem: checked becomes identity 2, unchecked becomes 1.
            objValue.m_intEMPLOYEEIDENTITY_INT = m_objViewer.chkEMPLOYEEIDENTITY.Checked ? 2 : 1;
            objValue.m_strEMPNO_CHR = m_objViewer.txt_empno.Text;
            objValue.m_strLASTNAME_VCHR = m_objViewer.txt_lastname.Text;
            objValue.m_strReserveNo = m_objViewer.m_txtReserveNo.Text.Trim();
            objValue.m_strSEX_CHR = m_objViewer.cbo_sex.Text;
            objValue.m_strPYCODE_CHR = m_objViewer.txt_pycode.Text;
            clsCreateChinaCode objXZ = new clsCreateChinaCode();
            // The WBCODE value is generated from the trimmed name, not read from any field on the
            // form.
            objValue.m_strWBCODE_VCHR = objXZ.m_strCreateChinaWubiCode(m_objViewer.txt_lastname.Text.Trim());
            objXZ = null;
            objValue.m_strEMPIDCARD_CHR = m_objViewer.txt_empidcard.Text;
            objValue.m_strTECHNICALRANK_CHR = m_objViewer.cbo_technicalrank.Text;
            // With manage right checked, the level is forced to "56". Otherwise it is the Id of
            // the first TechItemArr entry whose trimmed Name equals the trimmed rank text, and if
            // none match the VO keeps its default level.
            if (m_objViewer.chk_manageRight.Checked) objValue.m_strTECHNICALLEVEL_CHR = "56";
            else
                for (int i = 0; i < this.TechItemArr.Length; i++)
                {
                    if (this.TechItemArr[i].Name.Trim().Equals(objValue.m_strTECHNICALRANK_CHR.Trim()))
                    {
                        objValue.m_strTECHNICALLEVEL_CHR = this.TechItemArr[i].Id;
                        break;
                    }
                }
            objValue.m_strEDUCATIONALLEVEL_CHR = m_objViewer.cbo_educationallevel.Text.Trim();
            objValue.m_strLANGUAGEABILITY_VCHR = m_objViewer.txt_languageability.Text;
            objValue.m_strMARITALSTATUS_CHR = m_objViewer.cbo_maritalstatus.Text;
            // This is the inverse of bindItem's status mapping: checked saves 0, unchecked saves
            // 1.
            objValue.m_intSTATUS_INT = m_objViewer.chk_status.Checked ? 0 : 1;
            objValue.m_strOFFICEPHONE_VCHR = m_objViewer.txt_officephone.Text;
            objValue.m_strHOMEPHONE_VCHR = m_objViewer.txt_homephone.Text;
            objValue.m_strMOBILE_VCHR = m_objViewer.txt_mobile.Text;
            objValue.m_strOFFICEADDRESS_VCHR = m_objViewer.txt_officeaddress.Text;
            objValue.m_strOFFICEZIP_CHR = m_objViewer.txt_officezip.Text;
            objValue.m_strHOMEADDRESS_VCHR = m_objViewer.txt_homeaddress.Text;
            objValue.m_strHOMEZIP_CHR = m_objViewer.txt_homezip.Text;
            objValue.m_strEMAIL_VCHR = m_objViewer.txt_email.Text;
            objValue.m_strSHORTNAME_CHR = m_objViewer.txt_shortname.Text;
            objValue.m_strCONTACTNAME_VCHR = m_objViewer.txt_contactName.Text;
            objValue.m_strCONTACTPHONE_VCHR = m_objViewer.txt_contactPhone.Text;
            objValue.m_strHASPRESCRIPTIONRIGHT_CHR = m_objViewer.chk_hasprescriptionright.Checked ? "1" : "0";
            objValue.m_strHASPSYCHOSISPRESCRIPTIONRIGHT_ = m_objViewer.chk_haspsychosisprescriptionright.Checked ? "1" : "0";
            objValue.m_strHASOPIATEPRESCRIPTIONRIGHT_CHR = m_objViewer.chk_hasopiateprescriptionright.Checked ? "1" : "0";
            objValue.m_strISEXTERNALEXPERT_CHR = m_objViewer.chk_isexternalexpert.Checked ? "1" : "0";
            objValue.m_strISEXPERT_CHR = m_objViewer.chk_isexpert.Checked ? "1" : "0";
            objValue.m_strEXPERIENCE_VCHR = m_objViewer.txt_experience.Text;
            objValue.m_strREMARK_VCHR = m_objViewer.txt_remark.Text;
            // Dates go to the service as current-culture strings from DateTimePicker.Value, which
            // bindItem parses back with DateTime.Parse.
            objValue.m_strBIRTHDATE_DAT = m_objViewer.dtp_birthDate.Value.ToString().Trim();
            objValue.m_strBEGINDATE_DAT = this.m_objViewer.dtp_beginDate.Value.ToString().Trim();
            objValue.m_strANCESTORADDR_VCHAR = "";
            objValue.m_strDEACTIVATE_DAT = "";
            objValue.m_strFIRSTNAME_VCHR = "";
            objValue.m_strOPERATORID_CHR = this.operatorID;
            //20090918 添加医院编号
            objValue.m_strHjalririaId_CHR = m_objViewer.m_strCurrentHjalririaID;
            //员工密码重置
            string txtemplyeePaspassword = m_objViewer.txt_emplyeePaspasswordword.PasswordValue.Trim();

            // The password is saved trimmed, so leading or trailing spaces typed into the box are
            // dropped.
            objValue.m_strPSW_CHR = txtemplyeePaspassword;
            if (m_objViewer.m_picture.Image != null)
            {
                using (MemoryStream parameterMs = new MemoryStream())
                {
                    // The signature is always re-encoded as BMP, while fingerprint and face below
                    // keep their image's RawFormat. Images loaded by bindItem come from BMP files,
                    // so that format is BMP too.
                    m_objViewer.m_picture.Image.Save(parameterMs, System.Drawing.Imaging.ImageFormat.Bmp);
                    objValue.m_bytSign = parameterMs.ToArray();
                }


            }
            else
            {
                objValue.m_bytSign = null;
            }

            if (m_objViewer.m_ImgEmpFingerprint.Image != null)
            {
                using (MemoryStream parameterMs = new MemoryStream())
                {
                    m_objViewer.m_ImgEmpFingerprint.Image.Save(parameterMs, m_objViewer.m_ImgEmpFingerprint.Image.RawFormat);
                    objValue.m_bytFingerprint = parameterMs.ToArray();
                }


            }
            else
            {
                objValue.m_bytFingerprint = null;
            }

            // The fingerprint template is set only from a non-null Tag, which bindItem fills for
            // the loaded employee.
            if (m_objViewer.m_ImgEmpFingerprint.Tag != null)
            {
                objValue.m_byteFinger = (byte[])m_objViewer.m_ImgEmpFingerprint.Tag;
            }

            objValue.m_strNationalCode = this.m_objViewer.txtNationalCode.Text.Trim();
            objValue.m_strNationalName = this.m_objViewer.txtNationalName.Text.Trim();
            if (this.m_objViewer.m_imgFace.Image != null)
            {
                using (MemoryStream parameterMs = new MemoryStream())
                {
                    this.m_objViewer.m_imgFace.Image.Save(parameterMs, this.m_objViewer.m_imgFace.Image.RawFormat);
                    objValue.m_bytFace = parameterMs.ToArray();
                }


            }
            else
            {
                objValue.m_bytFace = null;
            }

            // The default department is sent as the code typed or chosen in m_txtDeptSelCode.
            objValue.m_strDEPTCODE_CHR = m_objViewer.m_txtDeptSelCode.Text.Trim();//默认科室编码
            string currentEmpId = string.Empty;
            // Without LoginInfo the acting employee id is sent as an empty string.
            if (this.m_objViewer.LoginInfo != null)
            {
                currentEmpId = m_objViewer.LoginInfo.m_strEmpID;
            }

            string strEmpId = "";
            long lngRes = 0;
            Inf_clsEmployeeManageSvc_Modify objEmployeeManageSvc_Modify = null;
            try
            {
                objEmployeeManageSvc_Modify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                // The service returns the new employee id in strEmpId, and the txt_GhRule text
                // goes as a separate argument.
                lngRes = objEmployeeManageSvc_Modify.m_lngAddNewEmp(null, out strEmpId, objValue, currentEmpId, m_objViewer.txt_GhRule.Text);
            }
            catch (Exception _e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + _e.Message);
            }
            finally
            {
                if (objEmployeeManageSvc_Modify != null)
                {
                    objEmployeeManageSvc_Modify = null;
                }
            }
            // On failure, including a service exception that leaves lngRes at 0, the lists stay
            // unchanged and only the failure message shows.
            if (lngRes > 0)
            {
                // Storing the new id in lbl_Id makes it the current employee for department and
                // default-department calls.
                m_objViewer.lbl_Id.Text = strEmpId;
                this.m_objViewer.btnRecipePrivilege.Enabled = true;
                checkStatus();
                // The appended row has only four columns (id, number, name with pycode in Tag,
                // status text), fewer than the eight fillListView builds. Status 1 shows "在职" and
                // anything else "离职".
                ListViewItem item = new ListViewItem(strEmpId);
                item.SubItems.Add(objValue.m_strEMPNO_CHR);
                item.SubItems.Add(objValue.m_strLASTNAME_VCHR).Tag = objValue.m_strPYCODE_CHR;
                item.SubItems.Add(objValue.m_intSTATUS_INT == 1 ? "在职" : "离职");

                this.m_objViewer.m_lsvEmployee.Items.Add(item);
                // The new row, last in the item collection, is selected.
                this.m_objViewer.m_lsvEmployee.Items[this.m_objViewer.m_lsvEmployee.Items.Count - 1].Selected = true;

                //保存新建员工内容成功，设置员工编码保存原先的，为点击【修改】保存的时候需要
                m_objViewer.txt_empno.Tag = m_objViewer.txt_empno.Text.Trim();

                // The new item is added to m_lstCurrentEmpList too, so it keeps matching the list
                // view.
                m_lstCurrentEmpList.Add(item);
                //更改登陆界面的新增页面时候的提醒
                if (m_objViewer.intFlag == 1)
                {
                    // intFlag 1 gets the longer message; any other value gets the plain success
                    // text.
                    MessageBox.Show("保存成功！具体权限等管理员分配，分配后，再用此工号来登录！谢谢配合！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(@"保存成功!");
                }
            }
            else
            {
                MessageBox.Show(@"保存失败!");
            }
            // The status colouring is reapplied on both success and failure.
            m_objViewer.m_mthSetDepartEmpStatusColor("");
        }
        #endregion
    }
}
