/*
 * Holds one disease row as fifteen string fields starting as String.Empty. It is Serializable but
 * has no base class.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 属性数据来源：ins_bl_disease
    /// </summary>
    [Serializable]
    public class clsSZYBDisease_VO
    {
        public string aka120=String.Empty;
        public string aka121=String.Empty;
        public string aka062=String.Empty;
        public string aka020=String.Empty;
        public string aka122=String.Empty;
        public string cka303=String.Empty;
        public string bkm070=String.Empty;
        public string bkm071=String.Empty;
        public string bkm072 = String.Empty;
        public string aae569 = String.Empty; 
        /// <summary>
        /// aae030, aae031, aae396 and aae013 also close both package classes in the same order, so
        /// these names line up across the three classes.
        /// </summary>
        public string aae030 = String.Empty;
        public string aae031 = String.Empty;
        public string aae396 = String.Empty;
        public string aae013 = String.Empty;
        public string bkf199 = String.Empty;
    }
}
