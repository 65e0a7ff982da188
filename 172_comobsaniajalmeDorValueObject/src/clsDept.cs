using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 科室类
	/// </summary>
	[Serializable]
	public class clsDept:iTreeStruct
	{
		public string m_strDeptID="";
		public string m_strDeptName="";
		public string m_strParentID="";

		#region 实现iTreeStruct接口
		/// <summary>
		/// 获取当前对象ID
		/// </summary>
		public string ID
		{
			get
			{
				return m_strDeptID;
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
				// Every department reports 0, so this type sets no order among siblings.
				return 0;
			}
		}

		/// <summary>
		/// 是否顶层对象
		/// </summary>
		public bool IsRoot
		{
			get
			{
				// A department root has the parent ID "0", with surrounding spaces ignored.
				// clsModule instead treats an empty parent ID as a root. A null parent ID throws
				// here.
				return m_strParentID.Trim()=="0";
			}
		}

		/// <summary>
		/// 是否窗体
		/// </summary>
		public bool isForm
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 对应的处理DLL名
		/// </summary>
		public string Dll
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// 是否显示
		/// </summary>
		public bool isVisible
		{
			get
			{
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
			// Throws if the name is null; it starts empty.
			return m_strDeptName.Trim();
		}
	}
}
