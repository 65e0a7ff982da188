using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// DepartmentVO ÃèÊö:
    ///    Ò½ÔºÌåÏµÖÐÓÐÐÅÏ¢¹ÜÀí¿ÆÊÒºÍ²¼ÖÃ¿ÆÊÒ¡£²¼ÖÃ¿ÆÊÒÊÇÒ½ÔºÐÅÏ¢»¯¹ÜÀíÄ£¿éÈ¨ÏÞ¹ÜÀíµÄ×î»ù´¡Ï¸½Ú¡£²¼ÖÃÓÚÒ»¸ö¿Æ
    /// ÊÒÖÐ¶øÓëÆäËû²¿ÃÅ¾ßÓÐÒ»¶¨³Ì¶È¸ôÀëÐÔ¡£±±¾©É³ÌØÆ¾Ö¤¿Æ¡¢É³Æ÷Ó¦ÓÃ¿Æ¡¢É³ÌØÍâÊÛ²¿ÊÇ·û²ÄÁÏ¿Æ£¬ÆæÈ«¹«Ë¾ 
    ///    ÊÇ²úÆ·¿Æ£¬Ò½ÁÆ¾»»¯ÊÇ¿ÆÊÒ¿Æ¡¢»¼ÕßÐÂÔöÊÇ·Ç¿ÆÊÒ¿Æ¡¡
    /// ±£ÁôÊôÐÔ£º
    ///		1 DATA_ROWID_VCHR ×Ö·û´®ÐÍ    K1:Register »á¸²¸Ç?
    ///     *2 DEPTID_CHR     ×Ö·û´®ÐÍ ´úÂë:ÓÃ×÷¿ÆÊÒÖ÷½¨  ÔÚHIS¹«Ë¾³¤Ê±¿ò´úÂë»ù´¡  
    ///     ºÜÍêÉÆ µ«¹«Ë¾¸øµÄHis>his(±¾ÏîÄ¿¿ÉÄÜ²»Ã÷È·)µ«ÊÇµÃ¿¼ÂÇ£¨ËùÒÔÕâÀï²»¼ûÁË£©
    ///		3 MODIFY_DATE     Ê±¼äºÍÈÕÆÚ(ÐÞ¸ÄÖÕÖ¹ÈÕÆÚ)   
    ///     4 DEPTNAME_VCHR   ×Ö·û´®ÐÍ ÖÐÎÄÃû³Æ 
    ///     5 ADDRESS_VCHR    ×Ö·û´®ÐÍ ÏêÏ¸µØÚ·(ÔÝÊ±ÎÞ31!)
    ///     6 SHORTNO_VCHR    ×Ö·û´®ÐÍ Óò¼ò³Æ(ÔÝÊ±ÎÞ31!)
    ///     7 PYCODE_VCHR     ×Ö·û´®ÐÍ 
    /// 	  8 CREATEDATE_DAT  Ê±¼äºÍÈÕÆÚ 31!ÔÝÊ±²»¼û
    ///     9 STATUS_INT      ÕûÐÍ     µ±Ç°×´Ì¬ÊÇ ÊÕÊÊÊ¹ÓÃ(1) »ò ½ûÖ¹(0) 
    ///				ÓÐ×Ô¶¯ÅÐ¶Ï¹¦ÄÜ¿ÉÒÔ²»ÓÃ»ñÈ¡
    ///    *10 DEACTIVATE_DATE  Ê±¼äºÍÈÕÆÚ(ÐÞ¸ÄÆð¿ªÊ¼ÈÕÆÚ)   ²¼ÖÃÄÇÐ©¿ÉÒÔ²»¼ûÕâÒ»×Ö¶Î³ý·ÇºöÂÔ
    ///		11 OPERATORID_CHR ×Ö·û´®ÐÍ Op_Owner   
    ///     12 DATA_OWNERID_CHR Î´Ê¹ÓÃ
    ///ÒÔÉÏËøááµÄÐèÒª³×ÌíÊôÐÔ
    /// Ëü²»±»Êý¾Ý¿â Ê¹ÓÃ µ«Ó¦ÓÃ³ÌÐòµÄ¹¦ÄÜÐèÒª¡£
    ///		1 intDepartmentKind     µ÷ÈëÆð ÁÙÊ±Ôö¼ÓµÄ ÊôÐÔ
    ///     2 StrComboxName;		(·ÇÊý¾Ý¿â×Ö¶Î»ò¿Éºöºôµô)      	
    ///     3 StrComboxValue;		 
    /// </summary>
    [Serializable]
    public class clsDepartmentVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Text fields start as string.Empty, so a new department never holds null text. intStatus
        /// starts at 1, while intCategory and intInPatientOrOutPatient start at 0.
        /// </summary>
        public string strDeptID = string.Empty;
        public string strModify_Date = string.Empty;
        public string strDeptName = string.Empty;
        public string strAddress = string.Empty;
        public string strShortNo = string.Empty;
        public string strPYCode = string.Empty;
        public string strCreateDate = string.Empty;

        /// <summary>
        /// ×´Ì¬ÊÇ ÊÕÊÊÊ¹ÓÃ(1) »ò ½ûÖ¹(0)
        /// </summary>
        public int intStatus = 1;

        public string strDeactivate_Date = string.Empty;
        public string strOperatorID = string.Empty;
        public int intCategory;
        public int intInPatientOrOutPatient;
        /// <summary>
        /// Backing fields for StrComboxName and StrComboxValue; they start null, unlike the public
        /// text fields.
        /// </summary>
        private string strComboxName;
        private string strComboxValue;
        public string strATTRIBUTEID = "";
        public string strPARENTID = "";

        public string StrComboxName
        {
            get { return strComboxName; }
            set { strComboxName = value; }
        }

        public string StrComboxValue
        {
            get { return strComboxValue; }
            set { strComboxValue = value; }
        }

        /// <summary>
        /// Display text is the trimmed name; a null strDeptName gives "" instead of throwing.
        /// </summary>
        public override string ToString()
        {
            string t = "";

            if (this.strDeptName != null)
            {
                t = this.strDeptName.Trim();
            }

            return t;
        }

    }
}
