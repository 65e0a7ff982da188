// 年龄: 由出生日期算出的年龄. 175/047 共用 (见 DataSource/IDataSource.cs).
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
	/// 年龄: Expression 为出生日期的表达式, 可再以逗号跟一个计算到的日期(缺省为今天);
	/// 编译成脚本属性 页名_元件名_Expression, 其值为 object[]. 满一岁打印"N岁", 满一月"N月", 否则"N天".
	/// </summary>
	[Description("String.DBAge")]
	[Designer(typeof(RD.DBAgeDesigner))]
	public class DBAge : TextShape
	{
		private string fExpression = "";

		public DBAge()
			: base()
		{
			this.DrawLeftBorder = false;
			this.DrawTopBorder = false;
			this.DrawRightBorder = false;
			this.DrawBottomBorder = false;
			this.ShowText = "DBAge";
		}

		[ShowProperty(true)]
		[Category("Main")]
		public string Expression
		{
			get { return fExpression; }
			set
			{
				fExpression = value == null ? "" : value;
				this.ShowText = fExpression == "" ? "DBAge" : fExpression;
			}
		}

		public override string PrintText
		{
			get
			{
				if (this.Page == null) return "";
				object[] datas = this.Page.GetScriptValue(this.Page.Name + "_" + this.Name + "_Expression") as object[];
				if (datas == null || datas.Length == 0) return "";
				DateTime birthday;
				if (!ToDate(datas[0], out birthday)) return "";
				DateTime to = DateTime.Today;
				if (datas.Length > 1 && !ToDate(datas[1], out to)) to = DateTime.Today;
				return AgeText(birthday, to);
			}
		}

		private static bool ToDate(object value, out DateTime date)
		{
			date = DateTime.MinValue;
			if (value == null || value is DBNull) return false;
			if (value is DateTime)
			{
				date = (DateTime)value;
				return true;
			}
			return DateTime.TryParse(value.ToString(), out date);
		}

		/// <summary>
		/// 年龄文本: 2000-05-10 到 2024-05-09 为"23岁", 到 2000-07-15 为"2月", 到 2000-05-20 为"10天".
		/// </summary>
		public static string AgeText(DateTime birthday, DateTime to)
		{
			birthday = birthday.Date;
			to = to.Date;
			if (to < birthday) return "";
			int years = to.Year - birthday.Year;
			if (to.Month < birthday.Month || (to.Month == birthday.Month && to.Day < birthday.Day)) years--;
			if (years >= 1) return years.ToString() + "岁";
			int months = (to.Year - birthday.Year) * 12 + to.Month - birthday.Month;
			if (to.Day < birthday.Day) months--;
			if (months >= 1) return months.ToString() + "月";
			return ((int)(to - birthday).TotalDays).ToString() + "天";
		}
	}
}
