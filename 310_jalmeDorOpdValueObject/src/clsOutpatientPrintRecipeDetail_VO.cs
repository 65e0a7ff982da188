using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{     
    /// <summary>
    /// [Create Date] = 2010/11/1
    /// [Description] = 门诊处方详细VO
    /// </summary>
    [Serializable]
    public class clsOutpatientPrintRecipeDetail_VO : clsJALMEDOR_BaseVO,IComparable
    {         
        /// <summary>
        /// 数量
        /// </summary>
        public string m_strCount;

        /// <summary>
        /// 费用名称
        /// </summary>
        public string m_strChargeName = "";

        /// <summary>
        /// 药品
        /// </summary>
        public string m_strMEDNORMALNAME = "";

        /// <summary>
        /// 单位名
        /// </summary>
        public string m_strUnit = "";

        /// <summary>
        /// 用法
        /// </summary>
        public string m_strUsageId = string.Empty;

        /// <summary>
        /// 用法
        /// </summary>
        public string m_strUsage = "";

        /// <summary>
        /// 详细用法-拼接的内容
        /// </summary>
        public string m_strUsageDetail = "";

        /// <summary>
        /// 剂量
        /// </summary>
        public string m_strDosage = "";

        /// <summary>
        /// 剂量单位名称
        /// </summary>
        public string m_strDosageUnit = "";

        /// <summary>
        /// 单价
        /// </summary>
        public string m_strPrice;

        /// <summary>
        /// 金额
        /// </summary>
        public string m_strSumPrice;

        /// <summary>
        /// 频次
        /// </summary>
        public string m_strFrequency = "";

        /// <summary>
        /// 天数
        /// </summary>
        public string m_strDays = "";

        /// <summary>
        /// 频次天数
        /// </summary>
        public string m_strFreqDays;

        /// <summary>
        /// 频次次数
        /// </summary>
        public string m_strFreqTimes;

        /// <summary>
        /// 处方级别
        /// </summary>
        public string m_strRowNo = "";

        /// <summary>
        /// A second row number, kept apart from m_strRowNo. CompareTo ignores it, so it has no
        /// effect on sort order.
        /// </summary>
        public string m_strRowNo2 = string.Empty;

        /// <summary>
        /// 规格
        /// </summary>
        public string m_strSpec = "";
               
        /// <summary>
        /// <br>[Create Date] = 2010/12/16 </br>
        /// <br>[Description] = 账单分类</br>
        /// </summary>
        public string m_strInvoiceCat = "";

        /// <summary>
        /// <br>[Create Date] = 2011/06/14 </br>
        /// <br>[Description] = 签名</br>
        /// </summary>
        public string m_strSinature = "";

        /// <summary>
        /// <br>[Create Date] = 2011/06/14 </br>
        /// <br>[Description] = 发票号</br>
        /// </summary>
        public string m_strINVOICENO = "";

        /// <summary>
        /// <br>[Create Date] = 2011/06/15 </br>
        /// <br>[Description] = 明细清单药品使用状态概要</br>
        /// </summary>
        public string m_strDeptmedInfo = "";

        /// <summary>
        /// <br>[Create Date] = 2011/06/16 </br>
        /// <br>[Description] = 药品类型</br>
        /// </summary>
        public string m_strMedType = "";
        /// <summary>
        /// 总计批注
        /// </summary>
        public string m_strSumusage = "";
        /// <summary>
        /// 处方已发药
        /// </summary>
        public int m_intPuted = 1;
        /// <summary>
        /// 发药药房
        /// </summary>
        public string m_strMedStoreName = string.Empty;
        /// <summary>
        /// 药品规格       
        /// </summary>
        public string m_strStandard = string.Empty;
        /// <summary>
        /// 药品频次名称
        /// </summary>
        public string m_strFreqDesc = string.Empty;
        /// <summary>
        /// 批注
        /// </summary>
        public string m_strResult="";
        /// <summary>
        /// 药品单位
        /// </summary>
        public string m_strOPUnitType = "";
        /// <summary>
        /// 药品厂家
        /// </summary>
        public string m_strManufacturer = string.Empty;
        /// <summary>
        /// 药品详细用法
        /// </summary>
        public string m_strItemUsageDetail = string.Empty;
        /// <summary>
        /// 记账类型
        /// </summary>
        public string m_strInsuranceType = string.Empty;
        /// <summary>
        /// 药品CODE
        /// </summary>
        public string m_strItemCode;
        /// <summary>
        /// 医嘱项目CODE
        /// </summary>
        public string m_strOPItemCode;

		/// <summary>
        /// 药品ID
        /// </summary>
        public string m_strItemId = string.Empty;

		/// <summary>
        /// 频次
        /// </summary>
        public string m_strDosageDic = string.Empty;
        /// <summary>
        /// Starts null, unlike most strings in this class, which start empty.
        /// </summary>
        public string m_strOrderID;
        /// <summary>
        /// 发药时的明细单位
        /// </summary>
        public string m_strUnitType = string.Empty;
        /// <summary>
        /// 频次详细情况
        /// </summary>
        public List<clsMedicneDetail> m_objMedDetailList;
        /// <summary>
        /// PageNo 以页的形式打印
        /// </summary>
        public int m_intPageNo;
        /// <summary>
        /// 0示正常费用项目 1表示费用项目为患者自备药品
        /// </summary>
        public int m_intIsPatMed;
        /// <summary>
        /// 每日基本剂量
        /// </summary>
        public string m_strBasicDosage;
        /// <summary>
        /// 执行频次
        /// </summary>
        public string m_strOPFreqDesc;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strItemIPUnit_chr;
        /// <summary>
        /// 详细用法
        /// </summary>
        public string m_strOPUsageDesc;
        #region IComparable 成员

        /// <summary>
        /// 实现IComparable 接口
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {           
             // Only another detail line is ordered. Any other object compares as equal, which
             // gives a sort nothing to go on in a mixed list.
             if (obj is clsOutpatientPrintRecipeDetail_VO)
            {               
                // Orders by m_strRowNo as text under the current culture, not as a number. "10"
                // sorts before "9", and "2" sorts after "10". Row numbers padded to equal width,
                // such as "09" and "10", keep numeric order. A null m_strRowNo on the other object
                // sorts before this one, and a null on this object throws, though the field starts
                // as an empty string.
                return this.m_strRowNo.CompareTo((obj as clsOutpatientPrintRecipeDetail_VO).m_strRowNo);
            }
            return 0;
        }

        #endregion

    }
}
