using System;

namespace jalmeDor.Base.ValueObject.SystemModule
{
    /// <summary>
    /// 窗体对象
    /// </summary>
    [Serializable]
    public class clsEmrFormInfo_VO 
    {
        /// <summary>
        /// 窗体ID
        /// </summary>
        private string m_strFormId = string.Empty;

        /// <summary>
        /// 窗体ID 
        /// </summary>
        public string m_StrFormId
        {
            get { return m_strFormId; }
            set { m_strFormId = value; }
        } 

        /// <summary>
        /// 窗体命名空间
        /// </summary>
        private string m_strFormnameSpace = string.Empty;

        /// <summary>
        /// 窗体命名空间 
        /// </summary>
        public string m_StrFormnameSpace
        {
            get { return m_strFormnameSpace; }
            set { m_strFormnameSpace = value; }
        }  

        /// <summary>
        /// 窗体类名
        /// </summary>
        private string m_strFormClassName = string.Empty;

        /// <summary>
        /// 窗体类名 
        /// </summary>
        public string m_StrFormClassName
        {
            get { return m_strFormClassName; }
            set { m_strFormClassName = value; }
        }  

        /// <summary>
        /// 窗体名称
        /// </summary>
        private string m_strFormDesc = string.Empty;

        /// <summary>
        /// 窗体名称 
        /// </summary>
        public string m_StrFormDesc
        {
            get { return m_strFormDesc; }
            set { m_strFormDesc = value; }
        }  

        /// <summary>
        /// 使用标识
        /// </summary>
        private string m_strUsageFlag = string.Empty;

        /// <summary>
        /// 使用 标识
        /// </summary>
        public Int32 m_IntUsageFlag
        {
            get 
            {
                Int32 intReturn = 0;

                // TryParse failure gives 0, so empty or invalid flag text reads as 0. "1" reads as
                // 1.
                Int32.TryParse(this.m_strUsageFlag, out intReturn);

                return intReturn; 
            }
        }
        /// <summary>
        /// 使用标识
        /// </summary>
        public string m_StrUsageFlag
        {
            // Write-only. The flag is read back only as a number.
            set { m_strUsageFlag = value; }
        }

        /// <summary>
        /// 签名标识
        /// </summary>
        private string m_strSignFlag = string.Empty;

        /// <summary>
        /// 签名 标识
        /// </summary>
        public Int32 m_IntSignFlag
        {
            get 
            {
                Int32 intReturn = 0;

                // Same parse rule: text that is missing or cannot be parsed reads as 0.
                Int32.TryParse(this.m_strSignFlag, out intReturn);

                return intReturn; 
            }
        }
        /// <summary>
        /// 签名 标识
        /// </summary>
        public string m_StrSignFlag
        {
            set { m_strSignFlag = value; }
        }

        /// <summary>
        /// DLL名称
        /// </summary>
        private string m_strDLLName = string.Empty;

        /// <summary>
        /// DLL名称
        /// </summary>
        public string m_StrDLLName
        {
            get { return m_strDLLName; }
            set { m_strDLLName = value; }
        }

        /// <summary>
        /// 业务逻辑方法名
        /// </summary>
        private string m_strOpraMethodName = string.Empty;

        /// <summary>
        /// 业务逻辑方法名 
        /// </summary>
        public string m_StrOpraMethodName
        {
            get { return m_strOpraMethodName; }
            set { m_strOpraMethodName = value; }
        }

        /// <summary>
        /// 业务逻辑类名
        /// </summary>
        private string m_strOpraClassName = string.Empty;

        /// <summary>
        /// 业务逻辑类名
        /// </summary>
        public string m_StrOpraClassName
        {
            get { return m_strOpraClassName; }
            set { m_strOpraClassName = value; }
        }

        /// <summary>
        /// 是否子窗体
        /// </summary>
        private string m_strIsSubForm = string.Empty;

        /// <summary>
        /// 是否子窗体 
        /// </summary>
        public Int32 m_IntIsSubForm
        {
            get 
            {
                Int32 intReturn = 0;

                // Same parse rule: empty or invalid text reads as 0.
                Int32.TryParse(this.m_strIsSubForm, out intReturn);

                return intReturn;
            }
        }
        /// <summary>
        /// 是否子窗体 
        /// </summary>
        public string m_StrIsSubForm
        {
            set { m_strIsSubForm = value; }
        }

        /// <summary>
        /// 所属模块名称
        /// </summary>
        private string m_strModuleName = string.Empty;

        /// <summary>
        /// 所属模块名称
        /// </summary>
        public string m_StrModuleName
        {
            get { return m_strModuleName; }
            set { m_strModuleName = value; }
        }

        /// <summary>
        /// 是否作废
        /// </summary>
        private int m_intIsDeactive = 1;

        /// <summary>
        /// 是否作废 
        /// </summary>
        public int m_IntIsDeactive
        {
            // Starts at 1, which the field's own label marks as deactivated, until a value is
            // assigned.
            get { return  m_intIsDeactive; }
            set { m_intIsDeactive = value; }
        }

        /// <summary>
        /// 窗体状态 是否使用
        /// 0使用 1不使用
        /// </summary>
        private int m_intFormState = 1;

        /// <summary>
        /// 窗体状态 
        /// </summary>
        public int m_IntFormState
        {
            // Starts at 1, which the field comment defines as "not in use". A form object that is
            // never given a state counts as unused.
            get { return  m_intFormState; }
            set { m_intFormState = value; }
        }

        /// <summary>
        /// 打印状态
        /// 0使用 1不使用
        /// </summary>
        private int m_intPrintState = 1;

        /// <summary>
        /// 打印状态
        /// </summary>
        public int m_IntPrintState
        {
            // Starts at 1, "not in use" by the field comment, so printing counts as off until set
            // to 0.
            get { return m_intPrintState; }
            set { m_intPrintState = value; }
        }

        /// <summary>
        /// 打印权限
        /// 格式：权限,权限,...,权限
        /// 例如：护士,主治,主任
        /// </summary>
        private string m_strPrintRoles;

        /// <summary>
        /// 打印权限
        /// </summary>
        public string m_StrPrintRoles
        {
            // This string has no initializer, so unlike the other strings it can read as null.
            // When set, it is a comma-separated list, for example three roles as "a,b,c".
            get { return m_strPrintRoles; }
            set { m_strPrintRoles = value; }
        }

        /// <summary>
        /// 打印菜单名称
        /// 格式：菜单名称,菜单名称,...,菜单名称
        /// 例如：普通打印,输液打印,长期医嘱单打印
        /// </summary>
        private string m_strPrintToolName = string.Empty;

        /// <summary>
        /// 打印菜单名称
        /// </summary>
        public string m_StrPrintToolName
        {
            // Comma-separated list. The example names and the example forms in m_strPrintToolDesc
            // line up by position: three names, three forms.
            get { return m_strPrintToolName; }
            set { m_strPrintToolName = value; }
        }

        /// <summary>
        /// 打印菜单窗体
        /// 格式：菜单窗体,菜单窗体,...,菜单窗体
        /// 例如：UI_IPPRT_NormalExec,UI_IPPRT_LIV,UI_IPPRT_LongTimeAdvice_List
        /// </summary>
        private string m_strPrintToolDesc = string.Empty;
        /// <summary>
        /// 打印菜单窗体
        /// </summary>
        public string m_StrPrintToolDesc
        {
            // Comma-separated list of form names. In the examples, the nth form goes with the nth
            // menu name in m_strPrintToolName.
            get { return m_strPrintToolDesc; }
            set { m_strPrintToolDesc = value; }
        }

        /// <summary>
        /// 打印时 是否进行打印病历标记
        /// 1 是 0 否
        /// </summary>
        private int m_intAllPrintInc = 1;

        /// <summary>
        /// 打印 是否进行打印病历标记 
        /// </summary>
        public int m_IntAllPrintInc
        {
            // Starts at 1, so printing marks the record unless this is set to 0.
            get { return m_intAllPrintInc; }
            set { m_intAllPrintInc = value; }
        }

        /// <summary>
        /// 是否横打病历
        /// 1 横 0 竖
        /// </summary>
        private int m_intIsHorizontal = 1;

        /// 是否横打病历 
        public int m_IntIsHorizontal
        {
            // Starts at 1, landscape by the field comment. Set 0 for portrait.
            get { return m_intIsHorizontal; }
            set { m_intIsHorizontal = value; }
        }

        /// <summary>
        /// 打印病历的时候 病历在病程中排序序号
        /// -1 默认按创建先后页码
        /// </summary>
        private int m_intAllPrintSort = -1;

        /// <summary>
        /// 打印病历的时候 病历在病程中排序序号 
        /// </summary>
        public int m_IntAllPrintSort
        {
            // -1 means the default order, by creation page order. Any other value is this record's
            // position in the printed course.
            get { return m_intAllPrintSort; }
            set { m_intAllPrintSort = value; }
        }

        /// <summary>
        /// Starts as an empty string, like the other text fields except m_strPrintRoles.
        /// </summary>
        private string m_strTableName = "";
        public string m_StrTableName
        {
            get { return m_strTableName; }
            set { m_strTableName = value; }
        }
    }
}
