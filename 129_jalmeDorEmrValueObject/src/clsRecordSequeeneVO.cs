using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     记录内容顺序表的属性(Record_Sequence表的值对象)
	[Serializable]
	public class clsRecordSequeeneVO
	{
		//
		// 摘要:
		//     获取或设置 菜单及表单ID.
		public int m_intModuleid;
		//
		// 摘要:
		//     获取或设置 菜单及表单名称.
		public string m_strModulename;
		//
		// 摘要:
		//     获取或设置 菜单及表单描述.
		public string m_strDescription;
		//
		// 摘要:
		//     获取或设置 表单及菜单的显示图标类型.
		public int m_intDisplaytype;
		//
		// 摘要:
		//     获取或设置 显示图标在ImageLIst里的索引.
		public int m_intImageindex;
		//
		// 摘要:
		//     获取或设置 菜单及表单父菜单ID.
		public int m_intParent;
		//
		// 摘要:
		//     获取或设置 菜单下级菜单中最大权限码.
		public int m_intPowercode;
		//
		// 摘要:
		//     获取或设置 菜单及表单的状态【0-关闭；1-打开】.
		public int m_intTstatus;
		//
		// 摘要:
		//     获取或设置 菜单的显示位置.
		public int m_intIndex;
		//
		// 摘要:
		//     获取或设置 是否表单菜单项目【0-否, 1-是】.
		public int m_intIsmenuitem;
		//
		// 摘要:
		//     获取或设置 表单ID(表单的i_modeid(m_intModuleid)与之相同).
		public int m_intFormid;
		//
		// 摘要:
		//     获取或设置 表单的命名空间.
		public string m_strFormnamespace;
		//
		// 摘要:
		//     获取或设置 表单的名称.
		public string m_strFormname;
		//
		// 摘要:
		//     获取或设置 表单的描述.
		public string m_strFormdesc;
		//
		// 摘要:
		//     获取或设置 表单类型【0-组合任务表单；1-单任务表单；2-查询表单；3-报表；4-只读信息;
		//     5-配置信息；6-基础信息录入表单；7-病历目录；8-本人待办事宜；9-界面工具】.
		public int m_intUsageflag;
		//
		// 摘要:
		//     获取或设置 表单签名工具类型【0-页面编辑完毕按钮式 1-页面关闭时隐式保存】.
		public int m_intSignflag;
		//
		// 摘要:
		//     获取或设置 任务表单对应的DLL名称.
		public string m_strDllname;
		//
		// 摘要:
		//     获取或设置 任务表单并支持处理表单的类.
		public string m_strOpraclassname;
		//
		// 摘要:
		//     获取或设置 任务表单处理的方法.
		public string m_strOpramethodname;
		//
		// 摘要:
		//     获取或设置 是否子菜单【0-非子菜单项；1-子菜单项】.
		public int m_intIssubform;
		//
		// 摘要:
		//     获取或设置 菜单项目停用状态【0-否；1-是】.
		public int m_intDeactivestate;
		//
		// 摘要:
		//     获取或设置 表单项目的记录状态【-1作废,0保存，1提交，2审核，3终审，9签名（打印）】.
		public int m_intFormstate;
		//
		// 摘要:
		//     获取或设置 是否需要打印【0-不需打印；1-需要打印】.
		public int m_intPrintstate;
		//
		// 摘要:
		//     获取或设置 表单表名.
		public string m_strTableName;
		//
		// 摘要:
		//     获取或设置 表单记录的最后记录日期.
		public DateTime m_datLastModifyDate= DateTime.MinValue;
	}
}
