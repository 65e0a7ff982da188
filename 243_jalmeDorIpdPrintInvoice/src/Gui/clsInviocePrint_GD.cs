/*
 * Builds the text for inpatient prepayment receipts, settlement invoices and electronic invoice
 * details, then prints or previews it through clsInviocePrint's DataWindow routines or sends it to
 * an electronic invoice service. The prepayment, preview, print and content methods first check
 * the OBDATIX derived version and, when it is set, hand the whole job to clsInviocePrint_Obdatix.
 * Otherwise they load rows through clsDcl_InviocePrint and turn them into an ArrayList of
 * DataWindow modify strings of the form "control.text = 'value'". Which controls are filled and
 * how they are formatted depends on the hjalriria enum, fixed hjalriria ids and numbered system
 * settings and parameters. m_mthPreviewInvoiceBill and m_mthPrintInvoiceBill both call
 * m_mthGetInvoiceContent and pass on its single list. The print paths save and restore the shared
 * clsBIHPublic.XMLFile around the printer lookup, and the electronic layouts write QR bitmaps to
 * fixed files under the startup folder.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing.Imaging;

using Sybase.DataWindow;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Barcode;

namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    /// <summary>
    /// 住院票据打印类
    /// </summary>
    public class clsInviocePrint_GD
    {
        /// <summary>
        /// Every member of the class is static, so an instance carries no state and this
        /// constructor does nothing; callers use the static methods directly.
        /// </summary>
        public clsInviocePrint_GD()
        {

        }

        #region 公开方法

        /// <summary>
        /// 预交金收据打印,在key值为：PrintPrepayBill
        /// </summary>
        /// <param name="PrePayID"></param>
        /// <param name="RepNo"></param>
        public static void m_mthPrintPrepayBill(string PrePayID, string RepNo)
        {
            // The OBDATIX derived version prints through its own class and skips everything below.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
            {
                clsInviocePrint_Obdatix.m_mthPrintPrepayBill(PrePayID, RepNo);
                return;
            }
            // Prints a prepayment receipt for one prepayment record. The receipt is produced only
            // when the lookup returns a positive result and exactly one row; with no row, several
            // rows or a failed lookup, the method returns without printing or showing anything.
            clsDcl_InviocePrint objDcl = new clsDcl_InviocePrint();
            DataTable PrePayTable;
            //打印预收金
            if (objDcl.m_lngGetPrepayByPrePayID(PrePayID, out PrePayTable) > 0 && PrePayTable.Rows.Count == 1)
            {
                DataRow dr = PrePayTable.Rows[0];
                // An invoicetype_int of "1" sends the record to the electronic invoice service
                // instead of the paper DataWindow; any other value, including an empty column,
                // falls through to the paper receipt built below.
                if (dr["invoicetype_int"].ToString() == "1")
                {
                    //电子票据打印
                    var invSvr = new Valrilor.ElectronicInvoice.ElectronicInvoiceProvider();

                    // The service request is keyed by three columns of the same row: batch code,
                    // invoice number and random code. Each is taken through ToString, so a DBNull
                    // column becomes an empty string.
                    var request = new Valrilor.ElectronicInvoice.ValueObject.PrintElectBill
                    {
                        billBatchCode = dr["invoicebatchcode_chr"].ToString(),
                        billNo = dr["prepayinv_vchr"].ToString(),
                        random = dr["random_chr"].ToString()
                    };

                    var rst = invSvr.AutoExecute(request);
                    // A null result and an unsuccessful one both end in a message box, null with a
                    // fixed text and a failure with the service's error message; success shows
                    // nothing. Either way the method returns right after, so no paper receipt is
                    // printed for electronic records.
                    if (rst == null || !rst.Successed)
                    {
                        MessageBox.Show(rst == null ? "打印失败" : rst.ErrorMessage, "打印预交金电子凭证");
                    }
                    return;
                }

                // Collects DataWindow modify strings for the paper receipt. The list is passed
                // unchanged to clsInviocePrint.BillPrint or BillPrint_JS at the end, and each
                // value is placed inside single quotes as it comes from the row.
                ArrayList Prepay = new ArrayList();
                Prepay.Add("inpatient_id.text = '" + dr["inpatientid_chr"].ToString() + "'");
                Prepay.Add("dept_in.text = '" + dr["areaname_vchr"].ToString() + "'");
                Prepay.Add("name.text = '" + dr["patientname_chr"].ToString() + "'");
                // t_6 receives the hjalriria name; at ZSZLYFYY a second t_6 entry with a fixed
                // name is added further down, after this one.
                Prepay.Add("t_6.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                // Maps the payment method code cuycate_int to its printed name. Codes 1 to 7 have
                // their own names; any other value, including an empty column, prints the same
                // name as code 1.
                string pay_way = dr["cuycate_int"].ToString();
                if (pay_way == "1")
                {
                    pay_way = "现金";
                }
                else if (pay_way == "2")
                {
                    pay_way = "支票";
                }
                else if (pay_way == "3")
                {
                    pay_way = "银行卡";
                }
                else if (pay_way == "4")
                {
                    pay_way = "汇款";
                }
                else if (pay_way == "5")
                {
                    pay_way = "其他";
                }
                else if (pay_way == "6")
                {
                    pay_way = "支付宝";
                }
                else if (pay_way == "7")
                {
                    pay_way = "微信";
                }
                else
                {
                    pay_way = "现金";
                }
                Prepay.Add("pay_way.text = '" + pay_way + "'");

                // The operator's name is printed at ZSZLYFYY, at hjalriria ids 0000912 and 0000925,
                // when parameter 1000 is '025', or when setting 1330 is '1'. Every other site gets
                // the employee number.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZSZLYFYY ||
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                {
                    Prepay.Add("operator_no.text = '" + dr["oprationname"].ToString() + "'");
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZSZLYFYY ||
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000925")
                {
                    Prepay.Add("operator_no.text = '" + dr["oprationname"].ToString() + "'");
                }
                else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "025")
                {
                    Prepay.Add("operator_no.text = '" + dr["oprationname"].ToString() + "'");
                }
                else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1330", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    Prepay.Add("operator_no.text = '" + dr["oprationname"].ToString() + "'");
                }
                else
                {
                    Prepay.Add("operator_no.text = '" + dr["empno_chr"].ToString() + "'");
                }
                // Both amount fields show money_dec exactly as its string form comes from the row,
                // without reformatting to two decimals.
                Prepay.Add("amount.text = '" + dr["money_dec"].ToString() + "'");
                Prepay.Add("amount1.text = '" + dr["money_dec"].ToString() + "'");
                // The amount becomes whole fen (1/100 yuan), cutting off anything finer: money_dec
                // 1234.56 gives 123456. It is parsed directly as decimal, so no digits are lost
                // on the way.
                long temp = decimal.ToInt64(decimal.Truncate(Decimal.Multiply(System.Convert.ToDecimal(dr["money_dec"].ToString()), new decimal(100))));
                // strTemp holds the amount in fen as plain digits, one digit per box on the form.
                string strTemp = temp.ToString();
                int length = strTemp.Length;
                // Fills the digit boxes from the least significant end, so youn_0 gets the last
                // digit. For 123456 (1234.56 yuan) youn_0 is '6' and youn_5 is '1', and the box
                // after the highest digit, here youn_6, receives the ￥ sign. A longer amount uses
                // more youn_ boxes.
                for (int j = 0; j < length; j++)
                {
                    string value = "youn_" + j.ToString() + ".text = '";
                    Prepay.Add(value + strTemp.Substring(length - j - 1, 1) + "'");
                }
                string value1 = "youn_" + length.ToString() + ".text = '";
                Prepay.Add(value1 + "￥'");
                // Splits the fen amount into fixed positions by integer division and remainder,
                // each digit passed through clsCommon.NumberToChineseNumber. For 123456, text_shi
                // and text_wan get 0, text_qian 1, text_bai 2, text_shi1 3, text_yuan 4, text_jiao
                // 5 and text_fen 6. From 10,000,000 fen up, the whole quotient goes into text_shi.
                Prepay.Add("text_shi.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10000000)).ToString() + "'");
                temp = temp % 10000000;
                Prepay.Add("text_wan.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1000000)).ToString() + "'");
                temp = temp % 1000000;
                Prepay.Add("text_qian.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 100000)).ToString() + "'");
                temp = temp % 100000;
                Prepay.Add("text_bai.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10000)).ToString() + "'");
                temp = temp % 10000;
                Prepay.Add("text_shi1.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1000)).ToString() + "'");
                temp = temp % 1000;
                Prepay.Add("text_yuan.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 100)).ToString() + "'");
                temp = temp % 100;
                Prepay.Add("text_jiao.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10)).ToString() + "'");
                temp = temp % 10;
                Prepay.Add("text_fen.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1)).ToString() + "'");
                // charge_type shows the pay type name from the row.
                Prepay.Add("charge_type.text = '" + dr["paytypename_vchr"].ToString() + "'");
                // paytype_int selects the transaction label: 1 gives 交款, 2 退款 and 3 恢复; every
                // other value, including an empty column, prints 冲单.
                string PrePayType = dr["paytype_int"].ToString();
                if (PrePayType == "1")
                {
                    Prepay.Add("transact_type.text = '交款'");
                }
                else if (PrePayType == "2")
                {
                    Prepay.Add("transact_type.text = '退款'");
                }
                else if (PrePayType == "3")
                {
                    Prepay.Add("transact_type.text = '恢复'");
                }
                else
                {
                    Prepay.Add("transact_type.text = '冲单'");

                }
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZSZLYFYY)
                {
                    // A non-empty RepNo marks a reprint. t_no shows RepNo, and the visible
                    // t_repeatno shows the receipt's own prepayinv_vchr in parentheses. Without
                    // RepNo, t_no shows prepayinv_vchr and t_repeatno is hidden.
                    if (!string.IsNullOrEmpty(RepNo))
                    {
                        Prepay.Add("t_no.text = '" + RepNo + "'");
                        Prepay.Add("t_repeatno.visible = '1'");
                        Prepay.Add("t_repeatno.text = '(" + dr["prepayinv_vchr"].ToString() + ")'");
                    }
                    else
                    {
                        Prepay.Add("t_no.text = '" + dr["prepayinv_vchr"].ToString() + "'");
                        Prepay.Add("t_repeatno.visible = '0'");
                    }
                    // ZSZLYFYY also prints the payer name and the stored print count, so a
                    // printnumber_int of 2 gives 第2次打印.
                    Prepay.Add("t_payname.text='" + dr["paymentname_chr"].ToString() + "'");
                    //打印次数
                    Prepay.Add("t_printnumber.text='第" + dr["printnumber_int"].ToString() + "次打印'");
                    Prepay.Add("t_6.text= '示例医疗中心'");
                }
                else
                {

                    // Every other site prints only the receipt number in t_no; RepNo is not used
                    // on this branch.
                    Prepay.Add("t_no.text = '" + dr["prepayinv_vchr"].ToString() + "'");
                }

                // Setting 9715 equal to "1" sets compute_1's expression to the row's create_dat as
                // a yyyy-MM-dd literal. create_dat is parsed with DateTime.Parse under the current
                // culture, so an empty or unparsable value throws here.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9715", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    Prepay.Add("compute_1.expression = '" + DateTime.Parse(dr["create_dat"].ToString()).ToString("yyyy-MM-dd") + "'");
                }

                // clsBIHPublic.XMLFile is shared static state. It is saved before the printer name
                // is read and put back once printing returns, so the caller sees the value it had
                // before the call.
                string fileBackUp = clsBIHPublic.XMLFile;
                // The printer name comes from the HISPreCharge section, key HISPreInvoicePrinter,
                // with "AnyOne" passed as the third argument.
                string print = clsBIHPublic.m_strReadXML("HISPreCharge", "HISPreInvoicePrinter", "AnyOne");
                int preprint_type = 1;
                // int.TryParse writes 0 to preprint_type when setting 1113 does not parse, so the
                // initial 1 does not survive a failed parse. Only an exact 2 selects
                // d_bih_prebill_js through BillPrint_JS; every other value prints d_bih_prebill.
                int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1113", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out preprint_type);
                if (preprint_type == 2)
                {
                    clsInviocePrint.BillPrint_JS(print, "d_bih_prebill_js", Prepay, false, false);
                }
                else
                {
                    clsInviocePrint.BillPrint(print, "d_bih_prebill", Prepay, false, false);
                }
                clsBIHPublic.XMLFile = fileBackUp;
            }
        }

        //门诊电子凭证。
        public static void m_mthPrintPrepayEBill(string PrePayID, string RepNo)
        {
            // Prints the electronic prepayment voucher on paper through d_op_pre_efapiao. Unlike
            // m_mthPrintPrepayBill it has no OBDATIX check, accepts any positive row count and
            // uses only the first row; with no row it does nothing.
            clsDcl_InviocePrint objDcl = new clsDcl_InviocePrint();
            DataTable PrePayTable;
            if (objDcl.m_lngGetPrepayByPrePayID(PrePayID, out PrePayTable) > 0 && PrePayTable.Rows.Count > 0)
            {
                // Parameter 8091 supplies the title; a blank value falls back to the hjalriria name
                // followed by 收费凭据.
                var title = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8091", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                DataRow dr = PrePayTable.Rows[0];
                ArrayList prepay = new ArrayList();
                // Fields come from the same prepayment row as the paper receipt, but use the t_
                // control names of the electronic layout.
                prepay.Add("t_inpatientno.text = '" + dr["inpatientid_chr"].ToString() + "'");
                prepay.Add("t_name.text = '" + dr["patientname_chr"].ToString() + "'");
                prepay.Add("t_dept.text = '" + dr["areaname_vchr"].ToString() + "'");
                //医院名称
                if (!string.IsNullOrWhiteSpace(title))
                {
                    prepay.Add("t_text.text='" + title + "'");
                }
                else
                {
                    prepay.Add("t_text.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "收费凭据'");
                }
                prepay.Add("t_patientpaytype.text='" + dr["paytypename_vchr"].ToString() + "'");
                prepay.Add("t_indate.text=''");
                // This is the same payment method mapping as in m_mthPrintPrepayBill: codes 1 to 7
                // are named and anything else prints as code 1's name. Change the two copies
                // together to keep both receipts consistent.
                string pay_way = dr["cuycate_int"].ToString();
                if (pay_way == "1")
                {
                    pay_way = "现金";
                }
                else if (pay_way == "2")
                {
                    pay_way = "支票";
                }
                else if (pay_way == "3")
                {
                    pay_way = "银行卡";
                }
                else if (pay_way == "4")
                {
                    pay_way = "汇款";
                }
                else if (pay_way == "5")
                {
                    pay_way = "其他";
                }
                else if (pay_way == "6")
                {
                    pay_way = "支付宝";
                }
                else if (pay_way == "7")
                {
                    pay_way = "微信";
                }
                else
                {
                    pay_way = "现金";
                }
                prepay.Add("t_chargetype.text='" + pay_way + "'");
                // The whole prepayment is printed as both total fee and self-paid sum, and the
                // account sum is a fixed 0.
                prepay.Add("t_totalfee.text='" + dr["money_dec"].ToString() + "'");
                prepay.Add("t_sbsum.text='" + dr["money_dec"].ToString() + "'");
                prepay.Add("t_accsum.text='0'");
                prepay.Add("t_invoicenumber.text = '" + dr["prepayinv_vchr"].ToString() + "'");
                // string.Format turns a DBNull column into an empty string, so a record without
                // batch code, random code or creation time prints blanks instead of failing.
                // createtime_dat is formatted with the current culture's default format.
                prepay.Add(string.Format("t_fapiaocode.text = '{0}'", dr["invoicebatchcode_chr"]));
                prepay.Add(string.Format("t_random.text = '{0}'", dr["random_chr"]));
                prepay.Add(string.Format("t_fapiaotime.text = '{0}'", dr["createtime_dat"]));

                // Each picture is written to a fixed file name under jalmeDorTemp, so every print
                // overwrites the previous file. Any failure, such as a missing folder, is
                // swallowed, and that picture field is simply not set.
                try //患者二维码。
                {
                    // Path.Combine receives a single already joined string, so the path is just
                    // the startup folder followed by the fixed suffix; the jalmeDorTemp folder is
                    // not created here.
                    string path1 = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\patient.bmp");
                    // The bitmap is disposed after saving. Only the file on disk reaches the
                    // DataWindow, through the p_patient.filename entry.
                    Bitmap image2 = new clsQRcode(85, 85, dr["inpatientid_chr"].ToString()).CreatQRcodeBitmap();
                    image2.Save(path1, ImageFormat.Bmp);
                    image2.Dispose();
                    prepay.Add(@"p_patient.filename='" + path1 + @"'");
                }
                catch
                {
                }

                try  ////二维码1，增加对null的判断。
                {
                    // The first URL QR code is drawn only when url_chr is not DBNull. A null URL
                    // leaves p_qrurl1 unset, as does any failure inside the try.
                    if (!dr.IsNull("url_chr"))
                    {
                        string path2 = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\fapiao1.bmp");
                        Bitmap image2 = new clsQRcode(90, 90, dr["url_chr"].ToString()).CreatQRcodeBitmap();
                        image2.Save(path2, ImageFormat.Bmp);
                        image2.Dispose();
                        prepay.Add(@"p_qrurl1.filename='" + path2 + @"'");
                    }
                }
                catch
                {
                }
                try  ////二维码2，增加对null的判断。
                {
                    // The second URL gets the same handling, written to fapiao2.bmp and linked to
                    // p_qrurl2.
                    if (!dr.IsNull("url2_chr"))
                    {
                        string path22 = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\fapiao2.bmp");
                        Bitmap image2 = new clsQRcode(90, 90, dr["url2_chr"].ToString()).CreatQRcodeBitmap();
                        image2.Save(path22, ImageFormat.Bmp);
                        image2.Dispose();
                        prepay.Add(@"p_qrurl2.filename='" + path22 + @"'");
                    }
                }
                catch
                {
                }

                // qrcode_pic holds a stored image as bytes. If the column holds something other
                // than a byte array, the as cast yields null and the MemoryStream constructor
                // throws; the catch swallows that and p_fapiao stays unset.
                if (!dr.IsNull("qrcode_pic"))  //在线发票明细打印。
                {
                    try
                    {
                        string path = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\fapiao.bmp");
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(dr["qrcode_pic"] as Byte[]))
                        {
                            // The stored image is decoded from the stream and written out again as
                            // BMP, whatever format the bytes were in, so on success the DataWindow
                            // gets a .bmp file.
                            Bitmap image = new Bitmap(ms);
                            image.Save(path, ImageFormat.Bmp);
                            image.Dispose();
                        }
                        prepay.Add(@"p_fapiao.filename='" + path + @"'");
                    }
                    catch
                    {
                    }
                }
                // This uses the same save and restore of clsBIHPublic.XMLFile, and the same
                // printer key, as the paper prepayment receipt.
                string fileBackUp = clsBIHPublic.XMLFile;
                string print = clsBIHPublic.m_strReadXML("HISPreCharge", "HISPreInvoicePrinter", "AnyOne");
                clsInviocePrint.BillPrint(print, "d_op_pre_efapiao", prepay, false, false);
                clsBIHPublic.XMLFile = fileBackUp;
            }
        }

        /// <summary>
        /// 预览结算票据
        /// </summary>
        public static void m_mthPreviewInvoiceBill(string ChargeNo, string RepNo, DataWindowControl DWC, string HjalririaName, out string strbillno, out string mOperDate)
        {
            // The out values start empty and stay empty on the OBDATIX path, and whenever parameter
            // 9901 holds no '1'.
            strbillno = string.Empty;
            mOperDate = string.Empty;
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
            {
                clsInviocePrint_Obdatix.m_mthPreviewInvoiceBill(ChargeNo, RepNo, DWC, HjalririaName);
                return;
            }
            ArrayList[] TextValueArr;
            // m_mthGetInvoiceContent fills the out values and a single text list; only
            // TextValueArr[0] is used for the preview.
            m_mthGetInvoiceContent(ChargeNo, RepNo, HjalririaName, out TextValueArr, out strbillno, out mOperDate);
            // Setting 1145 equal to "3" loads d_op_invoice_2020 from the ipd.invoice library into
            // the control; any other value leaves the control to
            // clsInviocePrint.m_mthClearInvoiceBill with argument 2. m_mthGetInvoiceContent reads
            // the same setting, so the field names it built match the layout chosen here.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() == "3")
            {
                DWC.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.invoice", "d_op_invoice_2020");
                DWC.DataWindowObject = "d_op_invoice_2020";
            }
            else
            {
                clsInviocePrint.m_mthClearInvoiceBill(DWC, 2);
            }
            clsInviocePrint.BillPreview(DWC, TextValueArr[0]);
        }

        /// <summary>
        /// 打印结算票据
        /// </summary>
        public static void m_mthPrintInvoiceBill(string ChargeNo, string RepNo, string HjalririaName, out string strbillno, out string mOperDate)
        {
            // Prints the same content that m_mthPreviewInvoiceBill previews. The DataWindow object
            // is chosen by setting 1145 and parameter 3047, and no control is prepared.
            strbillno = string.Empty;
            mOperDate = string.Empty;
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
            {
                clsInviocePrint_Obdatix.m_mthPrintInvoiceBill(ChargeNo, RepNo, HjalririaName);
                return;
            }

            // XMLFile is saved before the content and printer lookup and restored after printing,
            // as in the prepayment methods.
            string fileBackUp = clsBIHPublic.XMLFile;
            ArrayList[] TextValueArr;
            m_mthGetInvoiceContent(ChargeNo, RepNo, HjalririaName, out TextValueArr, out strbillno, out mOperDate);
            // Settlement invoices use the HISCharge section and HISInvoicePrinter key, separate
            // from the prepayment printer.
            string print = clsBIHPublic.m_strReadXML("HISCharge", "HISInvoicePrinter", "AnyOne");
            // Setting 1145 equal to "3" prints d_op_invoice_2020, matching the preview and the
            // field names built for that layout.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() == "3")
            {
                clsInviocePrint.BillPrint(print, "d_op_invoice_2020", TextValueArr[0], false, false);
            }
            else
            {
                // Parameter 3047 is split on ';' and its second token names the DataWindow. A
                // value of fewer than two tokens uses d_invoice_prt.
                List<string> DataWindowsValue = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3047", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                // For instance, a 3047 value of "a;d_inv_x" prints with d_inv_x.
                if (DataWindowsValue.Count < 2)
                {
                    clsInviocePrint.BillPrint(print, "d_invoice_prt", TextValueArr[0], false, false);
                }
                else
                {
                    clsInviocePrint.BillPrint(print, DataWindowsValue[1].ToString(), TextValueArr[0], false, false);
                }
            }
            clsBIHPublic.XMLFile = fileBackUp;
        }

        /// <summary>
        /// 获取结算票据的字符内容
        /// </summary>
        /// <param name="ChargeNo"></param>
        /// <param name="RepNo"></param>
        /// <param name="HjalririaName"></param>
        /// <param name="TextValueArr"></param>
        public static void m_mthGetInvoiceContent(string ChargeNo, string RepNo, string HjalririaName, out ArrayList[] TextValueArr, out string strbillno, out string mOperDate)
        {
            // Builds the modify-string list for one settlement invoice identified by ChargeNo. The
            // array and its list exist before the lookup. If m_lngGetInvoiceByChargeNo returns
            // zero or less, the caller gets one empty list and empty out strings, and that empty
            // list is then previewed or printed.
            strbillno = string.Empty;
            mOperDate = string.Empty;
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
            {
                // The Obdatix variant supplies TextValueArr itself and leaves strbillno and
                // mOperDate empty.
                clsInviocePrint_Obdatix.m_mthGetInvoiceContent_Obdatix(ChargeNo, RepNo, HjalririaName, out TextValueArr);
                return;
            }

            TextValueArr = null;
            clsDcl_Charge clsDclGd = new clsDcl_Charge();
            DataTable dtbl, dtblDetail, dtblPayInfo, dtblDeposit, dtblOwe;
            clsDcl_InviocePrint objDcl = new clsDcl_InviocePrint();
            clsPrintChargeBill objBill = new clsPrintChargeBill();
            TextValueArr = new ArrayList[1];
            TextValueArr[0] = new ArrayList();

            // dtbl supplies the invoice fields, always from its first row. dtblDetail supplies
            // per-item amounts by itemcatid_chr, dtblPayInfo the payment rows, and dtblOwe the
            // mindate and maxdate columns; dtblDeposit is not read.
            if (objDcl.m_lngGetInvoiceByChargeNo(ChargeNo, out dtbl, out dtblDetail, out dtblPayInfo, out dtblDeposit, out dtblOwe) > 0)
            {
                DataTable outpatientedate;
                // A second lookup by invoice number fills outpatientedate. When both its InDate
                // and OutDate are present, they replace the admission and discharge dates printed
                // further down.
                objDcl.m_strGetInvoice(dtbl.Rows[0]["invoiceno_vchr"].ToString(), out outpatientedate);

                //发票号和xml内容隐藏显示
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9901", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains("1"))
                {
                    // The check uses Contains, so any 9901 value with a '1' anywhere, such as "10"
                    // or "01", returns the bill number and invoice date to the caller.
                    strbillno = dtbl.Rows[0]["billno_int"].ToString();
                    mOperDate = dtbl.Rows[0]["invdate_dat"].ToString();
                }

                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                {
                    // Outside layout 3, the inpatient number carries inpatientcount_int in
                    // parentheses, so A123 with count 2 gives A123(2). Layout 3 prints the bare
                    // number plus idcard_chr.
                    TextValueArr[0].Add("t_zyh.text = '" + dtbl.Rows[0]["inpatientid_chr"].ToString() + "(" + dtbl.Rows[0]["inpatientcount_int"].ToString() + ")'");
                }
                else
                {
                    TextValueArr[0].Add("t_zyh.text = '" + dtbl.Rows[0]["inpatientid_chr"].ToString() + "'");
                    TextValueArr[0].Add("t_sfz.text = '" + dtbl.Rows[0]["idcard_chr"].ToString() + "'");
                }
                TextValueArr[0].Add("t_area.text = '" + dtbl.Rows[0]["deptname_vchr"].ToString() + "'");
                // Hjalriria id 0000958 also prints jzjlh_vchr.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
                {
                    TextValueArr[0].Add("t_jzjlh.text = '" + dtbl.Rows[0]["jzjlh_vchr"].ToString() + "'");
                }

                //日期问题。
                DateTime DateTemp = System.Convert.ToDateTime(dtbl.Rows[0]["invdate_dat"].ToString());
                // invdate_dat is parsed from its string form with the current culture. Other
                // layouts print year, month and day in separate boxes without leading zeros (3,
                // not 03); layout 3 prints yyyy-MM-dd together with the trimmed sex_chr.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                {
                    TextValueArr[0].Add("t_year.text = '" + DateTemp.Year.ToString() + "'");
                    TextValueArr[0].Add("t_month.text = '" + DateTemp.Month.ToString() + "'");
                    TextValueArr[0].Add("t_day.text = '" + DateTemp.Day.ToString() + "'");
                }
                else
                {
                    TextValueArr[0].Add("t_invdate.text = '" + DateTemp.ToString("yyyy-MM-dd") + "'");
                    TextValueArr[0].Add("t_sex.text = '" + dtbl.Rows[0]["sex_chr"].ToString().Trim() + "'");
                }

                TextValueArr[0].Add("t_name.text = '" + dtbl.Rows[0]["lastname_vchr"].ToString() + "'");
                // Setting 1145 equal to "2", except at 0000958, adds insuranceid_vchr, the serial
                // number from chargeno_chr and a pair of marks for sex. A value other than 男 or 女
                // after trimming shows neither pair.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() == "2" &&
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "0000958")
                {
                    TextValueArr[0].Add("t_insur.text = '" + dtbl.Rows[0]["insuranceid_vchr"].ToString() + "'");
                    if (dtbl.Rows[0]["sex_chr"].ToString().Trim() == "男")
                    {
                        TextValueArr[0].Add("l_nan1.visible = '1'");
                        TextValueArr[0].Add("l_nan2.visible = '1'");
                    }
                    else if (dtbl.Rows[0]["sex_chr"].ToString().Trim() == "女")
                    {
                        TextValueArr[0].Add("l_nv1.visible = '1'");
                        TextValueArr[0].Add("l_nv2.visible = '1'");
                    }
                    TextValueArr[0].Add("t_xlh.text = '" + dtbl.Rows[0]["chargeno_chr"].ToString() + "'");
                }
                // class_int selects the settlement type. 1, 4 and 5 print 中途结算; 2 and 6 print
                // 出院结算, except that 6 prints 呆账补交 at ZSZLYFYY; 3 prints 呆账结算. Any other value adds
                // no t_chargetype entry.
                string chargeClass = dtbl.Rows[0]["class_int"].ToString();
                if (chargeClass == "1" || chargeClass == "4" || chargeClass == "5")
                {
                    TextValueArr[0].Add("t_chargetype.text='中途结算'");
                }
                else if (chargeClass == "2" || chargeClass == "6")
                {
                    if (chargeClass == "6" && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZSZLYFYY)
                    {
                        TextValueArr[0].Add("t_chargetype.text='呆账补交'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_chargetype.text='出院结算'");
                    }
                }
                else if (chargeClass == "3")
                {
                    TextValueArr[0].Add("t_chargetype.text='呆账结算'");
                }

                // intemp and outtemp are the admission and discharge dates used when
                // outpatientedate has no complete pair.
                string intemp = dtbl.Rows[0]["inpatient_dat"].ToString();
                string outtemp = string.Empty;
                // At GZ_YXYY only classes 2, 3 and 6 use the discharge date. Other classes take
                // both dates from the first dtblOwe row's mindate and maxdate, which replaces the
                // admission date too.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GZ_YXYY)
                {
                    //呆账补交，出院结算，呆账结算 打印更改时间未结算时间
                    if (chargeClass == "2" || chargeClass == "3" || chargeClass == "6")
                    {
                        outtemp = dtbl.Rows[0]["outpatient_dat"].ToString();
                    }
                    else // 其他结算取最大最小时间
                    {
                        intemp = dtblOwe.Rows[0]["mindate"].ToString();
                        outtemp = dtblOwe.Rows[0]["maxdate"].ToString();
                    }
                }
                else
                {

                    outtemp = dtbl.Rows[0]["outpatient_dat"].ToString();
                }

                //清单形式
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                {
                    // Dates from outpatientedate are printed as the strings the lookup returned,
                    // and only when both are non-empty. Otherwise intemp and outtemp are parsed
                    // and printed with ToShortDateString, which follows the current culture.
                    if (outpatientedate.Rows.Count > 0 && !string.IsNullOrEmpty(outpatientedate.Rows[0]["InDate"].ToString()) && !string.IsNullOrEmpty(outpatientedate.Rows[0]["OutDate"].ToString()))
                    {
                        TextValueArr[0].Add("t_indate.text = '" + outpatientedate.Rows[0]["InDate"].ToString() + "'");
                        TextValueArr[0].Add("t_outdate.text = '" + outpatientedate.Rows[0]["OutDate"].ToString() + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_indate.text = '" + System.Convert.ToDateTime(intemp).ToShortDateString() + "'");
                        // An empty outtemp adds no t_outdate entry, while intemp is always parsed
                        // on this branch and so has to hold a date.
                        if (!string.IsNullOrEmpty(outtemp))
                        {
                            TextValueArr[0].Add("t_outdate.text = '" + System.Convert.ToDateTime(outtemp).ToShortDateString() + "'");
                        }
                    }
                }
                //有日期限制
                else
                {
                    // Layout 3 prints the same dates, with the 开始日期: and 结束日期: prefixes inside the
                    // field text.
                    if (outpatientedate.Rows.Count > 0 && !string.IsNullOrEmpty(outpatientedate.Rows[0]["InDate"].ToString()) && !string.IsNullOrEmpty(outpatientedate.Rows[0]["OutDate"].ToString()))
                    {
                        TextValueArr[0].Add("t_indate.text = '开始日期:" + outpatientedate.Rows[0]["InDate"].ToString() + "'");
                        TextValueArr[0].Add("t_outdate.text = '结束日期:" + outpatientedate.Rows[0]["OutDate"].ToString() + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_indate.text = '开始日期:" + System.Convert.ToDateTime(intemp).ToShortDateString() + "'");
                        if (!string.IsNullOrEmpty(outtemp))
                        {
                            TextValueArr[0].Add("t_outdate.text = '结束日期:" + System.Convert.ToDateTime(outtemp).ToShortDateString() + "'");
                        }
                    }
                }

                // Hjalriria id 0000912 prints the stay length in whole days. Both dates are cut to
                // their date part before subtracting, so admission on the evening of day 1 and
                // discharge on the morning of day 5 gives 4. The calculation uses intemp and
                // outtemp even when outpatientedate supplied the printed dates.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912" && !string.IsNullOrEmpty(outtemp))
                {
                    TimeSpan ts = Convert.ToDateTime(Convert.ToDateTime(outtemp).ToShortDateString()) - Convert.ToDateTime(Convert.ToDateTime(intemp).ToShortDateString());
                    TextValueArr[0].Add("t_sday.text = '" + ts.TotalDays.ToString() + "'");
                }
                dtblOwe.Rows[0]["mindate"].ToString(); //取最小时间
                dtblOwe.Rows[0]["maxdate"].ToString(); //取最大时间

                TextValueArr[0].Add("t_paytype.text = '" + dtbl.Rows[0]["paytypename_vchr"].ToString() + "'");

                // totalsum_mny drives both the Chinese amount fields and t_total.
                decimal dcltotalsummny = clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["totalsum_mny"]);

                // The total becomes whole fen by multiplying by 100 and truncating. Unlike the
                // prepayment receipt, it passes through double first; 1234.56 gives 123456.
                long temp = decimal.ToInt64(decimal.Truncate(Decimal.Multiply(new decimal(System.Convert.ToDouble(dcltotalsummny)), new decimal(100))));

                //特殊大写处理的医院
                string strRMB = string.Empty;
                // ZSZLYFYY handles totals of 100,000,000 fen (one million yuan) or more
                // separately. The part above that is spelled digit by digit with its own units in
                // strRMB and removed from temp, so the usual eight positions cover only the rest.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZSZLYFYY)
                {
                    string[] strRmbValue = new string[] { "佰", "仟", "亿", "拾", "佰", "仟" };
                    // tempZj is the count of whole millions of yuan. The loop walks its digits
                    // from the last one and puts each, with its unit from strRmbValue, in front of
                    // strRMB; the last digit gets the first unit, 佰. For 2,500,000 yuan, tempZj is
                    // "2", strRMB is that digit followed by 佰, and temp keeps 50,000,000. Values
                    // of more than six digits are left in temp unchanged.
                    string tempZj = System.Convert.ToString(temp / 100000000);
                    int lengthZj = tempZj.Length;

                    if (tempZj != "0" && lengthZj > 0 && lengthZj <= 6)
                    {
                        string str = string.Empty;
                        for (int jzj = 1; jzj <= lengthZj; jzj++)
                        {
                            strRMB = clsCommon.NumberToChineseNumber(tempZj.Substring(lengthZj - jzj, 1)).ToString() + strRmbValue[jzj - 1] + strRMB;
                        }
                        temp = temp % 100000000;
                    }
                }

                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                {
                    // Non-3 layouts fill eight fixed positions from 十万 down to 分 by integer
                    // division and remainder, with strRMB, if any, in front of the highest. For
                    // 123456, t_sw to t_f receive the digits 0, 0, 1, 2, 3, 4, 5, 6 through
                    // clsCommon.NumberToChineseNumber.
                    TextValueArr[0].Add("t_sw.text = '" + strRMB + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10000000)).ToString() + "'");
                    temp = temp % 10000000;
                    TextValueArr[0].Add("t_w.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1000000)).ToString() + "'");
                    temp = temp % 1000000;
                    TextValueArr[0].Add("t_q.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 100000)).ToString() + "'");
                    temp = temp % 100000;
                    TextValueArr[0].Add("t_b.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10000)).ToString() + "'");
                    temp = temp % 10000;
                    TextValueArr[0].Add("t_s.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1000)).ToString() + "'");
                    temp = temp % 1000;
                    TextValueArr[0].Add("t_y.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 100)).ToString() + "'");
                    temp = temp % 100;
                    TextValueArr[0].Add("t_j.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10)).ToString() + "'");
                    temp = temp % 10;
                    TextValueArr[0].Add("t_f.text = '" + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1)).ToString() + "'");
                }
                else
                {
                    // Layout 3 writes one string with units. It skips leading zero positions but
                    // writes 零 plus the unit for each zero after the first non-zero one. 123456
                    // fen gives the digits 1 to 6 followed by 仟, 佰, 拾, 元, 角 and 分; 100000 fen
                    // gives 1 with 仟, then 零佰零拾零元零角零分. A zero total leaves the field empty.
                    string tempMoney = "";
                    // This layout reduces temp below 100,000,000 fen again, so a ZSZLYFYY strRMB
                    // part is not printed here.
                    temp = temp % 100000000;
                    if (temp / 10000000 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10000000)).ToString() + "拾万";
                    }
                    temp = temp % 10000000;
                    if (temp / 1000000 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1000000)).ToString() + "万";
                    }
                    else if (!string.IsNullOrEmpty(tempMoney))
                    {
                        tempMoney += "零万";
                    }
                    temp = temp % 1000000;
                    if (temp / 100000 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 100000)).ToString() + "仟";
                    }
                    else if (!string.IsNullOrEmpty(tempMoney))
                    {
                        tempMoney += "零仟";
                    }
                    temp = temp % 100000;
                    if (temp / 10000 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10000)).ToString() + "佰";
                    }
                    else if (!string.IsNullOrEmpty(tempMoney))
                    {
                        tempMoney += "零佰";
                    }
                    temp = temp % 10000;
                    if (temp / 1000 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1000)).ToString() + "拾";
                    }
                    else if (!string.IsNullOrEmpty(tempMoney))
                    {
                        tempMoney += "零拾";
                    }
                    temp = temp % 1000;
                    if (temp / 100 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 100)).ToString() + "元";
                    }
                    else if (!string.IsNullOrEmpty(tempMoney))
                    {
                        tempMoney += "零元";
                    }
                    temp = temp % 100;
                    if (temp / 10 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 10)).ToString() + "角";
                    }
                    else if (!string.IsNullOrEmpty(tempMoney))
                    {
                        tempMoney += "零角";
                    }
                    temp = temp % 10;
                    if (temp / 1 != 0)
                    {
                        tempMoney = tempMoney + clsCommon.NumberToChineseNumber(System.Convert.ToString(temp / 1)).ToString() + "分";
                    }
                    else if (!string.IsNullOrEmpty(tempMoney))
                    {
                        tempMoney += "零分";
                    }
                    TextValueArr[0].Add("t_y.text = '" + tempMoney + "'");
                }
                // Hjalriria id 0000958 prints t_total through DigitToChnText.Convert, with true as
                // second argument, instead of the plain two-decimal total.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
                {
                    DigitToChnText pDigitToChnText = new DigitToChnText();
                    if (string.IsNullOrEmpty(dtbl.Rows[0]["jsfhinfo"].ToString()))
                    {
                        TextValueArr[0].Add("t_total.text = '" + pDigitToChnText.Convert(dcltotalsummny.ToString("0.00"), true) + "'");
                    }
                    else
                    {
                        string tempStr = string.Empty;
                        // When jsfhinfo is set, the total comes from its first '@' token after the
                        // regex removes every character other than digits and '.'; a token such as
                        // "total 12.50" becomes "12.50".
                        string[] pstr = dtbl.Rows[0]["jsfhinfo"].ToString().Split('@');
                        if (pstr.Length > 0)
                        {
                            tempStr = pstr[0].ToString();
                            tempStr = System.Text.RegularExpressions.Regex.Replace(tempStr, "[^\\d.\\d]", "");
                        }
                        else
                        {
                            tempStr = dcltotalsummny.ToString("0.00");
                        }
                        TextValueArr[0].Add("t_total.text = '" + pDigitToChnText.Convert(tempStr, true) + "'");
                    }
                    // At this site t_sjys shows sbsum_mny with two decimals.
                    TextValueArr[0].Add("t_sjys.text='" + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["sbsum_mny"]).ToString("0.00") + "'");
                }
                else
                {
                    // Every other site prints the total with two decimals, so 1234.5 prints as
                    // 1234.50.
                    TextValueArr[0].Add("t_total.text = '" + dcltotalsummny.ToString("0.00") + "'");
                }

                // 0000912 repeats the two-decimal total in t_total1.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                {
                    TextValueArr[0].Add("t_total1.text = '" + dcltotalsummny.ToString("0.00") + "'");
                }

                // A status_int of "2" makes startus a minus sign. It is put in front of the
                // account, self-paid, category and supplementary amounts below; every other status
                // puts nothing in front.
                string startus = dtbl.Rows[0]["status_int"].ToString();
                if (startus == "2")
                {
                    startus = "-";
                }
                else
                {
                    startus = "";
                }

                // Setting 6430 equal to "1" prints account sum and discount in separate fields. A
                // zero account sum leaves t_acctsum empty, and a zero discount empties and hides
                // t_yh.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6430", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    if (clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["acctsum_mny"]) != 0)
                    {
                        TextValueArr[0].Add("t_acctsum.text = '" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["acctsum_mny"]).ToString("0.00") + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_acctsum.text = ''");
                    }

                    decimal discar = clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["discar_mny"]);
                    if (discar != 0)
                    {
                        TextValueArr[0].Add("t_yhvalue.text = '" + discar.ToString() + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_yh.text = ''");
                        TextValueArr[0].Add("t_yh.Visible = '0'");
                        TextValueArr[0].Add("t_yhvalue.text = ''");
                    }
                }
                else
                {
                    // Otherwise the discount is folded into t_acctsum: account 100 and discount 20
                    // print 100.00+20.00(特批). The minus sign goes only before the account part
                    // when status is 2, and a discount alone prints 20.00(特批) without a sign.
                    if (clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["acctsum_mny"]) != 0)
                    {
                        if (clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["discar_mny"]) != 0)
                        {
                            TextValueArr[0].Add("t_acctsum.text = '" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["acctsum_mny"]).ToString("0.00") + "+" + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["discar_mny"]).ToString("0.00") + "(特批)'");
                        }
                        else
                        {
                            TextValueArr[0].Add("t_acctsum.text = '" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["acctsum_mny"]).ToString("0.00") + "'");
                        }
                    }
                    else
                    {
                        if (clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["discar_mny"]) != 0)
                        {
                            TextValueArr[0].Add("t_acctsum.text = '" + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["discar_mny"]).ToString("0.00") + "(特批)'");
                        }
                        else
                        {
                            // When both are zero, layout 3 prints 0.00 where other layouts leave
                            // the field empty. The same choice recurs for the other amount fields
                            // below.
                            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                            {
                                TextValueArr[0].Add("t_acctsum.text = ''");
                            }
                            else
                            {
                                TextValueArr[0].Add("t_acctsum.text = '0.00'");
                            }
                        }

                    }
                    // Outside layout 3 the separate discount fields are hidden, since the discount
                    // already appears in t_acctsum; layout 3 shows it again in t_yh, or 0.00.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                    {
                        TextValueArr[0].Add("t_yh.text = ''");
                        TextValueArr[0].Add("t_yh.Visible = '0'");
                        TextValueArr[0].Add("t_yhvalue.text = ''");
                    }
                    else
                    {
                        decimal discar = clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["discar_mny"]);
                        if (discar != 0)
                        {
                            TextValueArr[0].Add("t_yh.text = '" + discar.ToString() + "'");
                        }
                        else
                        {
                            TextValueArr[0].Add("t_yh.text = '0.00'");
                        }
                    }
                }

                // The self-paid sum sbsum_mny is printed with the status sign; a zero follows the
                // layout 3 rule.
                if (clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["sbsum_mny"]) != 0)
                {
                    TextValueArr[0].Add("t_sbsum.text = '" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["sbsum_mny"]).ToString("0.00") + "'");
                }
                else
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                    {
                        TextValueArr[0].Add("t_sbsum.text = ''");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_sbsum.text = '0.00'");
                    }
                }

                //收款员。
                TextValueArr[0].Add("t_gatheremp.text = '" + dtbl.Rows[0]["empno_chr"].ToString() + "'");
                // t_gatheremp gets the employee number and t_empname the name, both from the same
                // invoice row.
                TextValueArr[0].Add("t_empname.text = '" + dtbl.Rows[0]["empname"].ToString() + "'");

                DataRow dr = null;
                // Sums the detail amounts per itemcatid_chr, so several detail rows of one
                // category print as one figure. The first amount is stored as the raw string and
                // becomes a decimal on the next addition; both forms are read back through
                // clsCommon.ConvertObjToDecimal.
                Hashtable htblDetail = new Hashtable();
                int rowCount = dtblDetail.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    dr = dtblDetail.Rows[i];
                    if (htblDetail.ContainsKey(dr["itemcatid_chr"].ToString()))  //如果已经含有那个键值对的话，进行累加。
                    {
                        htblDetail[dr["itemcatid_chr"].ToString()] = clsCommon.ConvertObjToDecimal(htblDetail[dr["itemcatid_chr"].ToString()]) + clsCommon.ConvertObjToDecimal(dr["totalsum_mny"].ToString());
                    }
                    else
                    {
                        htblDetail.Add(dr["itemcatid_chr"].ToString(), dr["totalsum_mny"].ToString());
                    }
                }

                string strTemp = ""; decimal decstrTemp = 0;
                string strItemCatId;
                DataTable dtblClassDef;
                // m_lngGetDefChargeCat with "5" and "1" returns the category definitions. In each
                // row, prtclt_vchr names the amount control and dispctl_vchr the label control.
                objDcl.m_lngGetDefChargeCat("5", "1", out dtblClassDef);  //打印格式 住院类别: 1
                rowCount = dtblClassDef.Rows.Count;

                // record_content collects a plain-text fee summary, which is printed only at
                // 0000958, as t_feeDetail.
                string record_content = "";
                int new_line_count = 0;

                for (int l = 0; l < rowCount; l++)
                {
                    dr = dtblClassDef.Rows[l];
                    strItemCatId = dr["catid_chr"].ToString();
                    string strdispctl = dr["prtclt_vchr"].ToString().Trim();
                    string strtype = dr["type_int"].ToString();
                    // Categories with prtlabelflag_int "0" are skipped entirely, so neither their
                    // amount nor their label is written.
                    if (dr["prtlabelflag_int"].ToString() == "0")
                    {
                        continue;
                    }
                    // A category without detail rows gets an empty amount field but still gets its
                    // label below.
                    if (!htblDetail.ContainsKey(strItemCatId))  //这个价表细项内无对应类价表的类别id时
                    {
                        TextValueArr[0].Add(dr["prtclt_vchr"].ToString().Trim() + ".text = ''");
                    }
                    else
                    {
                        TextValueArr[0].Add(dr["prtclt_vchr"].ToString().Trim() + ".text = '" + startus + clsCommon.ConvertObjToDecimal(htblDetail[strItemCatId]).ToString("0.00") + "'");

                        // Each summary entry pads the name to 7 characters and the signed amount
                        // to at least 5, then adds four spaces; a 3-character name with 12.50
                        // takes 7 + 5 + 4 characters. A line break follows every fourth entry.
                        record_content += dr["catname_vchr"].ToString().PadRight(7, ' ') + (startus + clsCommon.ConvertObjToDecimal(htblDetail[strItemCatId]).ToString("0.00")).PadLeft(5, ' ') + "    ";
                        new_line_count++;
                        if (new_line_count == 4)
                        {
                            record_content += "\r\n";
                            new_line_count = 0;
                        }
                    }
                    TextValueArr[0].Add(dr["dispctl_vchr"].ToString().Trim() + ".text = '" + dr["catname_vchr"].ToString() + "'");
                }

                //打印消费详细
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
                {
                    // At 0000958 the jsfhinfo text, split on '@', follows after a blank line, five
                    // tokens per line, each padded by PadRightEx to 16 gb2312 bytes.
                    if (!string.IsNullOrEmpty(dtbl.Rows[0]["jsfhinfo"].ToString()))
                    {
                        string[] str = dtbl.Rows[0]["jsfhinfo"].ToString().Split('@');//对字符串进行分隔
                        int z = 0;
                        record_content += "\r\n\r\n";
                        for (int i = 0; i < str.Length; i++)
                        {
                            record_content += PadRightEx(str[i], 16, ' ');
                            z++;
                            if (z == 5)
                            {
                                record_content += "\r\n";
                                z = 0;
                            }
                        }
                    }
                    // The summary is set even when jsfhinfo is empty, and then shows only the
                    // category lines.
                    TextValueArr[0].Add("t_feeDetail.text='" + record_content.ToString() + "'");
                }
                // Derives the prepayment, refund, extra payment and shortfall amounts from the
                // payment rows; dclSbys is the self-paid sum they are measured against.
                decimal dclJjfy, dclYhfy, dclBfy, dclLack, dclTofy, dclSbys, dclPaygold;  //集缴费用，优惠费用，补费金额，欠费金额，退费金额
                DataTable dtblPayType;
                dclJjfy = 0;
                dclYhfy = 0;
                dclBfy = 0;
                dclLack = 0;
                dclTofy = 0;
                dclPaygold = 0;//即现金缴费
                dclSbys = clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["sbsum_mny"]);
                rowCount = dtblPayInfo.Rows.Count;
                dr = null;
                string strPaytype = "";
                strTemp = "";
                objDcl.m_lngGetPayType(out dtblPayType);
                for (int i = 0; i < rowCount; i++)
                {
                    dr = dtblPayInfo.Rows[i];
                    strItemCatId = dr["paytype_int"].ToString();
                    // dclTofy is the net of all payment rows: the absolute paid amount minus the
                    // absolute refunded amount, whatever signs the row stores.
                    dclTofy = dclTofy + System.Math.Abs(clsCommon.ConvertObjToDecimal(dr["paysum_mny"].ToString())) - System.Math.Abs(clsCommon.ConvertObjToDecimal(dr["refusum_mny"].ToString()));
                    // paytype_int "0" rows are prepayments and count only by their paid amount.
                    // Every other payment type adds its net amount to dclPaygold and to the text
                    // in strTemp.
                    if (strItemCatId == "0")
                    {
                        dclJjfy = dclJjfy + System.Math.Abs(clsCommon.ConvertObjToDecimal(dr["paysum_mny"].ToString()));  //处理取负缴费的情况
                    }
                    else
                    {
                        decimal amtTemp = System.Math.Abs(clsCommon.ConvertObjToDecimal(dr["paysum_mny"].ToString())) - System.Math.Abs(clsCommon.ConvertObjToDecimal(dr["refusum_mny"].ToString()));
                        dclPaygold = dclPaygold + amtTemp;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
                        {
                            // At 0000958 strTemp holds a running decimal total as text, so rows of
                            // 100 and 50 leave "150". On the first row, decimal.TryParse of the
                            // empty string yields 0.
                            decimal.TryParse(strTemp, out decstrTemp);
                            strTemp = (decstrTemp + amtTemp).ToString();
                        }
                        else
                        {
                            try
                            {
                                // Elsewhere paytype_int is used as a row index into dtblPayType,
                                // not matched against a key. That row's paytype_vchr is split on
                                // '.' and its second part supplies the name. For "1.abc", layouts
                                // other than 3 append the amount followed by "(a)", and strPaytype
                                // collects "abc".
                                int iValue = System.Convert.ToInt16(dr["paytype_int"].ToString());
                                string[] paytypeStr = dtblPayType.Rows[iValue]["paytype_vchr"].ToString().Split('.');

                                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                                {
                                    strTemp = strTemp + amtTemp.ToString() + "(" + paytypeStr[1].Substring(0, 1) + ")";
                                }
                                else
                                {
                                    strTemp = strTemp + amtTemp.ToString();
                                }
                                strPaytype += paytypeStr[1];
                            }
                            catch
                            {
                                // Any failure, such as a non-numeric code, an index past the last
                                // row or a name without '.', appends the bare amount and adds
                                // nothing to strPaytype.
                                strTemp = strTemp + amtTemp.ToString();
                            }
                        }
                    }
                }
                // Worked examples with a self-paid sum of 1000. A prepayment of 1200 alone gives
                // dclYhfy 200 to refund. Prepayment 800 plus 200 in cash gives dclBfy 200 and
                // dclYhfy 0. Prepayment 800 alone leaves dclTofy at 800, below 1000, so dclLack
                // becomes -200 and dclYhfy is reset to 0.
                if (dclPaygold > 0)
                {
                    dclBfy = dclPaygold;
                }

                if (dclJjfy > 0)
                {
                    dclYhfy = dclJjfy - (dclSbys - dclPaygold);
                }

                if (dclTofy < dclSbys)
                {
                    dclLack = dclTofy - dclSbys;
                    dclYhfy = 0;
                }

                // Without any prepayment, the extra payment is the net total of all rows.
                if (dclJjfy == 0)
                {
                    dclBfy = dclTofy;
                }
                // The prepayment sum is printed with two decimals when non-zero; zero follows the
                // layout 3 rule.
                if (dclJjfy != 0)
                {
                    TextValueArr[0].Add("t_prepaysum.text = '" + dclJjfy.ToString("0.00") + "'");
                }
                else
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                    {
                        TextValueArr[0].Add("t_prepaysum.text = ''");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_prepaysum.text = '0.00'");
                    }
                }
                // t_rerecsum prints the text built in strTemp rather than the dclBfy figure, such
                // as "100(a)50(b)" outside 0000958.
                if (dclBfy != 0)
                {
                    TextValueArr[0].Add("t_rerecsum.text = '" + strTemp.ToString() + "'");
                }
                else
                {
                    // At 0000958 a zero extra payment prints 0.00 and also writes t_refundsum
                    // here. The refund branch below adds t_refundsum again, and in its no-refund
                    // case adds another t_rerecsum with strTemp.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
                    {
                        TextValueArr[0].Add("t_rerecsum.text = '0.00'");
                        TextValueArr[0].Add("t_refundsum.text = '" + dclYhfy.ToString("0.00") + "'");
                    }
                    else
                    {
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                        {
                            TextValueArr[0].Add("t_rerecsum.text = ''");
                        }
                        else
                        {
                            TextValueArr[0].Add("t_rerecsum.text = '0.00'");
                        }
                    }
                }
                // A non-zero refund prints in t_refundsum, and outside layout 3 the 退款签收 label is
                // shown with it; 0000912 repeats the refund in t_refundsum1.
                if (dclYhfy != 0)
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                    {
                        TextValueArr[0].Add("t_refundmentdiograph.text = '退款签收'");
                    }
                    TextValueArr[0].Add("t_refundsum.text = '" + dclYhfy.ToString("0.00") + "'");
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                    {
                        TextValueArr[0].Add("t_refundsum1.text = '" + dclYhfy.ToString("0.00") + "'");
                    }
                }
                else
                {
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
                    {
                        TextValueArr[0].Add("t_refundsum.text = '0.00'");
                        TextValueArr[0].Add("t_rerecsum.text = '" + strTemp.ToString() + "'");
                    }
                    else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                    {
                        // Without a refund, layouts other than 3 clear and hide the refund label
                        // and leave the amount empty.
                        TextValueArr[0].Add("t_refundmentdiograph.text = ''");
                        TextValueArr[0].Add("t_refundmentdiograph.Visible = '0'");
                        TextValueArr[0].Add("t_refundsum.text = ''");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_refundsum.text = '0.00'");
                    }
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                    {
                        TextValueArr[0].Add("t_refundsum1.text = ''");
                    }
                }
                // dclLack is negative when payments fall short, so the shortfall prints with a
                // minus sign, such as -200.00.
                if (dclLack != 0)
                {
                    TextValueArr[0].Add("t_lacksum.text = '" + dclLack.ToString("0.00") + "'");
                }
                else
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() != "3")
                    {
                        TextValueArr[0].Add("t_lacksum.text = ''");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_lacksum.text = '0.00'");
                    }
                }
                // Layout 3 adds the pay type name as t_fb and a second t_paytype entry, after the
                // earlier one, with the names collected in strPaytype. When
                // m_lngGetGALRIRACharge_s returns a row, its 先行自付 and overlmt_selfpay values go
                // into t_ybinfo.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).ToString() == "3")
                {
                    DataTable dtblReduceDetailInfo;
                    objDcl.m_lngGetGALRIRACharge_s(dtbl.Rows[0]["invoiceno_vchr"].ToString(), out dtblReduceDetailInfo);
                    TextValueArr[0].Add("t_fb.text = '" + dtbl.Rows[0]["paytypename_vchr"].ToString() + "'");
                    TextValueArr[0].Add("t_paytype.text = '" + strPaytype + "'");
                    if (dtblReduceDetailInfo.Rows.Count > 0)
                    {
                        TextValueArr[0].Add("t_ybinfo.text = '先自负金额：" + dtblReduceDetailInfo.Rows[0]["先行自付"].ToString() + "      超限价金额：" + dtblReduceDetailInfo.Rows[0]["overlmt_selfpay"].ToString() + "'");
                    }
                }

                //发票序列号
                if (RepNo == "")
                {
                    // An empty RepNo prints the invoice's own number and clears the repeat marker.
                    // Any other value, null included, prints RepNo as the number and the invoice's
                    // own number inside *REPEAT(...)*.
                    TextValueArr[0].Add("t_fph.text = '" + dtbl.Rows[0]["invoiceno_vchr"].ToString() + "'");
                    TextValueArr[0].Add("t_repeatinvono.text = ''");
                }
                else
                {
                    TextValueArr[0].Add("t_fph.text = '" + RepNo + "'");
                    TextValueArr[0].Add("t_repeatinvono.text = '*REPEAT(" + dtbl.Rows[0]["invoiceno_vchr"].ToString() + ")*'");
                }

                //补充医保支付
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZSZLYFYY)
                {
                    // ZSZLYFYY prints the three bcyltczf amounts and qtzhifu, each with its label
                    // inside the text and the status sign.
                    TextValueArr[0].Add("t_bcyltczf1.text = '补充1支付：" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["bcyltczf1"]).ToString("0.00") + "'");
                    TextValueArr[0].Add("t_bcyltczf2.text = '补充2支付：" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["bcyltczf2"]).ToString("0.00") + "'");
                    TextValueArr[0].Add("t_bcyltczf3.text = '补充3支付：" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["bcyltczf3"]).ToString("0.00") + "'");
                    TextValueArr[0].Add("t_qtzhifu.text = '其他支付：" + startus + clsCommon.ConvertObjToDecimal(dtbl.Rows[0]["qtzhifu"]).ToString("0.00") + "'");
                }

                // t_hjalriria takes the name passed by the caller, not the global hjalriria name.
                TextValueArr[0].Add("t_hjalriria.text = '" + HjalririaName + "'");
            }
        }

        /// <summary>
        /// 按gb2312字节宽度右补齐字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="totalByteCount"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private static string PadRightEx(string str, int totalByteCount, char c)
        {
            // Pads str on the right until its gb2312 byte width reaches totalByteCount. Each
            // character that encodes to two bytes counts once more, so one fewer pad character is
            // needed for it. Three two-byte characters with a total of 16 are padded to 13
            // characters: 6 bytes plus 10 spaces. A string already that wide or wider is returned
            // unchanged and never cut.
            Encoding coding = System.Text.Encoding.GetEncoding("gb2312");

            int dcount = 0;
            foreach (char ch in str.ToCharArray())
            {
                if (coding.GetByteCount(ch.ToString()) == 2)
                    dcount++;
            }
            string w = string.Empty;
            if (totalByteCount - dcount > 0)
            {
                w = str.PadRight(totalByteCount - dcount, c);
            }
            else
            {
                w = str;
            }
            return w;
        }

        /// <summary>
        /// 电子发票明细（打印）
        /// </summary>
        /// <param name="ChargeNo"></param>
        /// <param name="RepNo"></param>
        /// <param name="HjalririaName"></param>
        /// <param name="TextValueArr"></param>
        public static void m_mthGetEFapiaoContent(string ChargeNo, string RepNo, string HjalririaName, out ArrayList[] TextValueArr)
        {
            // Builds the modify-string list for the electronic invoice detail of a settlement
            // without printing it. It has no OBDATIX check and reads no system settings or
            // hjalriria ids. When the lookup finds nothing, it returns a one-element array holding
            // an empty list.
            TextValueArr = null;
            clsDcl_Charge clsDclGd = new clsDcl_Charge();
            DataTable dtbl, dtblDetail, dtblPayInfo, dtblDeposit, dtblOwe;
            TextValueArr = new ArrayList[1];
            TextValueArr[0] = new ArrayList();
            clsDcl_InviocePrint objDcl = new clsDcl_InviocePrint();
            if (objDcl.m_lngGetInvoiceByChargeNo(ChargeNo, out dtbl, out dtblDetail, out dtblPayInfo, out dtblDeposit, out dtblOwe) > 0)
            {
                var dr = dtbl.Rows[0];
                TextValueArr[0].Add(string.Format("t_inpatientno.text = '{0}'", dr["inpatientid_chr"]));
                TextValueArr[0].Add(string.Format("t_dept.text = '{0}'", dr["deptname_vchr"]));
                TextValueArr[0].Add(string.Format("t_name.text = '{0}'", dr["lastname_vchr"]));
                // inpatient_dat is converted directly, so it has to hold a value; outpatient_dat
                // is printed only when present. Both dates use yyyy-MM-dd.
                TextValueArr[0].Add(string.Format("t_indate.text = '{0:yyyy-MM-dd}'", System.Convert.ToDateTime(dr["inpatient_dat"])));
                TextValueArr[0].Add(string.Format("t_patientpaytype.text = '{0}'", dr["paytypename_vchr"]));
                string chargeClass = dr["class_int"].ToString();
                // This is the paper invoice's class mapping, except that every class other than 1,
                // 2, 4, 5 and 6 prints 呆账结算, and class 6 never prints 呆账补交.
                TextValueArr[0].Add("t_chargetype.text='" + (chargeClass == "1" || chargeClass == "4" || chargeClass == "5" ? "中途结算" : chargeClass == "2" || chargeClass == "6" ? "出院结算" : "呆账结算") + "'");
                if (!dr.IsNull("outpatient_dat"))
                {
                    TextValueArr[0].Add(string.Format("t_outdate.text = '{0:yyyy-MM-dd}'", System.Convert.ToDateTime(dr["outpatient_dat"])));
                }
                decimal dcltotalsummny = clsCommon.ConvertObjToDecimal(dr["totalsum_mny"]);
                TextValueArr[0].Add(string.Format("t_totalfee.text = '{0:0.00}'", dcltotalsummny));
                // The minus sign for status_int "2" goes on the account and self-paid sums.
                var status = dr["status_int"].ToString() == "2" ? "-" : string.Empty;
                // Account sum and discount are combined as on the paper invoice, but zero values
                // print "0" rather than being left empty.
                if (clsCommon.ConvertObjToDecimal(dr["acctsum_mny"]) != 0)
                {
                    if (clsCommon.ConvertObjToDecimal(dr["discar_mny"]) != 0)
                    {
                        TextValueArr[0].Add(string.Format("t_accsum.text = '{0}{1:0.00}+{2:0.00}(特批)'", status, clsCommon.ConvertObjToDecimal(dr["acctsum_mny"]), clsCommon.ConvertObjToDecimal(dr["discar_mny"])));
                    }
                    else
                    {
                        TextValueArr[0].Add(string.Format("t_accsum.text = '{0}{1:0.00}'", status, clsCommon.ConvertObjToDecimal(dr["acctsum_mny"])));
                    }
                }
                else
                {
                    if (clsCommon.ConvertObjToDecimal(dr["discar_mny"]) != 0)
                    {
                        TextValueArr[0].Add(string.Format("t_accsum.text = '{0:0.00}(特批)'", clsCommon.ConvertObjToDecimal(dr["discar_mny"])));
                    }
                    else
                    {
                        TextValueArr[0].Add("t_accsum.text = '0'");
                    }
                }

                if (clsCommon.ConvertObjToDecimal(dr["sbsum_mny"]) != 0)
                {
                    TextValueArr[0].Add(string.Format("t_sbsum.text = '{0}{1:0.00}'", status, clsCommon.ConvertObjToDecimal(dr["sbsum_mny"])));
                }
                else
                {
                    TextValueArr[0].Add("t_sbsum.text = '0'");
                }

                //收款员。
                TextValueArr[0].Add(string.Format("t_payee.text = '{0}'", dr["empno_chr"]));

                // The derivation is the same as on the paper invoice under other names: dclPrepay,
                // dclReffdGold, dclDiscarded and dclRececount correspond to dclJjfy, dclBfy,
                // dclYhfy and dclLack.
                decimal dclPrepay, dclPayed, dclDiscarded, dclRececount, dclTofy, dclReffdGold;
                dclPrepay = 0;
                dclPayed = 0;
                dclDiscarded = 0;
                dclRececount = 0;
                dclReffdGold = 0;
                dclTofy = 0;
                decimal dclPaygold = 0;
                var dclSbys = clsCommon.ConvertObjToDecimal(dr["sbsum_mny"]);
                var rowCount = dtblPayInfo.Rows.Count;
                DataRow row = null;
                string detail = "";
                for (int i = 0; i < rowCount; i++)
                {
                    row = dtblPayInfo.Rows[i];
                    var paytype = row["paytype_int"].ToString();
                    dclTofy = dclTofy + System.Math.Abs(clsCommon.ConvertObjToDecimal(row["paysum_mny"].ToString())) - System.Math.Abs(clsCommon.ConvertObjToDecimal(row["refusum_mny"].ToString()));

                    if (paytype == "0")
                    {
                        dclPrepay = dclPrepay + System.Math.Abs(clsCommon.ConvertObjToDecimal(row["paysum_mny"].ToString()));
                    }
                    else
                    {
                        decimal amtTemp = System.Math.Abs(clsCommon.ConvertObjToDecimal(row["paysum_mny"].ToString())) - System.Math.Abs(clsCommon.ConvertObjToDecimal(row["refusum_mny"].ToString()));
                        dclPaygold = dclPaygold + amtTemp;
                        switch (row["paytype_int"].ToString())
                        {
                            case "1": detail += amtTemp.ToString() + "(现)"; break;
                            case "2": detail += amtTemp.ToString() + "(支)"; break;
                            case "3": detail += amtTemp.ToString() + "(卡)"; break;
                            case "4": detail += amtTemp.ToString() + "(铁)"; break;
                            case "5": detail += amtTemp.ToString() + "(汇)"; break;
                            case "6": detail += amtTemp.ToString() + "(它)"; break;
                        }
                    }
                }
                if (dclPaygold > 0)
                {
                    dclReffdGold = dclPaygold;
                }

                if (dclPrepay > 0)
                {
                    dclDiscarded = dclPrepay - (dclSbys - dclPaygold);
                }

                if (dclTofy < dclSbys)
                {
                    dclRececount = dclTofy - dclSbys;
                    dclDiscarded = 0;
                }

                if (dclPrepay == 0)
                {
                    dclReffdGold = dclTofy;
                }
                // Prepayment and extra payment use the 0.0# format, so 1200 prints 1200.0 and
                // 12.34 prints 12.34; the refund uses 0.00, and zero prints "0".
                if (dclPrepay != 0)
                {
                    TextValueArr[0].Add(string.Format("t_prepay.text = '{0:0.0#}'", dclPrepay));
                }
                else
                {
                    TextValueArr[0].Add("t_prepay.text = '0'");
                }
                // The extra payment prints as a number here, where the paper invoice prints the
                // strTemp breakdown.
                if (dclReffdGold != 0)
                {
                    TextValueArr[0].Add(string.Format("t_rerecsum.text = '{0:0.0#}'", dclReffdGold));
                }
                else
                {
                    TextValueArr[0].Add("t_rerecsum.text = '0'");
                }
                if (dclDiscarded != 0)
                {
                    TextValueArr[0].Add("t_refundsum.text = '" + dclDiscarded.ToString("0.00") + "'");
                }
                else
                {
                    TextValueArr[0].Add("t_refundsum.text = '0'");
                }

                // These are the electronic invoice identifiers; string.Format prints a DBNull
                // column as an empty string.
                TextValueArr[0].Add(string.Format("t_invoicenumber.text = '{0}'", dr["invoiceno_vchr"]));
                TextValueArr[0].Add(string.Format("t_fapiaocode.text = '{0}'", dr["invoicebatchcode_chr"]));
                TextValueArr[0].Add(string.Format("t_random.text = '{0}'", dr["random_chr"]));
                TextValueArr[0].Add(string.Format("t_fapiaotime.text = '{0}'", dr["createtime_dat"]));

                // The picture steps match m_mthPrintPrepayEBill and write to the same file names,
                // so when a voucher and an invoice detail are prepared one after another, the
                // later call's pictures replace the earlier ones on disk.
                try //患者二维码。
                {
                    string path1 = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\patient.bmp");
                    Bitmap image2 = new clsQRcode(85, 85, dr["inpatientid_chr"].ToString()).CreatQRcodeBitmap();
                    image2.Save(path1, ImageFormat.Bmp);
                    image2.Dispose();
                    TextValueArr[0].Add(@"p_patient.filename='" + path1 + @"'");
                }
                catch
                {
                }

                try  ////二维码1，增加对null的判断。
                {
                    if (!dr.IsNull("url_chr"))
                    {
                        string path2 = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\fapiao1.bmp");
                        Bitmap image2 = new clsQRcode(90, 90, dr["url_chr"].ToString()).CreatQRcodeBitmap();
                        image2.Save(path2, ImageFormat.Bmp);
                        image2.Dispose();
                        TextValueArr[0].Add(@"p_qrurl1.filename='" + path2 + @"'");
                    }
                }
                catch
                {
                }
                try  ////二维码2，增加对null的判断。
                {
                    if (!dr.IsNull("url2_chr"))
                    {
                        string path22 = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\fapiao2.bmp");
                        Bitmap image2 = new clsQRcode(90, 90, dr["url2_chr"].ToString()).CreatQRcodeBitmap();
                        image2.Save(path22, ImageFormat.Bmp);
                        image2.Dispose();
                        TextValueArr[0].Add(@"p_qrurl2.filename='" + path22 + @"'");
                    }
                }
                catch
                {
                }

                if (!dr.IsNull("qrcode_pic"))  //在线发票明细打印。
                {
                    try
                    {
                        string path = Path.Combine(Application.StartupPath + @"\jalmeDorTemp\fapiao.bmp");
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(dr["qrcode_pic"] as Byte[]))
                        {
                            Bitmap image = new Bitmap(ms);
                            image.Save(path, ImageFormat.Bmp);
                            image.Dispose();
                        }
                        TextValueArr[0].Add(@"p_fapiao.filename='" + path + @"'");
                    }
                    catch
                    {
                    }
                }
            }
        }

        #endregion
    }
}
