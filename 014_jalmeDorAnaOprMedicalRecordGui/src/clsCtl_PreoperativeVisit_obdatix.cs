/*
 * Drives the preoperative visit record form: it fills the application grid, loads or starts a
 * record for the selected row, copies the form into a record object, and saves, deletes or prints
 * it through the domain object. All work centres on m_objPreopVO, the current record, which is
 * also kept in the diagnosis text box's Tag. A record counts as new while its m_dtmOpenDate equals
 * DateTime.MinValue, so the date set on save and cleared on a failed insert or a delete decides
 * whether the next save adds a row or modifies one. The usual order is query applications, query
 * the record for the selected row, edit, then save, delete or print; print reloads the record
 * first. The employee table is cached in a static field shared by every instance of this
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using frmMessageBoxJalmedor = jalmeDor.Pub.Utility.clsMessageBox;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;

using frmAnaestheticmonitor = jalmeDor.Ana.Opr.MedicalRecord.Gui.frmAnaPreoperativeVisits_obdatix;
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// 术前访视记录单员工控制类
    /// </summary>
    internal class clsCtl_PreoperativeVisit_obdatix
    {
        /// <summary>
        /// The form whose controls this controller reads and writes directly; every load, save and
        /// clear goes through its fields.
        /// </summary>
        private frmAnaestheticmonitor m_objViewer;
        /// <summary>
        /// Created once per controller in the constructor; every database call in this class goes
        /// through it.
        /// </summary>
        private clsDcl_PreoperativeVisit_obdatix m_objDomain;

        /// <summary>
        /// 所有的员工资料，为了其他员工时，提高处理效率
        /// </summary>
        private static DataTable _dtEmployee;
        /// <summary>
        /// Loads on first access and again whenever the cached table is null or has no rows, so an
        /// empty result is queried again on each access. Because the backing field is static, a
        /// table loaded by one controller instance is reused by all the others.
        /// </summary>
        internal DataTable m_dtEmployee
        {
            get
            {
                if (_dtEmployee == null || _dtEmployee.Rows.Count <= 0)
                {
                    m_lngGetAllEmployeeInfo(out _dtEmployee);
                }
                return _dtEmployee;
            }
        }

        /// <summary>
        /// 查询得到的数据集
        /// </summary>
        private DataTable m_dtResult = null;

        /// <summary>
        /// 当前术前访视记录
        /// </summary>
        internal clsPreoperativevisits_obdatix m_objPreopVO = null;

        public clsCtl_PreoperativeVisit_obdatix(frmAneViewBase p_objFrom)
        {
            // The form passed in must be a frmAnaPreoperativeVisits_obdatix. Any other form type
            // throws InvalidCastException here.
            m_objViewer = (frmAnaestheticmonitor)(object)p_objFrom;

            // Each controller gets its own domain object, while the employee cache above is shared
            // by all of them.
            m_objDomain = new clsDcl_PreoperativeVisit_obdatix();
        }

        #region 工具栏事件

        #region 保存数据
        /// <summary>
        /// Copies the form into m_objPreopVO, then inserts it if it has never been saved or updates
        /// it otherwise. With no current record nothing happens and no message is shown.
        /// </summary>
        public void m_mthSave()
        {
            bool blnIsNew = false;
            // Must run before the branch below: it fills the record from the controls, stamps the
            // dates and users, and reports whether the record is new by checking m_dtmOpenDate
            // against DateTime.MinValue.
            m_mthGetUIData(out blnIsNew);
            if (m_objPreopVO == null)
            {
                return;
            }
            long lngRes = -1;
            if (blnIsNew)
            {
                lngRes = m_objDomain.m_lngAddNewRecord(m_objPreopVO);
                // Domain results of -1 or lower count as failure; any other value counts as
                // success.
                if (lngRes > -1)
                {
                    frmMessageBoxJalmedor.Show("保存成功。");
                }
                else
                {
                    frmMessageBoxJalmedor.Show("保存失败，请重试。");
                    // m_mthGetUIData already set the open date for the insert, so it is reset
                    // here. Otherwise a retry would take the modify path for a row that was never
                    // inserted.
                    m_objPreopVO.m_dtmOpenDate = DateTime.MinValue;
                }
            }
            else
            {
                // An existing record keeps its create and open dates; only the modify date, modify
                // user and form fields change.
                lngRes = m_objDomain.m_lngModifyRecord(m_objPreopVO);
                if (lngRes > -1)
                {
                    frmMessageBoxJalmedor.Show("保存成功。");
                }
                else
                {
                    frmMessageBoxJalmedor.Show("保存失败，请重试。");
                }
            }
        }
        #endregion

        #region 删除数据
        /// <summary>
        /// 删除当前患者数据
        /// </summary>
        internal void m_mthDeleteRcord()
        {
            // A record with no open date has never been saved, or has already been deleted, so
            // there is nothing in the database to remove.
            if (m_objPreopVO == null || m_objPreopVO.m_dtmOpenDate == DateTime.MinValue)
            {
                return;
            }

            // The second button, Cancel, is the default, so pressing Enter does not delete. Only
            // Cancel stops the deletion; OK goes on.
            if (MessageBox.Show("确定删除该记录？", "系统提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            clsRecordContentBase objTemp = m_objPreopVO;
            long lngRes = m_objDomain.m_lngDeleteRecord(m_objPreopVO);
            if (lngRes > -1)
            {
                // The record object stays in memory but is marked unsaved again. A later save
                // inserts it as new, and print refuses it until it is saved.
                m_objPreopVO.m_dtmOpenDate = DateTime.MinValue;

                frmMessageBoxJalmedor.Show("删除成功。");

                // Detaches the record from the diagnosis box's Tag, where m_mthQueryPreoperAnaInfo
                // placed it.
                m_objViewer.m_txtDiagnose.Tag = null;
            }
            else
            {
                frmMessageBoxJalmedor.Show("删除失败，请重试。");
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// Used only by the m_dtEmployee getter to fill the static cache; the table comes back
        /// unchanged from the domain call.
        /// </summary>
        private void m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = m_objDomain.m_lngGetAllEmployeeInfo(out p_dtResult);

        }

        #endregion

        #region 获取当前记录

        /// <summary>
        /// 查询申请单
        /// </summary>
        public void m_mthQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO)
        {
            // m_dtResult is cleared first so a failed query does not leave the previous result in
            // the field.
            long lngRes = 0;
            m_dtResult = null;
            lngRes = m_objDomain.m_lngQueryApplicationInfo(p_objQueryVO, out m_dtResult);
            // The grid is rebound only when rows came back; an empty or null result leaves the
            // rows already shown in the grid.
            if (m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                m_objViewer.m_dgAppData.DataSource = m_dtResult;
            }
        }

        /// <summary>
        /// 取得所有签名
        /// </summary>
        private void m_mthGetSign(clsPreoperativevisits_obdatix objRequisition)
        {
            // Each save builds a fresh list, so the signer array on the record is replaced, not
            // added to; the 6 is only the list's starting capacity.
            List<clsEmrSigns_VO> objSignArr = new List<clsEmrSigns_VO>(6);
            clsControlHelper objHelper = new clsControlHelper();
            // Signers come only from the anaesthetist list view, which m_mthQueryPreoperAnaInfo
            // fills from the stored signatures.
            objHelper.m_mthGetSign(m_objViewer.m_lsvAnaesthetist, objSignArr);
            objRequisition.objSignerArr = objSignArr;
        }
        /// <summary>
        /// 清空所有控件的值
        /// </summary>
        internal void m_mthClearControl()
        {
             // Resets the form's inputs so one patient's values do not carry into the next. The
             // write-date picker is not reset here; only loading an existing record sets it.
             m_objViewer.m_txtDiagnose.Text = "";
            m_objViewer.m_txtOperationName.Text = "";
            m_objViewer.m_txtAnaMode.Text="";
            m_objViewer.m_txtASALevel.Text = "";
            m_objViewer.m_chkHypertension.Checked = false;
            m_objViewer.m_chkHeart.Checked = false;
            m_objViewer.m_chkGlycuresis.Checked = false;
            m_objViewer.m_chkAsthma.Checked = false;
            m_objViewer.m_chkLungerHis.Checked = false;
            m_objViewer.m_chkCerebral.Checked = false;
            m_objViewer.m_chkNodule.Checked = false;
            m_objViewer.m_txtOther.Text = "";
            m_objViewer.m_chkSpineill.Checked = false;
            m_objViewer.m_chkOther.Checked = false;
            m_objViewer.m_txtAllergy.Text = "";
            m_objViewer.m_ctlRemark.Text = "";
            m_objViewer.m_txtLifeT.Text = "";
            m_objViewer.m_txtLifeP.Text = "";
            m_objViewer.m_txtLifeR.Text = "";
            m_objViewer.m_txtbloodpaR.Text = "";
            m_objViewer.m_txtbloodpaL.Text = "";
            m_objViewer.m_txtLifeW.Text = "";
            m_objViewer.m_txtLifeH.Text = "";
            // Clearing this list also clears the signers that the next save will read through
            // m_mthGetSign.
            m_objViewer.m_lsvAnaesthetist.Items.Clear(); 
            m_objViewer.m_chkcycleNo.Checked = false;
            m_objViewer.m_chkcycleOther.Checked = false;
            m_objViewer.m_txtcycleOther.Text = "";
            m_objViewer.m_cbkendocrineNo.Checked = false;
            m_objViewer.m_cbkendocrineOther.Checked = false;
            m_objViewer.m_txtendocrineOther.Text = "";
            m_objViewer.m_chkbreathNo.Checked = false;
            m_objViewer.m_chkbreathOther.Checked = false;
            m_objViewer.m_txtbreathOther.Text = "";
            m_objViewer.m_rabIngeneralExcellent.Checked = false;
            m_objViewer.m_rabIngeneralGood.Checked = false;
            m_objViewer.m_rabIngeneralPoor.Checked = false;
            m_objViewer.m_chkspinalNo.Checked = false;
            m_objViewer.m_txtspinalOther.Text = "";
            m_objViewer.m_chkspinalOther.Checked = false;
            m_objViewer.m_chkAirwayNo.Checked = false;
            m_objViewer.m_txtAirwayOther.Text = "";
            m_objViewer.m_chkAirwayOther.Checked = false;
            m_objViewer.m_chknervousNo.Checked = false;
            m_objViewer.m_chknervousOther.Checked = false;
            m_objViewer.m_txtnervousOther.Text = "";
            m_objViewer.m_chkbloodNo.Checked = false;
            m_objViewer.m_chkbloodother.Checked = false;
            m_objViewer.m_txtbloodother.Text = "";
             m_objViewer.m_chkbloodNomal.Checked = false;
            m_objViewer.m_chkblood.Checked = false;
            m_objViewer.m_txtblood1.Text = "";
            m_objViewer.m_chkNbloodNormal.Checked = false;
            m_objViewer.m_chkNbloodOther.Checked = false;
            m_objViewer.m_txtNbloodOther.Text = "";
            m_objViewer.m_chkGSnormal.Checked = false;
            m_objViewer.m_chkGSOther.Checked = false;
            m_objViewer.m_txtGSOther1.Text = "";
            m_objViewer.m_chkbloodanalysis.Checked = false;
            m_objViewer.m_chkbloodanalysisOther.Checked = false;
            m_objViewer.m_txtbloodanalysisOther.Text = "";
            m_objViewer.m_chkelectrolyteNo.Checked = false;
            m_objViewer.m_chkelectrolyteOt.Checked = false;
            m_objViewer.m_txtelectrolyteOt.Text = "";
            m_objViewer.m_chkbloodsugarNo.Checked = false;
            m_objViewer.m_chkbloodsugarOther.Checked = false;
            m_objViewer.m_txtbloodsugarOther.Text = "";
            m_objViewer.m_chksNormal.Checked = false;
            m_objViewer.m_chksOther.Checked = false;
            m_objViewer.m_txtsOther.Text = "";
            m_objViewer.m_chkurineNo.Checked = false;
            m_objViewer.m_chkurineOther.Checked = false;
            m_objViewer.m_txturineOther.Text = "";
             } 
        /// <summary>
        /// 查询术前访视记录单
        /// </summary>
        public void m_mthQueryPreoperAnaInfo()
        {


            // With no selected row, nothing is cleared or loaded and the current record stays as
            // it was.
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            int iAnaID = 0;
            
            // The anaesthesia ID in the selected row's colAnaID cell is the key for the record
            // lookup; a non-numeric value makes Convert.ToInt32 throw.
            iAnaID = Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            // Tag, controls and record are cleared before the query. If no stored record is found,
            // nothing from the previous patient remains and the new-record branch starts from
            // blank controls.
            m_objViewer.m_txtDiagnose.Tag = null;
            m_mthClearControl();
            m_objPreopVO = null;
            clsEmrSigns_VO[] objSignsAll = null;  //签名VO
            long lngRes = 0;
            #region
            // Returns the stored record, or null when this anaesthesia ID has none, plus the
            // signatures attached to it.
            lngRes = m_objDomain.m_lngQueryPreoperAnaInfo(
                iAnaID, out m_objPreopVO,out objSignsAll);
            if (m_objPreopVO != null)
            {
                // Bed number and age are taken from the grid row, not from the stored record, so
                // they show the row's current values.
                m_objPreopVO.m_strBedNo = m_objViewer.m_dgAppData.SelectedRows[0].Cells["m_colBed"].Value.ToString();
                m_objPreopVO.m_strAge = m_objViewer.m_dgAppData.SelectedRows[0].Cells["colage"].Value.ToString();
                // Stores the loaded record in the Tag; delete clears it again.
                m_objViewer.m_txtDiagnose.Tag = m_objPreopVO;
                m_objViewer.m_txtDiagnose.Text = m_objPreopVO.m_strPreoperativediagnosis_chr;
                m_objViewer.m_txtOperationName.Text = m_objPreopVO.m_strOperationname_chr;
                m_objViewer.m_txtAnaMode.Text = m_objPreopVO.m_strAnamode_chr;

                // Illness history is a string of digits, one per ticked box, as built in
                // m_mthGetUIData. For example Hypertension, Asthma and Other give "149", and each
                // Contains check below ticks the matching box again.
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("1"))
                {
                    m_objViewer.m_chkHypertension.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("2"))
                {
                    m_objViewer.m_chkHeart.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("3"))
                {
                    m_objViewer.m_chkGlycuresis.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("4"))
                {
                    m_objViewer.m_chkAsthma.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("5"))
                {
                    m_objViewer.m_chkLungerHis.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("6"))
                {
                    m_objViewer.m_chkCerebral.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("7"))
                {
                    m_objViewer.m_chkNodule.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("8"))
                {
                    m_objViewer.m_chkSpineill.Checked = true;
                }
                if (m_objPreopVO.m_strillhistoryno_chr.Contains("9"))
                {
                    m_objViewer.m_chkOther.Checked = true;
                }
                m_objViewer.m_txtOther.Text = m_objPreopVO.m_strillhistoryOther_vchr;
                m_objViewer.m_txtAllergy.Text = m_objPreopVO.m_strAllergy_vchr;
                // 生理指标
                m_objViewer.m_txtLifeT.Text = m_objPreopVO.m_strLifeT_vchr;
                m_objViewer.m_txtLifeP.Text = m_objPreopVO.m_strLifeP_vchr;
                // Blood pressure is stored as the two text boxes joined with '/'. For example
                // "120/80" splits into "120" for m_txtbloodpaR and "80" for m_txtbloodpaL.
                string strbploody = m_objPreopVO.m_strLifeBP_vchr;
                string[] bploody = strbploody.Split((new char[] { '/' }));
                m_objViewer.m_txtbloodpaR.Text = bploody[0];
                m_objViewer.m_txtbloodpaL.Text = bploody[1];

                m_objViewer.m_txtLifeR.Text = m_objPreopVO.m_strLifeR_vchr;
                m_objViewer.m_txtLifeW.Text = m_objPreopVO.m_strLifeW_vchr;
                m_objViewer.m_txtLifeH.Text = m_objPreopVO.m_strLifeH_vchr;
               
                // Each section below uses the same pair code: "0" ticks the No or Normal box and
                // "1" ticks the Other box. Any other value leaves both unticked, since the
                // controls were cleared above.
                if (m_objPreopVO.m_strcycle_chr == "0" )
                {
                    m_objViewer.m_chkcycleNo.Checked = true;
                }
                else if (m_objPreopVO.m_strcycle_chr == "1")
                {
                    m_objViewer.m_chkcycleOther.Checked = true;
                }
                m_objViewer.m_txtcycleOther.Text = m_objPreopVO.m_strcycleother_vchr;

                if (m_objPreopVO.m_strendocrine_chr == "0")
                {
                    m_objViewer.m_cbkendocrineNo.Checked = true;
                }
                else if (m_objPreopVO.m_strendocrine_chr == "1")
                {
                    m_objViewer.m_cbkendocrineOther.Checked = true;
                }
                m_objViewer.m_txtendocrineOther.Text = m_objPreopVO.m_strendocrineother_vchr;

                if (m_objPreopVO.m_strbreath_chr == "0")
                {
                    m_objViewer.m_chkbreathNo.Checked = true;
                }
                else if (m_objPreopVO.m_strbreath_chr == "1")
                {
                    m_objViewer.m_chkbreathOther.Checked = true;
                }
                m_objViewer.m_txtbreathOther.Text = m_objPreopVO.m_strbreathother_vchr;
                if (m_objPreopVO.m_strspinal_chr == "0")
                {
                    m_objViewer.m_chkspinalNo.Checked = true;
                }
                else if (m_objPreopVO.m_strspinal_chr == "1")
                {
                    m_objViewer.m_chkspinalOther.Checked = true;
                }
                m_objViewer.m_txtspinalOther.Text = m_objPreopVO.m_strspinalother_vchr;

              


                // The digestion fields of the record are shown in, and saved from, the Airway
                // controls; m_mthGetUIData maps them the same way.
                if (m_objPreopVO.m_strdigestion_chr == "0")
                {
                    m_objViewer.m_chkAirwayNo.Checked = true;
                }
                else if (m_objPreopVO.m_strdigestion_chr == "1")
                {
                    m_objViewer.m_chkAirwayOther.Checked = true;
                }
                m_objViewer.m_txtAirwayOther.Text = m_objPreopVO.m_strdigestionother_vchr;

                if (m_objPreopVO.m_strnervous_chr == "0")
                {
                    m_objViewer.m_chknervousNo.Checked = true;
                }
                else if (m_objPreopVO.m_strnervous_chr == "1")
                {
                    m_objViewer.m_chknervousOther.Checked = true;
                }
                m_objViewer.m_txtnervousOther.Text = m_objPreopVO.m_strnervousother_vchr;

                if (m_objPreopVO.m_strblood_chr == "0")
                {
                    m_objViewer.m_chkbloodNo.Checked = true;
                }
                else if (m_objPreopVO.m_strblood_chr == "1")
                {
                    m_objViewer.m_chkbloodother.Checked = true;
                }
                m_objViewer.m_txtbloodother.Text = m_objPreopVO.m_strbloodother_vchr;

                if (m_objPreopVO.m_strbloodchek_chr == "0")
                {
                    m_objViewer.m_chkbloodNomal.Checked = true;
                }
                else if (m_objPreopVO.m_strbloodchek_chr == "1")
                {
                    m_objViewer.m_chkblood.Checked = true;
                }
                m_objViewer.m_txtblood1.Text = m_objPreopVO.m_strbloodchekother_vchr;

                if (m_objPreopVO.m_strnbloodnomal_chr == "0")
                {
                    m_objViewer.m_chkNbloodNormal.Checked = true;
                }
                else if (m_objPreopVO.m_strnbloodnomal_chr == "1")
                {
                    m_objViewer.m_chkNbloodOther.Checked = true;
                }
                m_objViewer.m_txtNbloodOther.Text = m_objPreopVO.m_strnbloodother_vchr;

                if (m_objPreopVO.m_strgsnomal_vchr == "0")
                {
                    m_objViewer.m_chkGSnormal.Checked = true;
                }
                else if (m_objPreopVO.m_strgsnomal_vchr == "1")
                {
                    m_objViewer.m_chkGSOther.Checked = true;
                }
                m_objViewer.m_txtGSOther1.Text = m_objPreopVO.m_strgsother_vchr;

                if (m_objPreopVO.m_strsnomol_chr == "0")
                {
                    m_objViewer.m_chksNormal.Checked = true;
                }
                else if (m_objPreopVO.m_strsnomol_chr == "1")
                {
                    m_objViewer.m_chksOther.Checked = true;
                }
                m_objViewer.m_txtsOther.Text = m_objPreopVO.m_strsother_vchr;

                if (m_objPreopVO.m_strbloodanalysis_chr == "0")
                {
                    m_objViewer.m_chkbloodanalysis.Checked = true;
                }
                else if (m_objPreopVO.m_strbloodanalysis_chr == "1")
                {
                    m_objViewer.m_chkbloodanalysisOther.Checked = true;
                }
                m_objViewer.m_txtbloodanalysisOther.Text = m_objPreopVO.m_strblanalysisot_vchr;

                if (m_objPreopVO.m_strelectrolyte_chr == "0")
                {
                    m_objViewer.m_chkelectrolyteNo.Checked = true;
                }
                else if (m_objPreopVO.m_strelectrolyte_chr == "1")
                {
                    m_objViewer.m_chkelectrolyteOt.Checked = true;
                }
                m_objViewer.m_txtelectrolyteOt.Text = m_objPreopVO.m_strelectrolyteot_vchr;

                if (m_objPreopVO.m_strbloodsugar_chr == "0")
                {
                    m_objViewer.m_chkbloodsugarNo.Checked = true;
                }
                else if (m_objPreopVO.m_strbloodsugar_chr == "1")
                {
                    m_objViewer.m_chkbloodsugarOther.Checked = true;
                }
                m_objViewer.m_txtbloodsugarOther.Text = m_objPreopVO.m_strbloodsugarot_vchr;


                if (m_objPreopVO.m_strurine_chr == "0")
                {
                    m_objViewer.m_chkurineNo.Checked = true;
                }
                else if (m_objPreopVO.m_strurine_chr == "1")
                {
                    m_objViewer.m_chkurineOther.Checked = true;
                }
                m_objViewer.m_txturineOther.Text = m_objPreopVO.m_strurineother_chr;
                

                // "1" selects Excellent and "2" selects Good. Any other value, including empty,
                // selects Poor, so a loaded record always has one general-condition option chosen.
                if (m_objPreopVO.m_strIngeneral_chr == "1")
                {
                    m_objViewer.m_rabIngeneralExcellent.Checked = true;
                }
                else if (m_objPreopVO.m_strIngeneral_chr == "2")
                {
                    m_objViewer.m_rabIngeneralGood.Checked = true;
                }
                else
                {
                    m_objViewer.m_rabIngeneralPoor.Checked = true;
                }
                m_objViewer.m_txtASALevel.Text = m_objPreopVO.m_strAsalevel_chr;
                m_objViewer.m_ctlRemark.Text = m_objPreopVO.remark_vchr;
                // The write date is set only when an existing record is loaded; a new record keeps
                // whatever the picker already shows.
                m_objViewer.m_dtmWtitedate.Value = m_objPreopVO.m_dtmWritedate;
                



                // Every signature gets a list item with the name, "0" and the employee ID, and its
                // Tag holds the employee object. Only signatures whose controlName is "麻醉医生" are
                // added to the anaesthetist list.
                if (objSignsAll != null && objSignsAll.Length > 0)
                {
                    // intIndex goes up once per loop pass in both branches, so
                    // objSignsAll[intIndex] is always the same item as objSign.
                    int intIndex = 0;
                    foreach (clsEmrSigns_VO objSign in objSignsAll)
                    {
                        ListViewItem objLvi = new ListViewItem(objSign.objEmployee.m_strLASTNAME_VCHR);
                        objLvi.SubItems.Add("0");
                        objLvi.SubItems.Add(objSign.objEmployee.m_strEMPID_CHR);
                        objLvi.Tag = objSign.objEmployee;
                        if (objSignsAll[intIndex].controlName == "麻醉医生")
                        {
                            m_objViewer.m_lsvAnaesthetist.Items.Add(objLvi);
                            intIndex++;
                        }
                        else
                        {
                            intIndex++;
                        }
                    }
                }
            }
            else
            {
                // 新单初始化
                m_objPreopVO = new clsPreoperativevisits_obdatix();
                // With no stored record, a new one is built from the grid row's underlying
                // DataRow. Its identifiers and sign sequence come from the row's columns, and the
                // diagnosis, operation, anaesthesia mode and ASA level fill the form.
                var drApp = ((DataRowView) m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                m_objPreopVO.m_strInPatientID = drApp["inpatientid_chr"].ToString().Trim();
                // Convert.ToInt32 and Convert.ToDateTime throw if these columns hold empty or
                // non-numeric text, because the values are read as trimmed strings.
                m_objPreopVO.m_intAnaesthesiaID = Convert.ToInt32(drApp["anaid_int"].ToString().Trim());
                m_objPreopVO.m_dtmInPatientDate = Convert.ToDateTime(drApp["inpatientdate_dat"].ToString().Trim());
                m_objPreopVO.m_strRegisterID = drApp["registerid_chr"].ToString().Trim();
                m_objPreopVO.m_strPatientID = drApp["patientid_chr"].ToString().Trim();
                m_objViewer.m_txtDiagnose.Text=drApp["preoperativediagnosis_chr"].ToString().Trim();
                m_objViewer.m_txtOperationName.Text=drApp["operationname_chr"].ToString().Trim();
                m_objViewer.m_txtAnaMode.Text= drApp["anamode_chr"].ToString().Trim();
                m_objViewer.m_txtASALevel.Text = drApp["asalevel_chr"].ToString().Trim();
                m_objPreopVO.m_intSignSequence = Convert.ToInt32(drApp["signsequence_int"].ToString().Trim());
                // This branch reads the bed number from the bedno_vchr column, while the
                // stored-record branch reads it from the m_colBed grid cell.
                m_objPreopVO.m_strBedNo = drApp["bedno_vchr"].ToString().Trim();
                     }
            #endregion
        }

        #endregion

        #endregion

        #region 辅助功能函数
        /// <summary>
        /// Fills m_objPreopVO from the controls and reports through p_blnIsNew whether it must be
        /// inserted. With no current record it returns at once with the flag false.
        /// </summary>
        private void m_mthGetUIData(out bool p_blnIsNew)
        {
            p_blnIsNew = false;
            if (m_objPreopVO == null)
            {
                return;
            }
           
            var objGetTime = new clsGetCurrentTime();
            // The time comes from the database server, not the local clock. On a first save the
            // create, open and modify dates all get this same value.
            var dtmSys = objGetTime.m_dtmDateTimeNowFromDB();
            objGetTime = null;
            // A DateTime.MinValue open date marks a never-saved record. Only then are the create
            // date, open date and creating user set, so later saves keep the first values.
            if (m_objPreopVO.m_dtmOpenDate == DateTime.MinValue)
            {
                p_blnIsNew = true;
                m_objPreopVO.m_dtmCreateDate = dtmSys;
                m_objPreopVO.m_dtmOpenDate = dtmSys;
                // The current user comes from the global employee set elsewhere in the application
                // and is used as creator here and as modifier below.
                m_objPreopVO.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            }

            m_objPreopVO.m_dtmModifyDate = dtmSys;
            m_objPreopVO.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objPreopVO.m_strPreoperativediagnosis_chr = m_objViewer.m_txtDiagnose.Text;
            m_objPreopVO.m_strOperationname_chr = m_objViewer.m_txtOperationName.Text;
             m_objPreopVO.m_strAnamode_chr = m_objViewer.m_txtAnaMode.Text;
            // The history code is rebuilt from scratch each save; it stays null when no box is
            // ticked, and each ticked box appends its digit in a fixed order.
            m_objPreopVO.m_strillhistoryno_chr = null;
            if (m_objViewer.m_chkHypertension.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "1";
            }
            if (m_objViewer.m_chkHeart.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "2";
            }
            if (m_objViewer.m_chkGlycuresis.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "3";
            }
            if (m_objViewer.m_chkAsthma.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "4";
            }
            if (m_objViewer.m_chkLungerHis.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "5";
            }
            if (m_objViewer.m_chkCerebral.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "6";
            }
            if (m_objViewer.m_chkNodule.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "7";
            }
            if (m_objViewer.m_chkSpineill.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "8";
            }
            if (m_objViewer.m_chkOther.Checked)
            {
                m_objPreopVO.m_strillhistoryno_chr += "9";
            }
            m_objPreopVO.m_strillhistoryOther_vchr = m_objViewer.m_txtOther.Text;
            m_objPreopVO.m_strAllergy_vchr = m_objViewer.m_txtAllergy.Text;
            m_objPreopVO.m_strLifeT_vchr = m_objViewer.m_txtLifeT.Text;
            m_objPreopVO.m_strLifeP_vchr = m_objViewer.m_txtLifeP.Text;
            // Always contains the '/' separator, even when both boxes are empty, giving "/";
            // loading splits on that separator.
            m_objPreopVO.m_strLifeBP_vchr = m_objViewer.m_txtbloodpaR.Text+"/"+m_objViewer.m_txtbloodpaL.Text;
            m_objPreopVO.m_strLifeR_vchr = m_objViewer.m_txtLifeR.Text;
            m_objPreopVO.m_strLifeW_vchr = m_objViewer.m_txtLifeW.Text;
            m_objPreopVO.m_strLifeH_vchr = m_objViewer.m_txtLifeH.Text;
            // If neither box of a pair is ticked, the code field keeps its earlier value, while
            // the matching Other text is always overwritten from its text box.
            if (m_objViewer.m_chkcycleNo.Checked)
            {
                m_objPreopVO.m_strcycle_chr = "0";
            }
            else if (m_objViewer.m_chkcycleOther.Checked)
            {
                m_objPreopVO.m_strcycle_chr = "1";
            }
            m_objPreopVO.m_strcycleother_vchr = m_objViewer.m_txtcycleOther.Text;

            if (m_objViewer.m_cbkendocrineNo.Checked)
            {
                m_objPreopVO.m_strendocrine_chr = "0";
            }
            else if (m_objViewer.m_cbkendocrineOther.Checked)
            {
                m_objPreopVO.m_strendocrine_chr = "1";
            }
            m_objPreopVO.m_strendocrineother_vchr = m_objViewer.m_txtendocrineOther.Text;

            if (m_objViewer.m_chkbreathNo.Checked)
            {
                m_objPreopVO.m_strbreath_chr = "0";
            }
            else if (m_objViewer.m_chkbreathOther.Checked)
            {
                m_objPreopVO.m_strbreath_chr = "1";
            }
            m_objPreopVO.m_strbreathother_vchr = m_objViewer.m_txtbreathOther.Text;

            if (m_objViewer.m_chkspinalNo.Checked)
            {
                m_objPreopVO.m_strspinal_chr = "0";
            }
            else if (m_objViewer.m_chkspinalOther.Checked)
            {
                m_objPreopVO.m_strspinal_chr = "1";
            }
            m_objPreopVO.m_strspinalother_vchr = m_objViewer.m_txtspinalOther.Text;

            

            // The Airway controls write to the digestion fields, matching how they are loaded.
            if (m_objViewer.m_chkAirwayNo.Checked)
            {
                m_objPreopVO.m_strdigestion_chr = "0";
            }
            else if (m_objViewer.m_chkAirwayOther.Checked)
            {
                m_objPreopVO.m_strdigestion_chr = "1";
            }
            m_objPreopVO.m_strdigestionother_vchr = m_objViewer.m_txtAirwayOther.Text;

            if (m_objViewer.m_chknervousNo.Checked)
            {
                m_objPreopVO.m_strnervous_chr = "0";
            }
            else if (m_objViewer.m_chknervousOther.Checked)
            {
                m_objPreopVO.m_strnervous_chr = "1";
            }
            m_objPreopVO.m_strnervousother_vchr = m_objViewer.m_txtnervousOther.Text;

            if (m_objViewer.m_chkbloodNo.Checked)
            {
                m_objPreopVO.m_strblood_chr = "0";
            }
            else if (m_objViewer.m_chkbloodother.Checked)
            {
                m_objPreopVO.m_strblood_chr = "1";
            }
            m_objPreopVO.m_strbloodother_vchr = m_objViewer.m_txtbloodother.Text;

            if (m_objViewer.m_chkbloodNomal.Checked)
            {
                m_objPreopVO.m_strbloodchek_chr = "0";
            }
            else if (m_objViewer.m_chkblood.Checked)
            {
                m_objPreopVO.m_strbloodchek_chr = "1";
            }
            m_objPreopVO.m_strbloodchekother_vchr = m_objViewer.m_txtblood1.Text;

            if (m_objViewer.m_chkNbloodNormal.Checked)
            {
                m_objPreopVO.m_strnbloodnomal_chr = "0";
            }
            else if (m_objViewer.m_chkNbloodOther.Checked)
            {
                m_objPreopVO.m_strnbloodnomal_chr = "1";
            }
            m_objPreopVO.m_strnbloodother_vchr = m_objViewer.m_txtNbloodOther.Text;

            if (m_objViewer.m_chkGSnormal.Checked)
            {
                m_objPreopVO.m_strgsnomal_vchr = "0";
            }
            else if (m_objViewer.m_chkGSOther.Checked)
            {
                m_objPreopVO.m_strgsnomal_vchr = "1";
            }
            m_objPreopVO.m_strgsother_vchr = m_objViewer.m_txtGSOther1.Text;

            if (m_objViewer.m_chksNormal.Checked)
            {
                m_objPreopVO.m_strsnomol_chr = "0";
            }
            else if (m_objViewer.m_chksOther.Checked)
            {
                m_objPreopVO.m_strsnomol_chr = "1";
            }
            m_objPreopVO.m_strsother_vchr = m_objViewer.m_txtsOther.Text;

            if (m_objViewer.m_chkbloodanalysis.Checked)
            {
                m_objPreopVO.m_strbloodanalysis_chr = "0";
            }
            else if (m_objViewer.m_chkbloodanalysisOther.Checked)
            {
                m_objPreopVO.m_strbloodanalysis_chr = "1";
            }
            m_objPreopVO.m_strblanalysisot_vchr = m_objViewer.m_txtbloodanalysisOther.Text;

            if (m_objViewer.m_chkelectrolyteNo.Checked)
            {
                m_objPreopVO.m_strelectrolyte_chr = "0";
            }
            else if (m_objViewer.m_chkelectrolyteOt.Checked)
            {
                m_objPreopVO.m_strelectrolyte_chr = "1";
            }
            m_objPreopVO.m_strelectrolyteot_vchr = m_objViewer.m_txtelectrolyteOt.Text;

            if (m_objViewer.m_chkbloodsugarNo.Checked)
            {
                m_objPreopVO.m_strbloodsugar_chr = "0";
            }
            else if (m_objViewer.m_chkbloodsugarOther.Checked)
            {
                m_objPreopVO.m_strbloodsugar_chr = "1";
            }
            m_objPreopVO.m_strbloodsugarot_vchr = m_objViewer.m_txtbloodsugarOther.Text;

            if (m_objViewer.m_chkurineNo.Checked)
            {
                m_objPreopVO.m_strurine_chr = "0";
            }
            else if (m_objViewer.m_chkurineOther.Checked)
            {
                m_objPreopVO.m_strurine_chr = "1";
            }
            m_objPreopVO.m_strurineother_chr = m_objViewer.m_txturineOther.Text;
            // These are independent checks, so if more than one were ticked the last one wins ("3"
            // over "2" over "1"). If none is ticked, the earlier value stays.
            if (m_objViewer.m_rabIngeneralExcellent.Checked)
            {
                m_objPreopVO.m_strIngeneral_chr = "1";
            }
            if (m_objViewer.m_rabIngeneralGood.Checked)
            {
                m_objPreopVO.m_strIngeneral_chr = "2";
            }
            if (m_objViewer.m_rabIngeneralPoor.Checked)
            {
                m_objPreopVO.m_strIngeneral_chr = "3";
            }
            m_objPreopVO.m_strAsalevel_chr = m_objViewer.m_txtASALevel.Text;
            m_objPreopVO.remark_vchr = m_objViewer.m_ctlRemark.Text;
            m_objPreopVO.m_dtmWritedate = m_objViewer.m_dtmWtitedate.Value;
            // Signers are collected last, from the anaesthetist list view, replacing the record's
            // signer array.
            m_mthGetSign(m_objPreopVO);
        }
        #endregion

        #region 打印、预览
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_blnPriview">True-预览，False-打印</param>
        internal void m_mthPrint(bool p_blnPriview)
        {
            // Reloads the selected row's record from the database before printing, so the form is
            // refilled and the stored record prints, not unsaved edits. With no selected row the
            // reload is skipped and the current record is used.
            m_mthQueryPreoperAnaInfo();
            // An unsaved or deleted record cannot be printed; the user is asked to save first.
            if ((m_objPreopVO == null) || (m_objPreopVO.m_dtmOpenDate == DateTime.MinValue))
            {
                frmMessageBoxJalmedor.Show("请先保存数据。");
                return;
            }
            // The print tool gets the current record object itself; p_blnPriview chooses between
            // preview and sending it straight to print.
            var m_objPrint = new Print.Tool.clsPrintPreoperativevisits_obdatix();
            m_objPrint.M_objPrintContent = m_objPreopVO ;
            if (p_blnPriview)
            {
                m_objPrint.m_mthPrintView();
            }
            else
            {
                m_objPrint.m_mthPrint();
            }
        }
        #endregion
    }
}
