using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 患者报告数据基类：各类报告（检验、检查、病历、心电图……）由它派生，按 SubClassOBJ 串成链，
    /// 取数及打印由子类重写。与 com.obsania.jalmeDor.Chain.clsDataBase 同一设计；此处另有按医院取数/打印的重载。
    /// </summary>
    public abstract class clsDataBase : IDisposable
    {
        /// <summary>
        /// 子类取数后填入；MainData 直接返回此数组
        /// </summary>
        protected clsMainData_VO[] _objDataArr = null;
        protected bool _IsShowPrint = true;
        /// <summary>
        /// 设置后 m_mthGetMainData 交由此对象取数
        /// </summary>
        protected clsDataBase subClassOBJ;
        protected Color _bgColor = Color.FromArgb(125, 191, 251);
        protected string strBillName = "";
        protected string strParentNodeName = "";
        protected int _ImageIndex = 0;
        private int _useFlag = 2;
        /// <summary>
        /// 树节点显示的名称（ToString 返回）
        /// </summary>
        public string strClassName = "";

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
            get { return _objDataArr; }
        }

        public clsDataBase SubClassOBJ
        {
            get { return subClassOBJ; }
            set { subClassOBJ = value; }
        }

        public bool IsShowPrint
        {
            get { return _IsShowPrint; }
        }

        public Color BGColor
        {
            get { return _bgColor; }
        }

        public string BillName
        {
            get { return strBillName; }
            set { strBillName = value; }
        }

        public string ParentNodeName
        {
            get { return strParentNodeName; }
        }

        public int ImageIndex
        {
            get { return _ImageIndex; }
        }

        public int UseFlag
        {
            set { _useFlag = value; }
            get { return _useFlag; }
        }

        /// <summary>
        /// 无子对象时返回 0，否则返回子对象的结果
        /// </summary>
        public virtual long m_mthGetMainData(clsParameter_VO objP)
        {
            if (subClassOBJ != null)
            {
                return subClassOBJ.m_mthGetMainData(objP);
            }
            return 0L;
        }

        /// <summary>
        /// 按医院取数：无子对象时返回 0，否则返回子对象的结果
        /// </summary>
        public virtual long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            if (subClassOBJ != null)
            {
                return subClassOBJ.m_mthGetMainData(objP, p_strHjalririaId);
            }
            return 0L;
        }

        /// <summary>
        /// 取打印机中名为 "A4" 的纸张，纵向；没有 A4 时不改页面设置
        /// </summary>
        public virtual void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument document)
        {
            if (document == null)
            {
                return;
            }
            foreach (PaperSize ps in document.PrinterSettings.PaperSizes)
            {
                if (ps.PaperName == "A4")
                {
                    document.DefaultPageSettings.PaperSize = ps;
                    document.DefaultPageSettings.Landscape = false;
                    break;
                }
            }
        }

        public virtual void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            m_mthBeginPrint(objMD, document);
        }

        /// <summary>
        /// p_lstPrintImageID：选中要打印的图像（超声报告）
        /// </summary>
        public virtual void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document, List<string> p_lstPrintImageID)
        {
            m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, document);
        }

        public virtual void m_mthEndPrint()
        {
        }

        public virtual void m_mthPrintPage(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 返回 strClassName（子类不设置时为空）
        /// </summary>
        public override string ToString()
        {
            return strClassName;
        }
    }
}
