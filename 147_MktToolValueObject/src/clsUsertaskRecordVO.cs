/*
 * Carries one completed user-task record as three public string fields: its own ID, a task ID and
 * a user ID.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    ///'******************************************************************
    ///' 类名：clsUsertaskRecordVO
    ///'   
    ///' 功能 ： clsUsertaskRecordVO实体类定义
    ///'   clsJALMEDOR_BaseVO 文件,定义了所有VO对象基类
    /// <summary>
    /// 用户任务完成项目
    /// </summary>
    [Serializable]
    public class clsUsertaskRecordVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID;
        public string m_strTaskID;
        public string m_strUserid;
        #endregion

        public clsUsertaskRecordVO()
            : base()
        {
            // Each of the three fields is set to an empty string, so a freshly built record has no
            // null field until a caller assigns one.
            m_strID = "";
            m_strTaskID = "";
            m_strUserid = "";

        }
    }
}
