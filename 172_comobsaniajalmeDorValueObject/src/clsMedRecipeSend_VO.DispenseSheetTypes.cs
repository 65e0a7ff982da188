/*
 * Groups four serializable value objects for outpatient dispensing. The first is a dispense sheet
 * tying a recipe id to its window, its sending and treating staff and their dates. The others are
 * a drug shop's link to a list of dispense records, a registration statistics row whose fees are
 * kept as strings, and an outpatient recipe detail line with quantity, price, discount, charge
 * item and unit.
 */
using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 发药单VO
    /// </summary>
    [Serializable]
    public class clsMedRecipeSend_VO : clsJALMEDOR_BaseVO
    {
        public clsOPMedStoreWin_VO m_objWindow;
        /// <summary>
        /// Null until set, as are the two date strings, which hold dates as text.
        /// </summary>
        public string m_strOutpatRecipeID = null;
        /// <summary>
        /// 0无效的流水，1有效的
        /// </summary>
        public int m_intRecipeType = 1;
        /// <summary>
        /// Has no initializer, so it starts at 0; m_AUTOPRINT_INT and m_intSID do likewise.
        /// </summary>
        public int m_intPStatus;
        public clsEmployeeVO m_objSendEmp;
        public clsEmployeeVO m_objTreatEmp;
        public string m_strSendDate = null;
        public string m_strTreatDate = null;
        /// <summary>
        /// 发药自动打印标记
        /// </summary>

        public int m_AUTOPRINT_INT;
        //---------增加发药序列号功能-------
        public int m_intSID;
        public string m_strSerNO;
        /// <summary>
        /// Holds text rather than a bool, and starts null.
        /// </summary>
        public string m_strFlag; //是否已登记了：true已登记；false没有登记 
    }

    /// <summary>
    /// 药店与门诊药房发药关系VO
    /// </summary>
    [Serializable]
    public class clsWMedStoreSend:clsJALMEDOR_BaseVO
    {
        public long m_lngSerialNo;
        public string m_strMedStoreid;
        /// <summary>
        /// Null until a list is assigned, so a caller must create the list before adding entries.
        /// </summary>
        public List< clsMedrecipesend_VO>  m_objRecipeSendList;
    }
    /// <summary>
    /// The attribute applies to the class below even though the doc comment comes after it.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 挂号信息统计的VO
    /// </summary>
    public class clsRegister_Vo:clsJALMEDOR_BaseVO
    {
        public DateTime m_DateRegister;
        public string m_strEmpName;
        public string m_strSerialNo;
        public string m_strDoctorName;
        public string m_strDeptName;
        /// <summary>
        /// Only the patient name and fee fields start at string.Empty; the others start null, or at
        /// DateTime.MinValue for the date.
        /// </summary>
        public string m_strPatientName = string.Empty;
        public string m_strMaterialFee = string.Empty;
        public string m_strMaterialFeeName = string.Empty;
        public string m_strRegisterFee = string.Empty;
        public string m_strTreatFee = string.Empty;
        public string m_strTotalFee = string.Empty;
    }
    /// <summary>
    /// 门诊处方明细数据
    /// </summary>
    [Serializable]
    public class clsOprecipeItemDe : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方ID
        /// </summary>
        public string m_strOutpatRecipeID = null;
        /// <summary>
        /// 门诊处方分类
        /// </summary>
        public int m_intRecipeType = 0;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_decQty = 0;
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decPrice = 0;
        /// <summary>
        /// 小计价格
        /// </summary>
        public decimal m_decTolPrice = 0;
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount = 0;
        /// <summary>
        /// 次数
        /// </summary>
        public int m_intTIMES = 0;
        /// <summary>
        /// 收费子项
        /// </summary>
        public clsChargeItem_VO m_objItem;
        /// <summary>
        /// Like m_objItem, this stays null until assigned.
        /// </summary>
        public clsUnit_VO m_objUnit;
    }
}
