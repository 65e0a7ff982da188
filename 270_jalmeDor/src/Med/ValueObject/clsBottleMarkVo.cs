/*
 * Defines serializable value objects for infusion bottle labels, their drug lines, patient and bed
 * data, lot-number rows, usage-type settings and area messages, plus one static helper that plans
 * how a needed quantity is drawn from stock batches. Most objects are bare public fields whose
 * defaults stand for unset values: strings usually start empty and dates start at
 * DateTime.MinValue, with exceptions noted below. clsBottleMarkVo holds two lists of
 * clsMedicineDetailVo and an optional clsBottleMarkCount. The batch helper has three entry points.
 * The dictionary overload does the allocation. The other two call it, then either pick one map by
 * flag or flatten both maps into '*'-separated strings.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// One printed infusion bottle label, holding patient and ward identity, recipe and
    /// registration ids, usage and execution time, the staff who arranged, checked and reviewed it,
    /// and its drugs. Not every field starts empty. m_strTitle has a fixed title, m_strLotNo,
    /// m_strMultiMedFlag and m_strFeel start at "0", m_blnAddNew is true and m_intCurrentNo is 1. A
    /// new instance therefore describes a new, unreprinted label in lot 0 with no pharmacist
    /// signature. Both drug lists start empty but non-null, while objBottleMarkCount stays null
    /// until assigned.
    /// </summary>
    [Serializable]
    public class clsBottleMarkVo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 是否补录签
        /// </summary>
        public bool m_blnReprint = false;

        /// <summary>
        /// 是否新标签
        /// </summary>
        public bool m_blnAddNew = true;

        /// <summary>
        /// 组号
        /// </summary>
        public string m_strGroupid = string.Empty;
        /// <summary>
        /// 标签上的标题
        /// </summary>
        public string m_strTitle = "示范诊疗中心静脉输液单";
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strNurserUnitName = string.Empty;

        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInpatientID = string.Empty;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex = string.Empty;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge = string.Empty;

        /// <summary>
        /// 批次
        /// </summary>
        public string m_strLotNo = "0";

        /// <summary>
        /// 瓶签的序号
        /// </summary>
        public string m_strSerialNo = string.Empty;

        /// <summary>
        /// 总共的页数
        /// </summary>
        public string m_strPageCount = string.Empty;

        /// <summary>
        /// 用法
        /// </summary>
        public string m_strUsage = string.Empty;

        /// <summary>
        /// 执行时间
        /// </summary>
        public string m_strExecuteTime = string.Empty;

        /// <summary>
        /// 配药者
        /// </summary>
        public string m_strArrange = string.Empty;

        /// <summary>
        /// 核对者
        /// </summary>
        public string m_strCheck = string.Empty;

        /// <summary>
        /// 审方者
        /// </summary>
        public string m_strExam = string.Empty;

        /// <summary>
        /// 配液者
        /// </summary>
        public string m_strConfigure = string.Empty;

        /// <summary>
        /// 复核者
        /// </summary>
        public string m_strReExam = string.Empty;

        /// <summary>
        /// 复核者1
        /// </summary>
        public string m_strReExam1 = string.Empty;

        /// <summary>
        /// 复核者2
        /// </summary>
        public string m_strReExam2 = string.Empty;

        /// <summary>
        /// 医师说明
        /// </summary>
        public string m_strDoctorStatement = string.Empty;
        /// <summary>
        ///医师工号
        /// </summary>
        public string m_strDoctorEmpno = string.Empty;

        /// <summary>
        /// 药品明细
        /// </summary>
        public List<clsMedicineDetailVo> objMedDetailList = new List<clsMedicineDetailVo>();

        /// <summary>
        /// 实际药品明细
        /// </summary>
        public List<clsMedicineDetailVo> objRealMedDetailList = new List<clsMedicineDetailVo>();

        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strRegisterid = string.Empty;

        /// <summary>
        /// 处方编号
        /// </summary>
        public string m_strRecipeNo = string.Empty;

        /// <summary>
        /// 配药时间
        /// </summary>
        public string m_strCreateTime = string.Empty;

        /// <summary>
        /// 医嘱种类
        /// </summary>
        public string m_strOrderExecType = string.Empty;

        /// <summary>
        /// 门诊换药标记(0=普通,1=换药,2=退药)
        /// </summary>
        public string m_strMultiMedFlag = "0";

        /// <summary>
        /// 瓶签界面显示总页数
        /// </summary>
        public clsBottleMarkCount objBottleMarkCount = null;

        /// <summary>
        /// 瓶签界面主动态显示当前序号
        /// </summary>
        public short m_intCurrentNo = 1;

        /// <summary>
        /// 瓶签界面序号
        /// </summary>
        public string m_strSequenceNo = string.Empty;

        public string m_strOrderNo = string.Empty;

        public string m_strNurserUnitid = string.Empty;

        public string m_strDosetypeID = string.Empty;


        /// <summary>
        /// 是否已切瓶
        /// </summary>
        public bool m_blnCutFlag = false;

        /// <summary>
        /// 供药室签名
        /// </summary>
        public string m_strRemark = string.Empty;
       
        /// <summary>
        /// 药剂师（审方法药师）——判断用药是否合理
        /// </summary>
        public string m_strFeelResult = string.Empty;

        /// <summary>
        /// 药剂师 是否已经签名
        /// 0: 尚未签名  1：已签名
        /// </summary>
        public string m_strFeel ="0";  //这样给初值，是为了兼容没有审方的老医院

        ///<summary>
        /// 打印标签的药物，冷藏和避光药物存放的位置
        /// </summary>
        public string m_strStorageRack = string.Empty;


    }

    /// <summary>
    /// 瓶签界面页码显示值对象
    /// </summary>
    [Serializable]
    public class clsBottleMarkCount
    {
        /// <summary>
        /// 记录条数
        /// </summary>
        public short m_intCount = 0;

    }

    /// <summary>
    /// One drug line on a bottle label, the element type of both objMedDetailList and
    /// objRealMedDetailList. The avoid-light, cold-storage, cytotoxic and antibiotic markers are
    /// ints holding 0 or 1 rather than bools. m_intWashPipe has no documented range and only
    /// defaults to 0. Both decimal dosages also start at 0: m_dclMedDosage holds the rounded result
    /// and m_dclOrderDosage the unrounded one.
    /// </summary>
    [Serializable]
    public class clsMedicineDetailVo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMedicineName = string.Empty;

        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMedicineSpec = string.Empty;

        /// <summary>
        /// 药品剂量
        /// </summary>
        public string m_strDosage = string.Empty;

        /// <summary>
        /// 药品Id
        /// </summary>
        public string m_strMedicineid = string.Empty;

        /// <summary>
        /// 组号
        /// </summary>
        public string m_strGroupid = string.Empty;

        public string m_strPutmedicinedetailid = string.Empty;

        /// <summary>
        /// 4舍五入的药品剂量最终算出来的 药品剂量
        /// </summary>
        public decimal m_dclMedDosage = 0;

        /// <summary>
        /// 没有4舍五入的数据最终算出来的 药品剂量
        /// </summary>
        public decimal m_dclOrderDosage = 0;


        /// <summary>
        /// 避光药特效标记(0=非避光药物,1=避光药物)
        /// </summary>
        public int m_intAvoidLight = 0;

        /// <summary>
        /// 冷藏药特效标记(0=非冷藏药物,1=冷藏药物)
        /// </summary>
        public int m_intColdStorage = 0;

        /// <summary>
        /// 细胞毒药特效标记(0=非细胞毒药物,1=细胞毒药物)
        /// </summary>
        public int m_intChemoDrug = 0;

        /// <summary>
        ///  抗生素药特效标记(0=非抗生素药物,1=抗生素药物)
        /// </summary>
        public int m_intAntibiotics = 0;

        /// <summary>
        ///  冲管标记
        /// </summary>
        public int m_intWashPipe = 0;

        ///<summary>
        /// 打印标签的药物，冷藏和避光药物存放的位置
        /// </summary>
        public string m_strStorageRack = string.Empty;

    }

    /// <summary>
    /// Usage-type group record. Its three strings have no initializer, so unlike the other objects
    /// here they stay null until set, and string calls on them need a null check first.
    /// </summary>
    [Serializable]
    public class clsT_Bse_UsageTypeGroup_Vo : clsJALMEDOR_BaseVO
    {
        public string m_strGROUPID_CHR;
        public string m_strGROUPNAME_VCHR;
        public string m_strUSAGEIDS_VCHR;

    }

    /// <summary>
    /// Patient, bed and registration data. The two DateTime fields cannot be null, so an unset
    /// admission or birth date is left at DateTime.MinValue. m_intSTATUS_INT starts at 0 and has no
    /// documented range.
    /// </summary>
    [Serializable]
    public class clsPatientNurseAndPutMedInfoVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病区
        /// </summary>
        public string m_strNURSEUNITID_VCHR = string.Empty;

        /// <summary>
        /// 床位号
        /// </summary>
        public string m_strCODE_CHR = string.Empty;

        /// <summary>
        /// 挂号Id
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;


        /// <summary>
        /// 病人Id
        /// </summary>
        public string m_strPATIENTID_CHR = string.Empty;


        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENTID_CHR = string.Empty;


        /// <summary>
        /// 登记日期
        /// </summary>
        public DateTime m_dtmINPATIENT_DAT = DateTime.MinValue;


        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strNAME_VCHR = string.Empty;


        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR = string.Empty;



        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBIRTH_DAT = DateTime.MinValue;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT = 0;

        public string m_strMZDIAGNOSE_VCHR = string.Empty;


        public string m_strPAYTYPENAME_VCHR = string.Empty;
    }


    /// <summary>
    /// Row pairing a group id and a dispensing-detail id with a bottle lot.
    /// clsBottleMarkVo.m_strLotNo starts at "0", but the lot here starts empty.
    /// </summary>
    [Serializable]
    public class clsQueryBottleLotNo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 组号
        /// </summary>
        public string m_strGroupid_vchr = string.Empty;
        /// <summary>
        /// 发药信息
        /// </summary>
        public string m_strPutmedmsg_vchr = string.Empty;
        /// <summary>
        /// 发药细节Id
        /// </summary>
        public string m_strPutmeddetailid_chr = string.Empty;
        /// <summary>
        /// 瓶签批次
        /// </summary>
        public string m_strLotNo_chr = string.Empty;
    }

    /// <summary>
    /// Usage-type setting whose three int fields start at 0 and whose two names start empty, so a
    /// fresh instance carries id 0 rather than a missing id.
    /// </summary>
    [Serializable]
    public class clsDsUsageTypeSet : clsJALMEDOR_BaseVO
    {
        public int m_IntSeriesid_INT = 0;
        public string m_StrUsagetypename_VCHR = string.Empty;
        public string m_StrOrderexecname_VCHR = string.Empty;
        public int m_IntOrderno_int = 0;
        public int m_MEDPROPERTY_INT = 0;
    }

    /// <summary>
    /// 科室消息
    /// </summary>
    [Serializable]
    public class clsAreaMessage_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Message row for an area. All strings start empty and m_dtmPutDate starts at
        /// DateTime.MinValue until a real time is assigned.
        /// </summary>
        public string m_strSEQ =string.Empty;
        public string m_strAreaID = string.Empty;
        public DateTime m_dtmPutDate = DateTime.MinValue;
        public string m_strSenderID = string.Empty;
        public string m_strSenderName = string.Empty;
        public string m_strMedStoreID = string.Empty;
        public string m_strMedStoreName = string.Empty;
        public string m_strComment = string.Empty;
        public string m_strDeptName = string.Empty;
        public int m_intType =0;
        /// <summary>
        /// Status code read by M_strStatus. Its default of 0 means a freshly built message displays
        /// as cancelled until a status is assigned.
        /// </summary>
        public int m_intStatus =0;
        /// <summary>
        /// Read-only display text for m_intStatus. It is computed on every read rather than stored,
        /// so it always follows the current code.
        /// </summary>
        public string M_strStatus
        {
            get
            {
                switch (m_intStatus)
                {
                    case 0:
                        return "取消";
                    case 1:
                        return "已发送";
                    case 2:
                        return "已读";
                    // Codes outside 0 to 2 fall back to their digits, so status 5 displays as "5"
                    // and an unknown code never throws here.
                    default:
                        return m_intStatus.ToString();
                }
            }
           
        }
    }

    /// <summary>
    /// Batch-allocation helper. Every member is static and no state is kept between calls.
    /// </summary>
    public class clsReCalculateAvailableGross
    {
        /// <summary>
        /// Walks the batches in array order and takes from each until dclNeedGross is met. The
        /// deduction map gives each touched batch id and the quantity taken from it; the resume map
        /// gives each batch id and what is left in it. Example: ids A, B, C with 5, 3, 4 available
        /// and a need of 7. A gives 5, leaving a need of 2; B gives 2 and keeps 1; C is untouched
        /// and keeps 4. The deduction map is {A:5, B:2} and the resume map is {B:1, C:4}.
        /// </summary>
        public static void m_mthReCalculateAvailableGross(string[] p_strSeries_Arr, string[] p_strAvailableGross_Arr, decimal dclNeedGross, out Dictionary<string, string> p_gdicGrossDeduction, out Dictionary<string, string> p_gdicGrossResume)
        {

        
            #region 调拨算法

            // Both maps are created before the loop, so a covered need still returns maps, not
            // null. For a need of zero the deduction map stays empty.
            p_gdicGrossDeduction = new Dictionary<string, string>();
            p_gdicGrossResume = new Dictionary<string, string>();

            string strSeriesId = "";
            decimal dlcAvailableGross = 0;
            // The arrays are parallel: entry i of p_strAvailableGross_Arr is read for
            // p_strSeries_Arr[i], so it must be at least as long, or an IndexOutOfRangeException
            // is thrown.
            for (int i = 0; i < p_strSeries_Arr.Length; i++)
            {
                strSeriesId =  p_strSeries_Arr[i];
                // Empty ids are skipped before their quantity is parsed, so a blank row may carry
                // any text in the quantity array.
                if (strSeriesId == "")
                {
                    continue;
                }
                // decimal.Parse reads the text with the current culture and throws on null or
                // non-numeric input.
                dlcAvailableGross = decimal.Parse(p_strAvailableGross_Arr[i]);
                // Once the need is met, every later batch is left whole and recorded in the resume
                // map with its full quantity.
                if (dclNeedGross == 0)
                {
                    p_gdicGrossResume.Add(strSeriesId,dlcAvailableGross.ToString());
                }
                else
                {
                    // The batch is larger than the need: take only the need and keep the remainder
                    // in the resume map.
                    if (dclNeedGross < dlcAvailableGross)
                    {
                        // An id repeated in p_strSeries_Arr that lands twice in the same map makes
                        // Dictionary.Add throw ArgumentException.
                        p_gdicGrossDeduction.Add(strSeriesId, dclNeedGross.ToString());
                        p_gdicGrossResume.Add(strSeriesId, Convert.ToString((dlcAvailableGross - dclNeedGross)));
                        dclNeedGross = 0;
                    }
                    else if (dclNeedGross == dlcAvailableGross)
                    {
                        // Exact match: the batch is emptied, so it gets a deduction entry but no
                        // resume entry.
                        p_gdicGrossDeduction.Add(strSeriesId, dclNeedGross.ToString());
                        dclNeedGross = 0;
                    }
                    else
                    {
                        // The batch is smaller than the need: take all of it and carry the rest to
                        // the next batch. An emptied batch gets no resume entry.
                        p_gdicGrossDeduction.Add(strSeriesId, dlcAvailableGross.ToString());
                        dclNeedGross = dclNeedGross - dlcAvailableGross;
                    }
                }
            }
            // A shortfall left after every batch discards the partial plan. Example: batches of 2
            // and 3 against a need of 6 leave 1 short, so both outputs become null.
            if (dclNeedGross > 0)
            {

                p_gdicGrossDeduction = null;
                p_gdicGrossResume = null;

            }

            p_strSeries_Arr = null;
            p_strAvailableGross_Arr = null;
           
            #endregion
        }

        /// <summary>
        /// 当前可用批次重新分配
        /// </summary>
        /// <param name="p_strSeries_Arr">所需批次 </param>
        /// <param name="p_strAvailableGross_Arr">可用批次</param>
        /// <param name="dclNeedGross">需要的数量</param>
        /// <param name="p_intFalg">1:调拨 2：回复</param>
        /// <returns></returns>
        public static Dictionary<string, string> M_gdicReCalculateAvailableGross(string[] p_strSeries_Arr, string[] p_strAvailableGross_Arr, decimal dclNeedGross, int p_intFalg)
        {

            #region 调拨算法
            Dictionary<string, string> p_gdicGrossResume = null;
            Dictionary<string, string> p_gdicGrossDeduction = null;

            // Runs the full allocation, so both maps are computed even though only one is
            // returned.
            m_mthReCalculateAvailableGross(p_strSeries_Arr, p_strAvailableGross_Arr, dclNeedGross,out p_gdicGrossDeduction,out  p_gdicGrossResume);


            // Flag 1 selects the deduction map and flag 2 the resume map. On a shortfall either
            // one is null, so callers must check for null.
            if (p_intFalg == 1)
            {
                return p_gdicGrossDeduction;
            }
            else if (p_intFalg == 2)
            {
                return p_gdicGrossResume;
            }
            // Any other flag value, including 0, falls back to the deduction map.
            return p_gdicGrossDeduction;
           
            #endregion
        }
        /// <summary>
        /// 自动分配批次
        /// </summary>
        public static void m_mthReCalculateAvailableGross(string[] p_strSeries_Arr, string[] p_strAvailableGross_Arr,
         decimal dclNeedGross,
            out string p_strSeriesDeduction,
            out string p_strGrossDeduction,
            out string p_strSeriesResume, 
             out string p_strGrossResume)
        {
           
            // C# requires every out parameter to be set before the early return below, so all four
            // are assigned first.
            p_strSeriesDeduction = "";
            p_strGrossDeduction = "";
            p_strSeriesResume = "";
            p_strGrossResume = "";

            Dictionary<string, string> p_gdicGrossResume = null;
            Dictionary<string, string> p_gdicGrossDeduction = null;
            // The batches must cover the need. On a shortage both maps come back null, and all
            // four strings are returned empty.
            m_mthReCalculateAvailableGross(p_strSeries_Arr, p_strAvailableGross_Arr, dclNeedGross, out p_gdicGrossDeduction, out p_gdicGrossResume);
            if (p_gdicGrossDeduction == null || p_gdicGrossResume == null)
            {
                return;
            }

            // Each pair appends its id and its quantity to separate strings in the same step, so
            // the n-th id and the n-th quantity always belong together. With the example above,
            // the deduction strings come out as A*B with 5*2 and the resume strings as B*C with
            // 1*4, in the maps' enumeration order.
            foreach (KeyValuePair<string, string> kvp in p_gdicGrossDeduction)
            {
                p_strSeriesDeduction += kvp.Key.ToString()+ "*";
                p_strGrossDeduction += kvp.Value.ToString() + "*";
            }
            foreach (KeyValuePair<string, string> kvp in p_gdicGrossResume)
            {
                p_strSeriesResume += kvp.Key.ToString() + "*";
                p_strGrossResume += kvp.Value.ToString() + "*";
            }
            // Drops the trailing separator. An empty map, such as the deduction map for a need of
            // zero, leaves its two strings empty.
            p_strSeriesDeduction = p_strSeriesDeduction.TrimEnd('*');
            p_strGrossDeduction = p_strGrossDeduction.TrimEnd('*');
            p_strSeriesResume = p_strSeriesResume.TrimEnd('*');
            p_strGrossResume = p_strGrossResume.TrimEnd('*');
            
        }



    }
}
