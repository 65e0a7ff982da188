/*
 * Wraps four numbered transactions of an instance-based interface (4006, 4007, 7001, 7002) and
 * prints an inpatient charge bill. Each transaction runs the same sequence: CreateInstace,
 * SetParam with FN and the inputs, RunInstance, then a read of FHZ. On "1", it either reads output
 * parameters or walks a named data set with LocateDataSet, GetRowSize, GetFieldValue and NextRow,
 * and then calls DestroyInstance. Results come back as 1 for success and -1 otherwise, with the
 * data in out parameters. The bill path finds the record number through clsDcl_YB, fills a
 * DataStore's header labels, merges detail rows per item and shows the result in a modal print
 * dialog.
 */
using System;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Data;
using System.Collections;
using System.Text;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        #region "4006"
        /// <summary>
        /// 4006(结算状态查询)
        /// </summary>
        public static long m_lngFun4006(string strID, string strCBH, string strJZJLH, out DataTable dtInfo)
        {
            // lngRes becomes 1 only after FHZ reads "1"; with a handle that is not positive it
            // stays -1 and dtInfo stays an empty table.
            long lngRes = -1;
            IntPtr h = clsYBPublic.CreateInstace();
            dtInfo = new DataTable();
            // The handle is used and destroyed only when its value is positive.
            if (h.ToInt32() > 0)
            {
                clsYBPublic.SetParam(h, "FN", "4006");
                clsYBPublic.SetParam(h, "GMSFHM", strID);
                clsYBPublic.SetParam(h, "GRSXH", strCBH);
                clsYBPublic.SetParam(h, "JZJLH", strJZJLH);
                clsYBPublic.RunInstance(h);
                StringBuilder v = new StringBuilder(1024);
                clsYBPublic.GetParam(h, "FHZ", v, 1024);
                // Any FHZ other than "1" returns -1 without a message and with no columns in
                // dtInfo.
                if (v.ToString() == "1")
                {
                    lngRes = 1;
                    clsYBPublic.LocateDataSet(h, "JSZL");
                    int intCounit = clsYBPublic.GetRowSize(h);
                    // With zero rows the handle is released here and 1 is returned, so success can
                    // come with a DataTable that has no columns.
                    if (intCounit <= 0)
                    {
                        clsYBPublic.DestroyInstance(h);
                        return 1;
                    }
                    StringBuilder sb = new StringBuilder(1024);

                    dtInfo.Columns.Add("就诊登记号");
                    dtInfo.Columns.Add("结算业务号");
                    dtInfo.Columns.Add("结算标志");
                    dtInfo.Columns.Add("起始日期"); //qsrq
                    dtInfo.Columns.Add("终止日期"); //zzrq
                    dtInfo.Columns.Add("结算日期"); //jsrq
                    // Each pass reads the fields of the current row of the JSZL set into the
                    // shared sb buffer, then NextRow moves the cursor on; GetRowSize fixes the
                    // number of passes.
                    for (int row = 0; row < intCounit; row++)
                    {
                        DataRow dr = dtInfo.NewRow();
                        try
                        {
                            clsYBPublic.GetFieldValue(h, "JZJLH", sb, 1024);
                            dr["就诊登记号"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "JSYWH", sb, 1024);
                            dr["结算业务号"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "JSBZ", sb, 1024);
                            dr["结算标志"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "QSRQ", sb, 1024);
                            dr["起始日期"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "ZZRQ", sb, 1024);
                            dr["终止日期"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "JSRQ", sb, 1024);
                            dr["结算日期"] = sb.ToString().Trim();

                            clsYBPublic.NextRow(h);

                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception Ex)
                        {
                            // A read failure shows the message and marks the result -1, but the
                            // loop continues with the remaining passes.
                            MessageBox.Show("读取返回数据集出错:" + Ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                }
                clsYBPublic.DestroyInstance(h);
            }
            return lngRes;
        }
        #endregion

        #region "患者记账"
        /// <summary>
        /// 4004 患者记账
        /// </summary>
        /// <param name="strInvoNo">挂号收据号</param>
        /// <param name="objBihVO">住院患者的病人信息</param>
        public void m_thPrintBillbystrInvoNo(string strInvoNo, jalmeDor.Ipd.ValueObject.clsBihPatient_VO objBihVO)
        {
            clsDcl_YB pobjDcl = new clsDcl_YB();
            DataTable pdt;
            // The first row's jzjlh_vchr is the record number passed to m_thPrintBill; with no
            // rows nothing is printed.
            pobjDcl.m_lngInpPayInfo_Turn(strInvoNo, out pdt);
            if (pdt.Rows.Count > 0)
            {
                m_thPrintBill(pdt.Rows[0]["jzjlh_vchr"].ToString(), objBihVO);
            }
        }

        /// <summary>
        /// 4004 患者记账 by chargeNo
        /// </summary>
        public void m_thPrintBillbyChargeNo(string ChargeNo)
        {
            clsDcl_YB pobjDcl = new clsDcl_YB();
            DataTable pdt;
            // The patient value object is built from the first returned row, and invoiceno_vchr is
            // used as the record number to print.
            pobjDcl.m_lngInpPayInfobyChargeNo(ChargeNo, out pdt);
            if (pdt.Rows.Count > 0)
            {
                string strJZJLH = pdt.Rows[0]["invoiceno_vchr"].ToString();


                jalmeDor.Ipd.ValueObject.clsBihPatient_VO objBihVO = new jalmeDor.Ipd.ValueObject.clsBihPatient_VO();
                // Age text is computed from birth_dat up to now and given the 岁 suffix.
                objBihVO.Age = clsCalculateAge.m_strCalAge(Convert.ToDateTime(pdt.Rows[0]["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss"),
                         DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "岁";
                objBihVO.AreaName = pdt.Rows[0]["deptname_vchr"].ToString();
                objBihVO.Zyh = pdt.Rows[0]["inpatientid_chr"].ToString();
                objBihVO.Name = pdt.Rows[0]["lastname_vchr"].ToString();
                objBihVO.Sex = pdt.Rows[0]["sex_chr"].ToString();
                objBihVO.BedNO = pdt.Rows[0]["bed_no"].ToString();
                objBihVO.InHjalririaDate = pdt.Rows[0]["inpatient_dat"].ToString();
                objBihVO.OutHjalririaDate = pdt.Rows[0]["outpatient_dat"].ToString();
                m_thPrintBill(strJZJLH, objBihVO);
            }
        }



        /// <summary>
        /// Fills the bill header from objBihVO, loads the detail rows for strJZDJH and merges them
        /// per item before showing the print dialog.
        /// </summary>
        public static void m_thPrintBill(string strJZDJH, jalmeDor.Ipd.ValueObject.clsBihPatient_VO objBihVO)
        {
            clsDcl_YB pobjDcl = new clsDcl_YB();
            DataStore pdw = new DataStore();
            pdw.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.charge", "d_bih_yb_chargebill_galrira");
            pdw.DataWindowObject = "d_bih_yb_chargebill_galrira";
            string bedNo = objBihVO.BedNO;
            // An empty BedNO falls back to a lookup by RegisterID.
            if (string.IsNullOrEmpty(objBihVO.BedNO))
            {
                pobjDcl.m_lngGetBedNo(objBihVO.RegisterID, out bedNo);
            }
            // Each ModifyExt sets the text of a header label, with the value placed between single
            // quotes.
            pdw.ModifyExt("t_zyh.text = '" + objBihVO.Zyh + "'");
            pdw.ModifyExt("t_xm.text = '" + objBihVO.Name + "'");
            pdw.ModifyExt("t_sex.text = '" + objBihVO.Sex + "'");
            pdw.ModifyExt("t_age.text = '" + objBihVO.Age + "'");
            pdw.ModifyExt("t_ksmc.text = '" + objBihVO.AreaName + "'");
            pdw.ModifyExt("t_lsbedno.text = '" + bedNo + "'");
            // InHjalririaDate must hold a parseable date, or Convert.ToDateTime throws.
            pdw.ModifyExt("t_rydate.text = '" + Convert.ToDateTime(objBihVO.InHjalririaDate).ToString("yyyy/MM/dd") + "'");

            // An empty discharge date prints today's date instead.
            if(!string.IsNullOrEmpty(objBihVO.OutHjalririaDate))
            {
                pdw.ModifyExt("t_cydate.text = '" + Convert.ToDateTime(objBihVO.OutHjalririaDate).ToString("yyyy/MM/dd")  + "'");
            }
            else
            {
                pdw.ModifyExt("t_cydate.text = '" + DateTime.Now.ToString("yyyy/MM/dd") + "'");
            }
            DataTable pdtDetail = new DataTable();
            pobjDcl.m_lngInpPayDetail(strJZDJH, out pdtDetail);
            if (pdtDetail.Rows.Count > 0)
            {
                // arlDetele holds the indexes of rows already merged into an earlier row, so the
                // check below skips them.
                ArrayList arlDetele = new ArrayList();
                for (int i = 0; i < pdtDetail.Rows.Count; i++)
                {
                    if (arlDetele.IndexOf(i) < 0)
                    {
                        // Row i opens a group keyed by the trimmed yyxmbh, itemname_vchr and ybbl
                        // values; the unit and category printed later also come from row i.
                        string strhis_id = pdtDetail.Rows[i]["yyxmbh"].ToString().Trim();
                        decimal decje = clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["je"].ToString().Trim());
                        string strhis_mc = pdtDetail.Rows[i]["itemname_vchr"].ToString().Trim();
                        decimal decsl = clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["mcyl"]);
                        decimal decqtf = clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["ybzf"]);
                        decimal deczf = clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["zfzf"]);
                        string strbfb = pdtDetail.Rows[i]["ybbl"].ToString().Trim();
                        decimal dectemp=0;
                        // dectemp is xjje times mcyl when the xjje column exists, otherwise 0.
                        if(pdtDetail.Columns.Contains("xjje"))
                        {
                            dectemp = clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["xjje"]) * clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["mcyl"]);
                        }
                        // When xjje × mcyl is nonzero but smaller than je in magnitude, the
                        // difference goes to deczf; for example, je 120, xjje 10 and mcyl 10 give
                        // dectemp 100, so 20 is added to deczf.
                        if (Math.Abs(dectemp) > 0 && Math.Abs(dectemp) < Math.Abs(clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["je"])))
                        {
                            deczf = deczf + clsCommon.ConvertObjToDecimal(pdtDetail.Rows[i]["je"]) - dectemp;
                        }
                        // Later rows with the same key add their mcyl, je, ybzf and zfzf to this
                        // group and are recorded in arlDetele; the xjje adjustment is applied to
                        // each merged row as well.
                        for (int j = i + 1; j < pdtDetail.Rows.Count; j++)
                        {
                            if (pdtDetail.Rows[j]["yyxmbh"].ToString().Trim() == strhis_id
                                && pdtDetail.Rows[j]["itemname_vchr"].ToString().Trim() == strhis_mc
                                && pdtDetail.Rows[j]["ybbl"].ToString().Trim() == strbfb)
                            {
                                decsl = decsl + clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["mcyl"]);
                                decje = decje + clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["je"]);
                                decqtf = decqtf + clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["ybzf"]);
                                deczf = deczf + clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["zfzf"]);
                                arlDetele.Add(j);
                                dectemp = pdtDetail.Columns.Contains("xjje") ? clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["xjje"]) * clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["mcyl"]) : 0;
                                if (Math.Abs(dectemp) > 0 && Math.Abs(dectemp) < Math.Abs(clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["je"])))
                                {
                                    deczf = deczf + clsCommon.ConvertObjToDecimal(pdtDetail.Rows[j]["je"]) - dectemp;
                                }
                            }
                        }
                        // A positive deczf replaces the summed ybzf with decje minus deczf; for
                        // example, je 120 and deczf 30 give 90. With deczf 0 or less, the summed
                        // ybzf is kept.
                        if (deczf > 0)
                        {
                            decqtf = decje - deczf;
                        }
                        // One DataStore row is inserted for each group, not for each detail row.
                        int rowNum = pdw.InsertRow(0);
                        pdw.SetItemString(rowNum, "colxmdm", strhis_id); //项目编号 
                        pdw.SetItemString(rowNum, "colxmmc", strhis_mc); //项目名称 
                        pdw.SetItemString(rowNum, "coldw", pdtDetail.Rows[i]["itemunit_chr"].ToString()); //单位
                        pdw.SetItemDecimal(rowNum, "colsl", decsl); //数量 
                        pdw.SetItemDecimal(rowNum, "colje", decje); //金额
                        pdw.SetItemDecimal(rowNum, "colje_1", decqtf); //全部自费
                        pdw.SetItemDecimal(rowNum, "colje_2", deczf); //全额自负    
                        pdw.SetItemString(rowNum, "colfpfl", pdtDetail.Rows[i]["typename_vchr"].ToString());    //票据分类
                        // ybbl is printed with a percent sign appended, for example 80 becomes
                        // 80%.
                        pdw.SetItemString(rowNum, "colybbl", (pdtDetail.Rows[i]["ybbl"].ToString()) + "%");      //报销比率 
                    }
                }
            }
            // Group totals are computed before the modal dialog opens; the method returns only
            // after the dialog closes.
            pdw.CalculateGroups();
            frmPrintDialog pfrmPrintDialog = new frmPrintDialog(pdw);
            pfrmPrintDialog.ShowDialog();
        }
        #endregion
        #region "4007交易客户端业务汇总"
        /// <summary>
        /// 交易客户端业务汇总(4007)
        /// </summary>
        /// <param name="dtS">开始日期</param>
        /// <param name="dtE">截至日期</param>
        public static long m_lngFun4007(DateTime dtS, DateTime dtE, out DataTable dtInfo)
        {
            // Follows the same sequence and result rules as 4006, reading the JJYWHCX data set.
            long lngRes = -1;
            IntPtr h = clsYBPublic.CreateInstace();
            dtInfo = new DataTable();
            if (h.ToInt32() > 0)
            {
                clsYBPublic.SetParam(h, "FN", "4007");
                // Only the date part is sent, as yyyyMMdd; for example, 2 March 2020 becomes
                // 20200302.
                clsYBPublic.SetParam(h, "KSRQ", dtS.ToString("yyyyMMdd"));
                clsYBPublic.SetParam(h, "JZRQ", dtE.ToString("yyyyMMdd"));
                clsYBPublic.RunInstance(h);
                StringBuilder v = new StringBuilder(1024);
                clsYBPublic.GetParam(h, "FHZ", v, 1024);
                if (v.ToString() == "1")
                {
                    lngRes = 1;
                    clsYBPublic.LocateDataSet(h, "JJYWHCX");
                    int intCounit = clsYBPublic.GetRowSize(h);
                    // Zero rows release the handle and return 1 with a column-less table.
                    if (intCounit <= 0)
                    {
                        clsYBPublic.DestroyInstance(h);
                        return 1;
                    }
                    StringBuilder sb = new StringBuilder(1024);
                    dtInfo.Columns.Add("交接业务号"); //JJYWH 
                    dtInfo.Columns.Add("汇总日期");//HZRQ 
                    dtInfo.Columns.Add("交接业务类"); //JJYWlb 
                    dtInfo.Columns.Add("起始日期"); //qsrq
                    dtInfo.Columns.Add("终止日期");//ZzRQ
                    // The field names read here mix upper and lower case (JJYWlb, qsrq, ZzRQ) and
                    // are passed to GetFieldValue exactly as written.
                    for (int row = 0; row < intCounit; row++)
                    {
                        DataRow dr = dtInfo.NewRow();
                        try
                        {
                            clsYBPublic.GetFieldValue(h, "JJYWH", sb, 1024);
                            dr["交接业务号"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "HZRQ", sb, 1024);
                            dr["汇总日期"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "JJYWlb", sb, 1024);
                            dr["交接业务类"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "qsrq", sb, 1024);
                            dr["起始日期"] = sb.ToString().Trim();

                            clsYBPublic.GetFieldValue(h, "ZzRQ", sb, 1024);
                            dr["终止日期"] = sb.ToString().Trim();

                            clsYBPublic.NextRow(h);

                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception Ex)
                        {
                            // A failed row read sets -1 but the loop still runs the remaining
                            // passes.
                            MessageBox.Show("读取返回数据集出错:" + Ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                }
                clsYBPublic.DestroyInstance(h);
            }
            return lngRes;
        }
        #endregion

        #region "住院诊断上传(7001)-略"
        /// <summary>
        /// Sends the 7001 parameters and, on success, returns XGHFZ through the out parameter;
        /// XGHFZ is empty on any failure.
        /// </summary>
        public static long m_lngFun7001(string JZJLH, string XGHCYZD, string XGHICDBM, string XGHZLFF, string JBR, out string XGHFZ)
        {
            long lngRes = -1;
            XGHFZ = string.Empty;
            IntPtr h = CreateInstace();
            if (h.ToInt32() > 0)
            {
                SetParam(h, "FN", "7001");
                SetParam(h, "JZJLH", JZJLH);
                SetParam(h, "XGHCYZD", XGHCYZD);
                SetParam(h, "XGHICDBM", XGHICDBM);
                SetParam(h, "XGHZLFF", XGHZLFF);
                // The hjalriria code comes from the DGCSMZYB-YYBHMZ config entry, not from the
                // caller.
                SetParam(h, "YYBH", clsYBPublic.toGetYbConfig("DGCSMZYB-YYBHMZ"));
                SetParam(h, "JBR", JBR);
                clsYBPublic.RunInstance(h);
                StringBuilder v = new StringBuilder(1024);
                clsYBPublic.GetParam(h, "FHZ", v, 1024);
                // On failure MSG is read into the same buffer and shown to the user.
                if (v.ToString() == "1")
                {
                    lngRes = 1;
                    clsYBPublic.GetParam(h, "XGHFZ", v, 1024);
                    XGHFZ = v.ToString();
                }
                else
                {
                    clsYBPublic.GetParam(h, "MSG", v, 1024);
                    MessageBox.Show("错误信息:" + v.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // DestroyInstance is called after the block, whatever the handle value.
            DestroyInstance(h);
            return lngRes;
        }
        #endregion

        #region "日结"
        /// <summary>
        /// Sends the date range, hjalriria code and JBR under 7002; on success HZYWH is returned
        /// through the out parameter, otherwise it stays empty.
        /// </summary>
        public static long m_lngFun7002(string KSRQ, string ZZRQ, string JBR, out string HZYWH)
        {
            long lngRes = -1;
            HZYWH = string.Empty;
            IntPtr h = CreateInstace();
            if (h.ToInt32() > 0)
            {
                SetParam(h, "FN", "7002");
                // KSRQ and ZZRQ are passed as given, with no formatting, unlike 4007.
                SetParam(h, "KSRQ", KSRQ);
                SetParam(h, "ZZRQ", ZZRQ);
                // Uses the same hjalriria code config entry as 7001.
                SetParam(h, "YYBH", clsYBPublic.toGetYbConfig("DGCSMZYB-YYBHMZ"));
                SetParam(h, "JBR", JBR);
                clsYBPublic.RunInstance(h);
                StringBuilder v = new StringBuilder(1024);
                clsYBPublic.GetParam(h, "FHZ", v, 1024);
                // Success requires FHZ to be exactly "1"; otherwise MSG is shown and -1 returned.
                if (v.ToString() == "1")
                {
                    lngRes = 1;
                    clsYBPublic.GetParam(h, "HZYWH", v, 1024);
                    HZYWH = v.ToString();
                }
                else
                {
                    clsYBPublic.GetParam(h, "MSG", v, 1024);
                    MessageBox.Show("错误信息:" + v.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // The handle is destroyed here for both outcomes.
            DestroyInstance(h);
            return lngRes;
        }
        #endregion
    }
}
