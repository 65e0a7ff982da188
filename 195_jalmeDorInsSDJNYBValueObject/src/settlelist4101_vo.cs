/*
 * Defines two request shapes for the 4101 code, both built on the IYBApiDataRequest from the
 * ExamineAndRemind namespace. settlelist4101_vo carries a setlinfo object and six lists: diseinfo,
 * iteminfo, payinfo, oprninfo, opspdiseinfo and icuinfo. settlelist4101_vo_mz carries only
 * setlinfo, opspdiseinfo and iteminfo. Both hold their code in info rather than infno, defaulting
 * to "4101".
 */
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// The fully qualified interface name pins this type to the ExamineAndRemind contract,
    /// regardless of any same-named type in this namespace.
    /// </summary>
    public class settlelist4101_vo : jalmeDor.Ins.ExamineAndRemind.ValueObject.IYBApiDataRequest
    {
        /// <summary>
        /// 
        /// </summary>		
        public settlelist4101_setlinfo setlinfo
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_diseinfo> diseinfo
        {
            // Each list stays null until assigned, so consumers that iterate or serialize them
            // must check for null first.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_iteminfo> iteminfo
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_payinfo> payinfo
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_oprninfo> oprninfo
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_opspdiseinfo> opspdiseinfo
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_icuinfo> icuinfo
        {
            get;
            set;
        }

        public string info { get; set; } = "4101";


    }

    /// <summary>
    /// Shares the setlinfo, iteminfo and opspdiseinfo types with settlelist4101_vo, so a change to
    /// any of those types affects both requests.
    /// </summary>
    public class settlelist4101_vo_mz : jalmeDor.Ins.ExamineAndRemind.ValueObject.IYBApiDataRequest
    {
        /// <summary>
        /// 
        /// </summary>		
        public settlelist4101_setlinfo setlinfo
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_opspdiseinfo> opspdiseinfo
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<settlelist4101_iteminfo> iteminfo
        {
            get;
            set;
        }
        public string info { get; set; } = "4101";
    }
}
