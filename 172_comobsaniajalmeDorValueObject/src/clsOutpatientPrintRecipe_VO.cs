/*
 * Model of one printed outpatient recipe, marked Serializable. It holds patient and visit header
 * strings and cost subtotals already kept as strings. Eight untyped ArrayLists split the recipe
 * lines by kind, next to an optional image and print options. m_strRectype carries the recipe type
 * codes listed on that field. The print options have defaults: one copy, background colour on, an
 * injection counter at zero and a name style of "1". ToString returns m_strPrintDate.
 */
using System;
using System.Collections;
using System.Drawing;

namespace com.obsania.jalmeDor.ValueObject
{

    /// <summary>
    /// Description of clsOutpatientPrintRecipe_VO.
    /// </summary>
    [Serializable]
    public class clsOutpatientPrintRecipe_VO : clsJALMEDOR_BaseVO
    {
        #region Constructor
        public clsOutpatientPrintRecipe_VO()
        {
        }
        #endregion

        public string m_strPrintDate = null;
        public string m_strRegisterID = null;
        public string m_strDiagDrName = null;
        public string m_strDiagDeptID = null;
        //收据ID
        public string m_strRecipeID;
        public string m_strHjalririaName;
        public string m_strCardID;
        public string m_strPhotoNo;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
       
        public string m_strIDcardno;
        public string m_strAddress;
        public string m_strdiagnose;
        public string m_strPayType;
        public string m_strPatientType;
        public string m_strWMedicineCost;
        public string m_strCMedicineCost;
        public string m_strZCMedicineCost;
        public string m_strCureCost;
        public string m_strMatCost;
        public string m_strRecordEmpID;
        public string m_strRecipePrice;
        public string m_strRecipeType;
        public string m_strRecipeDate;
        public string m_strGOVCARD;
        public string m_strINSURANCEID;
        public string m_strChargeUp;   //上次余额
        public string m_strRegisterFee;
        public string m_strTreatFee;
        public string m_strSelfPay;
        public string m_strTimes;
        public string m_strHerbalmedicineUsage;
        /// <summary>
        /// These eight lists start null and are untyped. The trailing comments name the kind of
        /// line each holds, and objinjectArr and objinjectArr6 carry the same label.
        /// </summary>
        public ArrayList objPRDArr;	//西药
        public ArrayList objPRDArr2; //中药
        public ArrayList objPRDArr3;	//成药
        public ArrayList objinjectArr;	//注药
        public ArrayList objinjectArr6;	//注药
        public ArrayList objinjectArr2;	// 检查
        public ArrayList objinjectArr3;	//化验
        public ArrayList objTreatArr;	//治疗 材料
        public Image objImage;
        public string strInvoiceNO;
        public string strbedNO;
        public string strRepeat;
        public string stroutpatrecipeMoney;
        public string strMedMoney;
        public string strDosageName;
        public string strCheckName;
        public string strSendMedStorage;//发药窗口
        public string strOutpatrecipeNO;
        public string strCheckOutName;
        public string strINVOICENO;
        public string m_strSendWindowName = string.Empty;//通过配置1044设置界面绑定的发药窗口
        /// <summary>
        /// 处方类型， 西药处方 = "1"，中药处方 = "2" ，中成药处方 = "3" ，检查处方 = "4" ，检验处方 = "5" ，手术处方 = "6" ，治疗处方 = "7"，材料处方 = "8"，其它处方 = "9"
        /// </summary>
        public string m_strRectype;	// 处方类型
        /// <summary>
        /// 窗体颜色，红色为加急
        /// </summary>
        public int m_intRecColorR;
        /// <summary>
        /// Forms an RGB triple with m_intRecColorR. All three start at 0, which gives black if
        /// passed straight to Color.FromArgb.
        /// </summary>
        public int m_intRecColorG;
        public int m_intRecColorB;
        public string m_strEmployer;  //医生签名
        public string m_strSerNO; //日诊量

        public bool m_blnPrintItemCode; //是否打印药品编码
        /// <summary>
        /// Defaults to one copy per print.
        /// </summary>
        public int m_intRecipeCount = 1;       //处方打印张数
        /// <summary>
        /// Defaults to true, so recipes print with their colour unless a caller turns it off.
        /// </summary>
        public bool m_blnPrintBackgroudColor = true;//是否打印处方颜色
        /// <summary>
        /// Starts at 0 only when the instance is created. An instance reused for another print
        /// keeps its previous count unless a caller resets it.
        /// </summary>
        public int m_intInjectionItemCount = 0;//处方打印时对“注射”元素占用打印栏的计数器
        public string m_strMedNameUseStyle = "1";
        #region Override
        /// <summary>
        /// Returns the print date, which may be null until assigned.
        /// </summary>
        public override string ToString()
        {
            return m_strPrintDate;
        }

        #endregion
    }
}
