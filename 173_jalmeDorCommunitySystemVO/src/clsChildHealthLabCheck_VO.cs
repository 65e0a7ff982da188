/*
 * Holds one child lab test record as public fields on a serializable base VO, covering hepatitis B
 * markers, liver function, haemoglobin, alkaline phosphatase and trace elements. Values are
 * written through the fields, and the get-only properties below let property-based consumers read
 * most of them. Nothing here validates, converts or computes any value.
 */
using System;
using jalmeDor;
namespace jalmeDor.CommunitySystemVO
{
  /// <summary>
  /// Serialization needs every field type here to stay serializable.
  /// </summary>
  [Serializable]
    public class clsChildHealthLabCheck_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO 
    {
          #region 变量定义			
//记录流水号
		              public long m_lngSeqId;
//居民个人编码
		              public string m_strINHABITANTCODE_CHR;
//检查日期
		              public string m_strCHECKDATE_DAT;
//肝功能
		              public string m_strLIVER_VCHR;
//乙肝表面抗原
		              public string m_strHBSAG_VCHR;
//乙肝表面抗体
		              public string m_strHBS_VCHR;
//乙肝e抗原
		              public string m_strHBEAG_VCHR;
//乙肝e抗体
		              public string m_strHBE_VCHR;
//乙肝核心抗体
		              public string m_strHBC_VCHR;
//血红蛋白值
		              public float m_fltHEMATIN_INT;
//碱性磷酸酶
		              public double m_dblALKAL_INT;
//微量元素铅
		              public double m_dblPLUMBUM_INT;
//锌
		              public double m_dblZINC_INT;
//铁
		              public double m_dblIRON_INT;
//铜
		              public double m_dblCOPPER_INT;
//铀
		              public double m_dblAUTUNITE_INT;
//锰
		              public double m_dblMANG_INT;
//硒
		              public double m_dblSEL_INT;
//其他
		              public string m_strOTHER_VCHR;
//状态 0-录入、2-保存、9-删除
		              public int m_intSTATUS_INT;
//操作者ID
		              public string m_strOPERATORID_CHR;
//库操作时间
		              public System.DateTime m_dtmOPERATEDATE_DAT; 

         #endregion
          #region 属性
              /// <summary>
              /// Only the listed values have properties; inhabitant code, status, operator ID and
              /// operate time are reachable only as fields.
              /// </summary>
              public long  M_lngSeqId
	          {
		        get { return  m_lngSeqId;}
	          }
           /// <summary>
           /// The check date is plain text and is returned as stored, with no parsing.
           /// </summary>
           public string  M_strCHECKDATE_DAT
	          {
		        get { return  m_strCHECKDATE_DAT;}
	          }
           public string  M_strLIVER_VCHR
	          {
		        get { return  m_strLIVER_VCHR;}
	          }
           public string  M_strHBSAG_VCHR
	          {
		        get { return  m_strHBSAG_VCHR;}
	          }
           /// <summary>
           /// Surface antigen and antibody are separate fields, as are the e markers below; each is
           /// free text.
           /// </summary>
           public string  M_strHBS_VCHR
	          {
		        get { return  m_strHBS_VCHR;}
	          }
           public string  M_strHBEAG_VCHR
	          {
		        get { return  m_strHBEAG_VCHR;}
	          }
           public string  M_strHBE_VCHR
	          {
		        get { return  m_strHBE_VCHR;}
	          }
           public string  M_strHBC_VCHR
	          {
		        get { return  m_strHBC_VCHR;}
	          }
           /// <summary>
           /// Haemoglobin is a float, while the other numeric lab values are doubles.
           /// </summary>
           public float  M_fltHEMATIN_INT
	          {
		        get { return  m_fltHEMATIN_INT;}
	          }
           public double  M_dblALKAL_INT
	          {
		        get { return  m_dblALKAL_INT;}
	          }
           /// <summary>
           /// The trace element values from here to M_dblSEL_INT stay 0 when never set, so 0 cannot
           /// be told apart from a missing result.
           /// </summary>
           public double  M_dblPLUMBUM_INT
	          {
		        get { return  m_dblPLUMBUM_INT;}
	          }
           public double  M_dblZINC_INT
	          {
		        get { return  m_dblZINC_INT;}
	          }
           public double  M_dblIRON_INT
	          {
		        get { return  m_dblIRON_INT;}
	          }
           public double  M_dblCOPPER_INT
	          {
		        get { return  m_dblCOPPER_INT;}
	          }
           public double  M_dblAUTUNITE_INT
	          {
		        get { return  m_dblAUTUNITE_INT;}
	          }
           public double  M_dblMANG_INT
	          {
		        get { return  m_dblMANG_INT;}
	          }
           public double  M_dblSEL_INT
	          {
		        get { return  m_dblSEL_INT;}
	          }
           /// <summary>
           /// Free-text remark, null until set.
           /// </summary>
           public string  M_strOTHER_VCHR
	          {
		        get { return  m_strOTHER_VCHR;}
	          }
         #endregion
       }
    }
