/*
 * Holds one patient-management record as 212 string auto-properties: 210 in the catalog region,
 * plus listsize1 and listsize2 in the extend region. There is no constructor and there are no
 * initializers, so every property is null until a caller sets it. The names follow coded schemes
 * (aa*, ak*, yk* and a long yzy run) and are not declared in sorted order.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{ 
	/// <summary>
	/// This class is Serializable and derives from clsJALMEDOR_BaseVO, so binary serialization also
	/// needs the base class to be serializable. Renaming any property breaks reading data stored
	/// under the old name.
	/// </summary>
	[Serializable]
	public class clsPatientManageVo : clsJALMEDOR_BaseVO
	{
		#region  catalog
		/// <summary>
		/// Reading any property before it is assigned yields null; for example, calling
		/// aaz500.Trim() on a new object throws NullReferenceException. The field-based classes in
		/// this namespace behave differently, because their values start as empty strings.
		/// </summary>
		public string aaz500 {get;set;}
		public string aac002 {get;set;}
		public string aac058 {get;set;}
		public string aac147 {get;set;}
		/// <summary>
		/// yzy400 sits between yzy001 and yzy002, so the yzy codes are not in numeric order here;
		/// find a property by its name, not its position.
		/// </summary>
		public string yzy001 {get;set;}
		public string yzy400 {get;set;}
		public string yzy002 {get;set;}
		public string yzy003 {get;set;}
		public string yzy004 {get;set;}
		/// <summary>
		/// The yzy numbering skips 005 to 007, where aac003, akc023 and aac004 stand. aac006,
		/// aac161, aac005, aac017 and aab004 likewise each sit in a single-number gap further on.
		/// </summary>
		public string aac003 {get;set;}
		public string akc023 {get;set;}
		public string aac004 {get;set;}
		public string yzy008 {get;set;}
		public string aac006 {get;set;}
		public string yzy010 {get;set;}
		public string yzy011 {get;set;}
		public string aac161 {get;set;}
		public string yzy013 {get;set;}
		public string aac005 {get;set;}
		public string yzy015 {get;set;}
		public string yzy016 {get;set;}
		public string aac017 {get;set;}
		public string yzy018 {get;set;}
		public string aab004 {get;set;}
		public string yzy020 {get;set;}
		public string yzy021 {get;set;}
		public string yzy022 {get;set;}
		public string aac010 {get;set;}
		/// <summary>
		/// yzy401 follows aac010 and comes before yzy024, another out-of-order entry among the
		/// yzy0xx codes.
		/// </summary>
		public string yzy401 {get;set;}
		public string yzy024 {get;set;}
		public string aae004 {get;set;}
		public string yzy026 {get;set;}
		public string yzy027 {get;set;}
		public string yzy028 {get;set;}
		public string yzy029 {get;set;}
		/// <summary>
		/// ykc701 is the only entry between yzy029 and yzy032. ykc702, further down, is likewise
		/// the only entry between yzy034 and yzy037.
		/// </summary>
		public string ykc701 {get;set;}
		public string yzy032 {get;set;}
		public string yzy033 {get;set;}
		public string yzy034 {get;set;}
		public string ykc702 {get;set;}
		public string yzy037 {get;set;}
		public string yzy038 {get;set;}
		public string yzy039 {get;set;}
		/// <summary>
		/// After akb063, six codes from yzy402 to yzy407 come next, then akc193 and akc050, before
		/// yzy043 resumes the lower run.
		/// </summary>
		public string akb063 {get;set;}
		public string yzy402 {get;set;}
		public string yzy403 {get;set;}
		public string yzy404 {get;set;}
		public string yzy405 {get;set;}
		public string yzy406 {get;set;}
		public string yzy407 {get;set;}
		public string akc193 {get;set;}
		public string akc050 {get;set;}
		public string yzy043 {get;set;}
		public string ake022 {get;set;}
		/// <summary>
		/// yzy408 to yzy417 form an unbroken block of ten, placed between ake022 and yzy045.
		/// </summary>
		public string yzy408 {get;set;}
		public string yzy409 {get;set;}
		public string yzy410 {get;set;}
		public string yzy411 {get;set;}
		public string yzy412 {get;set;}
		public string yzy413 {get;set;}
		public string yzy414 {get;set;}
		public string yzy415 {get;set;}
		public string yzy416 {get;set;}
		public string yzy417 {get;set;}
		public string yzy045 {get;set;}
		public string yzy046 {get;set;}
		public string yzy047 {get;set;}
		public string yzy048 {get;set;}
		public string yzy049 {get;set;}
		public string yzy050 {get;set;}
		public string yzy051 {get;set;}
		public string yzy052 {get;set;}
		public string yzy053 {get;set;}
		public string yzy054 {get;set;}
		public string yzy055 {get;set;}
		public string yzy056 {get;set;}
		public string yzy057 {get;set;}
		public string yzy058 {get;set;}
		public string yzy059 {get;set;}
		public string yzy060 {get;set;}
		public string yzy061 {get;set;}
		public string yzy062 {get;set;}
		public string yzy063 {get;set;}
		public string yzy064 {get;set;}
		public string yzy065 {get;set;}
		public string yzy066 {get;set;}
		public string yzy067 {get;set;}
		public string yzy068 {get;set;}
		public string yzy069 {get;set;}
		/// <summary>
		/// akc264 is also a field in clsCostDetail_VO and clsFeeDetail_VO. Here it is a property
		/// that defaults to null, while there it is a field that starts as an empty string, so code
		/// copying between them must allow for null.
		/// </summary>
		public string akc264 {get;set;}
		public string ake047 {get;set;}
		public string yzy072 {get;set;}
		public string ake050 {get;set;}
		public string ake049 {get;set;}
		public string ake044 {get;set;}
		public string yzy076 {get;set;}
		public string yzy077 {get;set;}
		public string yzy078 {get;set;}
		public string yzy079 {get;set;}
		public string yzy080 {get;set;}
		public string yzy081 {get;set;}
		public string yzy082 {get;set;}
		public string yzy083 {get;set;}
		public string yzy084 {get;set;}
		public string yzy085 {get;set;}
		public string yzy086 {get;set;}
		public string yzy087 {get;set;}
		public string yzy088 {get;set;}
		public string yzy089 {get;set;}
		public string yzy090 {get;set;}
		public string yzy091 {get;set;}
		/// <summary>
		/// aca111 is the only name that is not a yzy code between yzy091 and yzy093.
		/// </summary>
		public string aca111 {get;set;}
		public string yzy093 {get;set;}
		public string yzy094 {get;set;}
		public string yzy095 {get;set;}
		public string yzy096 {get;set;}
		public string yzy097 {get;set;}
		public string yzy098 {get;set;}
		/// <summary>
		/// From here on, the codes yzy418 to yzy433 are interleaved one or a few at a time with the
		/// yzy0xx and yzy1xx run. Across the whole class, each code from yzy400 to yzy433 appears
		/// once.
		/// </summary>
		public string yzy418 {get;set;}
		public string yzy419 {get;set;}
		public string yzy099 {get;set;}
		public string yzy100 {get;set;}
		public string yzy420 {get;set;}
		public string yzy101 {get;set;}
		public string yzy102 {get;set;}
		public string yzy421 {get;set;}
		public string yzy103 {get;set;}
		public string yzy104 {get;set;}
		public string yzy105 {get;set;}
		public string yzy106 {get;set;}
		public string yzy107 {get;set;}
		public string yzy108 {get;set;}
		public string yzy109 {get;set;}
		public string yzy110 {get;set;}
		public string yzy111 {get;set;}
		public string yzy112 {get;set;}
		public string yzy113 {get;set;}
		public string yzy114 {get;set;}
		public string yzy115 {get;set;}
		public string yzy116 {get;set;}
		public string yzy117 {get;set;}
		public string yzy118 {get;set;}
		public string yzy119 {get;set;}
		public string yzy422 {get;set;}
		public string yzy423 {get;set;}
		public string yzy424 {get;set;}
		public string yzy425 {get;set;}
		public string yzy120 {get;set;}
		public string yzy121 {get;set;}
		public string yzy122 {get;set;}
		public string yzy426 {get;set;}
		public string yzy123 {get;set;}
		public string yzy427 {get;set;}
		public string yzy428 {get;set;}
		public string yzy429 {get;set;}
		public string yzy124 {get;set;}
		public string yzy125 {get;set;}
		public string yzy126 {get;set;}
		public string yzy127 {get;set;}
		public string yzy128 {get;set;}
		public string yzy129 {get;set;}
		public string yzy130 {get;set;}
		public string yzy131 {get;set;}
		public string yzy132 {get;set;}
		public string yzy133 {get;set;}
		public string yzy134 {get;set;}
		public string yzy135 {get;set;}
		public string yzy136 {get;set;}
		public string yzy137 {get;set;}
		public string yzy430 {get;set;}
		public string yzy138 {get;set;}
		public string yzy431 {get;set;}
		public string yzy432 {get;set;}
		public string yzy139 {get;set;}
		public string yzy140 {get;set;}
		public string yzy141 {get;set;}
		public string yzy142 {get;set;}
		public string yzy143 {get;set;}
		public string yzy144 {get;set;}
		public string yzy145 {get;set;}
		public string yzy146 {get;set;}
		public string yzy433 {get;set;}
		public string yzy147 {get;set;}
		public string yzy148 {get;set;}
		public string yzy149 {get;set;}
		public string yzy150 {get;set;}
		public string yzy151 {get;set;}
		public string yzy152 {get;set;}
		public string yzy153 {get;set;}
		public string yzy154 {get;set;}
		public string yzy155 {get;set;}
		public string yzy156 {get;set;}
		public string yzy157 {get;set;}
		public string yzy158 {get;set;}
		public string yzy159 {get;set;}
		public string yzy160 {get;set;}
		public string yzy161 {get;set;}
		public string yzy162 {get;set;}
		public string yzy163 {get;set;}
		public string yzy164 {get;set;}
		public string yzy165 {get;set;}
		public string yzy166 {get;set;}
		public string yzy167 {get;set;}
		public string yzy168 {get;set;}
		public string yzy169 {get;set;}
		public string yzy170 {get;set;}
		public string yzy171 {get;set;}
		public string yzy172 {get;set;}
		public string yzy173 {get;set;}
		/// <summary>
		/// yzy174 closes the catalog region. Leaving aside the interleaved yzy4xx codes, the run
		/// from yzy093 to yzy174 has no gaps.
		/// </summary>
		public string yzy174 {get;set;}
		
		#endregion
		
		#region  extend
		/// <summary>
		/// listsize1 and listsize2 sit outside the catalog region but, like every other property,
		/// start as null.
		/// </summary>
		public string listsize1 {get;set;}
		public string listsize2 {get;set;}
		#endregion

	}

}
