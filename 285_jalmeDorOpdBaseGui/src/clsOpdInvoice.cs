/*
 * Computes, checks and saves outpatient invoice numbers for cashiers, taking its behaviour from
 * system settings and from the local XML configuration read through clsGlobalValueTool. The static
 * properties decide whether numbers are purely numeric and how wide their digit part is. The
 * increment, decrement and range-check methods all read those properties on every call, so a
 * settings change alters every format at once. Each instance method creates a service proxy
 * through clsServiceProxyFactory, makes one query or update call, logs any exception with
 * clsLogText, and returns an empty string, false, 0 or null instead of throwing.
 * m_strGetCurrInvoiceNo ties these together: it asks the service for the cashier's stored number,
 * falls back to local configuration when none comes back, and advances the number with
 * m_strNextInvoiceNo, mapping type codes through the private conversion helpers first.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Base.Gui
{
    //门诊收费发票管理类，提供相关发票操作函数
    public class clsOpdInvoice
    {
        /// <summary>
        /// 是否使用纯数字发票
        /// </summary>
        static public bool InvoUseNumeralOnly
        {
            get
            {
                // The setting is read on every access, so a change takes effect without a restart;
                // only the value "1" turns on numeric-only invoices, and any other value,
                // including a missing setting, leaves letter-prefixed numbers.
                bool blnShow = false;
                blnShow = (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1298", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1");

                return blnShow;
            }
        }

        /// <summary>
        /// 纯数字发票时，发票号长度（默认8位）
        /// </summary>
        static public int InvoNumeralMaxLength
        {
            get
            {
                // This is the zero-padding width. Outside numeric-only mode it stays 8, which is
                // also the digit width after the two-letter prefix in letter mode.
                int intLength = 8;

                // Both overrides apply only in numeric-only mode. The settings check runs after
                // the derived-version check, so when both hold the width ends up 10, not 9.
                if (InvoUseNumeralOnly)
                {

                    //特定派生版本为9位
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZhouShan) )
                    {

                        intLength = 9;
                    }

                    //参数设置为4时为10位

                    if( clsGlobalParameterSettingTool.s_strGetSysSettingValue( "0320" , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "4")
                    {

                        intLength = 10;
                    }

                }

                return intLength;
            }
        }


        /// <summary>
        /// 判断发票是否包含字母的情况有效  
        /// </summary>
        /// <param name="InvoNo">发票号</param>
        /// <returns></returns>
        static public bool InvoContainsLetterIsValid(string InvoNo)
        {

            // Numbers are valid by default, and letters are always accepted in letter-prefix mode.
            // In numeric-only mode any ASCII letter in any position makes the number invalid:
            // "12A45678" gives false while "12345678" gives true.
            bool blnIsvalid = true;

            if (InvoUseNumeralOnly)
            {

                if (Regex.Matches(InvoNo, "[a-zA-Z]").Count > 0)
                    blnIsvalid = false;
            
            }


            return blnIsvalid;
        
        }


        /// <summary>
        /// 获取是否使用前面的2位为字母方式的属性
        /// </summary>
        static public bool m_blnUseRoundBelong
        {
            // Static auto-property shared by all instances; it defaults to false until some caller
            // sets it.
            get;
            set;
        }

        /// <summary>
        /// 根据此 发票号，得到下一个 发票号
        /// </summary>
        /// <param name="InvoNo"></param>
        /// <returns></returns>
        public string m_strNextInvoiceNo(string InvoNo)
        {
            if (InvoUseNumeralOnly)//纯数字
            {
                // Parsing as decimal drops leading zeros, and the padding below puts them back: at
                // width 8, "00001234" gives 1235 and then "00001235". Input that cannot be parsed
                // becomes 0, so the result is "00000000".
                decimal invoNo;

                try
                {
                    invoNo = Convert.ToDecimal(InvoNo) + 1;
                }
                catch
                {
                    invoNo = 0;
                }

                // PadLeft only adds characters and never truncates, so at width 8, "99999999"
                // advances to the nine-digit "100000000".
                InvoNo = invoNo.ToString().PadLeft(InvoNumeralMaxLength, '0');//不足位数前面补0
            }
            else
            {

                try
                {
                    // Letter mode treats the first two characters as a fixed prefix and the rest
                    // as a 64-bit integer: "AB00000099" becomes "AB" plus 100 padded to
                    // "AB00000100". Input shorter than two characters, or a tail that is not
                    // numeric, throws and lands in the catch below.
                    Int64 invoNo = Convert.ToInt64(InvoNo.Substring(2)) + 1;
                    InvoNo = InvoNo.Substring(0, 2) + invoNo.ToString().PadLeft(InvoNumeralMaxLength,'0');//不足位数前面补0
                }
                catch
                {
                    // Any failure, including null or too-short input, resets to the prefix "AA"
                    // followed by an all-zero digit part of the configured width.
                    InvoNo = "AA" + "".PadLeft(InvoNumeralMaxLength, '0');//不足位数前面补0
                }
            }

            return InvoNo;
        }

        /// <summary>
        /// 根据此 发票号，得到上一个 发票号
        /// </summary>
        /// <param name="InvoNo"></param>
        /// <returns></returns>
        public string m_strLastInvoiceNo(string InvoNo)
        {
            // Mirrors m_strNextInvoiceNo with the step reversed and uses the same padding, prefix
            // handling and fallbacks; "00001000" gives "00000999".
            if (InvoUseNumeralOnly)//纯数字
            {
                decimal invoNo;

                try
                {
                    invoNo = Convert.ToDecimal(InvoNo) - 1;
                }
                catch
                {
                    invoNo = 0;
                }

                InvoNo = invoNo.ToString().PadLeft(InvoNumeralMaxLength, '0');//不足位数前面补0
            }
            else
            {
                try
                {
                    Int64 invoNo = Convert.ToInt64(InvoNo.Substring(2)) - 1;
                    InvoNo = InvoNo.Substring(0, 2) + invoNo.ToString().PadLeft(InvoNumeralMaxLength, '0');//不足位数前面补0
                }
                catch
                {
                    InvoNo = "AA" + "".PadLeft(InvoNumeralMaxLength, '0');//不足位数前面补0
                }
            }

            return InvoNo;
        }

        /// <summary>
        /// 根据当前操作员号、发票类型。得到 当前发票号
        /// </summary>
        /// <param name="p_strOpEmpId">操作员出纳号</param>
        /// <param name="p_intType">1发票号（丙）、2按金单据号、3发票号（卓正）、4托幼发票</param>
        /// <returns></returns>
        public string m_strGetCurrInvoiceNo(string p_strOpEmpId, int p_intType)
        {
            // Mapping the type first means both the service query and the local fallback below see
            // the converted type.
            p_intType = m_mthConvertInvoType(p_intType);

            string invoNo = "";
            // invoNo stays empty if the service call throws or returns no number, and that sends
            // control to the local fallback below.
            long returnValue = 0;

            /***
                 * 如果获取号码有问题，比如上次获取号码后本地库没有正确保存，那么最好把dis_emp_invonoscope表里的人授权的都删了，
                 * 让人员重新赋值
                 * ***/
            Inf_clsSvc_Invoice_Query InvoMid = null;

            try
            {
                InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Query>();
                // The service hands back the number stored for this operator and type. Only type 1
                // is advanced here; types 2 to 4 are advanced in the branches further down.
                returnValue = InvoMid.m_lngGetOperInvoNO( p_strOpEmpId, p_intType,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR ,out invoNo);

                if (invoNo != "")
                {
                    if(p_intType == 1)
                       invoNo = m_strNextInvoiceNo(invoNo);
                }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsSvc_Invoice_Query.m_lngGetOperInvoNO)操作异常，" + objEx.ToString());
            }
            finally
            {
                // Setting the variable to null only drops the local reference; nothing is
                // disposed.
                if (InvoMid != null)
                {
                    InvoMid = null;
                }
            }

            // Keeps the value as it was before the fallback. Only the type 2 branch reads it, and
            // type 2 is not advanced after the service call, so the value is the service's own.
            string invoOld = invoNo;    //保留原值
            int  intInvoDigit=0;       //发票号数字长度

           // Digit width for deposit receipt numbers, taken from a system setting; TryParse leaves
           // 0 when the setting is missing or not numeric.
           Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1085", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intInvoDigit);

            if (invoNo == "")
            {
                if (p_intType == 1)
                {
                    // Type 1 falls back to the number saved in local XML configuration and
                    // advances it by one.
                    invoNo = clsGlobalValueTool.m_strReadXML("Main\\BeInHjalriria\\CurrInvoiceNo", "AnyOne", "value");

                    try
                    {
                        invoNo = m_strNextInvoiceNo(invoNo);
                    }
                    catch
                    {
                        invoNo = "";
                        MessageBox.Show("当前发票号设置错误，请重新设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else if (p_intType == 2)
                {
                    try
                    {

                        invoNo = Convert.ToString(int.Parse(invoNo) + 1).PadLeft(intInvoDigit, '0');
                    }
                    catch
                    {
                        invoNo = "";
                        MessageBox.Show("当前按金单据号设置错误，请重新设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (p_intType == 3)
                {
                    // Type 3 reads a separate local XML key and advances it the same way as type
                    // 1.
                    invoNo = clsGlobalValueTool.m_strReadXML("Main\\register\\InvoiceNo", "AnyOne", "value");

                    try
                    {
                        invoNo = m_strNextInvoiceNo(invoNo);
                    }
                    catch
                    {
                        invoNo = "";
                        MessageBox.Show("当前发票号设置错误，请重新设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else if (p_intType == 4)
                {
                    try
                    {
                        // Type 4 has no local key, so the still-empty value itself is passed to
                        // m_strNextInvoiceNo.
                        invoNo = m_strNextInvoiceNo(invoNo);
                    }
                    catch
                    {
                        MessageBox.Show("当前并未设置发票,请设置发票号。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                //托幼的发票号可能为字母和数字

                if (p_intType == 2)
                {
                    // The numeric tail is the last intInvoDigit characters, so the stored number
                    // must be at least that long; otherwise the cashier is warned and an empty
                    // number is returned.
                    if (intInvoDigit > invoOld.Length )
                    {
                        MessageBox.Show("当前使用的发票长度小于发票数字设置长度,请检查!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        invoNo = "";
                    }
                    else
                    {
                        // Example with width 6: "AB000123" splits into "AB" and "000123" and gives
                        // "AB000124". The leading part is kept exactly as stored, whatever its
                        // length or content.
                        string strCharPart =  invoOld.Substring( 0,invoOld.Length-intInvoDigit) ;                       

                        string strNumPart = invoOld.Substring( invoOld.Length-intInvoDigit);
                        invoNo = strCharPart + Convert.ToString(int.Parse(strNumPart) + 1).PadLeft( intInvoDigit ,'0');
                    }

                }
                else if (p_intType == 3)
                {
                    // Exceptions for types 3 and 4 are swallowed, which leaves invoNo holding the
                    // value it had before the call.
                    try
                    {
                        invoNo = m_strNextInvoiceNo(invoNo);
                    }
                    catch 
                    {

                    }
                }
                else if (p_intType == 4)
                {
                    try
                    {
                        invoNo = m_strNextInvoiceNo(invoNo);
                    }
                    catch 
                    {

                    }
                }
            }

            // For type 1 with a service value, the number was already advanced right after the
            // call, so no branch above touches it again.
            return invoNo;
        }

        /// <summary>
        /// 验证发票号是否超过当前收费员的发票范围
        /// </summary>
        /// <param name="p_strInvo"></param>
        /// <param name="p_strMinNo"></param>
        /// <param name="p_strMaxNo"></param>
        /// <returns></returns>
        static public bool m_blnIsOverInvoRange(string p_strInvo, string p_strMinNo, string p_strMaxNo)
        {
            // A true result means the number lies outside the range; both bounds are inclusive. In
            // numeric mode "00000150" against "00000100" to "00000200" gives false, and "00000201"
            // gives true.
            bool asd = false;

            if (InvoUseNumeralOnly)//纯数字
            {
                String strInv = p_strInvo.ToString();
                String strMin = p_strMinNo.ToString();
                String strMax = p_strMaxNo.ToString();

                // The strings are converted by clsOpdPublic.m_decConvertObjToDecimal and compared
                // as numbers, so leading zeros make no difference.
                decimal intInt = clsOpdPublic.m_decConvertObjToDecimal(strInv);
                decimal intInv = clsOpdPublic.m_decConvertObjToDecimal(strMin);
                decimal intMax = clsOpdPublic.m_decConvertObjToDecimal(strMax);

                if (intInt < intInv || intInt > intMax)
                {
                    asd = true;
                }
            }
            else
            {
                // In letter mode the first two characters must match the minimum's prefix,
                // ignoring case. Only the minimum's prefix is compared; the maximum contributes
                // just its digits. Each Substring call throws for input shorter than two
                // characters.
                string InvoFixed = p_strInvo.Substring(0, 2);    //固定值AA
                string InvoInt = p_strInvo.Substring(2);    //数字

                string InvoMin = p_strMinNo.Substring(0, 2);
                string InvoMinInt = p_strMinNo.Substring(2);

                string InvoMax = p_strMaxNo.Substring(2);

                decimal intInt = clsOpdPublic.m_decConvertObjToDecimal(InvoInt);
                decimal intInv = clsOpdPublic.m_decConvertObjToDecimal(InvoMinInt);
                decimal intMax = clsOpdPublic.m_decConvertObjToDecimal(InvoMax);

                    // "ab00000150" against "AB00000100" to "AB00000200" is in range (false)
                    // because both prefixes are uppercased first. "AC00000150" is out of range
                    // (true) even though its digits fit.
                    if (InvoFixed.ToUpper() != InvoMin.ToUpper() || (intInt < intInv || intInt > intMax))
                    {
                        asd = true;
                    }
            }

            return asd;
        }

        /// <summary>
        /// 保存当前操作员号当前发票号
        /// </summary>
        /// <param name="p_strOpEmpId">操作员员工号</param>
        /// <param name="p_strInvoiceNo">要保存的发票号</param>
        /// <param name="p_intType">发票号类型。1发票号（丙）、2按金单据号、3发票号（卓正）、4托幼发票</param>
        public bool m_blnSaveCurrInvoiceNo(string p_strOpEmpId, string p_strInvoiceNo, int p_intType)
        {
            // Uses the same type mapping as m_strGetCurrInvoiceNo, so a number saved under type 4
            // is read back under the same code.
            p_intType = m_mthConvertInvoType(p_intType);

            bool blnIsSave = false;
            long returnValue = 0;

            Inf_clsSvc_Invoice_Update InvoMid = null;

            try
            {
                InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Update>();
                returnValue = InvoMid.m_lngSaveCurrInvoiceNo( p_strOpEmpId, p_strInvoiceNo, p_intType,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsSvc_Invoice_Update.m_lngSaveCurrInvoiceNo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (InvoMid != null)
                {
                    InvoMid = null;
                }
            }

            // Saving counts as successful only when the service returns a positive value. An
            // exception leaves 0, so a failed connection reads as not saved.
            if (returnValue > 0)
            {
                blnIsSave = true;
            }

            return blnIsSave;
        }

        /// <summary>
        /// 获取收费员发票范围
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_dtRecord">返回的发票数据集</param>
        /// <param name="p_intTypeId">发票类型（1,收费发票   2,门诊诊疗费发票）</param>
        /// <returns></returns>
        public long m_lngGetEmpCurrInvoNoScope(string p_strHjalririaId, string p_strEmpId, out DataTable p_dtRecord, int p_intTypeId)
        {
            // Range types have their own mapping (2 to 1), which is separate from the
            // invoice-number mapping.
            p_intTypeId = m_mthConvertInvoScopeType(p_intTypeId);

            long returnValue = 0;
            // The out parameter is assigned before the call so it has a value even if proxy
            // creation throws; in that case callers get null with a return value of 0.
            p_dtRecord = null;

            Inf_clsSvc_Invoice_Query InvoMid = null;

            try
            {
                InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Query>();
                returnValue = InvoMid.m_lngGetEmpCurrInvoNoScope(p_strHjalririaId, p_strEmpId, out p_dtRecord, p_intTypeId);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsSvc_Invoice_Query.m_lngGetEmpCurrInvoNoScope)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (InvoMid != null)
                {
                    InvoMid = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 获取申领记录
        /// </summary>
        /// <param name="p_strStartapply_dat"></param>
        /// <param name="p_strEndapply_dat"></param>
        /// <param name="p_strAppuserid_chr"></param>
        /// <param name="p_intInvType"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetApplyInvoice(string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, int p_intInvType, out clsT_opr_opinvoiceman_VO[] p_objResultArr)
        {
            long returnValue = 0;
            p_objResultArr = null;
            Inf_clsSvc_Invoice_Query InvoMid = null;
            try
            {
                InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Query>();
                // The first argument is passed as null, and the hospital id comes from global
                // settings. The invoice type is passed without conversion, unlike in the range and
                // current-number methods.
                returnValue = InvoMid.m_lngGetApplyInvoice(null, p_strStartapply_dat, p_strEndapply_dat, p_strAppuserid_chr, p_intInvType,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);

            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsSvc_Invoice_Query.m_lngGetApplyInvoice)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (InvoMid != null)
                {
                    InvoMid = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 保存收费员的发票范围
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strMinNo"></param>
        /// <param name="p_strMaxNo"></param>
        /// <param name="p_intTypeId">发票类型（1,收费发票   2,门诊诊疗费发票）</param>
        /// <returns></returns>
        public long m_lngSaveEmpCurrInvoNoScope(string p_strHjalririaId, string p_strEmpID, string p_strMinNo, string p_strMaxNo, int p_intTypeId)
        {
            // Uses the same mapping as m_lngGetEmpCurrInvoNoScope, so when the setting is on, a
            // range saved under type 2 is read back under type 1.
            p_intTypeId = m_mthConvertInvoScopeType(p_intTypeId);

            long returnValue = 0;

            Inf_clsSvc_Invoice_Update InvoMid = null;

            try
            {
                InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Update>();
                returnValue = InvoMid.m_lngSaveEmpCurrInvoNoScope(p_strHjalririaId, p_strEmpID, p_strMinNo, p_strMaxNo, p_intTypeId);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsSvc_Invoice_Update.m_lngSaveEmpCurrInvoNoScope)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (InvoMid != null)
                {
                    InvoMid = null;
                }
            }

            // Returns the service result, or 0 after a logged exception.
            return returnValue;
        }

        /// <summary>
        /// 校验发票格式，不符合系统设置则返回false
        /// </summary>
        /// <param name="invono">发票号</param>
        /// <returns></returns>
        public bool m_blnCheckInvoExpression(string invono)
        {
            bool m_bln_CheckInvoiceOk = false;
            // The pattern comes from local XML configuration, and a blank pattern disables the
            // check entirely.
            string m_strExp = clsGlobalValueTool.m_strReadXML("Main\\BeInHjalriria\\InvoiceNoExp", "AnyOne", "value");
            if (m_strExp.Trim() == "")
            {
                return true;
            }
            // Regex.Match succeeds if the pattern matches anywhere in the string, so the whole
            // number is constrained only when the pattern carries ^ and $ anchors; for example,
            // \d{8} alone also accepts "X12345678".
            Regex objRegex = new Regex(m_strExp);
            Match obMatch = objRegex.Match(invono);
            if (obMatch.Success)
            {
                m_bln_CheckInvoiceOk = true;
            }
            return m_bln_CheckInvoiceOk;
        }

        /// <summary>
        /// 校验发票是否使用过
        /// </summary>
        /// <param name="p_strInvoNo">发票</param>
        /// <returns></returns>
        public bool m_blnCheckInvoIsUsed(string p_strInvoNo)
        {
            bool m_blnIsUsed = false;
            Inf_clsSvc_Invoice_Query InvoMid = null;

            try
            {
                InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Query>();
                // True means the number is already in use; a failed call is logged and leaves the
                // result false.
                m_blnIsUsed = InvoMid.m_blnCheckInvoice(p_strInvoNo,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsSvc_Invoice_Query.m_blnCheckInvoice)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (InvoMid != null)
                {
                    InvoMid = null;
                }
            }

            return m_blnIsUsed;
        }

        /// <summary>
        /// 保存重打印发票号
        /// </summary>
        /// <param name="p_strHjalririaId">医院代码</param>
        /// <param name="p_intType">发票类型（1：门诊发票   2：门诊诊疗费发票  3：按金单据）</param>
        /// <param name="p_strSeqId">收费记录序号</param>
        /// <param name="p_strOldInvoiceNo">原发票号</param>
        /// <param name="p_strNewInvoiceNo">新发票号</param>
        /// <param name="p_strOpEmpId">操作员出纳号</param>
        /// <returns></returns>
        public long m_lngSaveRepeatPrintInoviceNo(string p_strHjalririaId, int p_intType, string p_strSeqId, string p_strOldInvoiceNo, string p_strNewInvoiceNo, string p_strOpEmpId)
        {
            long returnValue = 0;

            Inf_clsSvc_Invoice_Update InvoMid = null;

            try
            {
                InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Update>();
                // The type code is passed through without the conversion helpers; the method
                // returns 0 after a logged exception.
                returnValue = InvoMid.m_lngSaveRepeatPrintInoviceNo(p_strHjalririaId, p_intType, p_strSeqId, p_strOldInvoiceNo, p_strNewInvoiceNo, p_strOpEmpId);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsSvc_Invoice_Update.m_lngSaveRepeatPrintInoviceNo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (InvoMid != null)
                {
                    InvoMid = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 参数启用时，发票类型4按类型3处理
        /// </summary>
        /// <param name="p_intType"></param>
        /// <returns></returns>
        private int m_mthConvertInvoType(int p_intType)
        {
            //根据发票分发参数进行修改门诊大厅的类型对应
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1297", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // Example with the setting on: 4 returns 3, while 1, 2 and 3 come back unchanged.
                // With the setting off, every value is returned as given.
                if (p_intType == 4)
                {
                    p_intType = 3;
                }
            }

            return p_intType;
        }

        /// <summary>
        /// 参数启用时，发票段类型2按类型1处理
        /// </summary>
        /// <param name="p_intType"></param>
        /// <returns></returns>
        private int m_mthConvertInvoScopeType(int p_intType)
        {
            //根据发票分发参数进行修改门诊大厅的类型对应
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1297", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // Example with the setting on: 2 returns 1 and other values come back unchanged.
                // With the setting off, every value is returned as given.
                if (p_intType == 2)
                {
                    p_intType = 1;
                }
            }

            return p_intType;
        }

        /// <summary>
        /// 验证设定的发票段是否在分配的发票段
        /// </summary>
        /// <param name="p_blnContainsChar"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_strMinInvo"></param>
        /// <param name="p_strMaxInvo"></param>
        /// <returns></returns>
        static public bool m_blnIsInvoScopeInAssignRange(bool p_blnContainsChar, string p_strEmpId, string p_strMinInvo, string p_strMaxInvo)
        {
            // The progress window is shown before the remote call and is closed on every exit,
            // either directly or by the finally block.
            frmProgressBar objFrmProgressBar = new frmProgressBar();
            objFrmProgressBar.m_mthShow("", "正在检测发票段。");
           
            try
            {
                long lngRes = -1;
                DataTable objDtbMain = null;
                Inf_clsSvc_Invoice_Query InvoMid = null;

                try
                {
                    InvoMid = clsServiceProxyFactory.Create<Inf_clsSvc_Invoice_Query>();
                    lngRes = InvoMid.m_lngGetAssignToEmpInvoRange(p_strEmpId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objDtbMain);
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("连接中间件(clsSvc_Invoice_Query.m_lngGetAssignToEmpInvoRange)操作异常，" + objEx.ToString());
                }
                finally
                {
                    if (InvoMid != null)
                    {
                        InvoMid=null;
                    }
                }
               
                // Any non-positive result counts as an error, including the -1 left in place when
                // the proxy call throws.
                if (!(lngRes > 0))
                {
                    objFrmProgressBar.Close();
                    objFrmProgressBar = null;

                    clsMessageBox.Show("检测设定的发票段是否分配的发票段出错，请重试。");
                    return false;
                }

                if (objDtbMain == null || objDtbMain.Rows.Count == 0)
                {
                    objFrmProgressBar.Close();
                    objFrmProgressBar = null;

                    clsMessageBox.Show("该收费员没有分配的发票段。");
                    return false;
                }

                System.Text.StringBuilder StrBuilder = new System.Text.StringBuilder();
                try
                {
                    string strCharInvMin = "";
                    string strCharInvMax = "";
                    // Replace removes every occurrence of the two-character prefix, not only the
                    // leading one. When p_blnContainsChar is false both prefixes stay empty, so
                    // the prefix checks below always pass.
                    if (p_blnContainsChar)
                    {
                        strCharInvMin = p_strMinInvo.Substring(0, 2);
                        strCharInvMax = p_strMaxInvo.Substring(0, 2);

                        p_strMinInvo = p_strMinInvo.Replace(strCharInvMin, "");
                        p_strMaxInvo = p_strMaxInvo.Replace(strCharInvMax, "");
                    }

                    // The requested range must use a single prefix, so "AB00000001" to
                    // "AC00000010" is rejected.
                    if (strCharInvMin != strCharInvMax)
                    {
                        clsMessageBox.Show("验证的发票最小号与最大号前面两字母不一致。");

                        return false;
                    }

                    // A remainder that is not numeric throws FormatException, which the catch
                    // below shows to the user along with its message.
                    Int64 intInvMin = Convert.ToInt64(p_strMinInvo);
                    Int64 intInvMax = Convert.ToInt64(p_strMaxInvo);

                    foreach (DataRow dr in objDtbMain.Rows)
                    {
                        string strInvoFrom = dr["invoicenofrom_vchr"].ToString().Trim();
                        string strInvoToo = dr["invoicenoto_vchr"].ToString().Trim();

                        string strCharInvFrom = "";
                        string strCharInvTo = "";
                        if (p_blnContainsChar)
                        {
                            strCharInvFrom = strInvoFrom.Substring(0, 2);
                            strCharInvTo = strInvoToo.Substring(0, 2);

                            strInvoFrom = strInvoFrom.Replace(strCharInvFrom, "");
                            strInvoToo = strInvoToo.Replace(strCharInvTo, "");
                        }

                        // Each assigned row must itself use a single prefix; otherwise the whole
                        // check fails at that row.
                        if (strCharInvFrom != strCharInvTo)
                        {
                            clsMessageBox.Show("分配的发票最小号与最大号前面两字母不一致。");

                            return false;
                        }

                        // Rows with a different prefix are skipped and are not added to the list
                        // shown to the user.
                        if (strCharInvMin != strCharInvFrom)
                        {
                            continue;
                        }

                        Int64 intInvFrom = Convert.ToInt64(strInvoFrom);
                        Int64 intInvTo = Convert.ToInt64(strInvoToo);

                        // Containment is inclusive at both ends. A requested 150 to 180 inside an
                        // assigned 100 to 200 returns true at the first such row; a requested 150
                        // to 250 does not.
                        if (intInvMin >= intInvFrom && intInvMax <= intInvTo)
                        {
                            StrBuilder.Clear();
                            StrBuilder = null;

                            return true;
                        }
                        // Rows that share the prefix but do not contain the range are collected,
                        // in their original text, for the message below.
                        StrBuilder.Append(dr["invoicenofrom_vchr"].ToString().Trim()).Append("-").Append(dr["invoicenoto_vchr"].ToString().Trim()).Append("\r\n");
                    }
                }
                catch (Exception objEx)
                {
                    objFrmProgressBar.Close();
                    objFrmProgressBar = null;

                    clsMessageBox.Show("检测设定的发票段是否分配的发票段出错。\r\n\r\n" + objEx.Message);
                    return false;
                }

                // Reached only when no assigned row contains the requested range.
                clsMessageBox.Show("设定的发票段不在分配给该收费员的发票段内，请仔细检查并重新设定。\r\n\r\n分配给该收费员的发票段以下：\r\n" + StrBuilder.ToString().Trim());
            }
            finally
            {
                // Closes the window on exits that skipped the close, such as the true result and
                // the prefix-mismatch returns.
                if (objFrmProgressBar != null)
                {
                    objFrmProgressBar.Close();
                    objFrmProgressBar = null;
                }
            }

            // Every path that does not find a containing row ends here or at an earlier return
            // with false.
            return false;
        }
    }
}
