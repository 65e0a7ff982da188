/*
 * Reads a social security card through the AxCRW reader control and calls patient and
 * card-management services. strGetSSCardInfo sets a reader flag, runs a read and cuts one tagged
 * block out of the returned text with strGetSSCardInfoItem. mthSetSSCarderInfoToSSCarderVO reads
 * three such blocks, parses person and address fields from them into a clsSSCarder_VO, and then
 * asks a service to turn area and street codes into names. The other public methods each create a
 * service proxy, pass their input plus the global hjalriria ID, and return the service's long
 * result. Any exception is logged and leaves a 0 result or a partly filled VO.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using AxCRWLib;
using jalmeDor.Opd.ValueObject;
using System.Data;
using Ins.RENLERA.Gui;
using jalmeDor.Pub.Utility;
using Valrilor.ElectronicInvoice;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Register.Gui
{
	#region Controller:OPD_SSCardManage
	/// <summary>
	/// Controller for the social security card desk: reads card blocks through the reader control
	/// and wraps the patient and card-binding service calls, all scoped to the current hjalriria ID.
	/// </summary>
	public class clsCtl_SSCardManage : clsController_Base
    {
		#region 构造器
		public clsCtl_SSCardManage()
		{
		}
        #endregion


        #region 获取社保卡信息
        /// <summary>
        /// 获取社保卡信息
        /// </summary>
        /// <param name="p_axCRW"></param>
        /// <param name="p_strFlag"></param>
        /// <param name="p_strItem"></param>
        /// <returns></returns>
        public string strGetSSCardInfo(AxCRWLib.AxCRW p_axCRW, string p_strFlag, string p_strItem)
        {
            // strResult receives the raw reader text; strItemInfo stays empty when the read does
            // not return 0, so a failed read gives an empty string rather than an error.
            string strResult = string.Empty;
            string strItemInfo = string.Empty;

            // The flag picks which block the reader returns; it must be set before Run, because
            // Run reads with whatever flag is current.
            p_axCRW.Flag = p_strFlag;
            if (p_axCRW.Run() == 0)  //这里会进行同步读卡
            {
                strResult = p_axCRW.Data;

                // The reader output is tagged text, so the block for p_strItem (for example
                // "<1001>") is cut out before returning.
                strItemInfo = strGetSSCardInfoItem(strResult, p_strItem);
            }

            return strItemInfo;
        }
        #endregion

        #region 获取返回信息中社保卡信息
        /// <summary>
        /// 获取返回信息中社保卡信息
        /// </summary>
        /// <param name="p_strSSCardInfo"></param>
        /// <param name="p_strItem"></param>
        /// <returns></returns>
        private string strGetSSCardInfoItem(string p_strSSCardInfo, string p_strItem)
        {
            string strResult = string.Empty;
            int intBeginPos = 0;
            int intLenth = 0;

            // Both the opening tag and its closing form must be present, or an empty string is
            // returned. Example: "<1001>abc</1001>" with
            // "<1001>" gives start 6, end 9, length 3, so "abc".
            intBeginPos = p_strSSCardInfo.IndexOf(p_strItem, 0);
            if (intBeginPos < 0)
            {
                return strResult;
            }
            // The start is moved past the opening tag so that the tag itself is not part of the
            // result.
            intBeginPos += p_strItem.Length;
            // The closing tag is built by inserting a slash, so "<姓名>" becomes "</姓名>". It is
            // searched from the start of the text, so a closing tag placed before the opening one
            // gives a negative length.
            intLenth = p_strSSCardInfo.IndexOf(p_strItem.Replace("<", "</"), 0) - intBeginPos;
            if (intLenth < 0)
            {
                return strResult;
            }

            // Whitespace around the value is trimmed.
            strResult = p_strSSCardInfo.Substring(intBeginPos, intLenth).ToString().Trim();

            return strResult;
        }
        #endregion

        #region 现场获取读取社保卡信息并转化为VO
        /// <summary>
        /// 现场获取读取社保卡信息并转化为VO
        /// </summary>
        /// <param name="p_axCRW"></param>
        /// <param name="p_objSSCarderVO"></param>
        /// <returns></returns>
        public void mthSetSSCarderInfoToSSCarderVO(AxCRWLib.AxCRW p_axCRW, out clsSSCarder_VO p_objSSCarderVO)
        {
            // The VO is created first, so the caller always gets an object even when reads or
            // service calls fail.
            p_objSSCarderVO = new clsSSCarder_VO();
            // Three separate reads are made, one per flag. If a read fails its block is empty, and
            // every field parsed from it comes back as an empty string because the tag search
            // finds nothing.
            string strCatdInfo = strGetSSCardInfo(p_axCRW, "1001", "<1001>");
            string strSSCarderInfo = strGetSSCardInfo(p_axCRW, "1002", "<1002>");
            string strHomeInfo = strGetSSCardInfo(p_axCRW, "1040", "<1040>");

            // Each field is a nested tag inside a block: the card number comes from block 1001,
            // the person fields from 1002, and the address fields from 1040.
            p_objSSCarderVO.strSSCardID = strGetSSCardInfoItem(strCatdInfo, "<卡号>");//卡Id
            p_objSSCarderVO.strSSCarderID = strGetSSCardInfoItem(strSSCarderInfo, "<公民身份号码>");
            p_objSSCarderVO.strSSCarderName = strGetSSCardInfoItem(strSSCarderInfo, "<姓名>");
            p_objSSCarderVO.strSSCarderSex = strGetSSCardInfoItem(strSSCarderInfo, "<性别>");
            p_objSSCarderVO.strSSCarderRace = strGetSSCardInfoItem(strSSCarderInfo, "<民族>");
            p_objSSCarderVO.strSSCarderBirthPlace = strGetSSCardInfoItem(strSSCarderInfo, "<出生地>");

            //出生日期是8位的字符串
            string strBirDay = strGetSSCardInfoItem(strSSCarderInfo, "<出生日期>");
            // An empty birthday leaves strSSCarderBirthday unassigned. Otherwise the 8 characters
            // are split as year, month and day, for example "19800102" becomes "1980-01-02".
            if (!string.IsNullOrEmpty(strBirDay))
            {
                strBirDay = strBirDay.Substring(0, 4) + "-" + strBirDay.Substring(4, 2) + "-" + strBirDay.Substring(6, 2);
                p_objSSCarderVO.strSSCarderBirthday = strBirDay;
            }

            p_objSSCarderVO.strSSCarderHomePlace = strGetSSCardInfoItem(strHomeInfo, "<住址>");
            // The same service method handles both lookups. The second array element is "1" here
            // and "2" for the street array, and the result is read from areaname_chr or
            // streetname_chr to match.
            string[] strArea = new string[2];
            strArea[0] = strGetSSCardInfoItem(strHomeInfo, "<区域>");
            strArea[1] = "1";
            string[] strStreet = new string[2];
            strStreet[0] = strGetSSCardInfoItem(strHomeInfo, "<街道>");
            strStreet[1] = "2";

            DataTable dtbArea, dtbStreet;
            long lngRes = 0;
            long lngRes1 = 0;

            Inf_clsPatient_Supported_Svc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // A lookup is skipped when its code is empty, so a card without an address block
                // makes no service calls.
                if (!string.IsNullOrEmpty(strArea[0]))
                {
                    lngRes = proxy.lngGetAreaAndStreetName(strArea, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbArea);
                    // The name is taken only when the service returns a positive result and at
                    // least one row; only the first row is used.
                    if (lngRes > 0 && dtbArea.Rows.Count > 0)
                    {
                        p_objSSCarderVO.strSSCarderHomeArea = dtbArea.Rows[0]["areaname_chr"].ToString().Trim();
                    }
                }
                if (!string.IsNullOrEmpty(strStreet[0]))
                {
                    lngRes1 = proxy.lngGetAreaAndStreetName(strStreet, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbStreet);
                    if (lngRes1 > 0 && dtbStreet.Rows.Count > 0)
                    {
                        p_objSSCarderVO.strSSCarderHomeStreet = dtbStreet.Rows[0]["streetname_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + error.Message);
            }
            finally
            {
                // Only the local reference is cleared here; the same pattern repeats in each
                // service method below.
                if (null != proxy)
                {
                    proxy = null;
                }
            }
        }
        #endregion

        #region 根据社保Id查询该社保卡是否已经被执行绑定
        /// <summary>
        /// 查询该社保卡是否已经被执行绑定
        /// </summary>
        /// <param name="p_strSSCardID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long lngCheckPatientSSCard(string p_strSSCardID, out DataTable p_dtbResult)
        {
            // p_dtbResult starts as null, so it stays null when creating the proxy throws.
            p_dtbResult = null;
            long lngRes = 0;

            Inf_clsPatient_Supported_Svc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // The card ID is passed with the global hjalriria ID; the returned long and table
                // come straight from the service. On an exception lngRes stays 0.
                lngRes = proxy.lngCheckPatientSSCard(p_strSSCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + error.Message);
            }
            finally
            {
                if (null != proxy)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 根据社保卡查找是否有社保号或证件号
        /// <summary>
        /// 根据社保卡查找是否有社保号或证件号
        /// </summary>
        /// <param name="p_strConditionArr"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long lngCheckIfPatientOrNot(string[] p_strConditionArr, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;

            Inf_clsPatient_Supported_Svc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // The condition array is passed through unchanged; how its elements are read is
                // decided by the service, and this method adds only the hjalriria ID.
                lngRes = proxy.lngCheckIfPatientOrNot(p_strConditionArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + error.Message);
            }
            finally
            {
                if (null != proxy)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 执行绑定
        /// <summary>
        /// 执行绑定
        /// </summary>
        /// <param name="p_strValuesArr">按照给定位置依次赋值的一维数组</param>
        /// <returns></returns>
        public long lngRelatePatientSSCard(string[] p_strValuesArr)
        {
            long lngRes = 0;
            Inf_clsSSCardManage_Svc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSSCardManage_Svc>();
                // The array is positional and passed unchanged; the hjalriria ID is added by this
                // call. A thrown error returns 0.
                lngRes = proxy.lngRelatePatientSSCard(p_strValuesArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSSCardManage_Svc)操作异常，" + error.Message);
            }
            finally
            {
                if (null != proxy)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 解除绑定
        /// <summary>
        /// 执行解除绑定
        /// </summary>
        /// <param name="p_strValuesArr">按照给定位置依次赋值的一维数组</param>
        /// <returns></returns>
        public long lngUnRelatePatientSSCard(string[] p_strValuesArr)
        {
            long lngRes = 0;
            Inf_clsSSCardManage_Svc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSSCardManage_Svc>();
                // Mirrors lngRelatePatientSSCard: the positional array is passed unchanged with
                // the hjalriria ID, and a thrown error is logged and returns 0.
                lngRes = proxy.lngUnRelatePatientSSCard(p_strValuesArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSSCardManage_Svc)操作异常，" + error.Message);
            }
            finally
            {
                if (null != proxy)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }
        #endregion

	}
	#endregion
}
