// 表达式标签: 打印报表脚本中表达式的值. 175/047 共用 (见 DataSource/IDataSource.cs).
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
	/// 表达式标签: Expression 是一段 C# 表达式, 解析报表时编译成脚本属性 页名_元件名_Expression,
	/// 打印时取其值.
	/// </summary>
	[Description("String.ExpressionLabel")]
	[Designer(typeof(RD.ExpressionLabelDesigner))]
	public class ExpressionLabel : TextShape
	{
		private string fExpression = "";

		public ExpressionLabel()
			: base()
		{
			this.DrawLeftBorder = false;
			this.DrawTopBorder = false;
			this.DrawRightBorder = false;
			this.DrawBottomBorder = false;
			this.ShowText = "Expression";
		}

		[ShowProperty(true)]
		[Category("Main")]
		public string Expression
		{
			get { return fExpression; }
			set
			{
				fExpression = value == null ? "" : value;
				this.ShowText = fExpression == "" ? "Expression" : fExpression;
			}
		}

		public override string PrintText
		{
			get
			{
				if (this.Page == null) return "";
				object v = this.Page.GetScriptValue(this.Page.Name + "_" + this.Name + "_Expression");
				if (v == null || v is DBNull) return "";
				return v.ToString();
			}
		}
	}
}
