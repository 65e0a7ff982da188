using System;
namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// clsLISInterfaceSHRM_Main_VO
    /// </summary>
    [System.Serializable]
    public class clsLISInterfaceSHRM_Main_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

		//#Ö÷±í
        public string serialno = string.Empty;
        //÷÷serialnoSWIDV#_»ò PK
        public string deptno = string.Empty;
        //÷ó֜ displaysize=4
        public string wardno = string.Empty;
        //#² overlaysize=4
        public string reqdatetime = string.Empty;
        //9ĸç SWDTTM_»ò SW  displaysize=17
        public string reqdoctno = string.Empty;
        //֜÷fm³ 48_01290015   displaysize=47
        public string statflag = string.Empty;
        /// <summary>
        /// Every field starts as an empty string, dates and flags included, so the reader must
        /// parse dates and flags itself.
        /// </summary>
        public string pattype = string.Empty;  //3̲֣̇decode(v.null1,'50',' ','39',' ','1');
        public string patno = string.Empty; //: displaysize=8
        public string patname = string.Empty;
        public string sex = string.Empty; //#-
        public string birthday = string.Empty;// displaysize=11
        public string address = string.Empty;//ӣ displaysize=10 maybenull
        public string telephone = string.Empty;// displaysize=12
        public string diagnose = string.Empty; //0Ĥ maybenull displaysize=10
        public string bedno = string.Empty;//֤ displaysize=6
        public string status = string.Empty;//works
        public string barcodetype = string.Empty;
        public string printdatetime = string.Empty;//(ͨ ̴Ĺ욱־
        public string printnurseno = string.Empty;
        public string recievedatetime = string.Empty;//̺buffer
        public string recievedoctor = string.Empty;
        public string reportdatetime = string.Empty;//ʱ욱־
        public string reportdoctor = string.Empty;
        public string chargeflag = string.Empty;//鵥շѱ־
        public string comment_vchr = string.Empty;//ע private
        public string print_yesno = string.Empty;//Ĺ욱־
    }

    /// <summary>
    /// clsLISInterfaceSHRM_Item_VO
    /// </summary>
    [System.Serializable]
    public class clsLISInterfaceSHRM_Item_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Same field name as in clsLISInterfaceSHRM_Main_VO; item rows carry it next to seqno.
        /// </summary>
        public string serialno = string.Empty;
        public string seqno = string.Empty;  //: displaysize=5
        public string itemno = string.Empty; //ţ displaysize=8
        public string itemname = string.Empty; //Ŀ displaysize=30
        /// <summary>
        /// Quantity and price are strings that start empty, and an empty value fails numeric
        /// parsing.
        /// </summary>
        public string qty = string.Empty; //  maybenull displaysize=5
        public string price = string.Empty; //Ŀ displaysize=10
        public string comment_vchr = string.Empty; //ע
        public string hj_yldid = string.Empty;

    }
}
