// 报表页, 元件与变量的 XML 存取 (报表文件 .irpt 中 Pages, Variants 节点的内容).
// talvaNex (175) 与 Base.Nurse.Report (047) 共用本文件 (见 DataSource/IDataSource.cs).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex
#endif
{
	using DataSource;

	/// <summary>
	/// 对象与 XML 的转换. 一个对象存为一个元素, 其每个属性为一个子元素:
	/// 简单值为 &lt;属性名 value="文本"/&gt; (以不变区域性的 TypeConverter 转换);
	/// 数据列为 &lt;属性名 table="表名" column="列名"/&gt;; 纸张为 name/width/height 三个特性;
	/// 集合为子元素的列表, 每一项以其类型名为元素名; 页的元件在 &lt;Controls&gt; 中, 每个元件以其类型全名为元素名.
	/// 存的属性: 本程序集中声明的可读写公共属性, 以及 Name, Font, ForeColor, BackColor.
	/// </summary>
	public class XMLFormReport
	{
		private static readonly string[] fControlProperties = new string[] { "Name", "Font", "ForeColor", "BackColor" };

		public XMLFormReport()
		{
		}

		#region 保存
		/// <summary>
		/// 把对象写成 doc 中的一个元素(元素名为对象的类型全名).
		/// </summary>
		public XmlElement GetElementFor(XmlDocument doc, object o)
		{
			XmlElement element = doc.CreateElement(XmlName(o.GetType().FullName));
			WriteProperties(doc, element, o);
			if (o is Page)
			{
				XmlElement controls = doc.CreateElement("Controls");
				element.AppendChild(controls);
				// 从最底层往上存, 读回时按同样的顺序放回页上.
				Page page = (Page)o;
				for (int i = page.Controls.Count - 1; i >= 0; i--)
				{
					Control c = page.Controls[i];
					if (c is ReportControl)
						controls.AppendChild(GetElementFor(doc, c));
				}
			}
			return element;
		}

		private static string XmlName(string name)
		{
			return XmlConvert.EncodeLocalName(name);
		}

		private void WriteProperties(XmlDocument doc, XmlElement element, object o)
		{
			foreach (PropertyInfo p in PersistedProperties(o.GetType()))
			{
				object value;
				try
				{
					value = p.GetValue(o, null);
				}
				catch (TargetInvocationException)
				{
					continue;
				}
				if (value == null) continue;
				XmlElement pe = doc.CreateElement(p.Name);
				if (!WriteValue(doc, pe, value)) continue;
				element.AppendChild(pe);
			}
		}

		private bool WriteValue(XmlDocument doc, XmlElement pe, object value)
		{
			if (value is IColumn)
			{
				IColumn column = (IColumn)value;
				if (column.DataTable() == null) return false;
				pe.SetAttribute("table", column.DataTable().TableName());
				pe.SetAttribute("column", column.ColumnName());
				return true;
			}
			if (value is PaperSize)
			{
				PaperSize ps = (PaperSize)value;
				pe.SetAttribute("name", ps.PaperName);
				pe.SetAttribute("width", ps.Width.ToString(CultureInfo.InvariantCulture));
				pe.SetAttribute("height", ps.Height.ToString(CultureInfo.InvariantCulture));
				return true;
			}
			if (value is string)
			{
				pe.SetAttribute("value", (string)value);
				return true;
			}
			TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
			if (!(value is ICollection) && converter != null && converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string)))
			{
				pe.SetAttribute("value", converter.ConvertToInvariantString(value));
				return true;
			}
			if (value is ICollection)
			{
				foreach (object item in (ICollection)value)
				{
					if (item == null) continue;
					XmlElement ie = doc.CreateElement("Item");
					if (item is IColumn || item is string)
					{
						WriteValue(doc, ie, item);
					}
					else
					{
						ie.SetAttribute("type", item.GetType().FullName);
						WriteProperties(doc, ie, item);
					}
					pe.AppendChild(ie);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// 存取的属性.
		/// </summary>
		private static ArrayList PersistedProperties(Type type)
		{
			ArrayList list = new ArrayList();
			Hashtable names = new Hashtable();
			Assembly own = typeof(XMLFormReport).Assembly;
			foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
				if (names.ContainsKey(p.Name)) continue;
				bool control = Array.IndexOf(fControlProperties, p.Name) >= 0;
				if (!control && p.DeclaringType.Assembly != own) continue;
				if (p.GetSetMethod() == null && !typeof(ICollection).IsAssignableFrom(p.PropertyType)) continue;
				if (p.GetSetMethod() == null && p.PropertyType.GetMethod("Add") == null) continue;
				Type t = p.PropertyType;
				if (typeof(Report).IsAssignableFrom(t) || typeof(Control).IsAssignableFrom(t) || typeof(IDataTable).IsAssignableFrom(t)
					|| typeof(System.Drawing.Image).IsAssignableFrom(t))
					continue;
				// 以 new 覆盖的属性(如 ReportControl.Width)只取最派生的一个.
				PropertyInfo most = MostDerived(type, p.Name);
				if (most == null) continue;
				names[p.Name] = most;
				list.Add(most);
			}
			return list;
		}

		private static PropertyInfo MostDerived(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (p != null) return p;
			}
			return null;
		}
		#endregion

		#region 读取
		/// <summary>
		/// 由 GetElementFor 写出的 XML 建立对象; 页上的元件一并建立并放到页上.
		/// </summary>
		public object CreateObject(string xml, Report report)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			return CreateObject(doc.DocumentElement, report, null);
		}

		private object CreateObject(XmlElement element, Report report, Page page)
		{
			Type type = FindType(XmlConvert.DecodeName(element.Name), report);
			if (type == null) return null;

			object o;
			if (typeof(Page).IsAssignableFrom(type))
			{
				o = type == typeof(Page) ? new Page(report) : Activator.CreateInstance(type);
				((Page)o).CurReport = report;
			}
			else
			{
				o = Activator.CreateInstance(type, true);
			}

			// 元件先放到页上, 设置属性时才能取到报表(如按名称查找数据表).
			if (o is ReportControl && page != null)
				((ReportControl)o).Page = page;

			XmlElement controls = null;
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement pe = node as XmlElement;
				if (pe == null) continue;
				if (o is Page && pe.Name == "Controls")
				{
					controls = pe;
					continue;
				}
				ReadProperty(o, pe, report);
			}

			if (controls != null)
			{
				foreach (XmlNode node in controls.ChildNodes)
				{
					if (node is XmlElement)
						CreateObject((XmlElement)node, report, (Page)o);
				}
			}
			return o;
		}

		private void ReadProperty(object o, XmlElement pe, Report report)
		{
			PropertyInfo p = MostDerived(o.GetType(), pe.Name);
			if (p == null) return;
			try
			{
				if (p.GetSetMethod() == null)
				{
					// 只读集合属性: 清空后逐项 Add.
					object collection = p.GetValue(o, null);
					if (collection != null) FillCollection(collection, pe, report);
					return;
				}
				object value = ReadValue(p.PropertyType, pe, report, p.GetValue(o, null));
				if (value != null || !p.PropertyType.IsValueType)
					p.SetValue(o, value, null);
			}
			catch (Exception)
			{
				// 无法读取的属性(如数据源中已没有的列)保留缺省值.
			}
		}

		private object ReadValue(Type type, XmlElement pe, Report report, object current)
		{
			if (typeof(IColumn).IsAssignableFrom(type))
				return FindColumn(pe, report);
			if (type == typeof(PaperSize))
			{
				return new PaperSize(pe.GetAttribute("name"),
					int.Parse(pe.GetAttribute("width"), CultureInfo.InvariantCulture),
					int.Parse(pe.GetAttribute("height"), CultureInfo.InvariantCulture));
			}
			if (type == typeof(string))
				return pe.GetAttribute("value");
			if (typeof(ICollection).IsAssignableFrom(type) && !pe.HasAttribute("value"))
			{
				object collection = current;
				if (collection == null || type == typeof(ArrayList))
					collection = Activator.CreateInstance(type);
				FillCollection(collection, pe, report);
				return collection;
			}
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			return converter.ConvertFromInvariantString(pe.GetAttribute("value"));
		}

		private void FillCollection(object collection, XmlElement pe, Report report)
		{
			MethodInfo clear = collection.GetType().GetMethod("Clear", Type.EmptyTypes);
			if (clear != null) clear.Invoke(collection, null);
			foreach (XmlNode node in pe.ChildNodes)
			{
				XmlElement ie = node as XmlElement;
				if (ie == null) continue;
				object item;
				if (ie.HasAttribute("table"))
					item = FindColumn(ie, report);
				else if (ie.HasAttribute("type"))
				{
					Type t = FindType(ie.GetAttribute("type"), report);
					if (t == null) continue;
					item = Activator.CreateInstance(t);
					foreach (XmlNode child in ie.ChildNodes)
					{
						if (child is XmlElement) ReadProperty(item, (XmlElement)child, report);
					}
				}
				else
					item = ie.GetAttribute("value");
				if (item == null) continue;
				MethodInfo add = FindAdd(collection.GetType(), item.GetType());
				if (add != null) add.Invoke(collection, new object[] { item });
			}
		}

		private static MethodInfo FindAdd(Type collectionType, Type itemType)
		{
			foreach (MethodInfo m in collectionType.GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				if (m.Name != "Add") continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(itemType)) return m;
			}
			return null;
		}

		private static IColumn FindColumn(XmlElement pe, Report report)
		{
			if (report == null) return null;
			IDataTable table = report.DataSource.Table(pe.GetAttribute("table"));
			if (table == null) return null;
			return table.Columns().Column(pe.GetAttribute("column"));
		}

		/// <summary>
		/// 按类型全名找类型: 本程序集, 报表登记的元件, 已载入的程序集.
		/// </summary>
		private static Type FindType(string fullName, Report report)
		{
			Type type = typeof(XMLFormReport).Assembly.GetType(fullName);
			if (type != null) return type;
			if (report != null)
			{
				for (int i = 0; i < report.ComponentCount; i++)
				{
					if (report.GetComponent(i).FullName == fullName) return report.GetComponent(i);
				}
			}
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = asm.GetType(fullName);
				if (type != null) return type;
			}
			return null;
		}
		#endregion
	}
}
