namespace Base.Nurse.Report
{
	/// <summary>
	/// 脚本关键字的类别: C# 关键字, 或生成的 Parse 类的系统变量(PageCount 等).
	/// </summary>
	internal enum KeyWordType
	{
		CShape,
		SystemVariant
	}

	/// <summary>
	/// 脚本中的一个关键字 (KeyWords 列表的项).
	/// </summary>
	internal class KeyWord
	{
		private string fWord = "";
		private KeyWordType fType = KeyWordType.CShape;

		public KeyWord(string word, KeyWordType type)
		{
			fWord = word;
			fType = type;
		}

		public string Word
		{
			get { return fWord; }
		}

		public KeyWordType Type
		{
			get { return fType; }
		}
	}
}
