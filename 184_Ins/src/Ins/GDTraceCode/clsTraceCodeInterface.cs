/*
 * Static entry points that other forms call to enter, view and store drug trace codes and to open
 * the trace-code menu forms. The dispensing path merges the caller's rows per prescription and
 * drug, loads stored codes through clsDcl_Common behind a wait dialog, and opens
 * frmDrugTraceCodeInput on the rewritten table. The in/out storage path loads one stored code
 * list, shows frmDrugTraceCodeInput_single, and on OK saves the codes that pass filtering. The
 * storage-bill helpers each run one clsDcl_Common call behind a wait dialog, and each menu opener
 * shows one form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility.WaitForm;
using System.Windows.Forms;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 追溯码外围调用接口
    /// </summary>
    public class clsTraceCodeInterface
    {
        #region 药品追溯码录入的调用接口 ----------------------

        #region frmPharmacyDispensing 药房发药窗体
        /// <summary>
        /// 追溯码录入窗体调用接口-无后处理
        /// </summary>
        /// <param name="p_dtSource">窗体传入的数据源</param>
        /// <param name="p_isRefund">是否退药调用</param>
        public static void OpenTraceCodeInput(DataTable p_dtSource, bool p_isRefund)
        {
            // Passes an empty later remark through to the full version.
            OpenTraceCodeInputWithLaterRemark(p_dtSource, p_isRefund, "");
        }


        /// <summary>
        /// Does nothing unless hjalriria setting 9701 is "1". Otherwise it rewrites p_dtSource in
        /// place: one row per prescription and drug, with any stored codes filled in. Then it shows
        /// the entry form modally.
        /// </summary>
        public static void OpenTraceCodeInputWithLaterRemark(DataTable p_dtSource, bool p_isRefund, string p_strLaterRemark)
        {
            //是否启用省追溯码
            bool isYB = (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1");
            // The setting is read for the current hjalriria ID. Any value other than "1" returns
            // before p_dtSource is touched.
            if (!isYB)
                return;

            //将同一处方的相同药品数量合并，以便核对
            DataTable dtSource_Unique = p_dtSource.Rows.Count == 0 ? p_dtSource.Clone() : p_dtSource.AsEnumerable().GroupBy(row => new
                {
                    MedID = row.Field<string>("MedID"),
                    outpatrecipeid_chr = row.Field<string>("outpatrecipeid_chr")
                })
                .Select(group =>
                {
                    // NewRow on p_dtSource gives the merged row the caller's schema. Columns not
                    // set here stay empty. For example, two rows with the same prescription and
                    // MedID and Amount 2 and 3 become one row with Amount 5, taking the name,
                    // spec, unit and YBCode from the first.
                    DataRow row = p_dtSource.NewRow();
                    row["MedID"] = group.Key.MedID;
                    row["PatName"] = group.First().Field<string>("PatName");
                    row["outpatrecipeid_chr"] = group.Key.outpatrecipeid_chr;
                    row["DrugName"] = group.First().Field<string>("DrugName");
                    row["Spec"] = group.First().Field<string>("Spec");
                    row["Unit"] = group.First().Field<string>("Unit");
                    row["YBCode"] = group.First().Field<string>("YBCode");
                    row["Amount"] = group.Sum(r => Convert.ToDecimal(r["Amount"]));//数量之和
                    return row;
                }).CopyToDataTable();
            // Clearing and re-importing changes the caller's own table. An empty input is cloned,
            // so it stays empty.
            p_dtSource.Clear();//清除原数据
            foreach (DataRow dr in dtSource_Unique.Rows)
            {
                p_dtSource.ImportRow(dr);
            }


            #region 首次扫码功能

            //若没有TraceCode7【首次扫码前7位】字段，追加一个
            if (!p_dtSource.Columns.Contains("TraceCode7")) p_dtSource.Columns.Add("TraceCode7");
            //若没有TraceCode【扫码明细列表】字段，追加一个
            if (!p_dtSource.Columns.Contains("TraceCode")) p_dtSource.Columns.Add("TraceCode");

            //一次性查询追溯码数据（一个处方一张，或者一次发药一张）
            DataTable dtTraceCode = null;
            // The callback fills dtTraceCode with codes for every prescription in the table. The
            // loop below reads that result.
            WaittingUI.WaittingForWork("正在初始化，请稍侯...", (o) =>
            {
                List<string> lstOutpatrecipeid = ((from m in p_dtSource.AsEnumerable()
                                                   select m.Field<string>("outpatrecipeid_chr")).ToList());

                new clsDcl_Common().m_lngGetSaleTraceCode(lstOutpatrecipeid, p_isRefund, out dtTraceCode);
            });


            foreach (DataRow drSource in p_dtSource.Rows)
            {
                string outpatrecipeid_chr = drSource["outpatrecipeid_chr"].ToString();
                string MedID = drSource["MedID"].ToString();

                //查前7位
                List<string> lstTraceCode_head = (from m in dtTraceCode.AsEnumerable()
                                                  where m.Field<string>("MEDICINEID_CHR") == MedID
                                                  select m.Field<string>("SOURCECODE_VCHR")).ToList();

                // The head lookup matches on MedID alone, so a code stored under any prescription
                // for the same drug can supply the first seven characters.
                if (lstTraceCode_head.Count == 0)//若没有前7位，则不处理
                    continue;
                // Takes the first seven characters of the first matching code.
                drSource["TraceCode7"] = lstTraceCode_head[0].Substring(0, 7);


                //继续查此处方的完整追溯码
                List<string> lstTraceCode = (from m in dtTraceCode.AsEnumerable()
                                             where m.Field<string>("OUTPATRECIPEID_CHR") == outpatrecipeid_chr
                                             && m.Field<string>("MEDICINEID_CHR") == MedID
                                             select m.Field<string>("SOURCECODE_VCHR")).ToList();

                if (lstTraceCode.Count == 0)//若没有，则不处理
                    continue;

                // A drug's codes on this prescription are shown one per line, joined with CRLF.
                drSource["TraceCode"] = string.Join("\r\n", lstTraceCode);//录入完整追溯码
            }

            #endregion

            //若非退药、且无已有追溯码的，则支持修改
            bool isEditable = true;
            // Editing is allowed only when this is not a refund and no stored codes at all came
            // back for these prescriptions.
            if (p_isRefund) isEditable = false;
            if (dtTraceCode != null && dtTraceCode.Rows.Count > 0)
                isEditable = false;


            frmDrugTraceCodeInput frm = new frmDrugTraceCodeInput(p_dtSource, p_isRefund, p_strLaterRemark, isEditable);
            frm.ShowDialog();
        }
        #endregion

        #region frmCHarmUserPrescribe、【草药-作废窗体集成】
        /// <summary>
        /// strOPType is both the storage operation code passed to the service and the key for the
        /// title suffix. isViewMode locks the form for viewing only.
        /// </summary>
        public static void OpenTraceCodeInput_InOutStorage(string strOPType, string strDTSeriesid, string strMedID, string strMedName
            , string strMedSpec, string strAmount, string strUnit
            , bool isViewMode, bool isInToOut)
        {
            clsDcl_Common objSvc = new clsDcl_Common();

            DataTable dtTraceCode = null;
            WaittingUI.WaittingForWork("正在初始化，请稍侯...", (o) =>
            {
                objSvc.m_lngGetInOutStorageTraceCode(strMedID, strOPType, strDTSeriesid, out dtTraceCode);
            });

            frmDrugTraceCodeInput_single frm = new frmDrugTraceCodeInput_single();
            // The window title gets the operation name, e.g. "101" adds " - [调拨入库]".
            frm.Text = frm.Text + " - [" + m_strGetInOutTypeName(strOPType) + "]";
            frm.labMedName.Text = strMedName;
            frm.labSpec.Text = strMedSpec;
            frm.labAmount.Text = strAmount;
            frm.labUnit.Text = strUnit;
            // View mode disables OK and the toolbar and makes the text read-only, so nothing can
            // be saved from this window.
            if (isViewMode)
            {
                frm.btnOK.Enabled = false;
                frm.toolStrip1.Enabled = false;
                frm.txtInput.ReadOnly = true;
            }
            // Only the first row is used. Its comma-separated codes are shown one per line.
            if (dtTraceCode != null && dtTraceCode.Rows.Count > 0)
            {
                string sourcecodes_clob = dtTraceCode.Rows[0]["sourcecodes_clob"].ToString();
                frm.txtInput.Text = sourcecodes_clob.Replace(",", "\r\n");
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Splits on LF with an optional CR before it, so both line-ending styles work.
                string[] codeArray = Regex.Split(frm.txtInput.Text.Trim(), @"\r?\n");
                List<string> lstCode = new List<string>();
                foreach (string code in codeArray)
                {
                    if (string.IsNullOrEmpty(code))
                        continue;
                    if (lstCode.Contains(code))
                        continue;
                    // Empty lines, repeats and anything that is not exactly 20 digits are dropped
                    // without a message. For example, "12345" or a 21-digit code is skipped.
                    if (!Regex.IsMatch(code, @"^\d{20}$"))
                        continue;

                    lstCode.Add(code);
                }

                // Runs even when every line was filtered out, passing an empty list.
                WaittingUI.WaittingForWork("正在保存，请稍侯...", (o) =>
                {
                    long res = objSvc.m_lngInsertInOutStorageTraceCode(strMedID, strOPType, strDTSeriesid, lstCode);
                });
            }
        }
        /// <summary>
        /// Maps operation codes 101 to 108 to display names. Any other code is shown as it is.
        /// </summary>
        private static string m_strGetInOutTypeName(string p_strType)
        {
            switch (p_strType)
            {
                case "101":
                    return "调拨入库";
                case "102":
                    return "调拨出库";
                case "103":
                    return "盘盈入库";
                case "104":
                    return "盘亏出库";
                case "105":
                    return "报损/销毁出库";
                case "106":
                    return "其他入库";
                case "107":
                    return "其他出库";
                case "108":
                    return "初始化入库";
                default:
                    return p_strType;
            }
        }
        #endregion

        #region frmDrugStorageCreate、【药库集成】
        /// <summary>
        /// 药品追溯码录入窗体调用接口-根据入库单生成出库的追溯码数据
        /// </summary>
        public static void InsertOutTraceCodeByInStorage(string p_strInStorageBillID)
        {
            // Runs one service call that builds out-storage trace-code data from the given
            // in-storage bill.
            WaittingUI.WaittingForWork("正在处理追溯码相关，请稍侯...", (o) =>
            {
                clsDcl_Common objSvc = new clsDcl_Common();
                long res = objSvc.m_lngInsertOutTraceCodeByInStorage(p_strInStorageBillID);
            });
        }

        /// <summary>
        /// 更新追溯码表out相关的数据【保存得到出库单号后执行】
        /// </summary>
        public static void UpdateOutSeriesidWhenSave(string p_strOutStorageBillID)
        {
            WaittingUI.WaittingForWork("正在处理追溯码相关，请稍侯...", (o) =>
            {
                clsDcl_Common objSvc = new clsDcl_Common();
                long res = objSvc.m_lngUpdateOutSeriesidWhenSave(p_strOutStorageBillID);
            });
        }

        #endregion

        #endregion ----------------------

        #region 追溯码菜单集调用接口 ----------------------
        /// <summary>
        /// 上传信息采集
        /// </summary>
        /// <param name="YBType"></param>
        public static void Open3505(string YBType)
        {
            // Opens as a maximized MDI child of the main window without blocking. OpenUpload and
            // Open3513 follow the same pattern.
            frmZSM3505 frm = new frmZSM3505(YBType);
            frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        /// <summary>
        /// 追溯码数据上传
        /// </summary>
        /// <param name="YBType"></param>
        public static void OpenUpload(string YBType)
        {
            frmUploadManage frm = new frmUploadManage(YBType);
            frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        /// <summary>
        /// 药品信息下载
        /// </summary>
        /// <param name="YBType"></param>
        public static void Open3513(string YBType)
        {
            frmZSM3513 frm = new frmZSM3513(YBType);
            frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        /// <summary>
        /// 追溯码数据浏览
        /// </summary>
        /// <param name="YBType"></param>
        public static void OpenCJ003(string YBType)
        {
            // Unlike the other menu openers, this form is shown on its own, without an MDI parent
            // or maximized state.
            frmZSMCJ003 frm = new frmZSMCJ003(YBType);
            frm.Show();
        }

        #endregion ----------------------
    }
}
