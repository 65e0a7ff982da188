using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>	
    /// 功能摘要:电子病历主库信息
    /// 创建时间:2009-9-11
    /// 文件名称:clsGLS_MainRecordInfo_VO.cs
    /// </summary>  
    [Serializable]
    public class clsGLS_MainRecordInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Every int status starts at 0. TempStatus is documented as 1 or 2, so a fresh instance
        /// holds a value outside both until it is set. Rela_RecordID names another main record.
        /// Dates are kept as strings, so they compare as text, not as times.
        /// </summary>
        public clsGLS_MainRecordInfo_VO()
        {
        }

        /// <summary>
        /// 记录ID
        /// </summary>
        public string RecordID = "";

        /// <summary>
        /// 窗体类名
        /// </summary>
        public string FormClsname = "";

        /// <summary>
        /// 患者ID
        /// </summary>
        public string PatientID = "";

        /// <summary>
        /// 打开日期
        /// </summary>
        public string OpenDate = "";

        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreatedDate = "";

        /// <summary>
        /// 创建者ID
        /// </summary>
        public string CreatedUserID = "";

        /// <summary>
        /// 删除状态
        /// </summary>
        public int DelStatus = 0;

        /// <summary>
        /// 删除人ID
        /// </summary>
        public string DelUserID = "";

        /// <summary>
        /// 删除日期
        /// </summary>
        public string DelDate = "";

        /// <summary>
        /// 暂存状态（1是临时保存，2是正式保存）
        /// </summary>
        public int TempStatus = 0;

        /// <summary>
        /// 发布状态（0是未发布，1是已发布）
        /// </summary>
        public int SendStatus = 0;

        /// <summary>
        /// 关联的主库记录ID
        /// </summary>
        public string Rela_RecordID = "";

        /// <summary>
        /// 已阅状态（0是未阅读，1是已阅读）
        /// </summary>
        public int ReadStatus = 0;

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifyUserID = "";

        /// <summary>
        /// 首次打印时间
        /// </summary>
        public string FirstPrintDate = "";

        /// <summary>
        /// 其它状态
        /// </summary>
        public int OtherStatus = 0;

        /// <summary>
        /// 申请ID
        /// </summary>
        public int ApplyID = 0;
    }
}
