using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// n手术室物件清点单明细 15003
    /// </summary>
    [Serializable]
    public class clsVO_AnaOpsMaterialListItem : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 术前清点。
        /// </summary>
        public decimal m_decOpsSQQD = 0;

        /// <summary>
        /// 手术中添加。
        /// </summary>
        public decimal m_decOpsSZTJ = 0;

        /// <summary>
        /// 更替前清点。
        /// </summary>
        public decimal m_decOpsGTQQ = 0;

        /// <summary>
        /// 更替前弃除。
        /// </summary>
        public decimal m_decOpsGTQH = 0;

        /// <summary>
        /// 项目ID。
        /// </summary>
        public string m_strItemId = "";

        /// <summary>
        /// 项目名称。
        /// </summary>
        public string m_strItemName = "";
    }

    /// <summary>
    /// n手术室物件清点单 15002
    /// </summary>
    [Serializable]
    public class clsVO_AnaOpsMaterialList : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 洗手护士签字标签。
        /// </summary>
        public const string C_TAG_WASHNURSESIGN = "frmAnaOpsMaterialInventory_obdatix.lsvWashNurseSign";

        /// <summary>
        /// 巡回护士签字标签。
        /// </summary>
        public const string C_TAG_TOURNURSESIGN = "frmAnaOpsMaterialInventory_obdatix.lsvTourNurseSign";

        /// <summary>
        /// 术者签字标签。
        /// </summary>
        public const string C_TAG_OPSDOCSIGN = "frmAnaOpsMaterialInventory_obdatix.lsvOpsDocSign";

        /// <summary>
        /// 关联洗手护士签字标签。
        /// </summary>
        public const string C_TAG_LINKWASHNURSESIGN = "frmAnaOpsMaterialInventory_obdatix.lsvLinkWashNurseSign";

        /// <summary>
        /// 关联巡回护士签字标签。
        /// </summary>
        public const string C_TAG_LINKTOURNURSESIGN = "frmAnaOpsMaterialInventory_obdatix.lsvLinkTourNurseSign";

        /// <summary>
        /// 麻醉ID。
        /// </summary>
        public long m_lngAnaId = 0;

        /// <summary>
        /// 床号。
        /// </summary>
        public string m_strBedNo = "";

        /// <summary>
        /// 姓名。
        /// </summary>
        public string m_strPatientName = "";

        /// <summary>
        /// 性别。
        /// </summary>
        public string m_strSex = "";

        /// <summary>
        /// 年龄。
        /// </summary>
        public string m_strAge = "";

        /// <summary>
        /// 住院号。
        /// </summary>
        public string m_strInpatientId = "";

        /// <summary>
        /// 病人ID。
        /// </summary>
        public string m_strPatientId = "";

        /// <summary>
        /// 登记号。
        /// </summary>
        public string m_strRegisterId = "";

        /// <summary>
        /// 科室ID。
        /// </summary>
        public string m_strDeptId = "";

        /// <summary>
        /// 科室名称。
        /// </summary>
        public string m_strDeptName = "";

        /// <summary>
        /// 入院日期。
        /// </summary>
        public DateTime m_dtmInpatientDate = DateTime.MinValue;

        /// <summary>
        /// 手术申请开台时间。
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;

        /// <summary>
        /// 创建人ID。
        /// </summary>
        public string m_strCreateUserId = "";

        /// <summary>
        /// 创建人姓名。
        /// </summary>
        public string m_strCreateUserName = "";

        /// <summary>
        /// 修改日期。
        /// </summary>
        public DateTime m_dtmModifyDate = DateTime.MinValue;

        /// <summary>
        /// 修改人ID。
        /// </summary>
        public string m_strModifyUserId = "";

        /// <summary>
        /// 修改人姓名。
        /// </summary>
        public string m_strModifyUserName = "";

        /// <summary>
        /// 术前诊断。
        /// </summary>
        public string m_strOpsDiag = "";

        /// <summary>
        /// 手术日期。
        /// </summary>
        public DateTime m_dtmOpsDate = DateTime.MinValue;

        /// <summary>
        /// 入室日期。
        /// </summary>
        public DateTime m_dtmInRoomDate = DateTime.MinValue;

        /// <summary>
        /// 离室日期。
        /// </summary>
        public DateTime m_dtmOutRoomDate = DateTime.MinValue;

        /// <summary>
        /// 术式。
        /// </summary>
        public string m_strOpsName = "";

        /// <summary>
        /// 手术间ID。
        /// </summary>
        public string m_strOpsRoomId = "";

        /// <summary>
        /// 手术间名称。
        /// </summary>
        public string m_strOpsRoomName = "";

        /// <summary>
        /// 手术类型。
        /// </summary>
        public int m_intOpsType = 0;

        /// <summary>
        /// 特殊情况。
        /// </summary>
        public int m_intOpsSavor = 0;

        /// <summary>
        /// 特殊情况说明。
        /// </summary>
        public string m_strOpsSavorMemo = "";

        /// <summary>
        /// 无菌包名称。
        /// </summary>
        public string m_strNoVirusPackName = "";

        /// <summary>
        /// 无菌包编制。
        /// </summary>
        public bool m_blnNoVirusCheck = false;

        /// <summary>
        /// 备注。
        /// </summary>
        public string m_strMeno = "";

        /// <summary>
        /// 状态。
        /// </summary>
        public int m_intStatus = 0;

        /// <summary>
        /// 序列号。
        /// </summary>
        public long m_lngSeqID = 0;

        /// <summary>
        /// 签名序列号。
        /// </summary>
        public long m_lngSequence;

        /// <summary>
        /// 麻醉记录签名者集合。
        /// </summary>
        public ICollection<clsEmrSigns_VO> objSignerArr;

        /// <summary>
        /// 物件项目集合。
        /// </summary>
        public List<clsVO_AnaOpsMaterialListItem> m_lstItems;
    }
}
