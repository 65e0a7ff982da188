/*
 * Abstract base for data and print sources. It holds a main data array and display settings: a
 * print flag, background colour, bill name, parent node name and image index. Subclasses set these
 * through protected fields, and outsiders read them through getter-only properties.
 * m_mthGetMainData hands the request down to SubClassOBJ when one is set, and otherwise returns 0.
 * m_mthBeginPrint picks the printer's A4 paper in portrait, while m_mthEndPrint and m_mthPrintPage
 * are empty hooks for subclasses. ToString returns strClassName, so anything that shows the object
 * displays that text.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using com.obsania.jalmeDor.ValueObject;
using jalmeDor.Base.ValueObject;

namespace com.obsania.jalmeDor.Chain
{
	/// <summary>
	/// clsDataBase 的摘要说明。
	/// </summary>
	public abstract class clsDataBase:IDisposable
	{
		protected clsMainData_VO[] _objDataArr=null;
		protected bool _IsShowPrint=true;
		protected clsDataBase subClassOBJ;
		protected Color _bgColor=Color.FromArgb(125,191,251);
		protected string strBillName="";
		protected string strParentNodeName="";
		protected int _ImageIndex=0;

		private int _useFlag=2;
        protected string strClassName = "";

        public clsDataBase()
        {
        }


        #region Dispose
        public virtual void Dispose()
        {
            GC.ReRegisterForFinalize(this);
        }
        #endregion

		public clsMainData_VO[] MainData
		{
			get
			{
				return _objDataArr;
			}
		}

		public clsDataBase SubClassOBJ
		{
			get
			{
				return subClassOBJ;
			}
			set
			{
				subClassOBJ = value;
			}
		}

		public bool IsShowPrint
		{
			get
			{
				return _IsShowPrint;
			}
		}

		public System.Drawing.Color BGColor
		{
			get
			{
				return _bgColor;
			}
		}

		public string BillName
		{
			get
			{
				return strBillName;
			}
		}

		public string ParentNodeName
		{
			get
			{
				return strParentNodeName;
			}
		}

		public int ImageIndex
		{
			get
			{
				return _ImageIndex;
			}
		}

		public int UseFlag
		{
			set
			{
				_useFlag = value;
			}
			get
			{
				return _useFlag;
			}
		}

		public virtual long m_mthGetMainData(clsParameter_VO objP)
		{
			if(subClassOBJ!=null)
			{
				// Each link passes the call to its own SubClassOBJ, so the chain ends at the first
				// object whose SubClassOBJ is null. That object returns 0 unless it overrides this
				// method.
				return subClassOBJ.m_mthGetMainData(objP);
			}
			else
			{
				return 0L;
			}
		}

		public virtual void m_mthBeginPrint(clsMainData_VO objMD,PrintDocument document)
		{
			foreach(PaperSize ps in document.PrinterSettings.PaperSizes)
			{
				// Matches on the exact name "A4". If the printer lists no such size, the page
				// settings stay unchanged.
				if(ps.PaperName=="A4")
				{
					document.DefaultPageSettings.PaperSize = ps;
					document.DefaultPageSettings.Landscape = false;
					break;
				}
			}	
		}

		public virtual void m_mthEndPrint()
		{
		}

		public virtual void m_mthPrintPage(PrintPageEventArgs e)
		{
		}
        public override string ToString()
        {
            return strClassName;
        }
    }
}
