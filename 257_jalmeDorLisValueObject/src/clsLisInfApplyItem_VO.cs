/*
 * Three linked records. clsLIsInfApplyItem_VO describes one applied item: its source, order, unit
 * and application IDs, integer flags, prices and sample type. clsLISInfApplItemUnit_VO groups such
 * items under one application ID. clsLISInfSampleItemUnit_VO groups items under one sample ID and
 * also carries a list of per-application groups. None of the classes has a constructor, so every
 * list starts null.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsLIsInfApplyItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 关联ID
		/// </summary>
		public long m_lngATTARELAID_INT;
		/// <summary>
		/// 来源系统
		/// </summary>
		public int m_intSYSFROM_INT;
		/// <summary>
		/// 来源项ID
		/// </summary>
		public string m_strSOURCEITEMID_VCHR;
		/// <summary>
		/// 来源附加项ID
		/// </summary>
		public string m_strSOURCEEXTENSIONID_VCHR;
		/// <summary>
		/// 医嘱ID
		/// </summary>
		public string m_strORDERDICID_CHR;
		/// <summary>
		/// 申请科室
		/// </summary>
		public string m_strAPPLY_UNIT_ID_CHR;
		/// <summary>
		/// 申请单ID
		/// </summary>
		public string m_strAPPLICATION_ID_CHR;
		/// <summary>
		/// 紧急标志
		/// </summary>
		public int m_intEMERGENCY_INT;
		/// <summary>
		/// 划价状态
		/// </summary>
		public int m_intCHARGESTATUS_INT;
		/// <summary>
		/// 状态
		/// </summary>
		public int m_intSTATUS_INT;

        public string m_strAppUnitName;
        public string m_strReportGroupID;
        public string m_strItemName;
        public string m_strSpec;
        /// <summary>
        /// Total price, discount and item count are stored separately as decimals, and nothing here
        /// derives one from the others.
        /// </summary>
        public decimal m_decTolPrice;
        public decimal m_decDiscount;
        public decimal m_dceItemCount;
        public string m_strSampleTypeID;
        public string m_strSampleTypeName;
        public string m_strRegisterID;
        public string m_strSampleGroupID;
        public string m_strExecDeptID;
        public string m_strHjalririaID;
		public string pat_diag;
	}

	[Serializable()]
	public class clsLISInfSampleItemUnit_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{ 
		public string m_strSampleID;
		/// <summary>
		/// Null until assigned, like the other lists in this file.
		/// </summary>
		public System.Collections.Generic.List<clsLIsInfApplyItem_VO> m_lstSampleUnit;
		/// <summary>
		/// Each entry is a per-application group with its own m_lstApplUnit item list.
		/// </summary>
		public System.Collections.Generic.List<clsLISInfApplItemUnit_VO> m_lstApplArr;
        public String m_strExecDeptID;
        public String m_strHjalririaID;
	}



	[Serializable()]
	public class clsLISInfApplItemUnit_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strApplicationID;
		/// <summary>
		/// Null until assigned. It holds the items that belong to m_strApplicationID.
		/// </summary>
		public System.Collections.Generic.List<clsLIsInfApplyItem_VO>m_lstApplUnit;
        public String m_strExecDeptID;
        public String m_strHjalririaID;
	}
}
