using System;
using System.Collections;
using jalmeDor.Base.ValueObject;
using System.Drawing;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// [Create Date] = 2010/11/1
    /// [Description] = 门诊处方VO
    /// </summary>
    [Serializable]
    public class clsOutpatientPrintRecipe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药方号
        /// </summary>
        public string m_strRecipeID;
        /// <summary>
        /// 病院名称
        /// </summary>
        public string m_strHjalririaName;
        /// <summary>
        /// 卡号
        /// </summary>
        public string m_strCardID;

          
        /// <summary>
        /// 发票号
        /// </summary>
        public string strInvoiceNO;
        /// <summary>
        /// 门诊号（就诊卡）
        /// </summary>
        public string m_strPhotoNo;
        /// <summary>
        /// 订住床位原编码
        /// </summary>
        public string strbedNO;
        /// <summary>
        /// 发药日期
        /// </summary>
        public string m_strPrintDate;
        /// <summary>
        /// 打印次数
        /// </summary>
        public string strRepeat;
        /// <summary>
        /// 门诊处方金额
        /// </summary>
        public string stroutpatrecipeMoney;
        /// <summary>
        /// 药品总价格
        /// </summary>
        public string strMedMoney;
        /// <summary>
        /// 接种单位
        /// </summary>
        public string strDosageName;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 录入族大名
        /// </summary>
        public string strCheckName;
        /// <summary>
        /// 供应商
        /// </summary>
        public string strSendMedStorage;
        /// <summary>
        /// 门诊处方号（HIS内部处方号）
        /// </summary>
        public string strOutpatrecipeNO;

        /// <summary>
        /// 摘要（如挂号、注射、中药处方等该字段显示相应内容）
        /// </summary>
        public string strCheckOutName;
        /// <summary>
        /// 费用单据
        /// </summary>
        public string strINVOICENO;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>      
        public string m_strAge;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIDcardno;

        /// <summary>
        /// 地址
        /// </summary>
        public string m_strAddress;
        /// <summary>
        /// 处方类型
        /// </summary>
        public string m_strRectype;
        /// <summary>
        /// 处方类型R值
        /// </summary>
        public int m_intRecColorR;
        /// <summary>
        /// 处方类型G值
        /// </summary>
        public int m_intRecColorG;
        /// <summary>
        /// 处方类型B值
        /// </summary>
        public int m_intRecColorB;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strdiagnose;
        /// <summary>
        /// 中医医不辨证
        /// </summary>
        public string m_strdiagnose2;
        /// <summary>
        /// 疾病诊断（中医）
        /// </summary>
        public string m_strTCMDiagnose;
        /// <summary>
        /// 中医诊断
        /// </summary>
        public string m_strTCMBianZheng;
        /// <summary>
        /// 支付类型
        /// </summary>
        public string m_strPayType;
        /// <summary>
        /// 病人类型
        /// </summary>
        public string m_strPatientType;
        /// <summary>
        /// 西药费
        /// </summary>
        public string m_strWMedicineCost;
        /// <summary>
        /// 中药费
        /// </summary>
        public string m_strCMedicineCost;
        /// <summary>
        /// 中成药费
        /// </summary>
        public string m_strZCMedicineCost;
        /// <summary>
        /// 治疗费
        /// </summary>
        public string m_strCureCost;
        /// <summary>
        /// 材料费
        /// </summary>
        public string m_strMatCost;
        /// <summary>
        /// 开药医师
        /// </summary>
        public string m_strEmployer;
        /// <summary>
        /// 流水号
        /// </summary>
        public string m_strSerNO;

        /// <summary>
        /// 录入人员ID
        /// </summary>
        public string m_strRecordEmpID;
        /// <summary>
        /// 就诊号（病人挂号ID）
        /// </summary>
        public string m_strRegisterID;
        /// <summary>
        /// 开药医生（医生职工）
        /// </summary>
        public string m_strDiagDrName;
        /// <summary>
        /// 科室自编码
        /// </summary>
        public string m_strDiagDeptID;

        /// <summary>
        /// 药方价格
        /// </summary>
        public string m_strRecipePrice;
        /// <summary>
        /// 处方类型
        /// </summary>
        public string m_strRecipeType;
        /// <summary>
        /// 处方日期
        /// </summary>
        public string m_strRecipeDate;

        /// <summary>
        /// 省医保卡号码（身份证号码）
        /// </summary>
        public string m_strGOVCARD;
        /// <summary>
        /// 医保类型
        /// </summary>
        public string m_strINSURANCEID;
        /// <summary>
        /// 上次结转余额
        /// </summary>
        public string m_strChargeUp;
        /// <summary>
        /// 挂号费
        /// </summary>
        public string m_strRegisterFee;
        /// <summary>
        /// 诊疗费
        /// </summary>
        public string m_strTreatFee;
        /// <summary>
        /// 自费金额
        /// </summary>
        public string m_strSelfPay;

        /// <summary>
        /// 输液次数
        /// </summary>
        public string m_strTimes;

        /// <summary>
        /// 中药用药时间和用法
        /// </summary>
        public string m_strHerbalmedicineUsage;

        /// <summary>
        /// 西药处方
        /// </summary>
        public ArrayList objPRDArr;

        /// <summary>
        /// 中药处方对象
        /// </summary>
        public ArrayList objPRDArr2;

        /// <summary>
        /// 中成药处方
        /// </summary>
        public ArrayList objPRDArr3;

        /// <summary>
        /// 注射剂数组
        /// </summary>
        public ArrayList objinjectArr;

        /// <summary>
        /// 血液制品数组
        /// </summary>
        public ArrayList objinjectArr6;

        /// <summary>
        /// 放射登记数组
        /// </summary>
        public ArrayList objinjectArr2;

        /// <summary>
        /// 检验单数组
        /// </summary>
        public ArrayList objinjectArr3;

        /// <summary>
        /// 治疗数组
        /// </summary>
        public ArrayList objTreatArr;

        /// <summary>
        /// 二维码图片
        /// </summary>
        public Image objImage;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID = "";

        /// <summary>
        /// 是否彩色打印处方
        /// </summary>
        public bool m_blnPrintBackgroudColor = true;

        /// <summary>
        /// 药品名称使用类型
        /// </summary>
        public string m_strMedNameUseStyle = "1";  //<0就是默认取PRICENAME中第一个名称>

        /// <summary>
        /// 注射费
        /// </summary>
        public string m_strInjectCost = string.Empty;

        /// <summary>
        /// 条码
        /// </summary>
        public string m_strBarcode = string.Empty;

        /// <summary>
        /// 患者手机号码
        /// </summary>
        public string m_strCellphone = string.Empty;

        /// <summary>
        /// 患者家庭住址
        /// </summary>
        public string m_strHomeaddress = string.Empty;
        /// <summary>
        /// 发票号码
        /// </summary>
        public string m_strInvoiceno = string.Empty;

        /// <summary>
        /// 患者体重
        /// </summary>
        public string m_strWeight = string.Empty;

        /// <summary>
        /// 注射条数
        /// </summary>
        public int m_intInjectionItemCount;

        /// <summary>
        /// 是否打印药品细码
        /// </summary>
        public bool m_blnPrintItemCode;

        /// <summary>
        /// 检查人
        /// </summary>
        public string m_strTreatEmpName;

        /// <summary>
        /// 检查人Id
        /// </summary>
        public string m_strTreatEmpNO;

        /// <summary>
        /// 配药人
        /// </summary>
        public string m_strSendEmpName;

        /// <summary>
        /// 配药人No
        /// </summary>
        public string m_strSendEmpNO;
        /// <summary>
        /// 处方签份数
        /// </summary>
        public int m_intRecipeCount = 1;
        /// <summary>
        /// 创建类型（1自助机创建2发药窗口）
        /// </summary>
        public int m_intCreateType;
        /// <summary>
        /// 记账员
        /// </summary>
        public string m_strChargeEmpNO;

        /// <summary>
        /// 开药医生
        /// </summary>
        public string m_strDoctorEmpNO;

        /// <summary>
        /// 处方打印完成后调用门诊配药窗口打印/更新状态与否。
        /// 0：不作操作，默认值；1：打印；2：更新状态；3：打印并更新状态
        /// </summary>
        public int m_intPrintFlagByMedWin;

        /// <summary>
        /// 患者出生日期
        /// </summary>
        public string m_strBithday;

        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTempearture;
    }
}
