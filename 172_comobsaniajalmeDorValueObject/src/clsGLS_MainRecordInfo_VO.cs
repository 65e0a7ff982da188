using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// All strings start empty and every int flag starts at 0, so a fresh object holds no nulls.
    /// Record dates are plain strings with no format enforced here. RecordID is also the first
    /// field of the detail rows, which carry their control contents.
    /// </summary>
    [Serializable]
    public class clsGLS_MainRecordInfo_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        ///病历记录ID
        /// </summary>
        public string RecordID = "";
        /// <summary>
        /// 模板种类
        /// </summary>
        public string FormClsname = "";
        /// <summary>
        /// 病人ID
        /// </summary>
        public string PatientID = "";
        /// <summary>
        /// 打开记录时的日期时间
        /// </summary>
        public string OpenDate = "";
        /// <summary>
        /// 记录创建日期
        /// </summary>
        public string CreatedDate = "";
        /// <summary>
        /// 记录创建者用户ID
        /// </summary>
        public string CreatedUserID = "";
        /// <summary>
        /// 记录是否已删除
        /// </summary>
        public int DelStatus = 0;
        /// <summary>
        /// 记录删除者用户ID
        /// </summary>
        public string DelUserID = "";
        /// <summary>
        /// 记录删除日期
        /// </summary>
        public string DelDate = "";
        /// <summary>
        /// 记录临时保存的状态
        /// </summary>
        public int TempStatus = 0;
        /// <summary>
        /// 记录发送的状态
        /// </summary>
        public int SendStatus = 0;
        /// <summary>
        /// 可能为本次病程与哪一次病程有关联
        /// </summary>
        public string Rela_RecordID = "";
        /// <summary>
        /// 阅读状态
        /// </summary>
        public int ReadStatus = 0;
        /// <summary>
        /// 记录修改者用户ID
        /// </summary>
        public string ModifyUserID = "";
        /// <summary>
        /// 首次打印日期
        /// </summary>
        public string FirstPrintDate = "";
        /// <summary>
        /// 记录的其他状态
        /// </summary>
        public int OtherStatus = 0;
        /// <summary>
        /// 是否已经创建申请
        /// </summary>
        public int ApplyID = 0;

    }
}
