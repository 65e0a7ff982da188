/*
 * Reads a child's vaccination history, stored as packed fixed-width strings on the child record,
 * and shows it as rows in a list view. The vaccine and vaccinating unit lookup tables are loaded
 * into fields first, then the current child is loaded by inner code. m_mthGetChildInoculateInfo
 * then slices the child's code, date, unit and enrolment strings into one value object per
 * vaccination and fills the list. Other methods search children, open a work item in the main form
 * by reflection, open the child's inhabitant record and read family change history; failures
 * reported by the domain object appear as message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_ChildInoculateInfo:clsController_Base
    {
        #region 成员变量
        ctlChildInoculateInfo m_objView = null;
        clsDcl_ChildInoculateInfo m_objDomain = null;
        #endregion

        #region DLL成员变量
        /// <summary>
        /// Set by m_mthGetChildByInnerCode and read by the history display and the inhabitant
        /// method.
        /// </summary>
        internal clsChildBaseMinInfo_VO m_objCurrentChild = null;
        /// <summary>
        /// Result of the last decode, one entry per vaccination in stored order.
        /// </summary>
        internal clsChildInoculateInfo_VO[] m_objInoculateArr = null;
        /// <summary>
        /// Vaccine name lookup; when it is null during decoding, each name is left null.
        /// </summary>
        internal DataTable m_dtBacterin = null;
        /// <summary>
        /// Unit name lookup by organcode_vchr, with the same null rule as the vaccine table.
        /// </summary>
        internal DataTable m_dtInoculateAddress = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves the view and domain object null, so methods that use them cannot run on such an
        /// instance; the static helpers and m_mthShowToListView need neither.
        /// </summary>
        public clsCtl_ChildInoculateInfo()
        { }
        public clsCtl_ChildInoculateInfo(ctlChildInoculateInfo p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_ChildInoculateInfo();

            m_objCurrentChild = null;
            m_objInoculateArr = null;
        }
        #endregion


        #region DLL内部方法
        /// <summary>
        /// 从公共档案中获取疫苗基本信息
        /// </summary>
        /// <returns></returns>
        internal void m_mthGetMinBacterins()
        {
            // The failure message is the only reaction; the field holds whatever the call assigned
            // to the out argument.
            if (m_objDomain.m_lngGetMinBacterins(out m_dtBacterin) <= 0)
            {
                MessageBox.Show("读取疫苗信息失败！", "日常接种管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 获取接种单位信息
        /// </summary>
        internal void m_mthGetHjalririaInfo()
        {
            if (m_objDomain.m_lngGetHjalririaInfo(out m_dtInoculateAddress) <= 0)
            {
                MessageBox.Show("读取接种地址信息失败！", "日常接种管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 根据儿童编码从公共档案中读取接种信息
        /// </summary>
        /// <param name="p_strChildInnerCode"></param>
        /// <returns></returns>
        internal void m_mthGetChildByInnerCode(string p_strChildInnerCode)
        {
            if (m_objDomain.m_lngGetChildByInnerCode(p_strChildInnerCode, out m_objCurrentChild) <= 0)
            {
                MessageBox.Show("读取儿童信息失败！", "日常接种管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 查询儿童基本信息
        /// </summary>
        /// <param name="p_intKind">1:身份证编码；2:儿童姓名；3:家庭住址</param>
        /// <param name="p_strCondition"></param>
        internal void m_mthFindChild(int p_intKind, string p_strCondition)
        {
            clsChildBaseMinInfo_VO[] ChildInfoArr = null;
            // No message is shown when the search fails or finds nothing.
            if (m_objDomain.m_lngGetChildBaseInfo(p_intKind, p_strCondition, out ChildInfoArr) > 0)
            {
                // Several matches open a chooser dialog that receives the view; the view is
                // activated only when the dialog returns Yes, and the dialog is disposed either
                // way.
                if (ChildInfoArr != null && ChildInfoArr.Length > 1)
                {
                    frmChildInfo objfrmChildInfo = new frmChildInfo(m_objView, ChildInfoArr);
                    if (objfrmChildInfo.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        m_objView.Activate();
                    }
                    objfrmChildInfo.Dispose();
                }
                else if (ChildInfoArr != null && ChildInfoArr.Length == 1)
                {
                    // A single match goes straight to the view's M_objCurrentChild property, not
                    // to this controller's field.
                    m_objView.M_objCurrentChild = ChildInfoArr[0];
                    m_objView.Activate();
                }
            }
        }
        #endregion

        #region DLL内部方法

        #region 任务查询相关
        /// <summary>
        /// 显示儿童接种信息窗口
        /// </summary>
        internal void m_mthGetChildInoculateInfo()
        {
            // Without a loaded child or inner code the list is left as it is.
            if (m_objCurrentChild == null || string.IsNullOrEmpty(m_objCurrentChild.m_strChildInnercode_vchr))
                return;
            // When decoding returns false the array is null, so the list below is simply cleared.
            m_blnTranToInoculateInfo(m_objCurrentChild.m_strChildInnercode_vchr
                , m_objCurrentChild.m_strOculateBacterin_vchr
                , m_objCurrentChild.m_strOculateDate_vchr
                , m_objCurrentChild.m_strOculateadd_vchr
                , m_objCurrentChild.m_strEnroltime_vchr
                , m_dtBacterin, m_dtInoculateAddress
                , out m_objInoculateArr);
            m_mthShowToListView(m_objInoculateArr, m_objView.m_lsvInoculate);
        }
        /// <summary>
        /// 刷新说明列表集
        /// </summary>
        internal void m_mthShowToListView(clsChildInoculateInfo_VO[] p_objRecordArr, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // Repainting is suspended while the list is cleared and refilled; the finally
                // block ends it on every path after this point, including the early return and
                // exceptions.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();

                if (p_objRecordArr == null || p_objRecordArr.Length == 0)
                {
                    return;
                }
                clsChildInoculateInfo_VO objRecord;
                // Items are built into an array and added with one AddRange call; each keeps its
                // value object in Tag.
                ListViewItem[] itms = new ListViewItem[p_objRecordArr.Length];
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objRecord = p_objRecordArr[i];
                    itms[i] = new ListViewItem(new string[]{
                        objRecord.m_strBacterinCode_chr,
                        objRecord.m_strBacterinName,
                        objRecord.m_strIsFirst,
                        objRecord.m_intAcusCount_int.ToString(),
                        objRecord.m_strInoculateDat_dat,
                        objRecord.m_strInoculateAddress,
                        objRecord.m_strRemark_vchr
                    });
                    itms[i].Tag = objRecord;

                    // Vaccinations dated today are drawn in red; the string comparison works
                    // because decoded dates use the same yyyy-MM-dd format.
                    if (objRecord.m_strInoculateDat_dat == DateTime.Now.ToString("yyyy-MM-dd")) itms[i].ForeColor = System.Drawing.Color.Red;
                }
                p_ListView.Items.AddRange(itms);
            }
            catch (Exception ex)
            {
                // Any exception while filling is shown as a message box and not rethrown.
                MessageBox.Show(ex.Message,"日常接种管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// 根据条件将儿童档案中的接种信息转换成ListView的Item
        /// </summary>
        /// <param name="p_strBacterinCode">疫苗个数编码</param>
        /// <param name="p_strInoculateDat">接种日期</param>
        /// <param name="p_strInoculateAddress">接种单位代码</param>
        /// <param name="p_dtBacterin"></param>
        /// <param name="p_dtInoculateAddress"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public static bool m_blnTranToInoculateInfo(string p_strChildInnerCode
            , string p_strBacterinCode, string p_strInoculateDat
            , string p_strInoculateAddress, string p_strEnrolDate
            , DataTable p_dtBacterin, DataTable p_dtInoculateAddress
            , out clsChildInoculateInfo_VO[] p_objRecordArr)
        {
            // All five strings must be non-empty, otherwise the method returns false with a null
            // array.
            p_objRecordArr = null;
            if (string.IsNullOrEmpty(p_strChildInnerCode) || string.IsNullOrEmpty(p_strBacterinCode)
                || string.IsNullOrEmpty(p_strInoculateDat) || string.IsNullOrEmpty(p_strInoculateAddress)
                || string.IsNullOrEmpty(p_strEnrolDate))
                return false;
            // Each record takes two characters of the vaccine string, the vaccine code and then
            // the dose count, and an odd trailing character is ignored. Dates take four characters
            // per record, so "A1B2" makes two records and needs an eight-character date string;
            // any other date length returns false.
            int intCount = p_strBacterinCode.Length / 2;
            int intLength = 0;
            if (p_strInoculateDat.Length / 4 != intCount) return false;

            //生成接种记录数组
            p_objRecordArr = new clsChildInoculateInfo_VO[intCount];
            clsChildInoculateInfo_VO objRecord = null;
            //逐条分解并解码
            for (int i = 0; i < intCount; i++)
            {
                objRecord = new clsChildInoculateInfo_VO();
                objRecord.m_lngSeqId = i;
                objRecord.m_strChildInnerCode_vchr = p_strChildInnerCode;

                objRecord.m_strBacterinCode_chr = p_strBacterinCode.Substring(i * 2, 1);
                objRecord.m_strBacterinName = m_strGetBacterinName(p_dtBacterin, objRecord.m_strBacterinCode_chr);
                // A non-digit dose character leaves the count at 0; only a count of exactly 1 puts
                // a star in m_strIsFirst.
                Int32.TryParse(p_strBacterinCode.Substring(i * 2 + 1, 1), out objRecord.m_intAcusCount_int);
                if (objRecord.m_intAcusCount_int == 1) objRecord.m_strIsFirst = "★";
                else objRecord.m_strIsFirst = "";

                intLength = i * 4 + 4;
                if (p_strInoculateDat.Length >= intLength)
                {
                    objRecord.m_strInoculateDat_dat = m_strGetDateByString(p_strInoculateDat.Substring(i * 4, 4));
                }
                // Unit codes take ten characters per record and enrolment dates four; when one of
                // these strings is too short for record i, that field is left unset instead of
                // failing.
                intLength = i * 10 + 10;
                if (p_strInoculateAddress.Length >= intLength)
                {
                    objRecord.m_strInoculateAddCode_vchr = p_strInoculateAddress.Substring(i * 10, 10);
                    objRecord.m_strInoculateAddress = m_strGetInoculateAddressByCode(p_dtInoculateAddress, objRecord.m_strInoculateAddCode_vchr);
                }

                intLength = i * 4 + 4;
                if (p_strEnrolDate.Length >= intLength)
                {
                    objRecord.m_strEnrolDate_dat = m_strGetDateByString(p_strEnrolDate.Substring(i * 4, 4));
                }
                p_objRecordArr[i] = objRecord;
            }
            return true;
        }

        /// <summary>
        /// 根据疫苗编码获得疫苗信息
        /// </summary>
        /// <param name="p_dtSource"></param>
        /// <param name="p_strBacterinCode"></param>
        /// <returns></returns>
        public static string m_strGetBacterinName(DataTable p_dtSource, string p_strBacterinCode)
        {
            string strRes = null;
            if (p_dtSource != null && p_dtSource.Rows.Count > 0)
            {
                // Returns bacterinbyname_vchr of the first matching row, or null when the table is
                // null or empty or nothing matches.
                DataRow[] rows = p_dtSource.Select("bacterincode_chr = '" + p_strBacterinCode + "'");
                if (rows != null && rows.Length != 0) strRes = rows[0]["bacterinbyname_vchr"].ToString();
            }
            return strRes;
        }

        /// <summary>
        /// 根据记录的字串获得月日的计数形式。
        /// </summary>
        /// <param name="p_strDate">4位字串</param>
        /// <returns>yyyy-MM-dd</returns>
        public static string m_strGetDateByString(string p_strDate)
        {
            string strRes = null;
            // Any length other than four gives null.
            if (string.IsNullOrEmpty(p_strDate) || p_strDate.Length != 4) return strRes;
            // The first two characters are kept unchanged as the leading date part; month and day
            // take one character each.
            strRes = p_strDate.Substring(0, 2);
            string month = p_strDate.Substring(2, 1);
            string day = p_strDate.Substring(3, 1);
            // Letters A to C give months 10 to 12 and A to V give days 10 to 31; digits and other
            // characters pass through unchanged. For "24A5" the text becomes "24-10-5" before
            // parsing.
            switch (month)
            {
                case "A": month = "10"; break;
                case "B": month = "11"; break;
                case "C": month = "12"; break;
            }
            switch (day)
            {
                case "A": day = "10"; break;
                case "B": day = "11"; break;
                case "C": day = "12"; break;
                case "D": day = "13"; break;
                case "E": day = "14"; break;
                case "F": day = "15"; break;
                case "G": day = "16"; break;
                case "H": day = "17"; break;
                case "I": day = "18"; break;
                case "J": day = "19"; break;
                case "K": day = "20"; break;
                case "L": day = "21"; break;
                case "M": day = "22"; break;
                case "N": day = "23"; break;
                case "O": day = "24"; break;
                case "P": day = "25"; break;
                case "Q": day = "26"; break;
                case "R": day = "27"; break;
                case "S": day = "28"; break;
                case "T": day = "29"; break;
                case "U": day = "30"; break;
                case "V": day = "31"; break;
            }
            //月日分割
            strRes = strRes + "-" + month + "-" + day;
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text that is not a valid date; the result is rewritten as yyyy-MM-dd.
            strRes = Convert.ToDateTime(strRes).ToString("yyyy-MM-dd");//转换成日期时间格式
            return strRes;
        }

        /// <summary>
        /// 根据接种单位代码获得接种地点信息
        /// </summary>
        /// <param name="p_dtAddress"></param>
        /// <param name="p_strAddressCode"></param>
        /// <returns></returns>
        internal static string m_strGetInoculateAddressByCode(DataTable p_dtAddress, string p_strAddressCode)
        {
            string strRes = null;
            if (p_dtAddress != null && p_dtAddress.Rows.Count > 0)
            {
                // Reads organnmae_vchr of the first row whose organcode_vchr matches; returns null
                // when the table is null or empty or nothing matches.
                DataRow[] rows = p_dtAddress.Select("organcode_vchr = '" + p_strAddressCode + "'");
                if (rows != null && rows.Length != 0) strRes = rows[0]["organnmae_vchr"].ToString();
            }
            return strRes;
        }
        #endregion

        #region 打开主窗体相关
        /// <summary>
        /// 显示当前窗体
        /// </summary>
        internal void m_mthShowQuery()
        {
            // The new work item and the form hosting this view are passed to m_mthShowIWorkItem of
            // frmCommunitySystem_Main, called by reflection from CommunitySystem_Main.dll.
            ctlInoculateIntegrateSelect objWorkItem = new ctlInoculateIntegrateSelect();
            clsCtl_Public objCtl_Public = new clsCtl_Public();
            objCtl_Public.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", 
                "m_mthShowIWorkItem", objWorkItem, m_objView.FindForm());
        }
        /// <summary>
        /// 根据儿童基本信息直接打开“儿童档案管理选择性查询”与“居民档案管理”窗口
        /// </summary>
        internal void m_mthShowChildInfo()
        {
            if (m_objCurrentChild == null) return;
            // The inhabitant window is opened by inhabitant code alone, so a child without an
            // inhabitant link gets only a message.
            if (String.IsNullOrEmpty(m_objCurrentChild.m_strInhabitant_vchr))
            {
                MessageBox.Show("未找到该儿童的居民信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            clsInhabitantRecord_VO objRecord = new clsInhabitantRecord_VO();
            objRecord.m_strINHABITANTCODE_CHR = m_objCurrentChild.m_strInhabitant_vchr;
            clsCtl_SameFuctionInModules.m_mthViewInhabitant(objRecord, 2, m_objView.FindForm());
        }
        #endregion

        #region 家庭关系变动相关
        /// <summary>
        /// 从公共档案中获得儿童的历史家庭关系改变的数据。
        /// </summary>
        /// <param name="p_strInhabitant_vchr">居民编号</param>
        /// <param name="p_objFamilyChangeArr"></param>
        internal void m_mthGetFamilyChangeInfo(string p_strInhabitant_vchr, out clsFamilyChange_VO[] p_objFamilyChangeArr)
        {
            // The caller receives whatever the domain object put in the out array; a failure only
            // adds a message.
            long lngRes = m_objDomain.m_lngGetFamilyChangeInfo(p_strInhabitant_vchr, out p_objFamilyChangeArr);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取儿童家庭变动信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #endregion
    }
}
