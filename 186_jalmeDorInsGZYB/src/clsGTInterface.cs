/*
 * Wraps the native HG_Interface.dll library through P/Invoke so a WinForms client can exchange
 * requests with a remote insurance service. m_mthInit creates a handle, points it at the server,
 * port and servlet from a clsYBConnectParm_VO and logs in, and the other methods reuse that
 * handle. Every request follows the same order: start with a function number, put named values by
 * row, run, then setresultset and getbyname to read results into value objects. Most failures are
 * shown to the user in message boxes, and the caller learns of them only through Int64 return
 * codes, except from m_mthInit, which returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Base;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广铁接口类
    /// </summary>
    public class clsGTInterface
    {
        /// <summary>
        /// Every import below comes from the same library in a 3rd subfolder, and all of them
        /// except newinterface and destoryinterface take the handle returned by newinterface as
        /// their first argument.
        /// </summary>
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern IntPtr newinterface();
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 init(IntPtr pint, String addr, Int32 port, String servlet);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern void destoryinterface();
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 start(IntPtr pint, Int32 funcid);
        /// <summary>
        /// Sets a named input value on a row of the pending request; the row numbers this class
        /// passes start at 1.
        /// </summary>
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 put(IntPtr pint, Int32 row, String pname, String pvalue);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 run(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 setresultset(IntPtr pint, String resultname);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 firstrow(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 nextrow(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 prevrow(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 lastrow(IntPtr pint);
        /// <summary>
        /// Copies a named field of the current result row into the caller's StringBuilder; every
        /// caller here passes a builder created with capacity 5000 and reads it with ToString right
        /// after the call.
        /// </summary>
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 getbyname(IntPtr pint, String pname, StringBuilder pvalue);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 getmessage(IntPtr pint, StringBuilder msg);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 getrowcount(IntPtr pint);
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 set_ic_commport(IntPtr pint, Int32 commport);
        /// <summary>
        /// Called only from m_mthShowErrInfo, with flag 1 and YBLogDir as the directory.
        /// </summary>
        [DllImport("3rd\\HG_Interface.dll")]
        internal static extern Int32 setdebug(IntPtr pint, Int32 flag, string direct);

        /// <summary>
        /// Log directory handed to setdebug when an error is shown; m_mthShowErrInfo creates it
        /// first if it does not exist.
        /// </summary>
        private string YBLogDir = "D:\\Code";
        /// <summary>
        /// Message buffer filled by getmessage; m_mthShowErrInfo replaces it with a fresh
        /// 5000-capacity builder on each call, so text from an earlier error is not carried over.
        /// </summary>
        private System.Text.StringBuilder ErrInfo = new StringBuilder(5000);

        public clsGTInterface()
        {

        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="pInterface"></param>
        public void m_mthShowErrInfo(IntPtr pInterface)
        {
            ErrInfo = null;
            ErrInfo = new StringBuilder(5000);
            clsGTInterface.getmessage(pInterface, this.ErrInfo);

            // Creates the log directory on demand before its path is handed to setdebug.
            if (!Directory.Exists(YBLogDir))
            {
                Directory.CreateDirectory(YBLogDir);
            }
            // The message has already been read into ErrInfo at this point, so turning on
            // debugging here does not change the text shown below.
            clsGTInterface.setdebug(pInterface, 1, YBLogDir);

            MessageBox.Show(ErrInfo.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Looks up a person by ID card with function 120101. Returns -1 when start or run fails
        /// (no message shown) or when an exception is caught (message shown), 0 when the PersonInfo
        /// result set cannot be selected, and 1 with a filled p_objPatientVO; the out value is null
        /// in every case except 1.
        /// </summary>
        public Int64 m_lngGetPatientInfo(IntPtr p_intPtr, string p_strIDCard, string p_strHjalririaId, string p_strBusiType, string p_strRegFlag, out clsGTPatient_VO p_objPatientVO)
        {
            p_objPatientVO = null;

            try
            {
                System.Text.StringBuilder pvalue = new System.Text.StringBuilder(5000);

                //---------2按身份证号码查询病人信息
                if (clsGTInterface.start(p_intPtr, 120101) < 0)
                {
                    return -1;
                }

                clsGTInterface.put(p_intPtr, 1, "idcard", p_strIDCard);
                clsGTInterface.put(p_intPtr, 1, "hjalriria_id", p_strHjalririaId);
                clsGTInterface.put(p_intPtr, 1, "busi_type", p_strBusiType);
                // The key is sent literally as p_strRegFlag, matching the parameter name rather
                // than the lowercase keys around it.
                clsGTInterface.put(p_intPtr, 1, "p_strRegFlag", p_strRegFlag);

                if (clsGTInterface.run(p_intPtr) < 0)
                {
                    return -1;
                }

                // A result greater than zero is taken as success; zero or a negative value falls
                // to the else branch and returns 0.
                if (clsGTInterface.setresultset(p_intPtr, "PersonInfo") > 0)
                {
                    p_objPatientVO = new clsGTPatient_VO();

                    //铁路顺延使用
                    getbyname(p_intPtr, "indi_id", pvalue);     //个人编号
                    // The same pvalue buffer serves every field, and each value is copied out with
                    // ToString before the next getbyname call.
                    p_objPatientVO.m_strIndiId = pvalue.ToString();

                    getbyname(p_intPtr, "insr_code", pvalue);    //医保卡部卡号
                    p_objPatientVO.m_strInsrCode = pvalue.ToString();

                    getbyname(p_intPtr, "name", pvalue);     //病人名称
                    p_objPatientVO.m_strName = pvalue.ToString();

                    getbyname(p_intPtr, "sex", pvalue);      //性别
                    p_objPatientVO.m_strSex = pvalue.ToString();

                    getbyname(p_intPtr, "idcard", pvalue);      //身份证信息
                    p_objPatientVO.m_strIdcard = pvalue.ToString();

                    getbyname(p_intPtr, "pers_type", pvalue);   //人员类型编码
                    p_objPatientVO.m_strPeraNo = pvalue.ToString();

                    getbyname(p_intPtr, "pers_name", pvalue);   //人员类型名称
                    p_objPatientVO.m_strPersName = pvalue.ToString();

                    getbyname(p_intPtr, "folk_code", pvalue);   //民族编码
                    p_objPatientVO.m_strfolkCode = pvalue.ToString();

                    getbyname(p_intPtr, "folk_name", pvalue);   //民族
                    p_objPatientVO.m_strfolkName = pvalue.ToString();

                    getbyname(p_intPtr, "official_code", pvalue);   //级别编码
                    p_objPatientVO.m_strofficialCode = pvalue.ToString();

                    getbyname(p_intPtr, "official_name", pvalue);   //医疗级别名称
                    p_objPatientVO.m_strOfficialName = pvalue.ToString();

                    getbyname(p_intPtr, "special_code", pvalue);    //特殊人员类别编码
                    p_objPatientVO.m_strspecialCode = pvalue.ToString();

                    getbyname(p_intPtr, "special_name", pvalue);    //特殊人员类别名称
                    p_objPatientVO.m_strspecialName = pvalue.ToString();

                    getbyname(p_intPtr, "position_name", pvalue);   //职务名称
                    p_objPatientVO.m_strpositionName = pvalue.ToString();

                    getbyname(p_intPtr, "work_type", pvalue);   //人员工种类别编码
                    p_objPatientVO.m_strworkType = pvalue.ToString();

                    getbyname(p_intPtr, "work_type_name", pvalue);     //人员工种类别编码名称
                    p_objPatientVO.m_strworkTypeName = pvalue.ToString();

                    getbyname(p_intPtr, "city_code", pvalue);       //市县编码
                    p_objPatientVO.m_strcityCode = pvalue.ToString();

                    getbyname(p_intPtr, "city_name", pvalue);       //市县名称
                    p_objPatientVO.m_strcityName = pvalue.ToString();

                    getbyname(p_intPtr, "corp_id", pvalue);         //单位编码
                    p_objPatientVO.m_strcorpId = pvalue.ToString();

                    getbyname(p_intPtr, "corp_name", pvalue);       //单位名称
                    p_objPatientVO.m_strCorpName = pvalue.ToString();
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                p_objPatientVO = null;
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// 查询病人基本信息
        /// </summary>
        /// <param name="p_intPtr"></param>
        /// <param name="p_objYBConnVo"></param>
        /// <param name="p_strZyh"></param>
        /// <param name="p_objPatientVO"></param>
        /// <returns></returns>
        public Int64 m_lngGetPatientInfo(IntPtr p_intPtr, clsYBConnectParm_VO p_objYBConnVo, string p_strZyh, out clsGTPatient_VO p_objPatientVO)
        {
            // Looks up a patient by p_strZyh, sent as patient_id, with function 120501 and a fixed
            // busi_type of 12. Unlike the ID-card overload, start or run failures show the service
            // message through m_mthShowErrInfo and return 0, and an exception also returns 0, so a
            // caller cannot tell a failure from an empty result by the code alone.
            p_objPatientVO = null;

            try
            {
                System.Text.StringBuilder pvalue = new System.Text.StringBuilder(5000);

                //---------2按住院号查询病人信息
                if (clsGTInterface.start(p_intPtr, 120501) < 0)
                {
                    m_mthShowErrInfo(p_intPtr);
                    return 0;
                }

                // The hospital ID comes from the connection settings rather than from a parameter.
                clsGTInterface.put(p_intPtr, 1, "hjalriria_id", p_objYBConnVo.GZRail_Hosp_ID);
                clsGTInterface.put(p_intPtr, 1, "patient_id", p_strZyh);
                clsGTInterface.put(p_intPtr, 1, "busi_type", "12");

                if (clsGTInterface.run(p_intPtr) < 0)
                {
                    m_mthShowErrInfo(p_intPtr);
                    return 0;
                }

                if (clsGTInterface.setresultset(p_intPtr, "person") > 0)
                {
                    p_objPatientVO = new clsGTPatient_VO();

                    getbyname(p_intPtr, "name", pvalue);     //病人名称
                    p_objPatientVO.m_strName = pvalue.ToString();

                    getbyname(p_intPtr, "sex", pvalue);      //性别
                    p_objPatientVO.m_strSex = pvalue.ToString();

                    getbyname(p_intPtr, "insr_code", pvalue);    //医保卡部卡号
                    p_objPatientVO.m_strInsrCode = pvalue.ToString();

                    getbyname(p_intPtr, "idcard", pvalue);      //身份证信息
                    p_objPatientVO.m_strIdcard = pvalue.ToString();

                    getbyname(p_intPtr, "pers_name", pvalue);   //人员类型名称
                    p_objPatientVO.m_strPersName = pvalue.ToString();

                    getbyname(p_intPtr, "official_name", pvalue);   //医疗级别名称
                    p_objPatientVO.m_strOfficialName = pvalue.ToString();

                    getbyname(p_intPtr, "corp_name", pvalue);       //单位名称
                    p_objPatientVO.m_strCorpName = pvalue.ToString();

                    // serial_no, indi_id, busi_type and ordinal_no read here are the values
                    // m_lngSendData later sends back, and serial_no is also the key m_lngCompute
                    // sends for the settlement.
                    getbyname(p_intPtr, "serial_no", pvalue);       //获取流水号
                    p_objPatientVO.m_strSerialNo = pvalue.ToString();

                    getbyname(p_intPtr, "indi_id", pvalue);       //获取个人编号
                    p_objPatientVO.m_strIndiId = pvalue.ToString();

                    getbyname(p_intPtr, "busi_type", pvalue);       //获取业务类型
                    p_objPatientVO.m_strBusiType = pvalue.ToString();

                    getbyname(p_intPtr, "ordinal_no", pvalue);       //业务序列号
                    p_objPatientVO.m_strOrdinalNo = pvalue.ToString();

                    getbyname(p_intPtr, "begin_date", pvalue);       //起付线以上累积消费起始时间（2004-06-05）
                    p_objPatientVO.m_strBeginDate = pvalue.ToString();

                    getbyname(p_intPtr, "foregift_remain", pvalue);
                    p_objPatientVO.m_strForegiftRemain = pvalue.ToString();

                    getbyname(p_intPtr, "disease", pvalue);
                    p_objPatientVO.m_strDisease = pvalue.ToString();

                    getbyname(p_intPtr, "persfundcon", pvalue);
                    p_objPatientVO.m_strPersFundcon = pvalue.ToString();
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// 初始化接口
        /// </summary>
        /// <param name="p_objYBConnVo"></param>
        /// <param name="p_intPtr"></param>
        public void m_mthInit(clsYBConnectParm_VO p_objYBConnVo, out IntPtr p_intPtr)
        {
            // Starts as a zero handle, so a caller receives zero if newinterface throws before
            // returning.
            p_intPtr = new IntPtr();

            try
            {
                //---------1.创建接口对象实例
                p_intPtr = newinterface();

                // Each failed step below shows a message and returns, which can leave the handle
                // set but not initialised or logged in; the method returns nothing, so the caller
                // gets no status from it.
                if (p_intPtr.ToInt32() < 0)
                {
                    MessageBox.Show("创建接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //---------2.初始化接口地址\端口\servlet参数
                if (init(p_intPtr, p_objYBConnVo.GZRail_Server, int.Parse(p_objYBConnVo.GZRail_Port), p_objYBConnVo.GZRail_Servlet) < 0)
                {
                    MessageBox.Show("初始化接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //---------3.登录到铁路医保中心
                if (start(p_intPtr, 0) < 0)
                {
                    MessageBox.Show("登录到广铁医保中心失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                put(p_intPtr, 1, "staff_id", p_objYBConnVo.GZRail_Staff_ID);
                put(p_intPtr, 1, "staff_pwd", p_objYBConnVo.GZRail_Staff_PWD);

                if (run(p_intPtr) < 0)
                {
                    // A login failure reads the message into a local buffer instead of calling
                    // m_mthShowErrInfo, so debugging is not switched on here.
                    System.Text.StringBuilder sb = new StringBuilder(5000);
                    getmessage(p_intPtr, sb);
                    MessageBox.Show(sb.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 传递数据
        /// </summary>
        /// <param name="pInterface"></param>
        /// <returns></returns>
        public Int64 m_lngSendData(IntPtr pInterface, clsGTPatient_VO p_objPatientVO, List<clsGTYB_VO> p_lstVoArr)
        {
            try
            {
                // An empty list skips the whole exchange and still returns 1, so the caller sees
                // success without any request being sent; a null list throws, is caught and
                // returns 0.
                if (p_lstVoArr.Count > 0)
                {
                    clsGTYB_VO objVo = null;
                    if (start(pInterface, 120502) < 0)
                    {
                        m_mthShowErrInfo(pInterface);
                        return 0;
                    }

                    int i, count;
                    Int32 row = 1;
                    // Neither m_lngGetPatientInfo overload fills m_strHospcode, m_strEmpNo,
                    // m_strEmpName, m_strRecipeNo, m_strDoctorID or m_strDoctorName, so these
                    // values come from whatever the caller has set on the value object before this
                    // call.
                    put(pInterface, row, "hjalriria_id", p_objPatientVO.m_strHospcode);
                    put(pInterface, row, "indi_id", p_objPatientVO.m_strIndiId);
                    put(pInterface, row, "busi_type", p_objPatientVO.m_strBusiType);
                    put(pInterface, row, "serial_no", p_objPatientVO.m_strSerialNo);
                    put(pInterface, row, "ordinal_no", p_objPatientVO.m_strOrdinalNo);
                    put(pInterface, row, "input_staff", p_objPatientVO.m_strEmpNo);
                    put(pInterface, row, "input_man", p_objPatientVO.m_strEmpName);
                    put(pInterface, row, "recipe_no", p_objPatientVO.m_strRecipeNo);
                    put(pInterface, row, "doctor_no", p_objPatientVO.m_strDoctorID);
                    put(pInterface, row, "doctor_name", p_objPatientVO.m_strDoctorName);

                    // Header fields are put before FeeInfo is selected and item fields after it;
                    // row is still 1 here, so the first item goes to row 1, and for three items
                    // the rows used are 1, 2 and 3.
                    setresultset(pInterface, "FeeInfo");

                    count = p_lstVoArr.Count;
                    for (i = 0; i < count; i++)
                    {
                        objVo = p_lstVoArr[i];
                        put(pInterface, row, "medi_item_type", objVo.m_strMediItemType);
                        put(pInterface, row, "his_item_code", objVo.m_strHisItemCode);
                        put(pInterface, row, "his_item_name", objVo.m_strHisItemName);
                        put(pInterface, row, "model", objVo.m_strModel);
                        put(pInterface, row, "factory", objVo.m_strFactory);
                        put(pInterface, row, "standard", objVo.m_strStandard);
                        put(pInterface, row, "fee_date", objVo.m_strFeeDate);
                        put(pInterface, row, "unit", objVo.m_strUnit);
                        put(pInterface, row, "price", objVo.m_strPrice);
                        put(pInterface, row, "dosage", objVo.m_strDosage);
                        put(pInterface, row, "money", objVo.m_strMoney);
                        put(pInterface, row, "usage_flag", objVo.m_strUsageFlag);
                        put(pInterface, row, "usage_days", objVo.m_strUsageDays);
                        put(pInterface, row, "opp_serial_fee", objVo.m_strOppSerialFee);
                        put(pInterface, row, "hos_serial", objVo.m_strHosSerial);
                        row++;
                    }

                    // A single run submits the header and every item row together; if it fails, 0
                    // is returned after the message is shown.
                    if (run(pInterface) < 0)
                    {
                        m_mthShowErrInfo(pInterface);
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// 预结算计算
        /// </summary>
        /// <param name="pInterface"></param>
        /// <param name="p_objPatientVO"></param>
        /// <param name="p_dmlAccMny">个人账户支付金额</param>
        /// <returns></returns>
        public Int64 m_lngCompute(IntPtr pInterface, clsGTPatient_VO p_objPatientVO, out decimal p_dmlAccMny)
        {
            // Reset first so that every return of 0 leaves the amount at zero.
            p_dmlAccMny = 0;

            try
            {
                System.Text.StringBuilder sbb = new System.Text.StringBuilder(5000);

                decimal dmlYBFund1, dmlYBFund2, dmlBaoxFund;

                dmlYBFund1 = 0;
                dmlYBFund2 = 0;
                dmlBaoxFund = 0;

                // '---- 结算试算
                if (start(pInterface, 120206) < 0)
                {
                    m_mthShowErrInfo(pInterface);
                    return 0;
                }

                // Only the hospital code and serial number identify the settlement: m_strSerialNo
                // comes from the patient lookup by p_strZyh, while m_strHospcode has to be set by
                // the caller.
                put(pInterface, 1, "hjalriria_id", p_objPatientVO.m_strHospcode);
                put(pInterface, 1, "serial_no", p_objPatientVO.m_strSerialNo);

                // '---- 运行
                if (run(pInterface) < 0)
                {
                    m_mthShowErrInfo(pInterface);
                    return 0;
                }

                // '---- 取出返回值
                setresultset(pInterface, "calcresultinfo");
                // The return of setresultset is not checked; getrowcount sets the loop bound, and
                // each pass reads the current row and then calls nextrow.
                int ret2 = getrowcount(pInterface);

                string fid = string.Empty;

                for (int i = 0; i < ret2; i++)
                {
                    string[] ybstr = new string[4];
                    ybstr[0] = (i + 1).ToString();
                    getbyname(pInterface, "fund_id", sbb);
                    ybstr[1] = sbb.ToString();
                    fid = sbb.ToString();
                    getbyname(pInterface, "fund_name", sbb);
                    ybstr[2] = sbb.ToString();
                    // real_pay is read last, so sbb holds the paid amount when it is converted
                    // below, while fid keeps the fund ID copied before it.
                    getbyname(pInterface, "real_pay", sbb);
                    ybstr[3] = sbb.ToString();

                    // Rows with fund ID 003 add to dmlYBFund1, 999 to dmlYBFund2 and any other ID
                    // to dmlBaoxFund. For example, rows (003, 10), (999, 5) and (001, 20) give
                    // totals of 10, 5 and 20, and only the 20 is passed out as p_dmlAccMny.
                    if (fid == "003")
                    {
                        dmlYBFund1 = dmlYBFund1 + clsInsPublic.m_decConvertObjToDecimal(sbb);
                    }
                    else if (fid == "999")
                    {
                        dmlYBFund2 = dmlYBFund2 + clsInsPublic.m_decConvertObjToDecimal(sbb);
                    }
                    else
                    {
                        dmlBaoxFund = dmlBaoxFund + clsInsPublic.m_decConvertObjToDecimal(sbb);
                    }

                    nextrow(pInterface);
                }

                p_dmlAccMny = dmlBaoxFund;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }

            return 1;
        }
    }
}
