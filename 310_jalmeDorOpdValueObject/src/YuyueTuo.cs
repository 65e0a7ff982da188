/*
 * Serializable value objects for card and bank payment exchanges and for patient registration, all
 * derived from the shared base VO. The first group holds fields for several card and bank
 * transaction records. Their amounts are decimals starting at 0 and their strings start empty, so
 * a new instance carries no nulls. The registration group links clsPatientRegister_VO to card,
 * department, employee, detail and charge-type objects, which it leaves null until they are
 * assigned. The remaining classes hold group-recipe headers with their department links and detail
 * lines, checkout records, register fee rows and a flat registration record.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    #region ÇÖÔ¼²Ù×÷ ÏÂÂä±¨¼¯ÈºÌ¶
    /// <summary>
    /// ²»ÌýÉæ¸Ñ¿ªÇú°íÌ¨Ìúäõ³¤²ãÄÜÂÞ
    /// </summary>
    [System.Serializable]
    public class clsYYTVO_ICBC : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Card identifiers, flags, names and reference strings all start empty, and the two money
        /// values are decimals starting at 0, so an unfilled record holds no nulls.
        /// </summary>
        public string m_strCardNO = string.Empty;//µÑàÙ
        public string m_strJsh = string.Empty;//¾Ñ¸Û
        public string m_strCardFlag = string.Empty;//¿¨±¸×¢
        public string m_strCert = string.Empty;//¸öÈËÉí·ÝÖ¤ºÅ
        public string m_strName = string.Empty;//ÐÕÃû
        public string m_strSex = string.Empty;//ÐÔ±ð
        /// <summary>
        /// m_decMoney and m_decBalance are independent decimals; nothing here derives one from the
        /// other.
        /// </summary>
        public decimal m_decMoney = 0;//»¼ÕßÉÏ´ÎµÄÍ¶±£½ð¶î	
        public decimal m_decBalance = 0;// ¿¨Ö§¸¶½ð¶îÓà¶î	
        public string m_strYBNO = string.Empty;//ÊÇÐ¦Ìýäõ
        public string m_strPatNO = string.Empty;//Î¢³¤ÊÀ·þ·¿
        public string m_strDate = string.Empty;//²»×¿»ªÉ°ÞÐòÂÞ
        public string m_strHint = string.Empty;//²»×¿ÕýÊÇ²¿¹»²®¸ÏÌý¸Ñ²æÊÇÍ¬»úÃÜ°²³øÍ¬Ê¦ÎªÇó¸Ð
        public string m_strCounterNO = string.Empty;//»úÃÜ²úÆ·È¯ºÅ
        /// <summary>
        /// The IP address is a plain string with no format check.
        /// </summary>
        public string m_strIP = string.Empty;//¿Æ¼¼IPµØÖ·
        /// <summary>
        /// Employee, bank registration and bank name strings start empty.
        /// </summary>
        public string m_strEmpID = string.Empty;
        public string m_strBankRegID = string.Empty;
        public string m_strBankName = string.Empty;
        public string m_strInfaceBankName = string.Empty;
    }
    /// <summary>
    /// ÑÔµãÇú°íÌ¨Ìúäõ³¤²ãÄÜÂÞ
    /// </summary>
    [System.Serializable]
    public class clsYYTVO_TELTEVAN : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// A second card record with the same decimal money pair as the class above, declared in
        /// the opposite order. Every string starts empty.
        /// </summary>
        public string m_strRybh = string.Empty;//·þÎñ¶ËÍ¬Ê¦ÎªÇó¸Ð±ª¶ÑàÙ
        public string m_strYBNO = string.Empty;//ÊÇÐ¦Ìýäõ
        public string m_strIDCard = string.Empty;//¸öÈËÉí·ÝÖ¤ºÅ
        public string m_strSex = string.Empty;//ÐÔ±ð
        public decimal m_decBalance = 0;// ¿¨Ö§¸¶½ð¶îÓà¶î	
        public decimal m_decMoney = 0;//»¼ÕßÉÏ´ÎµÄÍ¶±£½ð¶î	
        public string m_strName = string.Empty;//ÐÕÃû
        public string m_strCardNO = string.Empty;//µÑàÙ
        public string m_strAvailableDate = string.Empty;//È«²¿Å¼²¿¹»Ê¦ÎªÇó¸Ð¹ç
        public string m_strBanker = string.Empty;//Í¬»úÌýäõ
        /// <summary>
        /// m_strTAC through m_strKEYINDEX are held as opaque strings; this class does not parse or
        /// check them.
        /// </summary>
        public string m_strTAC = string.Empty;//ÊÔÑéÑ¶ÏûÏ¢
        public string m_strCTC = string.Empty;
        public string m_strTID = string.Empty;
        public string m_strTTC = string.Empty;
        public string m_strKEYVER = string.Empty;
        public string m_strKEYINDEX = string.Empty;
        //¿î»¹Ôª±¨¸æ²»¼ûÐÅÊ¹ÓÃ
        public string m_strShh = string.Empty;
        /// <summary>
        /// m_strShh through m_strJypjh are further transaction strings; like the rest of the class,
        /// they default to empty.
        /// </summary>
        public string m_strZdh = string.Empty;
        public string m_strJylsh = string.Empty;
        public string m_strJypch = string.Empty;
        public string m_strJypjh = string.Empty;
        public string m_strHint = string.Empty;//²»×¿ÕýÊÇ²¿¹»²®¸ÏÌý¸Ñ²æÊÇÍ¬»úÃÜ°²³øÍ¬Ê¦ÎªÇó¸Ð
        public string m_strEmpNO = string.Empty;//²ßãÀ
        public string m_strCounterNO = string.Empty;//»úÃÜ²úÆ·È¯ºÅ
        /// <summary>
        /// Charge time is a string, not a DateTime, so sorting or arithmetic on it needs parsing
        /// first.
        /// </summary>
        public string m_strChargeTime = string.Empty;//½»·ÑÊ±¼ä
    }
    /// <summary>
    /// ÑÔµã·Å·¨ÏûÏ¢ÎªÇó¸Ð±ªÌ¨Ìúäõ³¤²ãÄÜÂÞ
    /// </summary>
    [System.Serializable]
    public class clsYYTVO_CCBXJ : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// Totals record in which each amount has a matching count: m_decAmount with m_decNum, and
        /// m_decAmount1 with m_decNum1. All four are decimal and start at 0.
        /// </summary>
        public decimal m_decAmount = 0;//½»·Ñ×Ü½ð¶î	
        public decimal m_decNum = 0;//½»·Ñ×ÜÊý	
        public decimal m_decAmount1 = 0;//¸¨Öú·þÎñÍ¬Åï×Ü½ð¶î	
        public decimal m_decNum1 = 0;//¸¨Öú·þÎñÍ¬Åï×ÜÊý	
        public string m_strBank = string.Empty;//ÑÔµãÄ¬ÈÏ
        public string m_strXJH = string.Empty;//ÏÖ½ðÄ¬ÈÏ
        public string m_strEmpID = string.Empty;//ÑÔµãÒøÐÐ²úÆ·ÌÍÌì¾Å·½ÓòÃû(ÏµÍ³ÓÃ»§ID)
        public string m_strEmpNO = string.Empty;//²ßãÀ
        /// <summary>
        /// Receive time is held as a string, like the charge times in the other classes here.
        /// </summary>
        public string m_strRecTime = string.Empty;//ÑÔµã³ÌÐòÊÕµ½»úÃÜ°²±¨ÎÄµÄÊ±¼ä
        public string m_strCounterNO = string.Empty;//»úÃÜ²úÆ·È¯ºÅ
    }
    /// <summary>
    /// ÑÔµã²î¶î²î¶îÄÉ²î²å×ÔÓÉËøÕ¨²ãÔÆ»¢²ãÄÜÂÞ
    /// </summary>
    [Serializable]
    public class clsYYTVO_CCBUNIONPAY : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_decChargeSum and m_decAmount are independent decimals; this class sets neither from
        /// the other.
        /// </summary>
        public decimal m_decChargeSum = 0;//½»·Ñ×Ü½ð¶î	
        public decimal m_decAmount = 0;//½»·Ñ×Ü½ð¶î	
        public decimal m_decNum = 0;//½»·Ñ×ÜÊý	
        public decimal m_decAmount1 = 0;//¸¨Öú·þÎñÍ¬Åï×Ü½ð¶î	
        public decimal m_decNum1 = 0;//¸¨Öú·þÎñÍ¬Åï×ÜÊý	
        /// <summary>
        /// Card, bank and reference-number strings, each starting empty.
        /// </summary>
        public string m_strCardNO = string.Empty;//µÑàÙ
        public string m_strBankNO = string.Empty;//Í¬»úÌýäõ
        public string m_strBankName = string.Empty;//Í¬»úÌýäõÃû³Æ
        public string m_strLsh = string.Empty;//ÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÁÓÊÇÁ÷Ë®ºÅ
        public string m_strPch = string.Empty;//ÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÁÓÊÇÈÕ³õÆÚÑÔøìÖÜ
        public string m_strSqh = string.Empty;//ÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÁÓÊÇÊÚÈ¨ºÅ
        public string m_strCkh = string.Empty;//ÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÁÓÊÇ²Î¿¼ºÅ
        public string m_strZdh = string.Empty;//ÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÁÓÊÇÖÕ¶Ë±àºÅ
        public string m_strShh = string.Empty;//ÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÁÓÊÇÉÌ»§±àºÅ
        public string m_strChargeTime = string.Empty;//½»·ÑÊ±¼ä
        public string m_strHbzzdm = string.Empty;//Ê×¼ÆÔÚÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÁÓÊÇÆÚÑÔàÖ¼°Ê¼µÄÌí¼Ùº½Ã¨¹úÊÇÐðÌá¿ËÏ¢¼à²éºÅ
        public string m_strEmpID = string.Empty;//ÑÔµãÒøÐÐ²úÆ·ÌÍÌì¾Å·½ÓòÃû(ÏµÍ³ÓÃ»§ID)
        public string m_strEmpNO = string.Empty;//²ßãÀ
        /// <summary>
        /// Terminal id and the two name and time strings that follow also start empty.
        /// </summary>
        public string m_strTermID = string.Empty;//ÑÔµãÏìÌì¾Å·½Í¬ÃÉ²úÆ·Ò«Ê§ÊÇÉè±¸ºÅ
        public string m_strHjalririaName = string.Empty;//Ô°±¾ÏîÄ¿¸º³ÐÆóÒµÃû³Æ
        public string m_strRecTime = string.Empty;//ÑÔµã³ÌÐòÊÕµ½»úÃÜ°²±¨ÎÄµÄÊ±¼ä
    }
    #endregion

    #region ¾Ñ¸Û¿»ÕÛ»§¾¡±ä¸ê
    /// <summary>
    /// Registration record made mostly of references to other value objects. None of them is
    /// created here, so every object-typed field is null until assigned.
    /// </summary>
    [System.Serializable]
    public class clsPatientRegister_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strRegisterID;
        /// <summary>
        /// Card link; a new clsPatientCard_VO sets its own m_intStatus to 1.
        /// </summary>
        public clsPatientCard_VO m_objPatientCard;
        public string m_strRegisterDate;
        /// <summary>
        /// clsDepartmentVO's ToString gives the trimmed department name, or an empty string when
        /// the name is null.
        /// </summary>
        public clsDepartmentVO m_objDiagDept;
        public clsEmployeeVO m_objDiagDoctor;
        public clsPatient_VO m_clsPatientVO;
        public clsOPDoctorPlan_VO m_clsOPDoctorPlanVO;
        public clsEmployeeVO m_objRegisterEmp;
        /// <summary>
        /// Despite the str prefix, m_strPayType and m_strRegisterType hold objects, not strings.
        /// </summary>
        public clsPatientType_VO m_strPayType;
        public clsRegisterType_VO m_strRegisterType;
        /// <summary>
        /// Register and diagnosis fees are decimals that start at 0.
        /// </summary>
        public decimal m_decRegisterPay = 0;
        public decimal m_decDiagPay = 0;
        //ÐÂµÄÊÜÀíÊ±¼äÎª³å¼ø×ÔÉÏ°æ±¾Ê¹ÓÃ£¬Ô­À´µÄRegisterDate¸üÐÂÎª±¾´ÎÇÒËùÓÐÐÂ×ÊÁÏÆ®ÆðÊµ³ÖÊù×ö´¦ÀíÈÕÆÚ£¬²»ÄÜÓÃÓÚÑª¼ø±³Æø
        public string m_strRecordDate;
        public clsEmployeeVO m_objReturnEmp;
        /// <summary>
        /// m_objReturnDate is a string despite its obj prefix.
        /// </summary>
        public string m_objReturnDate;
        public string m_strPiod;
        public clsPatientDetail_VO m_clsPatientDetail;
        public clsRegisterChargeType_VO m_clsRegisterChargeType;
        public string m_strPatient;
        public string strOptimes;
        public string strINVNO_CHR;
        public string strbespeakDate;
        public string strbespeak;
        /// <summary>
        /// Plain int starting at 0. The two bool flags below start false, and m_intPStatus starts
        /// at 1.
        /// </summary>
        public int m_intIsNurseRegister = 0;
        public string m_strHjalririaId;
        public bool m_blnIsRegCert = false;
        public bool m_blnIsFavourable = false;
        /// <summary>
        /// m_decAcctsumy and m_decyhsumy are separate decimal sums that start at 0.
        /// </summary>
        public decimal m_decAcctsumy = 0;
        public int m_intPayType = 0;//ÊÕ·Ñ·½Ê½(0 ÕþÖÎÊÕ·Ñ£» 1 ¾¼ÐÃÊÕ·Ñ¡£×¢£º ¾«¼òÆÚ»¯£»)
        public decimal m_decyhsumy = 0;
        public int m_intPStatus = 1;
        /// <summary>
        /// m_intFlag is a string, not an int, and starts as "1", so it must be compared against
        /// string values.
        /// </summary>
        public string m_intFlag = "1";//1£ºÐÂÔö;2£ºÖØ´òÓ¡£»3£ºÒÑ×÷·Ï£»
        //ÔöÖµË°Æ±¾ÝÈ¨ÀûÁÜÓÍÊò¶¨¹ó¸Õ¿ÆÓÀ·îÒø¼¾Æô
        public string m_strRegisterNo = "1";

        /// <summary>
        /// Auto-properties rather than fields: InvoiceType starts at 0 and BatchCode starts null.
        /// </summary>
        public int InvoiceType { get; set; }//¿ª¾ß·¢Æ± 1£ºÑ½»  2size¾Ü¹ó¡¾¡¾
        public string BatchCode { get; set; }
        /// <summary>
        /// These strings start empty, unlike the null-defaulted strings earlier in the class.
        /// </summary>
        public string ExpertDeptID = "";
        public string m_strRegisterId_YbTemp = "";
        public string m_strMedicalCategory = "";//yb_convert.AAB301
        public string m_strBigDisease = "";//yb_convert.AAC001,Type=5ÖØ´ó¼²²¡±àÂë

    }
    #region ¿¨Õ¦
    [System.Serializable]
    public class clsPatientCard_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Card record; m_intStatus starts at 1 and the string fields start null.
        /// </summary>
        public string m_strCardID;
        public string m_strPatientID;
        public string m_strIssue;
        public int m_intStatus = 1;
    }
    #endregion

    #region »§¹Ê»§¾Ü¿¨

    #region »§¹Ê»§¾Ü¿¨
    [System.Serializable]
    public class clsPatientDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The payment amount is a double and the discount a float, the same types clsRegisterPay
        /// uses for its payment and discount.
        /// </summary>
        public string m_strYBCode;//Ò½±£»¼×£±àÂë
        /// <summary>
        /// m_strREGISTERID_CHR
        /// </summary>
        public string m_strREGISTERID_CHR;

        /// <summary>
        /// m_strCHARGEID_CHR
        /// </summary>
        public string m_strCHARGEID_CHR;

        /// <summary>
        /// m_strCHARGENAME_CHR
        /// </summary>
        public string m_strCHARGENAME_CHR;

        /// <summary>
        /// m_dblPAYMENT_MNY
        /// </summary>
        public double m_dblPAYMENT_MNY = 0;

        /// <summary>
        /// m_fltDISCOUNT_DEC
        /// </summary>
        public float m_fltDISCOUNT_DEC = 0;

        /// <summary>
        /// m_intPAYTYPE_INT
        /// </summary>
        public int m_intPAYTYPE_INT = 0;
    }
    #endregion

    #region ¹ÊÀÏ¹ÊÆ¯±Æ±Æ¾¡±ä¸ê±»
    [System.Serializable]
    public class clsRegisterChargeType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Charge-type id, name and memo; the id and name match the pair held in
        /// clsPatientDetail_VO.
        /// </summary>
        public string m_strCHARGEID_CHR;
        public string m_strCHARGENAME_CHR;
        public string m_strMEMO_VCHR;
    }
    #endregion

    #endregion
    #region ¾Ñ¸ÛÏµ¹ÊÈ±»¯¹ÊÍõ±¾±¾¹ÊÆ±Æ±¾¡±ä¸ê
    [System.Serializable]
    public class clsConcertrectpe_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Group-recipe header. Privilege and status are ints, and m_strCreaterName is the only
        /// field that starts empty.
        /// </summary>
        public string m_strRECIPEID_CHR;
        public string m_strRECIPENAME_CHR;
        public int m_intPRIVILEGE_INT;
        public string m_strUSERCODE_CHR;
        public string m_strWBCODE_CHR;
        public string m_strPYCODE_CHR;
        public int m_intSTATUS_INT;
        public string m_strCREATERID_CHR;
        public string m_strCreaterName = string.Empty;//´´½¨ÈË
    }
    [System.Serializable]
    public class clsConcertrecipeDept_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Links a recipe id to a department id and name.
        /// </summary>
        public string m_strRECIPEID_CHR;
        public string m_strDEPTID_CHR;
        /// <summary>
        /// Created eagerly, so this nested header is never null on a new instance. Its own
        /// m_strRECIPEID_CHR is a separate field that nothing here keeps in step with the one
        /// above.
        /// </summary>
        public clsConcertrectpe_VO m_clsConcertrectpe_VO = new clsConcertrectpe_VO();
        public string m_strDeptName = string.Empty;//¿ÆÊÒÃû³Æ
    }
    [System.Serializable]
    public class clsConcertrecipeDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Detail line in which the price is a float while the quantity is a string, so a line
        /// total needs the quantity parsed first.
        /// </summary>
        public string m_strRECIPEID_CHR;//ÔÆü­Ð½NazsÛÒö?ÒùºÑžýÛ¶µÐÖ£»¥¥´ÍÇü±¾¹Ê±³°¥½³ÇüÒÎ±¾±¾ÞÐÑíÑïÛ¦ÇüÐÁ¸ÛÐÇ½Ñ¸Ûº­ÖñË¥Õú±Æ
        public string m_strDETAILID_CHR;//ÔÆü­Ð½NazsÛÒö?ÒùºÑžýÛ¶µÐÖ£»¥¥´ÍÇüÌ·±¾ÌÁÍ¯°µÏò°É½ÈÇüÎ¢±¾±¾ÞÐÑíÑïÛ¦ÇüÐÁ¸ÛÐÇ½Ñ¸Ûº­ÖñË¥Õú±Æ
        public string m_strITEMID_CHR;//ÔÆü­Ð½NazsÛÒö?ÒùºÑžýÛ¶µÐÖ£»¥¥´ÍÇü±¾¸ØÕóÂ¥ÎÂÍ¯°µÏò°É½ÈÇüÎ¢±¾±¾ÞÐÑíÑïÛ¦ÇüÐÁ¸ÛÐÇ½Ñ¸Ûº­ÖñË¥Õú±Æ
        public float m_fltItemPrice;//ÓÃÃ¤Ñ¸ûÕÃ¼ÝÇÌÉþ½ÈÇüÒÎ±¾±¾¾Ê£»ÄÐÑüÍü£»ÏÖÍüåÊÍü
        public string m_strQTY_DEC;//ÓÃÒ©Ãë¾ÂÍÄ¸ûÓüÃÀÇÌÉþ½ÈÇüÒÎ±¾±¾¾Ê£»ÄÐÑüÍü£»ÏÖÍüåÊÍü
        /// <summary>
        /// Usage and frequency are each held as an id and name string pair.
        /// </summary>
        public string m_strUsageID;
        public string m_strUsageName;
        public string m_strFrequencyID;
        public string m_strFrequencyName;
        /// <summary>
        /// Item name, insurance id, spec and code start empty.
        /// </summary>
        public string m_strItemName = string.Empty;//¼ì¼³Ñ¸Çì±¾ù¾ÂÍÄ¸ûÓüÃÀÇÌÉþ½ÈÇüÒÎ±¾±¾¾Ê£»ÄÐÑüÍü£»ÏÖÍüåÊÍü
        public string m_strINSURANCEID_CHR = string.Empty;//¼ì¼³Ñ¸Çì±¾ù¾ÂÍÄÖ±°á½ðÆ±Æ±±¾´Â½³ÇüÌ¾Ñ½ÇüÍ¾
        public string m_strItemSpec = string.Empty;//¼ì¼³Ñ¸Çì±¾ù¾ÂÍÄ±¾¼ì¼³Çü÷"¼ì¼³±¾¹ÊÕýê×±¾±¾
        public string m_strItemCode = string.Empty;//¼ì¼³Ñ¸Çì±¾ù¾ÂÍÄ±¾¼ì¼³ÇüÌ¾Ñ½ÇüÍ¾
    }
    #endregion

    [System.Serializable]
    public class clscheckoutreg_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Checkout record in which register numbers and dates are all strings, and all start null.
        /// </summary>
        public string m_strCHECKOUTREGID_CHR;
        public string m_strMINREGNO_CHR;
        public string m_strMAXREGNO_CHR;
        public string m_strCHECKOUTDATE_DAT;
        public string m_strENDREGISTERDATE_DAT;
        public string m_strREGISTEREMPNO_CHR;
        public string m_strREGISTEREMPNAME_CHR;
        public string m_strCHECKOUTEMPNO_CHR;
        public string m_strCHECKOUTEMPNAME_VCHR;
    }

    [System.Serializable]
    public class clsRegisterPay : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Register fee row: the payment amount is a double, the discount a float and
        /// m_intChange_int an int.
        /// </summary>
        public string m_strREGISTERTYPEID_CHR;
        public string m_strREGISTERTYPENAME_VCHR;
        public string m_strCHARGEID_CHR;
        public string m_strCHARGENAME_CHR;
        public string m_strPAYTYPEID_CHR;
        public string m_strPAYTYPENAME_VCHR;
        public double m_dblPAYMENT_MNY;
        public float m_fltDISCOUNT_DEC;
        public string m_strMEMO_VCHR;
        public int m_intChange_int;
        public string m_strYBCode;
    }

    [System.Serializable]
    public class clsPatRegFee_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Holds a register-type id, a pay-type id and two decimal fees.
        /// </summary>
        public string m_strRegisterTypeID;
        public string m_strPayTypeID;
        public decimal m_decRegFee;
        public decimal m_decDiagFee;
    }

    [System.Serializable]
    public class clsRegisterRecipe_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Flat record of strings plus two decimal fees. m_intERNALFLAG_INT is a string despite its
        /// int prefix.
        /// </summary>
        public string m_intERNALFLAG_INT;
        public string m_strPayTypeName;
        public string m_strGOVCARD_CHR;
        public string m_strInSurancdID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strCardid;
        public string m_strDeptName;
        public string m_strDiag;
        public string m_strRegisterDate;
        public string m_strAddress;
        public decimal m_decRegisterPay;
        public decimal m_decDiagPay;
        public string m_strWainno;
        public string m_strEmpName;
        public string m_strEmpNO;
    }
    #endregion
}
