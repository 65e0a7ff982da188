/*
 * Drives a WinForms screen that lists doctor records and inpatient settlement records, then sends
 * them to, or withdraws them from, the remote service wrapped by YGC. Set_GUI_Apperance must run
 * first to bind the form. The constructor prepares the domain object, the split system parameter
 * and the YGC client that every request shares. Each list method reads its filter values from the
 * form, queries inside WaittingUI.WaittingForWork, and binds the result back through
 * RequireUIThread. Each upload or withdraw method walks the checked grid rows one at a time, posts
 * a JSON payload under an interface code, and stops at the first reply whose Code is not
 * "EMI_R_00". Settlement requests also record the new upload state through m_lngSaveSuessce and
 * switch the status combo so the buttons follow.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ZENVIVAN.Gui.EnumObj;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Base.Global.Info;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

// 控制层-积分地医保数据上传
namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Controller for frmScorePayDataUpload. Every m_mth method reads and writes that form's
    /// controls, so an instance is only usable after Set_GUI_Apperance has bound a viewer.
    /// </summary>
    public class clsCtl_ScorePayDataUpload : clsController_Base
    {
        /// <summary>
        /// Bound form whose grids, combos, text boxes and buttons all methods below read and
        /// update. It stays null until Set_GUI_Apperance runs.
        /// </summary>
        private frmScorePayDataUpload m_objViewer;
        /// <summary>
        /// Domain object created once in the constructor and used for the doctor list query and for
        /// the per-patient fee category rows.
        /// </summary>
        private clsDcl_ZENVIVANDomain m_objDomain;

        /// <summary>
        /// Binds the viewer after the base class has applied its appearance settings. The cast
        /// throws InvalidCastException if the child form is not a frmScorePayDataUpload, and every
        /// other method dereferences m_objViewer, so this call has to come before them.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Keeps the typed reference so the other methods can reach the form's named controls
            // directly.
            m_objViewer = (frmScorePayDataUpload)frmMDI_Child_Base_in;
        }

        //初始化参数
        private YGCGWebService YGC;
        /// <summary>
        /// Segments of system parameter "9000", filled in the constructor and read later by the
        /// settlement upload.
        /// </summary>
        private string[] strS = null;
        public clsCtl_ScorePayDataUpload()
        {
            // Created before anything touches the form, because m_mthGetDoctorList and
            // m_mthUploadCharge call it from inside their waiting-form work.
            m_objDomain = new clsDcl_ZENVIVANDomain();
            
            // System parameter "9000" for the current hjalriria is split on ';', and the whole
            // string also goes to YGC. strS[1] is read on every settlement upload, so the value
            // needs at least two segments or that upload throws IndexOutOfRangeException.
            string YBCanShu = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Writes a marker line to the text log through the error channel, which this class
            // also uses for ordinary trace messages.
            clsLogText log = new clsLogText();
            log.LogError("获取系统参数配置");
            strS = YBCanShu.ToString().Split(';');
            // A single YGC client serves every request. Its hUserOrgCode supplies the organisation
            // code written into each doctor and settlement payload.
            YGC = new YGCGWebService();
            YGC.m_mthSetBaseInfo(YBCanShu);
        }

        #region 医师上传
        //在主界面初始化时查询医师信息
        internal void m_mthGetDoctorList()
        {
            // Clears the grid and the select-all box first, so a query that returns no rows leaves
            // an empty grid instead of the previous result.
            m_objViewer.dgvDoctorList.DataSource = null;
            m_objViewer.chkDoctorsSelect.Checked = false;
            // Read on the calling thread before the work starts: index 1 requests uploaded doctors
            // (1), and any other index requests not-yet-uploaded ones (0).
            int intUpload = m_objViewer.cmbDoctorUploadStatus.SelectedIndex == 1 ? 1 : 0;
            // The query runs inside the waiting form. Control access inside the delegate goes
            // through RequireUIThread.
            WaittingUI.WaittingForWork((o) =>
            {
                DataTable dtbDoctors;
                m_objDomain.m_mthGetDoctorList(intUpload, out dtbDoctors);
                // On a null or empty result nothing is bound and the button states are not
                // refreshed.
                if (dtbDoctors != null && dtbDoctors.Rows.Count > 0)
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        //添加医师工号过滤条件
                        var empNo = m_objViewer.txtEmpNO.Text.Trim();
                        // With a non-blank employee number, only rows whose gh equals it are
                        // shown. Otherwise the whole table is bound.
                        if (!string.IsNullOrWhiteSpace(empNo))
                        {
                            // Single quotes are doubled because DataTable.Select uses quoted
                            // string literals. For example, an input of A'1 becomes the filter gh
                            // = 'A''1'.
                            DataRow[] drTemp = dtbDoctors.Select("gh = '" + empNo.Replace("'", "''") + "'");
                            // Clone copies only the schema, so the matching rows are imported one
                            // by one into a table that can be bound separately.
                            DataTable dtTemp = dtbDoctors.Clone();
                            drTemp.ToList().ForEach(p => dtTemp.ImportRow(p));
                            m_objViewer.dgvDoctorList.DataSource = dtTemp;
                        }
                        else
                        {
                            m_objViewer.dgvDoctorList.DataSource = dtbDoctors;
                        }
                        // Refreshes the button states after binding, so the Undo and Upload
                        // buttons match the status that was queried.
                        m_mthSetDoctorButtonControl();
                    });
                }
            }, null, "", "正在查询数据，请稍候...");
        }

        //设置按钮权限
        internal void m_mthSetDoctorButtonControl()
        {
            // Index 1 lists uploaded records, so only the withdraw button is enabled. Any other
            // index enables only upload. This keeps a user from re-sending rows already sent.
            if (m_objViewer.cmbDoctorUploadStatus.SelectedIndex == 1)
            {
                m_objViewer.btnDoctorListUndo.Enabled = true;
                m_objViewer.btnDoctorListUpload.Enabled = false;
            }
            else
            {
                m_objViewer.btnDoctorListUndo.Enabled = false;
                m_objViewer.btnDoctorListUpload.Enabled = true;
            }
        }

        //医师信息上传
        internal void m_mthUploadDoctorList()
        {
            //勾选需要上传的记录
            var listSelect = m_objViewer.dgvDoctorList.Rows.Cast<DataGridViewRow>()
                .Where(p => clsFormLayout.m_blnChecked(p)).ToList();
            // Rows are taken from the checkbox state that clsFormLayout.m_blnChecked reports. With
            // none checked, a warning is shown and nothing is sent.
            if (listSelect.Count > 0)
            {
                WaittingUI.WaittingForWork((o) =>
                {
                    // Rows are sent one at a time in grid order. The progress text shows, for
                    // example, 2 of 5 while the second of five rows is being sent.
                    for (int i = 0; i < listSelect.Count; i++)
                    {
                        o.UpdateMessage(string.Format("正在上传第{0}条/共{1} ，请稍候...", i + 1, listSelect.Count));

                        // The grid is bound to a DataTable, so each row's DataBoundItem is a
                        // DataRowView whose Row holds the source columns.
                        DataRow dr = (listSelect[i].DataBoundItem as DataRowView).Row;
                        // The payload copies same-named columns one to one. DataRow's string
                        // indexer throws ArgumentException if the query result lacks any of these
                        // columns. Only the organisation code and name come from outside the row.
                        ScorePayDataKH001 vo = new ScorePayDataKH001();
                        vo.ysjgbm = YGC.hUserOrgCode;
                        vo.ysjgmc = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                        vo.ysbm = dr["ysbm"].ToString();
                        vo.xm = dr["xm"].ToString();
                        vo.xb = dr["xb"].ToString();
                        vo.gmsfhm = dr["gmsfhm"].ToString();
                        vo.lxdh = dr["lxdh"].ToString();
                        vo.lxsj = dr["lxsj"].ToString();
                        vo.szks = dr["szks"].ToString();
                        vo.gh = dr["gh"].ToString();
                        vo.gwzt = dr["gwzt"].ToString();
                        vo.zyjszg = dr["zyjszg"].ToString();
                        vo.zyjszgsj = dr["zyjszgsj"].ToString();
                        vo.zyzglb = dr["zyzglb"].ToString();
                        vo.zyzgsj = dr["zyzgsj"].ToString();
                        vo.kscj = dr["kscj"].ToString();
                        vo.zgzs = dr["zgzs"].ToString();
                        vo.zgzssj = dr["zgzssj"].ToString();
                        vo.zyzsh = dr["zyzsh"].ToString();
                        vo.zyzssj = dr["zyzssj"].ToString();
                        vo.zylb = dr["zylb"].ToString();
                        vo.zyjszc = dr["zyjszc"].ToString();
                        vo.sfld = dr["sfld"].ToString();
                        vo.zyfw = dr["zyfw"].ToString();
                        vo.zydd = dr["zydd"].ToString();
                        vo.cxdakf = dr["cxdakf"].ToString();
                        vo.zjlnwg = dr["zjlnwg"].ToString();
                        vo.cxdaklb = dr["cxdaklb"].ToString();
                        vo.yycsyj = dr["yycsyj"].ToString();
                        vo.yycssj = dr["yycssj"].ToString();
                        vo.jbjgshyj = dr["jbjgshyj"].ToString();
                        vo.jbjgshsj = dr["jbjgshsj"].ToString();
                        vo.shzt = dr["shzt"].ToString();
                        vo.bz = dr["bz"].ToString();

                        // The value object is serialized with Json.NET, posted under interface
                        // code HK001, and the reply text is turned back into a ScorePayResult.
                        string result = YGC.YGCGComm_WEB("HK001", new StringBuilder().Append(JsonConvert.SerializeObject(vo)));
                        ScorePayResult m_ScorePayResult = YGC.DeserializeObject<ScorePayResult>(result);
                        // Any Code other than "EMI_R_00" counts as failure. The reply's Msg is
                        // shown on the UI thread.
                        if (m_ScorePayResult.Code != "EMI_R_00")
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn("上传医师信息接口失败：" + m_ScorePayResult.Msg);
                            });
                            // Returning leaves the work delegate, so rows after the failed one are
                            // not sent, while rows already accepted stay sent.
                            return;
                        }
                    }
                }, null, "", "正在调用医师上传接口，请稍候...");
            }
            else
            {
                clsPublic.ShowWarn("请选择需要上传的记录后，重新操作");
            }
        }

        //作废上传
        internal void m_mthUndoUploadDoctorList()
        {
            //勾选需要上传的记录
            var listSelect = m_objViewer.dgvDoctorList.Rows.Cast<DataGridViewRow>()
                .Where(p => clsFormLayout.m_blnChecked(p)).ToList();
            // With no checked rows a warning is shown and no request is made.
            if (listSelect.Count > 0)
            {
                WaittingUI.WaittingForWork((o) =>
                {
                    for (int i = 0; i < listSelect.Count; i++)
                    {
                        o.UpdateMessage(string.Format("正在作废第{0}条/共{1} ，请稍候...", i + 1, listSelect.Count));
                        DataRow dr = (listSelect[i].DataBoundItem as DataRowView).Row;
                        // The payload carries just the organisation code and the doctor code, and
                        // is serialized as an object with the properties ysjgbm and ysbm. It is
                        // posted under the same HK001 code that the upload uses.
                        var vo = new { ysjgbm = YGC.hUserOrgCode, ysbm = dr["ysbm"].ToString() };
                        string result = YGC.YGCGComm_WEB("HK001", new StringBuilder().Append(JsonConvert.SerializeObject(vo)));
                        ScorePayResult m_ScorePayResult = YGC.DeserializeObject<ScorePayResult>(result);
                        // As with the upload, the first reply not equal to "EMI_R_00" shows its
                        // Msg and ends the loop.
                        if (m_ScorePayResult.Code != "EMI_R_00")
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn("作废医师信息接口失败：" + m_ScorePayResult.Msg);
                            });
                            return;
                        }
                    }

                }, null, "", "正在调用作废医师接口，请稍候...");
            }
            else
            {
                clsPublic.ShowWarn("请选择需要作废的记录后，重新操作");
            }
        }

        #endregion 医师上传

        #region 结算单上传

        /// <summary>
        /// Loads settlement records for the chosen date range and upload status into the charge
        /// grid, narrowed by inpatient number when one is typed.
        /// </summary>
        internal void m_mthGetChargeList()
        {
            // Cleared first, so an empty result leaves the grid empty rather than showing stale
            // rows.
            m_objViewer.dgvChargeDetail.DataSource = null;
            // Only the date parts are sent, formatted yyyy-MM-dd. The start and end picker values
            // are passed as they are, without reordering them.
            string strDateStart = m_objViewer.dtpBeginDat.Value.ToString("yyyy-MM-dd");
            string strDateEnd = m_objViewer.dtpEndDat.Value.ToString("yyyy-MM-dd");
            // Index 1 selects "1" (uploaded), and any other index selects "0". The same string
            // drives both the query and the scbz filter below.
            string uploadStatus = m_objViewer.cmbChargeUploadStatus.SelectedIndex == 1 ? "1" : "0";
            WaittingUI.WaittingForWork((o) =>
            {
                // A new data-access object is made inside the work delegate for each query.
                clsDcl_SunShineMedPay objSsmp = new clsDcl_SunShineMedPay();
                DataTable dtCharge;
                objSsmp.m_lngGetIpdChargeByDate(strDateStart, strDateEnd, out dtCharge, uploadStatus);
                if (dtCharge != null && dtCharge.Rows.Count > 0)
                {
                    DataTable dtResult = null;
                    // The rows returned are narrowed again to the scbz value that matches the
                    // chosen status. For example, with status "0" only rows where scbz = 0 remain.
                    // Because uploadStatus is only ever "0" or "1", one of the two branches always
                    // sets dtResult.
                    if (uploadStatus == "0")
                    {
                        DataView dv = new DataView(dtCharge);
                        dv.RowFilter = "scbz = 0";
                        dtResult = dv.ToTable();
                    }
                    else if (uploadStatus == "1")
                    {
                        DataView dv = new DataView(dtCharge);
                        dv.RowFilter = "scbz = 1";
                        dtResult = dv.ToTable();
                    }

                    // Binding and the inpatient number filter run on the UI thread, since they
                    // read txtInpNo and set the grid's DataSource.
                    m_objViewer.RequireUIThread(() =>
                    {
                        //添加住院号过滤条件
                        var inpNo = m_objViewer.txtInpNo.Text.Trim();
                        if (!string.IsNullOrWhiteSpace(inpNo))
                        {
                            // Filters on cfh, doubling single quotes the same way as the doctor
                            // filter, so A'1 becomes cfh='A''1'.
                            DataRow[] drTemp = dtResult.Select("cfh='" + inpNo.Replace("'", "''") + "'");
                            DataTable dtTemp = dtResult.Clone();
                            drTemp.ToList().ForEach(p => dtTemp.ImportRow(p));
                            m_objViewer.dgvChargeDetail.DataSource = dtTemp;
                        }
                        else
                        {
                            m_objViewer.dgvChargeDetail.DataSource = dtResult;
                        }
                        // Refreshes the button states to match the status that was just queried.
                        m_mthSetChargeButtonControl();
                    });
                }
            }, null, "", "正在查询数据，请稍候...");
        }

        //设置按钮权限
        internal void m_mthSetChargeButtonControl()
        {
            // Uploaded records (index 1) may only be withdrawn. The other status may only be
            // uploaded.
            if (m_objViewer.cmbChargeUploadStatus.SelectedIndex == 1)
            {
                m_objViewer.btnChargeUndo.Enabled = true;
                m_objViewer.btnChargeUpload.Enabled = false;
            }
            else
            {
                m_objViewer.btnChargeUndo.Enabled = false;
                m_objViewer.btnChargeUpload.Enabled = true;
            }
        }

        //作废上传
        internal void m_mthUndoCharge()
        {
            //勾选需要上传的记录
            var listSelect = m_objViewer.dgvChargeDetail.Rows.Cast<DataGridViewRow>()
                .Where(p => clsFormLayout.m_blnChecked(p)).ToList();
            // With no checked rows a warning is shown and no request is made.
            if (listSelect.Count > 0)
            {
                WaittingUI.WaittingForWork((o) =>
                {
                    for (int i = 0; i < listSelect.Count; i++)
                    {
                        o.UpdateMessage(string.Format("正在作废第{0}条/共{1} ，请稍候...", i + 1, listSelect.Count));
                        // The bound DataRowView gives access to cfh, zycs, keshi and zlkh for this
                        // settlement.
                        DataRow dr = (listSelect[i].DataBoundItem as DataRowView).Row;

                        // Stays empty if the lookup below throws or finds no rows. The withdraw
                        // request is then still sent, with an empty QDLSH.
                        string medNo = string.Empty;
                        clsLogText lt = new clsLogText();
                        try
                        {
                            string cfh = dr["cfh"].ToString();
                            // zycs must parse as an integer. A FormatException is caught below and
                            // logged, and medNo keeps its empty value.
                            int zy = Convert.ToInt32(dr["zycs"].ToString());
                            lt.LogError("入院科别：" + dr["keshi"].ToString());
                            DataTable dt = null;
                            clsYbPublic_DB2 obj = new clsYbPublic_DB2();
                            // Looks up the settlement result by cfh and admission count, and takes
                            // MedNo from the first row as the list serial number.
                            obj.m_lngGetYBChargeResult_ZY(cfh, zy, out dt);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                medNo = dt.Rows[0]["MedNo"].ToString();
                                lt.LogError("清单流水号：" + medNo);
                            }
                        }
                        catch (Exception ex)
                        {
                            lt.LogError(string.Format("获取清单流水号异常：{0}", ex));
                        }

                        // The withdraw payload carries only the organisation code and the list
                        // serial number, and is posted as JSQD5003.
                        var vo = new { DDYLJGDM = YGC.hUserOrgCode, QDLSH = medNo };
                        string result = YGC.YGCGComm_WEB("JSQD5003", new StringBuilder().Append(JsonConvert.SerializeObject(vo)));
                        ScorePayResult m_ScorePayResult = YGC.DeserializeObject<ScorePayResult>(result);
                        // On success the row's stored flag is set to "0" by zlkh, and the combo is
                        // switched to index 0 so the buttons reflect the not-uploaded state.
                        if (m_ScorePayResult.Code == "EMI_R_00")
                        {
                            clsDcl_SunShineMedPay objSsmp = new clsDcl_SunShineMedPay();
                            // The return value is not checked, so a failed save does not stop the
                            // loop.
                            long lngRes = objSsmp.m_lngSaveSuessce("0", dr["zlkh"].ToString());
                            m_objViewer.RequireUIThread(() =>
                            {
                                m_objViewer.cmbChargeUploadStatus.SelectedIndex = 0;
                                m_mthSetChargeButtonControl();
                            });
                        }
                        else
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn("作废结算单接口失败：" + m_ScorePayResult.Msg);
                            });
                            // On the first failure the warning is shown and the loop ends. Rows
                            // withdrawn before it stay withdrawn.
                            return;
                        }
                    }
                }, null, "", "正在调用作废结算单接口，请稍候...");
            }
            else
            {
                clsPublic.ShowWarn("请选择需要作废的记录后，重新操作");
            }
        }

        //上传
        internal void m_mthUploadCharge()
        {
            //勾选需要上传的记录
            var listSelect = m_objViewer.dgvChargeDetail.Rows.Cast<DataGridViewRow>()
                .Where(p => clsFormLayout.m_blnChecked(p)).ToList();
            // With no checked rows a warning is shown and no data is assembled.
            if (listSelect.Count > 0)
            {
                WaittingUI.WaittingForWork((o) =>
                {
                    // For each checked row, a full JSQD5001 payload is built from several lookups,
                    // posted, and the stored flag is updated. Lookup failures are logged, and
                    // assembly carries on with empty values.
                    for (int i = 0; i < listSelect.Count; i++)
                    {
                        // The first progress message covers data assembly. The text changes again
                        // just before the request is posted.
                        o.UpdateMessage(string.Format("正在组合数据，第{0}条/共{1}条 ，请稍候...", i + 1, listSelect.Count));

                        DataRow dr = (listSelect[i].DataBoundItem as DataRowView).Row;

                        string medNo = string.Empty;
                        string zyNo = string.Empty;
                        // The doctor value from yisheng fills ZZYSXM, ZZYSDM and DoctorCode below.
                        string doctor = dr["yisheng"].ToString();
                        clsLogText lt = new clsLogText();
                        try
                        {
                            string cfh = dr["cfh"].ToString();
                            int zy = Convert.ToInt32(dr["zycs"].ToString());
                            lt.LogError("入院科别：" + dr["keshi"].ToString());
                            DataTable dt = null;
                            clsYbPublic_DB2 obj = new clsYbPublic_DB2();
                            // Fetches MedNo and ZYNo by cfh and admission count. Both stay empty
                            // if zycs does not parse, the call throws, or it returns no rows.
                            obj.m_lngGetYBChargeResult_ZY(cfh, zy, out dt);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                medNo = dt.Rows[0]["MedNo"].ToString();
                                zyNo = dt.Rows[0]["ZYNo"].ToString();
                                lt.LogError("清单流水号：" + medNo + ", 住院号：" + zyNo);
                            }
                        }
                        catch (Exception ex)
                        {
                            lt.LogError(string.Format("获取清单流水号异常：{0}", ex));
                        }

                        DataTable dtYBDetail = null;
                        clsYbPublic_DB2 objYKJSD = new clsYbPublic_DB2();
                        try
                        {
                            // Sums YLFAmt and NRZAmt over the detail rows for the log only. For
                            // example, rows of 10.5 and 4.5 log 15. The totals are not placed in
                            // the payload.
                            objYKJSD.m_lngGetYBChargeDetail_ZY(medNo, out dtYBDetail);
                            if (dtYBDetail != null && dtYBDetail.Rows.Count > 0)
                            {
                                double totalYLPrice = 0d;
                                double totalNRZPrice = 0d;
                                foreach (DataRow row in dtYBDetail.Rows)
                                {
                                    double YLFAmt = Convert.ToDouble(row["YLFAmt"].ToString());
                                    double NRZAmt = Convert.ToDouble(row["NRZAmt"].ToString());
                                    totalYLPrice += YLFAmt;
                                    totalNRZPrice += NRZAmt;
                                }
                                lt.LogError(string.Format("医疗费：{0}, 纳入费用：{1}", totalYLPrice, totalNRZPrice));
                            }
                        }
                        catch (Exception ex)
                        {
                            lt.LogError("医院结算单项目明细表" + ex.ToString());
                        }

                        DataTable dtDetail = null;
                        StringBuilder sb = new StringBuilder();
                        try
                        {
                            // Project rows for zyNo fill dtDetail, which later drives the JZMX
                            // list. The code list is logged only when the call returns 1 and rows
                            // exist.
                            long lRetResult = objYKJSD.m_lngGetYBProjectsDetail_ZY(zyNo, out dtDetail);
                            if (lRetResult == 1 && dtDetail.Rows.Count > 0)
                            {
                                foreach (DataRow item in dtDetail.Rows)
                                {
                                    // Builds a log string such as "[A], [B], " from each XMCode.
                                    sb.Append("[" + item["XMCode"].ToString() + "]" + ", ");
                                }
                                lt.LogError("项目编码：" + sb.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            lt.LogError("获取项目明细异常:" + ex.ToString());
                        }


                        clsDcl_SunShineMedPay objSsmp = new clsDcl_SunShineMedPay();
                        SunshineMedPayVO retValue = new SunshineMedPayVO();
                        string ret = "";
                        // Gets the HIS charge detail for this settlement, using the second segment
                        // of system parameter "9000", the hospital name, zlkh, fph and medNo.
                        // retValue.detail is the list that project codes are matched against when
                        // JZMX is built.
                        long lResult = objSsmp.m_lngGetIpdChargeDetail(strS[1], clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR,
                           dr["zlkh"].ToString(), dr["fph"].ToString(), medNo, "icd", "chuyuan", out retValue, out ret);

                        // Diagnosis items for MZMTBZLXX.MTZD. The list is empty when no matching
                        // record row exists or the lookup throws.
                        List<MTZDItem> lstMTZD = new List<MTZDItem>();
                        string mtzdCode = string.Empty;
                        string mtzdName = string.Empty;
                        try
                        {
                            DataTable dtBA = new DataTable();
                            // Reads the record rows for the single registration zyNo, with the
                            // fixed arguments shown, into dtBA.
                            objSsmp.m_lngGetInpatientRecordByRegisterID(new List<string>() { zyNo },
                                "000000006202", "BASY", out dtBA);
                            if (dtBA != null && dtBA.Rows.Count > 0)
                            {
                                // Only rows whose code_vchr is RYZDBM become diagnosis items. Each
                                // one gets the fixed ZDDM value, and its ZDMC is taken from
                                // code_vchr. The row's values are written to the log.
                                var drs = dtBA.Select("code_vchr = 'RYZDBM'");
                                foreach (DataRow item in drs)
                                {
                                    mtzdCode = "z35.401";
                                    mtzdName = item["code_vchr"].ToString();
                                    lt.LogError("value_vchr:" + item["value_vchr"].ToString());
                                    MTZDItem newMtzd = new MTZDItem()
                                    {
                                        ZDDM = mtzdCode,
                                        ZDMC = mtzdName
                                    };
                                    foreach (object value in item.ItemArray)
                                    {
                                        lt.LogError(value.ToString());
                                    }
                                    lstMTZD.Add(newMtzd);
                                }
                                // mtzdCode stays empty if no row matched. ZYZLXX.MJZXYJBDM then
                                // falls back to "无".
                                lt.LogError("诊断编码：" + mtzdCode);
                            }
                        }
                        catch (Exception ex)
                        {
                            lt.LogError(string.Format("获取病人信息失败：{0}", ex));
                        }
                        // The settlement payload is assembled in sections: basic information,
                        // outpatient block, inpatient block, fee block, empty checks, discharge
                        // summary and item details.
                        ScorePayData5001 vo = new ScorePayData5001();

                        // Basic patient section. Most fields copy patient columns from the grid
                        // row, and several are fixed codes or blank.
                        vo.JBXX = new JBXX()
                        {
                            QDLSH = medNo,
                            DDYLJGMC = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR,
                            DDYLJGDM = YGC.hUserOrgCode,
                            YBJSDJ = "",
                            YBBH = "",
                            BAH = dr["zlkh"].ToString(),
                            SBSJ = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            XM = dr["lastname"].ToString(),
                            XB = !string.IsNullOrWhiteSpace(dr["sex"].ToString()) ? (dr["sex"].ToString() == "男" ? "1" : "0") : "9",
                            CSRQ = dr["birth_dat"].ToString(),
                            NL_S = clsCalculateAge.m_intCalAge(dr["birth_dat"].ToString(), Convert.ToDateTime(dr["jzrq"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria).ToString(),
                            NL_BZZS = "",
                            GJ = "156",
                            MZ = "01",
                            HZZJLB = "01",
                            HZZJHM = dr["IDCARD_CHR"].ToString(),
                            ZY = dr["OCCUPATION_VCHR"].ToString(),
                            XZZ = dr["HOMEADDRESS_VCHR"].ToString(),
                            GZDWMC = dr["EMPLOYER_VCHR"].ToString(),
                            GZDWDZ = dr["OFFICEADDRESS_VCHR"].ToString(),
                            DWDH = dr["OFFICEPHONE_VCHR"].ToString(),
                            GZDWYB = dr["OFFICEPC_VCHR"].ToString(),
                            LXRXM = dr["CONTACTPERSONFIRSTNAME_VCHR"].ToString(),
                            LXRYHZGX = dr["PATIENTRELATION_VCHR"].ToString(),
                            LXRDZ = dr["CONTACTPERSONADDRESS_VCHR"].ToString(),
                            LXRDH = dr["CONTACTPERSONPHONE_VCHR"].ToString(),

                            YBLX = "",
                            TSRYLX = "",
                            CBD = "",
                            XSERYLX = Convert.ToString((int)Enum.Parse(typeof(EnumObj.XSERYLX), EnumObj.XSERYLX.ZCR.ToString())),
                            XSECSTZ = 10,
                            XSERYTZ = 10
                        };
                        // Outpatient block: the diagnosis items collected above and an empty
                        // surgery list.
                        vo.MZMTBZLXX = new MZMTBZLXX()
                        {
                            ZDKB = "A03.11",
                            JZRQ = dr["jzrq"].ToString(),
                            MTZD = lstMTZD,
                            MTSS = new List<MTSSItem>()
                        };
                        // Left empty when married_chr matches none of the five cases. Each matched
                        // case stores the numeric value of the EnumMarriage member as a string.
                        string maraStatus = string.Empty;
                        string maraStatus1 = dr["married_chr"].ToString();
                        switch (maraStatus1)
                        {
                            case "已婚":
                                maraStatus = Convert.ToString((int)Enum.Parse(typeof(EnumObj.EnumMarriage), EnumObj.EnumMarriage.married.ToString()));
                                break;
                            case "离婚":
                                maraStatus = Convert.ToString((int)Enum.Parse(typeof(EnumObj.EnumMarriage), EnumObj.EnumMarriage.divorce.ToString()));
                                break;
                            case "未婚":
                                maraStatus = Convert.ToString((int)Enum.Parse(typeof(EnumObj.EnumMarriage), EnumObj.EnumMarriage.unmarried.ToString()));
                                break;
                            case "丧偶":
                                maraStatus = Convert.ToString((int)Enum.Parse(typeof(EnumObj.EnumMarriage), EnumObj.EnumMarriage.Widowed.ToString()));
                                break;
                            case "其他":
                                maraStatus = Convert.ToString((int)Enum.Parse(typeof(EnumObj.EnumMarriage), EnumObj.EnumMarriage.other.ToString()));
                                break;

                            default:
                                break;
                        }

                        // Inpatient block. Admission and discharge times come from jzrq and
                        // outhjalriria_dat. MJZZD1 and XYZYZD fall back to "无" when ryzd is empty,
                        // and Marriage is the value from the switch above.
                        vo.ZYZLXX = new ZYZLXX()
                        {
                            ZYYLLX = "1",
                            RYTJ = "2",
                            ZLLB="1",
                            RYSJ = dr["jzrq"].ToString(),
                            RYKB = "A03.11",
                            ZKKB = "",
                            CYSJ = dr["outhjalriria_dat"].ToString(),
                            CYKB = "A03.11",
                            SJZY = "0",
                            MJZZD1 = string.IsNullOrEmpty(dr["ryzd"].ToString()) ? "无" : dr["ryzd"].ToString(),
                            MJZXYJBDM = string.IsNullOrEmpty(mtzdCode) ? "无" : mtzdCode,
                            MJZZD2 = "",
                            MJZZYJBDM = "",
                            XYZYZD = string.IsNullOrEmpty(dr["ryzd"].ToString()) ? "无" : dr["ryzd"].ToString(),
                            XYZYZDJBDM = "z35.401",
                            XYZYZDRYBQ = "3",
                            QTZD = new List<QTZDItem>(),
                            ZB = dr["ryzd"].ToString(),
                            ZBJBDM = "",
                            ZBRYBQ = dr["ryzd"].ToString(),
                            QTZYZD = new List<QTZYZDItem>(),
                            ZDDMJS = "0",
                            ListOperation = new List<ListOperationItem>(),
                            SSJCZDMJS = "",
                            HXJSYSJ = "",
                            RYQLNSSHZHMSJ = "",
                            RYHLNSSHZHMSJ = "",
                            ZZJHBFLX = "",
                            JZZJHSSJ = "",
                            CZZJHSSJ = "",
                            HJ = "",
                            SXPZ = "",
                            SXL = "",
                            SXJLDW = "",
                            TJHLTS = "0",
                            YJHLTS = "0",
                            EJHLTS = "0",
                            SJHLTS = "0",
                            LYFS = "9",
                            NJSJGMC = "",
                            NJSJGDM = "",
                            SFYCY31TNZZYJH = "1",
                            ZZYJHMD = "",
                            ZZYSXM = doctor,
                            ZZYSDM = doctor,
                            SciCardNo = dr["zlkh"].ToString(),
                            OutBedNum = "",
                            DoctorCode = dr["yisheng"].ToString(),
                            DoctorName = "",
                            IsDrugAllergy = "0",
                            AllergyDrugCode = "",
                            AllergyDrugName = "",
                            IsPathologicalExamination = "0",
                            PathologyCode = "",
                            IsHjalririaInfected = "0",
                            HjalririaInfectedCode = "0",
                            BloodTypeS = "",
                            BloodTypeE = "",
                            ChiefComplaint = "",
                            MedicalHistory = "",
                            SurgeryHistory = "",
                            BloodTransHistory = "",
                            Marriage = maraStatus,
                            Height = "",
                            Weight = "",
                            BearPregnancy = "",
                            BearYie = "",
                            DiagnosePosition1 = "",
                            DiagnosePosition2 = "",
                            Tsblbs = "0"
                        };
                        DataTable dtChargeDetail = new DataTable();
                        // Fee rows for this zlkh feed the per-category totals that fill the _JE
                        // fields of the fee block.
                        m_objDomain.m_mthGetPatientChargeFeeCate(dr["zlkh"].ToString(), out dtChargeDetail);
                        // CompuseCatePrice turns the rows into two-decimal strings per category,
                        // with the remainder placed in QTF_JE.
                        ChargeCatePrice ccp = CompuseCatePrice(dtChargeDetail);

                        // Fee block. Only the _JE amounts are computed. The JL, YL, ZF and QT
                        // splits and the fund fields are sent as "0". YLJGTBR carries the
                        // logged-in employee ID.
                        vo.YYSFXX = new YYSFXX()
                        {
                            YWLSH = dr["zlkh"].ToString(),
                            PJDM = dr["fph"].ToString(),
                            PJHM = dr["fph"].ToString(),
                            JSRQ = dr["jsrq"].ToString(),
                            JEHJ_JE = ccp.JEHJ_JE,
                            JEHJ_JL = "0",
                            JEHJ_YL = "0",
                            JEHJ_ZF = "0",
                            JEHJ_QT = "0",
                            CWF_JE = ccp.CWF_JE,
                            CWF_JL = "0",
                            CWF_YL = "0",
                            CWF_ZF = "0",
                            CWF_QT = "0",
                            ZCF_JE = ccp.ZCF_JE,
                            ZCF_JL = "0",
                            ZCF_YL = "0",
                            ZCF_ZF = "0",
                            ZCF_QT = "0",
                            JCF_JE = ccp.JCF_JE,
                            JCF_JL = "0",
                            JCF_YL = "0",
                            JCF_ZF = "0",
                            JCF_QT = "0",
                            HYF_JE = ccp.HYF_JE,
                            HYF_JL = "0",
                            HYF_YL = "0",
                            HYF_ZF = "0",
                            HYF_QT = "0",
                            ZLF_JE = ccp.ZLF_JE,
                            ZLF_JL = "0",
                            ZLF_YL = "0",
                            ZLF_ZF = "0",
                            ZLF_QT = "0",
                            SSF_JE = ccp.SSF_JE,
                            SSF_JL = "0",
                            SSF_YL = "0",
                            SSF_ZF = "0",
                            SSF_QT = "0",
                            HLF_JE = ccp.HLF_JE,
                            HLF_JL = "0",
                            HLF_YL = "0",
                            HLF_ZF = "0",
                            HLF_QT = "0",
                            WSCLF_JE = ccp.WSCLF_JE,
                            WSCLF_JL = "0",
                            WSCLF_YL = "0",
                            WSCLF_ZF = "0",
                            WSCLF_QT = "0",
                            XYF_JE = ccp.XYF_JE,
                            XYF_JL = "0",
                            XYF_YL = "0",
                            XYF_ZF = "0",
                            XYF_QT = "0",
                            ZYYPF_JE = ccp.ZYYPF_JE,
                            ZYYPF_JL = "0",
                            ZYYPF_YL = "0",
                            ZYYPF_ZF = "0",
                            ZYYPF_QT = "0",
                            ZCYF_JE = ccp.ZCYF_JE,
                            ZCYF_JL = "0",
                            ZCYF_YL = "0",
                            ZCYF_ZF = "0",
                            ZCYF_QT = "0",
                            YBZLF_JE = ccp.YBZLF_JE,
                            YBZLF_JL = "0",
                            YBZLF_YL = "0",
                            YBZLF_ZF = "0",
                            YBZLF_QT = "0",
                            GHF_JE = ccp.GHF_JE,
                            GHF_JL = "0",
                            GHF_YL = "0",
                            GHF_ZF = "0",
                            GHF_QT = "0",
                            QTF_JE = ccp.QTF_JE,
                            QTF_JL = "0",
                            QTF_YL = "0",
                            QTF_ZF = "0",
                            QTF_QT = "0",
                            YBTCJJZF = "0",
                            QTZF = "0",
                            DBBXZF = "0",
                            YLJZZF = "0",
                            GWYYLBZ = "0",
                            DEBC = "0",
                            QYBC = "0",
                            GRZFU = "0",
                            GRZFEI = "0",
                            GRZHZF = "0",
                            GRXJZF = "0",
                            YBZFFS = "1",
                            YLJGTBBM = "0",
                            YLJGTBR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID,
                            YBJG = YGC.hUserOrgCode,
                            YBJGJBR = "0"
                        };
                        // The check list is sent empty.
                        vo.JCD = new List<JCDItem>();

                        // DischargeOutcome is the numeric value of CYZG.mend as a string. The text
                        // fields are fixed to "无".
                        vo.CYXJ = new CYXJ()
                        {
                            DischargeOutcome = Convert.ToString((int)Enum.Parse(typeof(EnumObj.CYZG), EnumObj.CYZG.mend.ToString())),
                            HjalririaizationSituation = "无",
                            DtProcess = "无",
                            LeaveHjalririaStatus = "无",
                            LeaveDoctorAdvice = "无"
                        };

                        //逐条明细进行组合上传
                        List<SunshineMedPayDetailVO> detail = retValue.detail;

                        // JZMX items are built from the project rows in dtDetail, each joined to
                        // the first HIS detail entry with the same item code. jzmxWholePrice adds
                        // up the XMAmt values that were used, for the log.
                        List<JZMXItem> JZMXList = new List<JZMXItem>();
                        double jzmxWholePrice = 0d;
                        StringBuilder sb7 = new StringBuilder();
                        // First pass, for the log only: it collects the project codes that have no
                        // HIS detail entry whose yyxmbm matches.
                        foreach (DataRow row in dtDetail.Rows)
                        {
                            string code = row["XMCode"].ToString().Trim();
                            bool flag = detail.Contains(jzmx => jzmx.yyxmbm == code);
                            if (!flag)
                            {
                                sb7.Append(code + ", ");
                            }
                        }
                        lt.LogError("HIS中不存的项目编码：" + sb7.ToString() + " ");
                        lt.LogError(string.Format("项目条数：{0}", dtDetail.Rows.Count));
                        // Second pass. Project rows without a matching HIS entry are skipped, so
                        // JZMX holds only codes present in both sources.
                        foreach (DataRow project in dtDetail.Rows)
                        {
                            var jzmx = detail.FirstOrDefault(p => p.yyxmbm == project["XMCode"].ToString().Trim());
                            if (jzmx == null)
                            {
                                continue;
                            }
                            var projectZyNo = project["ZYNo"].ToString();
                            string xmbm = project["XMCode"].ToString().Trim();
                            string fwrq = project["TrnDate"].ToString();
                            string sl = project["XMQnt"].ToString();
                            string dj = project["XMPrc"].ToString();
                            string xmzj = project["XMAmt"].ToString();
                            // XMAmt is converted to double for the logged total. For example,
                            // amounts 12.3 and 7.7 log 20.
                            jzmxWholePrice += Convert.ToDouble(xmzj);
                            // Values from the project row win when they are non-blank: price,
                            // service date, quantity, total and inpatient number. Otherwise the
                            // HIS entry's values are used. ypbwm defaults to "0" when blank. All
                            // other fields come from the HIS entry.
                            JZMXItem item = new JZMXItem()
                            {
                                cydybs = jzmx.cydybs,
                                dj = string.IsNullOrWhiteSpace(dj) ? jzmx.dj : dj,
                                fwrq = string.IsNullOrWhiteSpace(fwrq) ? Convert.ToDateTime(jzmx.fwrq).ToString() : fwrq,
                                gytj = jzmx.gytj,
                                jylx = jzmx.jylx,
                                ksbm = "A03.11",
                                ksmc = jzmx.ksmc,
                                pc = jzmx.pc,
                                sbxh = "",
                                sfdjh = jzmx.sfdjh,
                                sl = string.IsNullOrWhiteSpace(sl) ? jzmx.sl : sl,
                                wylsh = jzmx.wylsh,
                                xmbm = jzmx.xmbm,
                                xmlb = jzmx.xmlb,
                                xmmc = jzmx.xmmc,
                                ybnje = jzmx.ybnje,
                                yf = jzmx.yf,
                                yl = jzmx.yl,
                                ypbwm = !string.IsNullOrWhiteSpace(jzmx.ypbwm) ? jzmx.ypbwm : "0",
                                ypgg = jzmx.ypgg,
                                ysbm = jzmx.ysbm,
                                ysmc = jzmx.ysmc,
                                yyts = jzmx.yyts,
                                yyxmbm = jzmx.yyxmbm,
                                yzmxid = jzmx.yzmxid,
                                yzzdid = jzmx.yzzdid,
                                zj = string.IsNullOrWhiteSpace(xmzj) ? jzmx.zj : xmzj,
                                zyh = string.IsNullOrWhiteSpace(projectZyNo) ? jzmx.zyh : projectZyNo
                            };
                            JZMXList.Add(item);
                        }
                        lt.LogError(string.Format("项目总价：{0}", jzmxWholePrice));
                        vo.JZMX = JZMXList;

                        o.UpdateMessage(string.Format("正在上传第{0}条/共{1}条 ，请稍候...", i + 1, listSelect.Count));
                        // The assembled object is serialized and posted as JSQD5001. The reply is
                        // read as a ScorePayResult.
                        string result = YGC.YGCGComm_WEB("JSQD5001", new StringBuilder().Append(JsonConvert.SerializeObject(vo)));
                        lt.LogError("调用接口结束！");
                        ScorePayResult m_ScorePayResult = YGC.DeserializeObject<ScorePayResult>(result);
                        // On "EMI_R_00", the stored flag for zlkh is set to "1" and the combo is
                        // moved to index 1, so the buttons switch to the withdraw state.
                        if (m_ScorePayResult.Code == "EMI_R_00")
                        {
                            clsDcl_SunShineMedPay obj = new clsDcl_SunShineMedPay();
                            long lngRes = obj.m_lngSaveSuessce("1", dr["zlkh"].ToString());
                            m_objViewer.RequireUIThread(() =>
                            {
                                m_objViewer.cmbChargeUploadStatus.SelectedIndex = 1;
                                m_mthSetChargeButtonControl();
                            });
                        }
                        else
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn("上传结算单接口失败：" + m_ScorePayResult.Msg);
                            });
                            // The first rejected settlement shows its Msg and ends the loop.
                            // Settlements accepted earlier stay marked as uploaded.
                            return;
                        }
                    }

                }, null, "", "正在调用上传结算单接口，请稍候...");
            }
            else
            {
                clsPublic.ShowWarn("请选择需要上传的记录后，重新操作");
            }
        }

        //计算价格
        private string m_mthCompuseTotalMny(DataTable dtChargeDetail, string catid)
        {
            decimal d = 0;
            if (dtChargeDetail != null && dtChargeDetail.Rows.Count > 0)
            {
                if (catid == "TOTAL")
                {
                    foreach (DataRow r in dtChargeDetail.Rows)
                    {
                        d += clsCommon.ConvertObjToDecimal(r["totalmny"]);
                    }
                }
                else
                {
                    // catid is a literal passed in by CompuseCatePrice and is placed inside quotes
                    // in the filter expression.
                    DataRow[] dr = dtChargeDetail.Select(string.Format("CALCCATEID_CHR = '{0}'", catid));
                    foreach (DataRow r in dr)
                    {
                        d += clsCommon.ConvertObjToDecimal(r["totalmny"]);
                    }
                }
            }
            return d.ToString("F2");
        }

        //计算价格
        private ChargeCatePrice CompuseCatePrice(DataTable dtChargeDetail)
        {
            ChargeCatePrice ccp = new ChargeCatePrice();
            // Each call rescans the table, so the fee rows are read once per category.
            ccp.JEHJ_JE = m_mthCompuseTotalMny(dtChargeDetail, "TOTAL");
            ccp.CWF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3020");
            ccp.ZCF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3031");
            ccp.JCF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3005");
            ccp.HYF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3004");
            ccp.ZLF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3010");
            ccp.SSF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3016");
            ccp.HLF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3021");
            ccp.WSCLF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3013");
            ccp.XYF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3001");
            ccp.ZCYF_JE = m_mthCompuseTotalMny(dtChargeDetail, "3002");

            //计算其他费用
            ccp.QTF_JE = (clsCommon.ConvertObjToDecimal(ccp.JEHJ_JE) - clsCommon.ConvertObjToDecimal(ccp.CWF_JE) -
                clsCommon.ConvertObjToDecimal(ccp.ZCF_JE) - clsCommon.ConvertObjToDecimal(ccp.JCF_JE) -
                clsCommon.ConvertObjToDecimal(ccp.HYF_JE) - clsCommon.ConvertObjToDecimal(ccp.ZLF_JE) -
                clsCommon.ConvertObjToDecimal(ccp.SSF_JE) - clsCommon.ConvertObjToDecimal(ccp.HLF_JE) -
                clsCommon.ConvertObjToDecimal(ccp.WSCLF_JE) - clsCommon.ConvertObjToDecimal(ccp.XYF_JE) -
                clsCommon.ConvertObjToDecimal(ccp.ZCYF_JE)).ToString();
            return ccp;
        }
        /// <summary>
        /// Holds the per-category fee amounts as strings, ready to copy into the fee block. Every
        /// property starts at "0", so any category not computed is sent as "0".
        /// </summary>
        private class ChargeCatePrice
        {
            /// <summary>
            /// 医疗总金额
            /// </summary>
            public string JEHJ_JE { get; set; } = "0";
            /// <summary>
            /// 床位金额
            /// </summary>
            public string CWF_JE { get; set; } = "0";
            /// <summary>
            /// 诊察金额
            /// </summary>
            public string ZCF_JE { get; set; } = "0";
            /// <summary>
            /// 检查金额
            /// </summary>
            public string JCF_JE { get; set; } = "0";
            /// <summary>
            /// 化验金额
            /// </summary>
            public string HYF_JE { get; set; } = "0";
            /// <summary>
            /// 治疗金额
            /// </summary>
            public string ZLF_JE { get; set; } = "0";
            /// <summary>
            /// 手术金额
            /// </summary>
            public string SSF_JE { get; set; } = "0";
            /// <summary>
            /// 护理金额
            /// </summary>
            public string HLF_JE { get; set; } = "0";
            /// <summary>
            /// 卫材金额
            /// </summary>
            public string WSCLF_JE { get; set; } = "0";
            /// <summary>
            /// 西药金额
            /// </summary>
            public string XYF_JE { get; set; } = "0";
            /// <summary>
            /// 中药金额
            /// </summary>
            public string ZYYPF_JE { get; set; } = "0";
            /// <summary>
            /// 成药金额
            /// </summary>
            public string ZCYF_JE { get; set; } = "0";
            /// <summary>
            /// 一般诊疗金额
            /// </summary>
            public string YBZLF_JE { get; set; } = "0";
            /// <summary>
            /// 挂号费
            /// </summary>
            public string GHF_JE { get; set; } = "0";
            /// <summary>
            /// 其他金额
            /// </summary>
            public string QTF_JE { get; set; } = "0";
        }

        //查看配药诊断
        internal void m_mthClinicMSG(string ZYNo, int ZYSNo)
        {
            // Both values stay empty if the lookup fails. zyNo is only written to the log.
            string medNo = string.Empty;
            string zyNo = string.Empty;
            clsLogText lt = new clsLogText();
            lt.LogError(string.Format("住院号：{0}，住院次数：{1}", ZYNo, ZYSNo));
            try
            {
                DataTable dt = null;
                clsYbPublic_DB2 obj = new clsYbPublic_DB2();
                // Looks up the settlement result by inpatient number and admission count, and
                // takes MedNo and ZYNo from the first row.
                obj.m_lngGetYBChargeResult_ZY(ZYNo, ZYSNo, out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    medNo = dt.Rows[0]["MedNo"].ToString();
                    zyNo = dt.Rows[0]["ZYNo"].ToString();
                    lt.LogError("清单流水号：" + medNo + ", 住院号：" + zyNo);
                }
            }
            catch (Exception ex)
            {
                lt.LogError(string.Format("获取清单流水号异常：{0}", ex));
            }

            // Opens frmClinicCode as a modal dialog centred on screen, passing medNo, which is
            // empty when the lookup failed. The call returns only when the dialog closes.
            frmClinicCode fcc = new frmClinicCode(medNo);
            fcc.StartPosition = FormStartPosition.CenterScreen;
            fcc.ShowDialog();
        }

        #endregion 结算单上传
    }
}
