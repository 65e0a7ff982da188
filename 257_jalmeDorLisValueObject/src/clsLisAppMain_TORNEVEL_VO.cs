using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 申请单主表 [LIS_APPMAIN] 
    /// </summary>
    [Serializable]
    public class clsLisAppMain_TORNEVEL_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医嘱单名称
        /// </summary>
        public string m_strOrderdicName;
        /// <summary>
        /// 医嘱项目ID
        /// </summary>
        public string m_strAppUnitID;
        /// <summary>
        /// 握卡号
        /// </summary>
        public string m_strUserCode;
        
        /// <summary>
        /// Picks the key for this requisition from m_strSTATUS (0 invalid, 1 valid, 2 printed, 3
        /// received, 4 audited). The status match is exact and case-sensitive, so " 2" or "02"
        /// falls to the last branch.
        /// </summary>
        public string m_strGetKey()
        {
            // From printing onwards (2, 3 or 4) the barcode is the key, if one has been set.
            if (this.m_strSTATUS == "2" || this.m_strSTATUS == "3" || this.m_strSTATUS == "4")
            {
                if (!string.IsNullOrEmpty(this.m_strBARCODE_VCHR))
                {
                    return this.m_strBARCODE_VCHR;
                }

                // A null or empty barcode falls back to the serial number, so one record keeps one
                // key before and after the barcode is set.
                return this.m_strSerialNO;
            }
            else if (this.m_strSTATUS == "1")
            {
                // A valid order with no order item ID is keyed by its serial number.
                if (string.IsNullOrEmpty(m_strAppUnitID))
                {
                    return this.m_strSerialNO;
                }
                else
                {
                    // Patient type "2" joins the register ID and the order item ID with no
                    // separator. For example, "R01" and "A5" give "R01A5", and so do "R0" and
                    // "1A5".
                    if (this.m_strPattype == "2")
                    {
                        return this.m_strREGISTERID_VCHR + this.m_strAppUnitID;
                    }
                    else
                    {
                        // Every patient type other than "2", including empty, uses the recipe ID
                        // plus the order item ID.
                        return this.m_strRecipeID_VCHR + this.m_strAppUnitID;
                    }

                }
            }
            else
            {
                // Status 0, an empty status and any unlisted value all key by serial number.
                return this.m_strSerialNO;
            }
        }
        /// <summary>
        /// 流水号
        /// </summary>
        public string m_strSerialNO=string.Empty;
        /// <summary>
        /// 门诊、住院申请单号
        /// </summary>
        public string m_strRecipeID_VCHR=string.Empty;
        /// <summary>
        /// 申请科室编码
        /// </summary>
        public string m_strDeptNO=string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName=string.Empty;
        /// <summary>
        /// 病区
        /// </summary>
        public string m_strWardNO=string.Empty;
        /// <summary>
        /// 开单时间
        /// </summary>
        public string m_strReqdateTime=string.Empty;
        /// <summary>
        /// 开单医生工号
        /// </summary>
        public string m_strReqDoctNO=string.Empty;
        /// <summary>
        /// 开单医生姓名
        /// </summary>
        public string m_strReqDoctName=string.Empty;
        /// <summary>
        /// 紧急标志
        /// </summary>
        public string m_strStatFlag=string.Empty;
        /// <summary>
        /// 病人类型：1为门诊，2 为住院，3 为体检，4 为急诊
        /// </summary>
        public string m_strPattype=string.Empty;
        /// <summary>
        /// 病人编号
        /// </summary>
        public string m_strPATNO=string.Empty;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATNAME=string.Empty;
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSEX=string.Empty;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBIRTHDAY=string.Empty;
        /// <summary>
        /// 地址
        /// </summary>
        public string m_strADDRESS=string.Empty;
        /// <summary>
        /// 电话
        /// </summary>
        public string m_strTELEPHONE=string.Empty;
        /// <summary>
        /// 门诊诊断/住院诊断
        /// </summary>
        public string m_strDiagnose=string.Empty;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBEDNO=string.Empty;
        /// <summary>
        /// 医嘱当前的状态（0 无效 1 有效 2 已打印 3 已接收 4 已审核）
        /// </summary>
        public string m_strSTATUS=string.Empty;
        /// <summary>
        /// 申请单的格式类型（暂时没有定义具体的格式，预留扩展）
        /// </summary>
        public string m_strBARCODETYPE=string.Empty;
        /// <summary>
        /// 打印条码时间
        /// </summary>
        public string m_strPrintdateTime=string.Empty;
        /// <summary>
        /// 打印条码人
        /// </summary>
        public string m_strPRINTNURSENO=string.Empty;
        /// <summary>
        /// 打印条码人姓名
        /// </summary>
        public string m_strPrintNurseNOName=string.Empty;
        /// <summary>
        /// 接收标本时间
        /// </summary>
        public string m_strRecievedateTime=string.Empty;
        /// <summary>
        /// 收检人ID
        /// </summary>
        public string m_strRECIEVEDOCTOR=string.Empty;
        /// <summary>
        /// 收检人姓名
        /// </summary>
        public string m_strRecieveDoctorName=string.Empty;
        /// <summary>
        /// 检验结果审核时间
        /// </summary>
        public string m_dtmReportdateTime=string.Empty;
        /// <summary>
        /// 检验结果审核人ID
        /// </summary>
        public string m_strReportDoctor=string.Empty;
        /// <summary>
        /// 检验结果审核人姓名
        /// </summary>
        public string m_strReportDoctorName=string.Empty;
        /// <summary>
        /// 收费标志：0无收费 1未收费 2已收费
        /// </summary>
        public string m_strCHARGEFLAG=string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strCOMMENT_VCHR=string.Empty;
        /// <summary>
        /// 是否已经打印条码0没有1已经打印 2没有关联
        /// </summary>
        public string m_strPRINT_YESNO=string.Empty;
        /// <summary>
        /// 条码内容
        /// </summary>
        public string m_strBARCODE_VCHR=string.Empty;
        /// <summary>
        /// 病人id：门诊病人的id
        /// </summary>
        public string m_strPatientID=string.Empty;
        /// <summary>
        /// 门诊挂号数据的ID
        /// </summary>
        public string m_strREGISTERID_VCHR=string.Empty;
        /// <summary>
        /// 住院病人的id
        /// </summary>
        public string m_strInPatientID=string.Empty;
    }
}
