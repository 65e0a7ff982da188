/*
 * Carries one module record: its id, name, description, parent id, form id, menu flag and an
 * optional form-info object. Display type, image index, power code, status and order are stored as
 * text through write-only string setters. They are read back as Int32 through getters that parse
 * the text each time, so empty or non-numeric text reads as 0. The form id string and the
 * form-info object are set separately, and nothing here keeps them in step. ToString returns the
 * module name, so anything that formats the object as text shows that name.
 */
using System;

namespace jalmeDor.Base.ValueObject.SystemModule
{
    /// <summary>
    /// 模块对象
    /// </summary>
    [Serializable]
    public class clsEmrModule_VO 
    {
        /// <summary>
        /// Starts null and stays null until assigned through m_ObjFormInfo, unlike the string
        /// fields, which start empty.
        /// </summary>
        private clsEmrFormInfo_VO m_objFormInfo;
        /// <summary>
        /// 模块标识
        /// </summary>
        private string m_strModuleId = string.Empty;

        /// <summary>
        /// 模块 标识
        /// </summary>
        public string m_StrModuleId
        {
            get { return m_strModuleId; }
            set { m_strModuleId = value; }
        }         

        /// <summary>
        ///  名称
        /// </summary>
        private string m_strModuleName = string.Empty;
        /// <summary>
        /// 模块名称
        /// </summary>
        public string m_StrModuleName
        {
            get { return m_strModuleName; }
            set { m_strModuleName = value; }
        }  

        /// <summary>
        /// 描述
        /// </summary>
        private string m_strDescription = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string m_StrDescription
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }  

        /// <summary>
        /// 显示类别
        /// </summary>
        private string m_strDisplayType = string.Empty;

        /// <summary>
        /// 显示类别
        /// </summary>
        public Int32 m_IntDisplayType
        {
            get 
            {
                Int32 intReturn = 0;

                // On failure TryParse sets intReturn to 0. For example, "12" reads as 12, while
                // "", "abc" or "3000000000" (beyond Int32) all read as 0.
                Int32.TryParse(this.m_strDisplayType,out intReturn);

                return intReturn; 
            }                        
        }
        /// <summary>
        /// 显示类别
        /// </summary>
        public string m_StrDisplayType
        {
            // Write-only: the text is kept as given and is parsed again on every read of
            // m_IntDisplayType.
            set { m_strDisplayType = value; }
        }

        /// <summary>
        /// 图符索引
        /// </summary>
        private string m_strImageindex=string.Empty;

        /// <summary>
        /// 图符 索引
        /// </summary>
        public Int32 m_IntImageindex
        {
            get
            {
                Int32 intReturn = 0;

                // A missing or invalid image index reads as 0, the same as an explicit "0".
                Int32.TryParse(this.m_strImageindex, out intReturn);

                return intReturn;
            }
        }
        /// <summary>
        /// 图符 索引
        /// </summary>
        public string m_StrImageindex
        {
            set { m_strImageindex = value; }
        }

        /// <summary>
        /// 父模块
        /// </summary>
        private string m_strParentId = string.Empty;

        /// <summary>
        /// 父模块 
        /// </summary>
        public string m_StrParentId
        {
            get { return m_strParentId; }
            set { m_strParentId = value; }
        }  

        /// <summary>
        /// 权限号
        /// </summary>
        private string m_strPowerCode=string.Empty;

        /// <summary>
        /// 权限号 
        /// </summary>
        public Int32 m_IntPowerCode
        {
            get 
            {
                Int32 intReturn = 0;

                // An empty or invalid power code reads as 0, so it cannot be told apart from a
                // stored 0.
                Int32.TryParse(this.m_strPowerCode, out intReturn);

                return intReturn;
            }
        }
        /// <summary>
        /// 权限号 
        /// </summary>
        public string m_StrPowerCode
        {
             set { m_strPowerCode = value; }
        }

        /// <summary>
        /// 窗体标识
        /// </summary>
        private string m_strFormId = string.Empty;

        /// <summary>
        /// 窗体 标识
        /// </summary>
        public string m_StrFormId
        {
            // Only the id text. The matching form details live in m_ObjFormInfo, which must be set
            // on its own.
            get { return m_strFormId; }
            set { m_strFormId = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        private string m_strTstatus=string.Empty;

        /// <summary>
        /// 状态 
        /// </summary>
        public Int32 m_IntTstatus
        {
            get 
            {
                Int32 intReturn = 0;

                // A status of "" or text that is not a number reads as 0.
                Int32.TryParse(this.m_strTstatus, out intReturn);

                return intReturn;
            }
        }
        /// <summary>
        /// 状态 
        /// </summary>
        public string m_StrTstatus
        {
             set { m_strTstatus = value; }
        }

        /// <summary>
        /// 窗体信息
        /// </summary>
        public clsEmrFormInfo_VO m_ObjFormInfo
        {
            get { return m_objFormInfo; }
            set { m_objFormInfo = value; }
        }

        /// <summary>
        /// 模块顺序
        /// </summary>
        private string m_strIndex = string.Empty;

        /// <summary>
        /// 模块顺序 
        /// </summary>
        public Int32 m_IntIndex
        {
            get 
            {
                Int32 intReturn = 0;

                // Modules whose order text is empty or invalid all read as 0, so they tie with any
                // module whose order is "0".
                Int32.TryParse(this.m_strIndex, out intReturn);

                return intReturn;
            }
        }
        /// <summary>
        /// 模块顺序   
        /// </summary>
        public string m_StrIndex
        {
            set { m_strIndex = value; }
        } 

         /// <summary>
        /// 是否菜单项
        /// </summary>
        private int m_intIsMenuitem = 0;
        /// <summary>
        /// 是否菜单项 
        /// </summary>
        public int m_IntIsMenuitem
        {
            // Stored directly as an int with default 0, unlike the text-backed numeric values
            // above.
            get { return m_intIsMenuitem; }
            set { m_intIsMenuitem = value; }
        }

        /// <summary>
        /// 转化为字符串
        /// </summary>
        /// <returns>名称</returns>
        public override string ToString()
        {
            // Starts as an empty string; if null is assigned to the name, ToString returns null.
            return m_strModuleName;
        }
    }
}
