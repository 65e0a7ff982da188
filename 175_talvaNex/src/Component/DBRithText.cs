// 数据富文本: 打印带修改痕迹的富文本. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.ComponentModel;
#if NURSEREPORT
using RD = Base.Nurse.Report.Designer;
#else
using RD = talvaNex.Designer;
#endif

#if NURSEREPORT
namespace Base.Nurse.Report.Component
#else
namespace talvaNex.Component
#endif
{
	/// <summary>
	/// 数据富文本: Expression 为两个以逗号分开的表达式(文本, 文本的XML), 编译成脚本属性
	/// 页名_元件名_Expression, 其值为 object[]{文本, XML}, 由 RithTextShape 打印.
	/// </summary>
	[Description("String.DBRithText")]
	[Designer(typeof(RD.DBRithTextDesigner))]
	public class DBRithText : RithTextShape
	{
		private string fExpression = "";

		public DBRithText()
			: base()
		{
			this.ShowText = "DBRithText";
		}

		[ShowProperty(true)]
		[Category("Main")]
		public string Expression
		{
			get { return fExpression; }
			set
			{
				fExpression = value == null ? "" : value;
				this.ShowText = fExpression == "" ? "DBRithText" : fExpression;
				Invalidate();
			}
		}

		public override object[] PrintData
		{
			get
			{
				if (this.Page == null) return null;
				object v = this.Page.GetScriptValue(this.Page.Name + "_" + this.Name + "_Expression");
				object[] datas = v as object[];
				// RithTextShape 读取前两项(文本与XML).
				if (datas == null || datas.Length < 2) return null;
				return datas;
			}
		}
	}
}
