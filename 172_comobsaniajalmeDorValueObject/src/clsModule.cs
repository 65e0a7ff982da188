using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 模块类
    /// </summary>
    [Serializable]
    public class clsModule : iTreeStruct
    {
        public bool IsDynamic
        {
            get
            {
                // Only 1 counts as dynamic; any other value is treated as not dynamic.
                return m_intIsDynamic == 1;
            }
        }

        /// <summary>
        ///  模块ID号。
        /// </summary>
        public string m_strModuleID = "";
        /// <summary>
        ///  模块名称。
        /// </summary>
        public string m_strModuleName = "";
        /// <summary>
        /// 上级模块ID。
        /// </summary>
        public string m_strParentID = "";
        /// <summary>
        ///  序号。
        /// </summary>
        public int m_intOrderNum = 0;
        /// <summary>
        /// isVisible hides the module only when this is 0, so any other value shows it.
        /// </summary>
        public int ISVISUAL_INT = 1;

        /// <summary>
        /// 动态加载
        /// </summary>
        public int m_intIsDynamic = 0;

        /// <summary>
        /// 模块所在DLL名称。
        /// </summary>
        public string m_strDllName = "";

        /// <summary>
        /// 调用的类名。
        /// </summary>
        public string m_strClassName = "";


        /// <summary>
        /// 功能类
        /// </summary>
        public string m_strOprName = "";

        /// <summary>
        /// 功能类级别
        /// </summary>
        public int m_intOprType = 0;

        /// <summary>
        /// 是否快捷功能
        /// </summary>
        public int m_intIsShowShortCut = 0;

        /// <summary>
        /// 是否窗体
        /// </summary>
        public int m_intIsFrame = 0;

		#region 实现iTreeStruct接口
		/// <summary>
		/// 获取当前对象ID
		/// </summary>
		public string ID
		{
			get
			{
				return m_strModuleID;
			}
		}

		/// <summary>
		/// 获取父对象ID
		/// </summary>
		public string ParentID
		{
			get
			{
				return m_strParentID;
			}
		}

		/// <summary>
		/// 对象显示顺序
		/// </summary>
		public int OrderNo
		{
			get
			{
				return m_intOrderNum;
			}
		}

		/// <summary>
		/// 是否顶层对象
		/// </summary>
		public bool IsRoot
		{
			get
			{
				// A module root has an empty parent ID, compared exactly, so null or whitespace is
				// not a root. clsDept instead trims its parent ID and expects "0".
				return m_strParentID=="";
			}
		}

		/// <summary>
		/// 是否窗体
		/// </summary>
		public bool isForm
		{
            get
            {
                // Reads the same field as IsForm. Both return true only when m_intIsFrame is
                // exactly 1.
                if (m_intIsFrame == 1) return true;
                else return false;
            }
		}

		/// <summary>
		/// 对应的处理DLL名
		/// </summary>
		public string Dll
		{
			get
			{
				return m_strDllName;
			}
		}

		/// <summary>
		/// 是否显示
		/// </summary>
		public bool isVisible
		{
			get
			{
                if (ISVISUAL_INT == 0)
                    return false;
                else
                    return true;
			}
		}
		#endregion

		/// <summary>
		/// 重写ToString方法
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return m_strModuleName.Trim();
		}

        /// <summary>
        /// 重写equal
        /// </summary>
        /// <param name="obj">a value to compare</param>
        /// <returns>true or false</returns>
        public override bool Equals(object obj)
        {
            //check for null
            if (obj == null)
            {
                return false;
            }
            //check for a succesfull cast
            clsModule List = obj as clsModule;
            if (List == null)
            {
                return false;
            }

            // Two modules are equal when their ID strings match exactly. Name, parent and order
            // are not compared.
            return List.m_strModuleID == m_strModuleID;

        }

        public override int GetHashCode()
        {
            // A numeric ID hashes to its Int32 value, and surrounding spaces are allowed. For example,
            // "0012" hashes to 12, the same as "12", even though the two modules are not Equal. An
            // empty, null or non-numeric ID hashes by its string value instead.
            int intHash;
            if (Int32.TryParse(m_strModuleID, out intHash))
                return intHash;
            return m_strModuleID == null ? 0 : m_strModuleID.GetHashCode();
        }

        /// <summary>
        /// 是否快捷操作。
        /// </summary>
        public bool IsShowShortCut
        {
            get
            {
                return this.m_intIsShowShortCut == 1;
            }
            // Writes only 1 or 0, so the getter afterwards returns exactly the value that was set.
            set
            {
                if (value)
                    this.m_intIsShowShortCut = 1;
                else
                    this.m_intIsShowShortCut = 0;
            }
        }
        /// <summary>
        /// 是否窗体。
        /// </summary>
        public bool IsForm
        {
            get
            {
                return this.m_intIsFrame == 1;
            }
            // This also changes isForm, which reads the same field.
            set
            {
                if (value)
                    this.m_intIsFrame = 1;
                else
                    this.m_intIsFrame = 0;
            }
        }
    }
}
