/*
 * Validates outgoing invoice request objects before they are sent, supplies the remote method name
 * for each request type, and builds a short time-derived noise string. CheckInput and
 * GetMethodName both switch on the compile-time type T, so a derived type matches no branch. Each
 * Check method runs its field rules in order through IsNotNullCatch for required fields or
 * IsNullOrMatchCatch for optional ones. These throw on the first failure, and the surrounding
 * catch turns that exception's message into errorMessage and returns false. IsNotNull adds an
 * emptiness test, then defers to IsNullOrMatch, which checks length first and then type, set
 * membership, range or date format.
 */
using System;
using System.Linq;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using System.Globalization;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    internal class ParamsCheckHelper
    {
        /// <summary>
        /// Maps the request type to the remote method name by exact type equality, and returns null
        /// for any other type. invoiceEBillCommon and testServerConnect get names here but have no
        /// branch in CheckInput, so they pass validation with no field checks.
        /// </summary>
        public static string GetMethodName<T>()
        {
            Type t = typeof(T);
            if (t == typeof(InvoiceEBillOutpatient))
                return "invoiceEBillOutpatient";
            else if (t == typeof(InvEBillHjalririaized))
                return "invEBillHjalririaized";
            else if (t == typeof(InvEBillRegistration))
                return "invEBillRegistration";
            else if (t == typeof(InvEBillCheckUp))
                return "invEBillCheckUp";
            else if (t == typeof(WriteOffEBill))
                return "writeOffEBill";
            else if (t == typeof(PaperBillNo))
                return "getPaperBillNo";
            else if (t == typeof(TurnPaper))
                return "turnPaper";
            else if (t == typeof(ReturnPaper))
                return "returnPaper";
            else if (t == typeof(InvalidPaper))
                return "invalidPaper";
            else if (t == typeof(PrintElectBill))
                return "printElectBill";
            else if (t == typeof(EBillNotifyPic))
                return "getEBillNotifyPic";
            else if (t == typeof(InvoicePayMentVoucher))
                return "invoicePayMentVoucher";
            else if (t == typeof(WriteOffPayMentVoucher))
                return "writeOffPayMentVoucher";
            else if (t == typeof(CancelPayMentVoucherBalance))
                return "cancelPayMentVoucherBalance";
            else if (t == typeof(invoiceEBillCommon))
                return "invoiceEBillCommon";
            else if (t == typeof(testServerConnect))
                return "testServerConnect";
            else
                return null;
        }

        /// <summary>
        /// Dispatches to the Check method chosen by typeof(T). If requestEntity is null, the
        /// as-cast yields null and the first field access throws NullReferenceException. The Check
        /// method catches it and returns false with that message. Types with no branch return true
        /// with an empty message.
        /// </summary>
        public static bool CheckInput<T>(T requestEntity, out string errorMessage)
        {
            errorMessage = string.Empty;
            Type t = typeof(T);
            if (t == typeof(InvoiceEBillOutpatient))
                return CheckInvoiceEBillOutpatient(requestEntity as InvoiceEBillOutpatient, out errorMessage);
            else if (t == typeof(InvEBillHjalririaized))
                return CheckInvEBillHjalririaized(requestEntity as InvEBillHjalririaized, out errorMessage);
            else if (t == typeof(InvEBillRegistration))
                return CheckInvEBillRegistration(requestEntity as InvEBillRegistration, out errorMessage);
            else if (t == typeof(InvEBillCheckUp))
                return CheckInvEBillCheckUp(requestEntity as InvEBillCheckUp, out errorMessage);
            else if (t == typeof(WriteOffEBill))
                return CheckWriteOffBill(requestEntity as WriteOffEBill, out errorMessage);
            else if (t == typeof(PaperBillNo))
                return CheckPaperBillNo(requestEntity as PaperBillNo, out errorMessage);
            else if (t == typeof(TurnPaper))
                return CheckTurnPaper(requestEntity as TurnPaper, out errorMessage);
            else if (t == typeof(ReturnPaper))
                return CheckReturnPaper(requestEntity as ReturnPaper, out errorMessage);
            else if (t == typeof(InvalidPaper))
                return CheckInvalidPaper(requestEntity as InvalidPaper, out errorMessage);
            else if (t == typeof(PrintElectBill))
                return CheckPrintElectBill(requestEntity as PrintElectBill, out errorMessage);
            else if (t == typeof(EBillNotifyPic))
                return CheckEBillNotifyPic(requestEntity as EBillNotifyPic, out errorMessage);
            else if (t == typeof(InvoicePayMentVoucher))
                return CheckInvoicePayMentVoucher(requestEntity as InvoicePayMentVoucher, out errorMessage);
            else if (t == typeof(WriteOffPayMentVoucher))
                return CheckWriteOffPayMentVoucher(requestEntity as WriteOffPayMentVoucher, out errorMessage);
            else if (t == typeof(CancelPayMentVoucherBalance))
                return CheckCancelPayMentVoucherBalance(requestEntity as CancelPayMentVoucherBalance, out errorMessage);
            else
                return true;
        }

        /// <summary>
        /// Fields are checked in the listed order, and only the first failure is reported, because
        /// the helper throws and the catch ends the method. Example: payerType "3" has length 1 and
        /// parses to 3, but 3 is not in {1,2}, so the method returns false with the range message
        /// for payerType.
        /// </summary>
        public static bool CheckInvoiceEBillOutpatient(InvoiceEBillOutpatient req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.busNo, "busNo", 50);
                IsNotNullCatch<string>(req.busType, "busType", 20);
                IsNotNullCatch<string>(req.payer, "payer", 100);
                // The length cap of 17 equals the length of the pattern, so a longer value fails
                // on length before the exact-format parse is tried.
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.payee, "payee", 50);
                IsNotNullCatch<string>(req.author, "author", 100);
                // An input such as "12" fails the length limit of 1 before the set {1,2} is
                // consulted, so it gets the length message rather than the range message.
                IsNotNullCatch<Int32>(req.payerType, "payerType", 1, "1,2");
                // cardType must equal one of the listed codes exactly, because the string branch
                // compares whole values; a padded or partial code is rejected.
                IsNotNullCatch<string>(req.cardType, "cardType", 10, "1101,1102,3101,4101,5101");
                IsNotNullCatch<string>(req.cardNo, "cardNo", 50);
                IsNotNullCatch<string>(req.patientNo, "patientNo", 20);
                IsNotNullCatch<string>(req.sex, "sex", 2);
                IsNotNullCatch<string>(req.age, "age", 10);
                // consultationDate is optional: empty or null passes, and anything else must parse
                // as yyyyMMdd under the invariant culture.
                IsNullOrMatchCatch<DateTime>(req.consultationDate, "consultationDate", 10, "yyyyMMdd");
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Applies the shared issue rules from the outpatient check, adds hjalririaNo and visitNo
        /// as required fields, and ends with three optional fields.
        /// </summary>
        public static bool CheckInvEBillHjalririaized(InvEBillHjalririaized req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.busNo, "busNo", 50);
                IsNotNullCatch<string>(req.busType, "busType", 20);
                IsNotNullCatch<string>(req.payer, "payer", 100);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.payee, "payee", 50);
                IsNotNullCatch<string>(req.author, "author", 100);
                IsNotNullCatch<Int32>(req.payerType, "payerType", 1, "1,2");
                IsNotNullCatch<string>(req.cardType, "cardType", 10, "1101,1102,3101,4101,5101");
                IsNotNullCatch<string>(req.cardNo, "cardNo", 50);
                IsNotNullCatch<string>(req.hjalririaNo, "hjalririaNo", 20);
                IsNotNullCatch<string>(req.visitNo, "visitNo", 20);
                IsNotNullCatch<string>(req.sex, "sex", 2);
                IsNotNullCatch<string>(req.age, "age", 10);
                IsNullOrMatchCatch<DateTime>(req.inHjalririaDate, "inHjalririaDate", 10, "yyyyMMdd");
                IsNullOrMatchCatch<DateTime>(req.outHjalririaDate, "outHjalririaDate", 10, "yyyyMMdd");
                // hjalririaDays only has to parse as Int32 within six characters. No format string
                // is given, so no set or range applies, and "-5" passes.
                IsNullOrMatchCatch<Int32>(req.hjalririaDays, "hjalririaDays", 6);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        public static bool CheckInvEBillRegistration(InvEBillRegistration req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.busNo, "busNo", 50);
                IsNotNullCatch<string>(req.busType, "busType", 20);
                IsNotNullCatch<string>(req.payer, "payer", 100);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.payee, "payee", 50);
                IsNotNullCatch<string>(req.author, "author", 100);
                IsNotNullCatch<Int32>(req.payerType, "payerType", 1, "1,2");
                IsNotNullCatch<string>(req.cardType, "cardType", 10, "1101,1102,3101,4101,5101");
                IsNotNullCatch<string>(req.cardNo, "cardNo", 50);
                IsNotNullCatch<string>(req.age, "age", 10);
                IsNotNullCatch<string>(req.sex, "sex", 2);
                // isArrears is optional but, when present, is checked as text and must be "1" or
                // "2". An input of " 1" fails on length before the set is consulted.
                IsNullOrMatchCatch<string>(req.isArrears, "isArrears", 1, "1,2");
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the outpatient field rules without consultationDate, and every field here is
        /// required.
        /// </summary>
        public static bool CheckInvEBillCheckUp(InvEBillCheckUp req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.busNo, "busNo", 50);
                IsNotNullCatch<string>(req.busType, "busType", 20);
                IsNotNullCatch<string>(req.payer, "payer", 100);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.payee, "payee", 50);
                IsNotNullCatch<string>(req.author, "author", 100);
                IsNotNullCatch<Int32>(req.payerType, "payerType", 1, "1,2");
                IsNotNullCatch<string>(req.cardType, "cardType", 10, "1101,1102,3101,4101,5101");
                IsNotNullCatch<string>(req.cardNo, "cardNo", 50);
                IsNotNullCatch<string>(req.patientNo, "patientNo", 20);
                IsNotNullCatch<string>(req.sex, "sex", 2);
                IsNotNullCatch<string>(req.age, "age", 10);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        public static bool CheckWriteOffBill(WriteOffEBill req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.billBatchCode, "billBatchCode", 50);
                IsNotNullCatch<string>(req.billNo, "billNo", 20);
                IsNotNullCatch<string>(req.reason, "reason", 200);
                // @operator escapes the C# keyword; messages report the plain name "operator".
                IsNotNullCatch<string>(req.@operator, "operator", 60);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        public static bool CheckPaperBillNo(PaperBillNo req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.pBillBatchCode, "pBillBatchCode", 50);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Both the billBatchCode/billNo pair and the pBillBatchCode/pBillNo pair are required,
        /// together with time, place and operator.
        /// </summary>
        public static bool CheckTurnPaper(TurnPaper req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.billBatchCode, "billBatchCode", 50);
                IsNotNullCatch<string>(req.billNo, "billNo", 20);
                IsNotNullCatch<string>(req.pBillBatchCode, "pBillBatchCode", 50);
                IsNotNullCatch<string>(req.pBillNo, "pBillNo", 20);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.@operator, "operator", 60);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Applies the same rules as CheckTurnPaper, field for field.
        /// </summary>
        public static bool CheckReturnPaper(ReturnPaper req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.billBatchCode, "billBatchCode", 50);
                IsNotNullCatch<string>(req.billNo, "billNo", 20);
                IsNotNullCatch<string>(req.pBillBatchCode, "pBillBatchCode", 50);
                IsNotNullCatch<string>(req.pBillNo, "pBillNo", 20);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.@operator, "operator", 60);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        public static bool CheckInvalidPaper(InvalidPaper req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.pBillBatchCode, "pBillBatchCode", 50);
                // pBillNo is allowed 50 characters here, while the turn and return checks cap it
                // at 20.
                IsNotNullCatch<string>(req.pBillNo, "pBillNo", 50);
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.author, "author", 50);
                IsNotNullCatch<string>(req.reason, "reason", 250);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        public static bool CheckPrintElectBill(PrintElectBill req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.billBatchCode, "billBatchCode", 50);
                // billNo is allowed 50 characters here, against 20 in the write-off and notify
                // checks.
                IsNotNullCatch<string>(req.billNo, "billNo", 50);
                IsNotNullCatch<string>(req.random, "random", 20);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        public static bool CheckEBillNotifyPic(EBillNotifyPic req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.billBatchCode, "billBatchCode", 50);
                IsNotNullCatch<string>(req.billNo, "billNo", 20);
                // isReturnPic must be exactly the text "0" or "1".
                IsNotNullCatch<string>(req.isReturnPic, "isReturnPic", 1, "0,1");
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the other issue checks, there is no payerType rule here, and category,
        /// categoryCode, hjalririaNo and visitNo are required.
        /// </summary>
        public static bool CheckInvoicePayMentVoucher(InvoicePayMentVoucher req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.busNo, "busNo", 50);
                IsNotNullCatch<string>(req.busType, "busType", 20);
                IsNotNullCatch<string>(req.payer, "payer", 100);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.payee, "payee", 50);
                IsNotNullCatch<string>(req.author, "author", 100);
                IsNotNullCatch<string>(req.cardType, "cardType", 10, "1101,1102,3101,4101,5101");
                IsNotNullCatch<string>(req.cardNo, "cardNo", 50);
                IsNotNullCatch<string>(req.category, "category", 200);
                IsNotNullCatch<string>(req.categoryCode, "categoryCode", 100);
                // Here inHjalririaDate is required and uses the dashed yyyy-MM-dd pattern, whose
                // ten characters exactly fill the length cap. CheckInvEBillHjalririaized instead
                // treats it as optional and uses yyyyMMdd.
                IsNotNullCatch<DateTime>(req.inHjalririaDate, "inHjalririaDate", 10, "yyyy-MM-dd");
                IsNotNullCatch<string>(req.hjalririaNo, "hjalririaNo", 20);
                IsNotNullCatch<string>(req.visitNo, "visitNo", 20);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        public static bool CheckWriteOffPayMentVoucher(WriteOffPayMentVoucher req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                // busType is narrowed to the two values "07" and "08" on top of its 20-character
                // cap.
                IsNotNullCatch<string>(req.busType, "busType", 20,"07,08");
                IsNotNullCatch<string>(req.billBatchCode, "billBatchCode", 50);
                IsNotNullCatch<string>(req.billNo, "billNo", 20);
                IsNotNullCatch<string>(req.reason, "reason", 200);
                IsNotNullCatch<string>(req.@operator, "operator", 60);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.voucherBatchCode, "voucherBatchCode", 50);
                IsNotNullCatch<string>(req.voucherNo, "voucherNo", 20);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires the same fields as CheckWriteOffBill plus hjalririaNo.
        /// </summary>
        public static bool CheckCancelPayMentVoucherBalance(CancelPayMentVoucherBalance req, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                IsNotNullCatch<string>(req.billBatchCode, "billBatchCode", 50);
                IsNotNullCatch<string>(req.billNo, "billNo", 20);
                IsNotNullCatch<string>(req.reason, "reason", 200);
                IsNotNullCatch<string>(req.@operator, "operator", 60);
                IsNotNullCatch<DateTime>(req.busDateTime, "busDateTime", 17, "yyyyMMddHHmmssfff");
                IsNotNullCatch<string>(req.placeCode, "placeCode", 50);
                IsNotNullCatch<string>(req.hjalririaNo, "hjalririaNo", 20);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Core rule for one text value: null or empty always passes, which makes a field optional
        /// unless IsNotNull guards it. A positive maxLenth rejects longer input first and skips the
        /// type checks, while zero or less disables the cap. T then selects the check: string
        /// against a comma list, Int32 by parse plus an optional set or range, DateTime by exact
        /// format, and the other numeric types by parse alone.
        /// </summary>
        private static bool IsNullOrMatch<T>(string input, string paramName, int maxLenth, string formatString, out string errorMessage)
        {
            errorMessage = string.Empty;
            Type t = typeof(T);
            bool isParseSuccessful = true;
            if (string.IsNullOrEmpty(input))
                return isParseSuccessful;
            if (maxLenth > 0)
            {
                if (input.Length > maxLenth)
                {
                    isParseSuccessful = false;
                    errorMessage = "“" + paramName + "”值长度不符合要求，请检查。";
                }
            }
            if (isParseSuccessful)
            {
                if (t == typeof(string))
                {
                    if (!string.IsNullOrEmpty(formatString))
                    {
                        // A list with no comma yields one element, so "07" would accept only "07".
                        // Array Contains uses default string equality, so matching is exact and
                        // case-sensitive.
                        string[] stringRange = formatString.Split(',');
                        if (!stringRange.Contains(input))
                        {
                            errorMessage = "“" + paramName + "”值不在指定范围内，请检查。";
                            isParseSuccessful = false;
                        }
                    }
                }
                else if (t == typeof(Int32))
                {
                    Int32 intInput;
                    // A failed parse sets no message here, so the generic type message is filled
                    // in at the end.
                    if (!Int32.TryParse(input, out intInput))
                        isParseSuccessful = false;
                    else if (!string.IsNullOrEmpty(formatString))
                    {
                        // A comma list means membership: "1,2" builds {1,2}. Convert.ToInt32
                        // throws on an entry that is not a number, and that exception leaves this
                        // method, so the calling Check method reports its message instead.
                        if (formatString.Contains(","))
                        {
                            string[] intRange = formatString.Split(',');
                            Int32[] intRange1 = new Int32[intRange.Length];
                            for (int i = 0; i < intRange.Length; i++)
                            {
                                intRange1[i] = Convert.ToInt32(intRange[i]);
                            }
                            if (!intRange1.Contains(intInput))
                            {
                                errorMessage = "“" + paramName + "”值不在指定范围内，请检查。";
                                isParseSuccessful = false;
                            }
                        }
                        // An underscore form is an inclusive range read from its first two parts:
                        // "1_10" accepts 1 through 10 and rejects 11 with the range message. A
                        // format string with neither separator applies no limit at all.
                        if (formatString.Contains("_"))
                        {
                            string[] intRange = formatString.Split('_');
                            Int32[] intRange1 = new Int32[intRange.Length];
                            for (int i = 0; i < intRange.Length; i++)
                            {
                                intRange1[i] = Convert.ToInt32(intRange[i]);
                            }
                            if (intInput < intRange1[0] || intInput > intRange1[1])
                            {
                                errorMessage = "“" + paramName + "”值不在指定范围内，请检查。";
                                isParseSuccessful = false;
                            }
                        }
                    }

                }
                else if (t == typeof(Int64))
                {
                    // Int64, decimal, double and float only need to parse under the current
                    // culture; formatString is ignored for them.
                    Int64 in64Input;
                    if (!Int64.TryParse(input, out in64Input))
                        isParseSuccessful = false;
                }
                else if (t == typeof(decimal))
                {
                    decimal dcimalInput;
                    if (!decimal.TryParse(input, out dcimalInput))
                        isParseSuccessful = false;
                }
                else if (t == typeof(double))
                {
                    double doubleInput;
                    if (!double.TryParse(input, out doubleInput))
                        isParseSuccessful = false;
                }
                else if (t == typeof(float))
                {
                    float flaotInput;
                    if (!float.TryParse(input, out flaotInput))
                        isParseSuccessful = false;
                }
                else if (t == typeof(DateTime))
                {
                    DateTime dateInput;
                    // The whole input must match formatString exactly under the invariant culture.
                    // AssumeLocal only affects the Kind of the parsed value, and that value is
                    // discarded.
                    if (!DateTime.TryParseExact(input, formatString, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dateInput))
                        isParseSuccessful = false;
                }
            }

            // Only failures that set no message, which are the parse failures, receive the generic
            // type message.
            if (!isParseSuccessful && string.IsNullOrEmpty(errorMessage))
                errorMessage = "“" + paramName + "”值类型不符合要求，请检查。";

            return isParseSuccessful;
        }

        /// <summary>
        /// Required-field variant: null or empty is rejected with the empty-value message before
        /// the shared length and type rules run.
        /// </summary>
        private static bool IsNotNull<T>(string input, string paramName, int maxLength, string formatString, out string errorMessage)
        {
            if (string.IsNullOrEmpty(input))
            {
                errorMessage = "“" + paramName + "”值为空，请检查。";
                return false;
            }
            return IsNullOrMatch<T>(input, paramName, maxLength, formatString, out errorMessage);
        }

        /// <summary>
        /// Turns a failed required check into a plain Exception carrying the message. This lets a
        /// Check method list its rules one after another, with its catch stopping at the first
        /// failure.
        /// </summary>
        private static void IsNotNullCatch<T>(string input, string paramName, int maxLength, string formatString = null)
        {
            string errorMessage;
            if (!IsNotNull<T>(input, paramName, maxLength, formatString, out errorMessage))
                throw new Exception(errorMessage);
        }

        /// <summary>
        /// Same as IsNotNullCatch but for optional fields, so an empty value passes.
        /// </summary>
        private static void IsNullOrMatchCatch<T>(string input, string paramName, int maxLength, string formatString = null)
        {
            string errorMessage;
            if (!IsNullOrMatch<T>(input, paramName, maxLength, formatString, out errorMessage))
                throw new Exception(errorMessage);
        }
        /// <summary>
        /// Builds nine characters from the local clock: two for the year, one each for month, day,
        /// hour, minute and second, and two for the millisecond. The result depends only on the
        /// time, so calls within the same millisecond return the same string. Example: a
        /// millisecond of 500 gives 500 / 61 = 8 → 'I' and 500 % 61 = 12 → 'M'.
        /// </summary>
        public static string GetRandomNoise()
        {
            DateTime time = DateTime.Now;
            char[] chars = new char[9];
            chars[0] = NumberToNoiseChar(time.Year / 61);
            chars[1] = NumberToNoiseChar(time.Year);
            chars[2] = NumberToNoiseChar(time.Month);
            chars[3] = NumberToNoiseChar(time.Day);
            chars[4] = NumberToNoiseChar(time.Hour);
            chars[5] = NumberToNoiseChar(time.Minute);
            chars[6] = NumberToNoiseChar(time.Second);
            chars[7] = NumberToNoiseChar(time.Millisecond / 61);
            chars[8] = NumberToNoiseChar(time.Millisecond);
            return new string(chars);
        }
        /// <summary>
        /// Maps a number to one of 62 characters: 0–25 to 'A'–'Z', 26–51 to 'a'–'z' ('G' + 26 is
        /// 'a'), and 52–61 to '0'–'9' (52 - 4 is '0'). Values above 61 are reduced modulo 61, so 61
        /// stays and gives '9', while 62 becomes 1 and gives 'B'.
        /// </summary>
        private static char NumberToNoiseChar(int num)
        {
            if (num > 61)
                num = num % 61;
            return (char)(num <= 25 ? 'A' + num : num <= 51 ? 'G' + num : num - 4);
        }

    }
}
