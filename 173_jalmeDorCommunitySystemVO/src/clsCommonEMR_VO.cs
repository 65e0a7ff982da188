/*
 * Three serializable classes model a tree of record modules: each clsEmrModuleNode_VO holds one
 * clsEmrModule_VO and an ArrayList of child nodes, and a module may point to a clsEmrFormInfo_VO
 * describing its form. Several numeric settings are kept as strings that callers fill through
 * write-only string setters. Separate int getters parse them on every read, giving 0 for null,
 * empty or non-numeric text. Setting m_BlnClear to true tears a node's subtree down depth-first.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace jalmeDor.CommunitySystemVO
{
	///  <summary> 
	/// 病历树节点实体类
	///  </summary>
	///  <remarks> 
	///  <list type="table">
	///  <listheader><term>Name</term><description>Description</description></listheader>
	///  <item><term>clsEmrModule_VO</term><description>病历模块实体类</description></item>
	///  <item><term>clsFormInfo_VO</term><description>表单信息实体类</description></item>
	///  <item><term>clsEmrModuleNode_VO</term><description> 病历树实体类</description></item>
	///  </list>
	///  </remarks>
	[Serializable()]
	public class clsEmrModuleNode_VO
	{
		/// <summary>
		/// Starts with room for 10 entries; the list is untyped, so it can hold objects other than
		/// nodes.
		/// </summary>
		ArrayList m_arlChilds = new ArrayList(10);
		/// <summary>
		/// Null until assigned; m_BlnClear sets it back to null.
		/// </summary>
		clsEmrModule_VO m_objCurrentModuleNode;

		/// <summary> 病历模块信息
		/// </summary>
		public  clsEmrModule_VO m_ObjCurrentModuleNode
		{
			get
			{
				return m_objCurrentModuleNode;
			}
			set
			{
				m_objCurrentModuleNode = value;
			}
		}
	
		/// <summary> 孩子节点
		/// </summary>
		public ArrayList m_ArlChilds
		{
			// Re-creates the list if it was set to null, so reads through this property never
			// return null.
			get{ if( m_arlChilds==null) m_arlChilds = new ArrayList(10); return m_arlChilds; }
			// Keeps the caller's list reference itself, so later changes to that list change this
			// node's children.
			set{ m_arlChilds = value; }
		}
 
		/// <summary> 树清空
		/// </summary>
		public bool m_BlnClear
		{
			// Write-only: false is ignored, while true drops this node's module and removes every
			// child, first clearing each one that is a node.
			set
			{
				if(value)
				{
					this.m_objCurrentModuleNode = null;
					// Walks from the last index down so RemoveAt(i) never shifts an unvisited
					// entry; with three children it removes indexes 2, 1, then 0.
					for(int i=this.m_arlChilds.Count-1;i>=0;i--)
					{
						clsEmrModuleNode_VO objNode = this.m_arlChilds[i] as clsEmrModuleNode_VO;
						// The cast yields null for entries that are not clsEmrModuleNode_VO, so
						// those are removed without recursion.
						if( objNode!=null )  objNode.m_BlnClear=true;

						this.m_arlChilds.RemoveAt(i);
						objNode = null;
					} 
				}
			}
		}
	}
	

	/// <summary>
	///  病历模块实体类
	/// </summary>
	[Serializable()]
	public class clsEmrModule_VO
	{

		#region ==============================私有字段
		/// <summary>
		/// Every string field starts as an empty string rather than null; setters store values
		/// unchanged, including null.
		/// </summary>
		string m_strModuleId = string.Empty;
		string m_strModuleName = string.Empty;
		string m_strDescription = string.Empty; 
		string m_strDisplayType = string.Empty;
		string m_strImageindex = string.Empty;
		string m_strParentId = string.Empty;
		string m_strPowerCode = string.Empty; 
		string m_strFormId = string.Empty; 
		string m_strTstatus = string.Empty;
		string m_strIndex = string.Empty;
		int m_intIsMenuitem = 0;
		/// <summary>
		/// Null until assigned; nothing loads it from m_strFormId.
		/// </summary>
		clsEmrFormInfo_VO m_objFormInfo;

		#endregion

		#region=============================公共属性
		/// <summary> 病历模块Id
		/// </summary>
		public string m_StrModuleId
		{
			get 
			{
				return m_strModuleId;
			}
			set
			{
				m_strModuleId = value;
			}
		}

		/// <summary> 病历模块中文名  
		/// </summary>
		public string m_StrModuleName
		{
			get 
			{
				return m_strModuleName;
			}
			set
			{
				m_strModuleName = value;
			}
		}

		
		/// <summary> 描述  
		/// </summary>
		public string m_StrDescription
		{
			get 
			{
				return m_strDescription;
			}
			set
			{
				m_strDescription = value;
			}
		}
       
		
		/// <summary> 显示类型，以bit方式表示，bit位为1时 显示, 0时将不显示
		/// </summary>
		public int m_IntDisplayType
		{
			// Reads the text set through m_StrDisplayType; "5" gives 5, binary 101, so bits 0 and
			// 2 are set, while "", null, "abc" or "99999999999" all give 0.
			get
			{
				int intRes =0;
				int.TryParse(m_strDisplayType,out intRes);
				return intRes;
			}
		}

		/// <summary>
		/// Setter only: the raw text cannot be read back, only its parsed form through
		/// m_IntDisplayType.
		/// </summary>
		public string m_StrDisplayType
		{
			set
			{
				m_strDisplayType = value;
			}

		}
	
		/// <summary> 显示图片标识
		/// </summary>
		public int m_IntImageindex
		{
			// Same parse rule as m_IntDisplayType, applied to the text from m_StrImageindex.
			get
			{
				int intRes =0;
				int.TryParse(m_strImageindex,out intRes);
				return intRes;
			}
		}
		
		public string m_StrImageindex
		{
			set
			{
				m_strImageindex = value;
			}
		}
      
		/// <summary> 父节点Id
		/// </summary>
		public string m_StrParentId
		{
			get 
			{
				return m_strParentId;
			}
			set
			{
				m_strParentId = value;
			}
		}

		/// <summary> 权限代码
		/// </summary>
		public int m_IntPowerCode
		{
			// Parses m_StrPowerCode on each read; surrounding spaces are accepted, so " 12 " gives
			// 12, but "1.5" gives 0.
			get 
			{
				int intRes =0;
				int.TryParse(m_strPowerCode,out intRes);
				return intRes;
			}
		}

		public string m_StrPowerCode
		{
			set
			{
				m_strPowerCode = value;
			}
		}
    
		/// <summary> 对应表单Id
		/// </summary>
		public string m_StrFormId
		{
			get 
			{
				return m_strFormId;
			}
			set
			{
				m_strFormId = value;
			}
		}
       
		
		/// <summary> 是否过时
		/// </summary>
		public int m_IntTstatus
		{
			// Parses m_StrTstatus; unset or unparsable text reads as 0.
			get
			{
				int intRes =0;
				int.TryParse(m_strTstatus,out intRes);
				return intRes;
			}
		}
		
		public string m_StrTstatus
		{
			set 
			{
				m_strTstatus = value;
			}
		}

		/// <summary> 表单信息 2013年7月17日 
		/// </summary>
		public clsEmrFormInfo_VO m_ObjFormInfo
		{
			get 
			{
				return m_objFormInfo;
			}
			set 
			{
				m_objFormInfo = value;
			}
		}

		/// <summary> 顺序 2013年7月17日 
		/// </summary>
		public int m_IntIndex
		{
			// Parses m_StrIndex; unset entries all read 0, so they tie with any entry set to "0".
			get
			{
				int intRes =0;
				int.TryParse(m_strIndex,out intRes);
				return intRes;
			}
		}
		
		public string m_StrIndex
		{
			set 
			{
				m_strIndex = value;
			}
		}

		/// <summary>
		/// 是否菜单项
		/// </summary>
		public int m_IntIsMenuitem
		{
			// A plain int, not string-backed, so it returns whatever was assigned, 0 by default.
			get 
			{
				return m_intIsMenuitem;
			}
			set 
			{
				m_intIsMenuitem = value;
			}
		}

		#endregion

		#region==============================重载父类的方法
		
		/// <summary> 返回病历模块中文名
		/// </summary>
		public override string ToString() 
		{ 
			// Returns the module name, an empty string until set, so anything that formats this
			// object as text shows that name.
			return m_strModuleName; 
		} 
		#endregion

	}

	

	/// <summary>
	///  表单信息实体类
	/// </summary>
	[Serializable()]
	public class clsEmrFormInfo_VO
	{

		#region ==============================私有字段
		/// <summary>
		/// Strings start empty except m_strPrintRoles, which stays null until set.
		/// </summary>
		string m_strFormId = string.Empty;
		string m_strFormnameSpace= string.Empty;
		string m_strFormClassName = string.Empty;
		string m_strFormDesc = string.Empty;
		string m_strUsageFlag = string.Empty;
		string m_strSignFlag = string.Empty;
		string m_strDLLName = string.Empty;
		string m_strOpraMethodName = string.Empty;
		string m_strOpraClassName = string.Empty;
		string m_strIsSubForm = string.Empty;
		string m_strModuleName = string.Empty;
		/// <summary>
		/// These three ints start at 1, so a new instance reports form state 1 and print state 1,
		/// which the summary marks as printable, before anything is assigned.
		/// </summary>
		int m_intIsDeactive = 1;
		int m_intFormState = 1;
		int m_intPrintState = 1;
		string m_strPrintRoles;
		#endregion

		#region=============================公共属性

		/// <summary> 表单id
		/// </summary>
		public string m_StrFormId
		{
			get
			{
				return m_strFormId;
			}
			set
			{
				m_strFormId=value;
			}
		}



		/// <summary> 表单名空间
		/// </summary>
		public string  m_StrFormnameSpace
		{
			get
			{
				return m_strFormnameSpace;
			}
			set
			{
				m_strFormnameSpace=value;
			}
		}

		/// <summary> 表单类名
		/// </summary>
		public string m_StrFormClassName
		{
			get
			{
				return m_strFormClassName;
			}
			set
			{
				m_strFormClassName=value;
			}
		}
		
		/// <summary> 描述
		/// </summary>
		public string m_StrFormDesc
		{
			get
			{
				return m_strFormDesc;
			}
			set
			{
				m_strFormDesc=value;
			}
		}
     
		/// <summary> 是病历内容  是病案结构
		/// </summary>
		public int m_IntUsageFlag
		{
			// Parses the text from m_StrUsageFlag on each read; unset reads as 0.
			get
			{
				int intRes =0;
				int.TryParse(m_strUsageFlag,out intRes);
				return intRes;
			}
		}
		
		public string m_StrUsageFlag
		{
			set 
			{
				m_strUsageFlag = value;
			}
		}

		/// <summary> 是否带有签名内容  0不带签名内容  1带签名内容，和上面的配合，可以不用  8已验证签名为有效的  9已验证签名为无效的
		/// </summary>
		public int m_IntSignFlag
		{
			// Parses m_StrSignFlag; text that is not an integer reads as 0, the same value the
			// summary gives for no signature content.
			get
			{
				int intRes =0;
				int.TryParse(m_strSignFlag,out intRes);
				return intRes;
			}
		}
		
		public string m_StrSignFlag
		{
			set 
			{
				m_strSignFlag  = value;
			}
		}
        
		/// <summary> dll名
		/// </summary>
		public string m_StrDLLName
		{
			get
			{
				return m_strDLLName;
			}
			set
			{
				m_strDLLName = value;
			}
		}

		/// <summary> 操作方法名
		/// </summary>
		public string m_StrOpraMethodName
		{
			get
			{
				return m_strOpraMethodName;
			}
			set
			{
				m_strOpraMethodName = value;
			}

		}

		/// <summary> 操作类名
		/// </summary>
		public string m_StrOpraClassName
		{
			get
			{
				return m_strOpraClassName;
			}
			set
			{
				m_strOpraClassName = value;
			}

		}
		
		/// <summary> 是否是子表单
		/// </summary>
		public int m_IntIsSubForm
		{
			// Parses m_StrIsSubForm; unset or unparsable text reads as 0.
			get
			{
				int intRes =0;
				int.TryParse(m_strIsSubForm,out intRes);
				return intRes;
			}
		}
        
		public string m_StrIsSubForm
		{
			set 
			{
				m_strIsSubForm = value;
			}
		}

		/// <summary> 所属模块2013年7月17日
		/// </summary>
		public string m_StrModuleName
		{
			get
			{
				return m_strModuleName;
			}
			set
			{
				m_strModuleName = value;
			}
		}

		/// <summary> 是否过时 2013年7月17日
		/// </summary>
		public int m_IntIsDeactive
		{
			get
			{
				return m_intIsDeactive;
			}
			set
			{
				m_intIsDeactive = value;
			}
		}

		/// <summary> 表单状态 1 编写结束   2 正在编写   4 编写任务状态 2013年7月17日
		/// </summary>
		public int m_IntFormState
		{
			get
			{
				return m_intFormState;
			}
			set
			{
				m_intFormState = value;
			}
		}

		/// <summary> 打印状态 0 不能打印  1 可以打印
		/// </summary>
		public int m_IntPrintState
		{
			get
			{
				return m_intPrintState;
			}
			set
			{
				m_intPrintState = value;
			}
		}

		/// <summary> 打印权限
		/// </summary>
		public string m_StrPrintRoles
		{
			get
			{
				return m_strPrintRoles;
			}
			set
			{
				m_strPrintRoles = value;
			}
		}
		#endregion
	}

}
