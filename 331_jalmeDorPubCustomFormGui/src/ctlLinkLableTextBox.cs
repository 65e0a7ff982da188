/*
 * A text box with a link label laid over it: clicking the link pops up a ctlDataListView next to
 * the control, and the values chosen there are appended to the text. When that list is empty, it
 * is filled lazily from the bound case element through a class loaded from
 * Pub.DictionaryTool.Gui.dll at runtime. The group, type, formula and variable-name properties
 * drive clsAutoCaculate. They gather sibling controls of the same parent into a static list that
 * all instances share. MakeSpecialControlXml and ConfigMe store these settings as XML attributes,
 * and the Draw overloads print the text at the control's position or stacked below earlier output.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using jalmeDor.Base.ValueObject;
using System.Collections.Generic;
using jalmeDor.Base.Control;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.Drawing.Printing;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using Drawing = System.Drawing.Printing;
using Microsoft.CSharp.RuntimeBinder;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class ctlLinkLableTextBox : UserControl, infPublicFuntion
    {
        private System.Windows.Forms.TextBox m_txtValue;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read and written by 允许多选 and serialized as MULTISELECT; m_mthShowItemView copies it onto
        /// the popup list at every showing, so this value overrides whatever MultiSelect last wrote
        /// to the list.
        /// </summary>
        private bool m_blnMultiSelect = true;
        private string m_strDescription = "";
        private clsCaseElementMain m_objElement = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlLinkLableTextBox()
        {
            InitializeComponent();

            // The label text becomes 2000 spaces, so the link, which covers its whole text,
            // reaches across the label at any width its anchors give it.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2000);
            for (int i = 0; i < 2000; i++)
            {
                sb.Append(" ");
            }
            this.linkLabel1.Text = sb.ToString();
           

            if (m_dlvData == null)
            {
                // The popup starts hidden and belongs to no form; m_mthShowItemView adds it to the
                // parent form and replaces this initial location.
                m_dlvData = new ctlDataListView();
                m_dlvData.Location = new System.Drawing.Point(this.Left, this.Bottom);
                m_dlvData.Visible = false;
                m_dlvData.Leave += new EventHandler(m_dlvData_Leave);
                m_dlvData.ValueSelected += new SelectedDataListViewValueHandler(m_dlvData_ValueSelected);
            }
        }

        /// <summary>
        /// Text is the inner text box's text, so 控件计算值, DataValue and the Draw methods all read the
        /// same string.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.m_txtValue.Text;
            }
            set
            {
                this.m_txtValue.Text = value;
            }
        }

        ctlDataListView m_dlvData = null;

        /// <summary>
        /// Each selected value is appended, with a full-width comma when the box already has text:
        /// text "A" with Value {"B","C"} becomes "A，B，C"; empty text becomes "B，C".
        /// </summary>
        void m_dlvData_ValueSelected(object sender, string[] Value)
        {
            if (Value != null)
            {
                for (int i = 0; i < Value.Length; i++)
                {
                    if (!string.IsNullOrEmpty(this.m_txtValue.Text))
                    {
                        this.m_txtValue.AppendText("，");
                    }

                    this.m_txtValue.AppendText(Value[i]);
                }
            }
        }

        void m_dlvData_Leave(object sender, EventArgs e)
        {
            // The popup hides only when it has neither focus nor a pending selection, so moving
            // focus into it keeps it open.
            if (!m_dlvData.Focused && !m_dlvData.IsSelected)
                m_dlvData.Hide();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            if (!m_dlvData.Focused && !m_dlvData.IsSelected)
                m_dlvData.Hide();
        }

        /// <summary>
        /// 初始化可选项列表
        /// </summary>
        /// <param name="p_strItems">字符串数组</param>
        public void m_mthInitDataListView(string[] p_strItems)
        {
            // Fills the popup directly; once it is non-empty, m_mthShowItemView no longer loads
            // values from the case element.
            this.m_dlvData.m_mthInitDataListView(p_strItems);
        }

        private void LinkLableTextBox_SizeChanged(object sender, EventArgs e)
        {
            // Height is forced back to 30 after every resize; setting it raises SizeChanged once
            // more, but the value is then unchanged, so no loop follows. This also overrides
            // HEIGHT from ConfigMe and any height 宽度 keeps.
            this.Height = 30;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_mthShowItemView();
        }
        #region 对外属性
        /// <summary>
        /// 获取或设置列表是否允许多选
        /// </summary>
        [Description("选项列表是否允许多选")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool MultiSelect
        {
            get
            {
                // Goes straight to the popup list, but m_mthShowItemView overwrites it from
                // m_blnMultiSelect each time the list is shown.
                return this.m_dlvData.m_blnMultiSelect;
            }
            set
            {
                m_dlvData.m_blnMultiSelect = value;
            }
        }
        /// <summary>
        /// 在属性改变时发生
        /// </summary>
        public event EventHandler m_evtOnPropertyChange;
        #endregion


        /// <summary>
        /// 显示可选项
        /// </summary>
        protected void m_mthShowItemView()
        {
            // The list is filled only on first use and only if a case element is bound. The
            // dictionary class is created by name through reflection and called through dynamic
            // with the element's m_lngSEQ_ID. With no element, the message box (no options) is
            // shown and the popup stays closed.
            if (m_dlvData.IsEmpty)
            {
                //dataview 为空实例化
                //初始化
                if (m_objElement != null)
                {
                    string[] p_strControlValue = null;
                    Assembly objAssembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Pub.DictionaryTool.Gui.dll");
                    dynamic CreateInstance = objAssembly.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.clsCaseElementDictDomain");
                    CreateInstance.m_lngGetElementValueBySeqID(m_objElement.m_lngSEQ_ID, out p_strControlValue);
                    m_dlvData.m_mthInitDataListView(p_strControlValue);
                }
                else
                {
                    MessageBox.Show("没有可选项");
                    return;
                }
            }

            // The popup is placed in screen coordinates below the control. If it would pass the
            // form's right edge, its right side is aligned with the control's right side, and it
            // is clamped 10 px inside the left edge. Example: X 500, control width 264, list width
            // 300, form right 700; since 800 > 700, X becomes 464. If it would pass the bottom, it
            // moves above the control, no higher than 30 px below the form's top.
            Form frmParent = m_frmParentForm(this);

            frmParent.SuspendLayout();

            // The list is added to the form and not to this control's parent, so it can extend
            // past the control's container.
            if (!frmParent.Controls.Contains(this.m_dlvData))
                frmParent.Controls.Add(this.m_dlvData);

            Point p = this.Parent.PointToScreen(this.Location);
            p.Y += this.Height - 8;
            // A top-level form's Bounds are already in screen coordinates; a form with a parent
            // has its bounds converted through that parent.
            Rectangle rcForm = frmParent.Parent == null ? frmParent.Bounds : frmParent.Parent.RectangleToScreen(frmParent.Bounds);

            if (p.X + this.m_dlvData.Width > rcForm.Right)
            {
                p.X = p.X + this.Width - this.m_dlvData.Width;
                if (p.X < rcForm.Left) p.X = rcForm.Left + 10;
            }
            if (p.Y + this.m_dlvData.Height > rcForm.Bottom)
            {
                p.Y = p.Y - this.m_dlvData.Height - this.Height;
                if (p.Y < rcForm.Top + 30) p.Y = rcForm.Top + 30;
            }
            // Converted back to form client coordinates because the list is a child of the form.
            p = frmParent.PointToClient(p);
            m_dlvData.Location = p;
            frmParent.ResumeLayout();
            m_dlvData.m_blnMultiSelect = this.m_blnMultiSelect;
            m_dlvData.Visible = true;
            m_dlvData.BringToFront();
            m_dlvData.Select();
        }
        /// <summary>
        /// 返回父窗体
        /// </summary>
        /// <param name="p_ctlTarget"></param>
        /// <returns></returns>
        private Form m_frmParentForm(Control p_ctlTarget)
        {
            // An MDI child form is returned directly. A form hosted inside a non-Form container is
            // climbed past through that container, so the result is the form that finally holds
            // everything; otherwise FindForm's result is returned.
            if (p_ctlTarget == null)
            {
                return null;
            }
            Form frmParent = p_ctlTarget.FindForm();
            if (frmParent != null)
            {
                if (frmParent.IsMdiChild)
                {
                    return frmParent;
                }
                if (frmParent.Parent != null && !(frmParent.Parent is Form))
                {
                    return this.m_frmParentForm(frmParent.Parent);
                }
            }
            return frmParent;
        }

        /// <summary>
        /// 属性
        /// </summary>
        #region 镜头 公式
        [Browsable(true), Description("获取或设置控件计算值"), DefaultValue(null)]
        public string 控件计算值
        {
            get
            {
                return this.Text;
            }
            set
            {
                // Storing the value also recalculates the group through fresh.
                this.Text = value;
                fresh();
            }
        }

        /// <summary>
        /// Static, so every instance on every form shares one list; fresh and CanGo each clear and
        /// refill it, and the 控件类型 setter calculates with whatever it currently holds.
        /// </summary>
        static List<Control> m_ctlControlList = new List<Control>();

        /// <summary>
        /// Collects the parent's checked ctlCheckBox and ctlRadioBox controls and every ctlLabel,
        /// ctlLinkLableTextBox and ctlRichTextBox. Matching is by exact runtime type name, so
        /// subclasses are skipped. It then runs AutoCaculate with appear as the flag.
        /// </summary>
        void fresh()
        {
            bool appear = false;
            m_ctlControlList.Clear();

            #region 将当前病历中控件值获取到
            foreach (Control item in Parent.Controls)
            {
                // appear becomes true when a sibling in this control's group has type 结果 (result)
                // while this control does not; this control's own entry can never set it.
                if (clsAutoCaculate.returnGroup(item) == this.分组)
                {
                    if (clsAutoCaculate.returnType(item) == "结果" && this.控件类型 != "结果")
                    {
                        appear = true;
                    }
                }
                if (item.GetType().Name == "ctlCheckBox")
                {
                    if (((ctlCheckBox)item).Checked)
                    {
                        m_ctlControlList.Add(item);
                    }
                } else if (item.GetType().Name == "ctlLabel")
                {
                    m_ctlControlList.Add(item);
                } else if (item.GetType().Name == "ctlLinkLableTextBox")
                {
                    m_ctlControlList.Add(item);
                } else if (item.GetType().Name == "ctlRadioBox")
                {
                    if (((ctlRadioBox)item).Checked)
                    {
                        m_ctlControlList.Add(item);
                    }
                } else if (item.GetType().Name == "ctlRichTextBox")
                {
                    m_ctlControlList.Add(item);
                }
            }
            #endregion

            clsAutoCaculate.AutoCaculate(m_ctlControlList, appear);
        }

        string CalGroup = string.Empty;
        /// <summary>
        /// A non-empty group turns the control into an 答题选项 (answer option). An empty group clears
        /// the formula field directly, bypassing 计算公式, so the type is left as it was. A null value
        /// is stored first and then throws at the Equals call; ConfigMe's try block absorbs this.
        /// </summary>
        [Browsable(true), Description("获取或设置控件分组"), DefaultValue(null)]
        public string 分组
        {
            get
            {
                return this.CalGroup;
            }
            set
            {
                this.CalGroup = value;

                if (!CalGroup.Equals(null) && !CalGroup.Equals(""))
                {
                    this.控件类型 = "答题选项";
                } else if (CalGroup.Equals(null) || CalGroup.Equals(""))
                {
                    this.CalFormulas = "";
                }
            }
        }

        string lastCalType;
        string CalType = string.Empty;
        /// <summary>
        /// Calculation runs only when the new type is 结果: CanGo is recomputed into
        /// clsAutoCaculate.CanGO and AutoCaculate is called with it. Moving from 结果 to another type
        /// sets CanGO to false without calculating; moving between two other types does nothing.
        /// </summary>
        [Browsable(true), Description("获取或设置控件类型"), DefaultValue(null)]
        public string 控件类型
        {
            get
            {
                return this.CalType;
            }
            set
            {
                lastCalType = this.CalType;
                this.CalType = value;

                if (lastCalType != "结果")
                {
                    //上次的状态不是结果，则判断是否可以进行计算
                    if (value == "结果")
                    {
                        clsAutoCaculate.CanGO = CanGo();
                        clsAutoCaculate.AutoCaculate(m_ctlControlList, clsAutoCaculate.CanGO);
                    }
                } else if (lastCalType == "结果" && value == "结果")
                {
                    clsAutoCaculate.CanGO = CanGo();
                    clsAutoCaculate.AutoCaculate(m_ctlControlList, clsAutoCaculate.CanGO);
                } else
                {
                    clsAutoCaculate.CanGO = false;
                }
            }
        }

        /// <summary>
        /// Refills the shared list with the same rules as fresh. It returns true only when the list
        /// holds at least two 答题选项 entries and at least one 结果 entry. Example: option, result,
        /// option gives a count of 2 at the third item, so the result is true; a single option
        /// gives false.
        /// </summary>
        bool CanGo()
        {
            //是否存在答案类型按钮
            bool haveOption = false;
            //是否存在结果类型类型按钮
            bool haveResult = false;
            //是否可以进行计算
            bool CanGo = false;

            m_ctlControlList.Clear();
            #region 将当前病历中控件值获取到,根据是否存在答案类型按钮，和结果类型按钮决定是否计算
            foreach (Control item in Parent.Controls)
            {
                if (item.GetType().Name == "ctlCheckBox")
                {
                    if (((ctlCheckBox)item).Checked)
                    {
                        m_ctlControlList.Add(item);
                    }
                } else if (item.GetType().Name == "ctlLabel")
                {
                    m_ctlControlList.Add(item);
                } else if (item.GetType().Name == "ctlLinkLableTextBox")
                {
                    m_ctlControlList.Add(item);
                } else if (item.GetType().Name == "ctlRadioBox")
                {
                    if (((ctlRadioBox)item).Checked)
                    {
                        m_ctlControlList.Add(item);
                    }
                } else if (item.GetType().Name == "ctlRichTextBox")
                {
                    m_ctlControlList.Add(item);
                }
            }
            int count = 0;
            foreach (Control item in m_ctlControlList)
            {
                if (clsAutoCaculate.returnType(item) == "答题选项")
                    count++;
                if (clsAutoCaculate.returnType(item) == "结果")
                    haveResult = true;
                // count > 1 means a second option has been seen; haveOption then stays true for
                // the rest of the loop.
                if (count > 1)
                    haveOption = true;

                if (haveOption && haveResult)
                {
                    CanGo = true;
                    break;
                }
            }
            #endregion



            return CanGo;
        }

        string CalFormulas = string.Empty;
        /// <summary>
        /// A non-empty formula makes the type 结果, which may trigger calculation through the 控件类型
        /// setter; an empty formula makes it 答题选项. A null value is stored and then throws at
        /// Equals.
        /// </summary>
        [Browsable(true), Description("获取或设置控件计算公式"), DefaultValue(null)]
        public string 计算公式
        {
            get
            {
                return this.CalFormulas;
            }
            set
            {
                this.CalFormulas = value;

                if (!CalFormulas.Equals(null) && !CalFormulas.Equals(""))
                {
                    this.控件类型 = "结果";
                } else if (CalFormulas.Equals(null) || CalFormulas.Equals(""))
                {
                    this.控件类型 = "答题选项";
                }
            }
        }

        string Case;
        [Browsable(true), Description("获取或设置控件变量名"), DefaultValue(null)]
        public string 变量名
        {
            get
            {
                return this.Case;
            }
            set
            {
                // The change event fires before the new value is stored, so a handler reading the
                // property sees the old value; the other setters that raise it follow the same
                // order.
                if (this.m_evtOnPropertyChange != null)
                    this.m_evtOnPropertyChange(this, EventArgs.Empty);

                this.Case = value;
            }
        }
        #endregion

        /// <summary>
        /// 获取或者设置是否允许多选
        /// </summary>
        [Description("显示病历元素控件是否允许多选")]
        [Category("病历元素控件参数")]
        public bool 允许多选
        {
            get
            {
                return this.m_blnMultiSelect;
            }
            set
            {
                this.m_blnMultiSelect = value;
            }
        }

        /// <summary>
        /// 获取或设置字体大小
        /// </summary>
        [Description("显示病历元素控件字体大小")]
        [Category("病历元素控件参数")]
        public float 字体大小
        {
            get
            {
                return this.Font.Size;
            }
            set
            {
                if (this.m_evtOnPropertyChange != null)
                    this.m_evtOnPropertyChange(this, EventArgs.Empty);

                // A new Font replaces the old one, keeping its family and style and changing only
                // the size.
                this.Font = new Font(this.Font.FontFamily, value, this.Font.Style);
            }
        }
        /// <summary>
        /// 获取或设置控件字体
        /// </summary>
        [Description("显示字体名称")]
        [Category("病历元素控件参数")]
        public string 字体名称
        {
            get
            {
                return this.Font.Name;
            }
            set
            {
                if (this.m_evtOnPropertyChange != null)
                    this.m_evtOnPropertyChange(this, EventArgs.Empty);

                this.Font = new Font(value, this.Font.Size, this.Font.Style);
            }
        }
        /// <summary>
        /// 获取或设置控件字体样式
        /// 如果需要多种属性，请使用按位OR(|) 运算符。
        /// 例如，如果指定FontStyle.Bold 和FontStyle.Italic，
        /// 那么文本将是粗体和倾斜。默认值是Regular。
        /// </summary>
        [Description("显示字体样式")]
        [Category("病历元素控件参数")]
        public FontStyle 字体样式
        {
            get
            {
                return this.Font.Style;
            }
            set
            {
                if (this.m_evtOnPropertyChange != null)
                    this.m_evtOnPropertyChange(this, EventArgs.Empty);

                this.Font = new Font(this.Font.FontFamily, this.Font.Size, value);
            }
        }
        /// <summary>
        /// 获取或设置病历元素控件宽度
        /// </summary>
        [Description("病历元素控件宽度")]
        [Category("病历元素控件参数")]
        public int 宽度
        {
            get
            {
                return this.Size.Width;
            }
            set
            {
                if (this.m_evtOnPropertyChange != null)
                    this.m_evtOnPropertyChange(this, EventArgs.Empty);

                // Only the width lasts, because SizeChanged resets the height to 30.
                this.Size = new Size(value, this.Height);
            }
        }
        /// <summary>
        /// 获取或设置模板/常用值名称
        /// </summary>
        [Description("模板/常用值名称，如果为空，则不能生成模板或常用值。")]
        [Category("病历元素控件参数")]
        public string 名称
        {
            get
            {
                return this.m_strDescription;
            }
            set
            {
                if (this.m_evtOnPropertyChange != null)
                    this.m_evtOnPropertyChange(this, EventArgs.Empty);

                // 名称 is saved as DESCRIPTION and returned by GetName.
                this.m_strDescription = value;
            }
        }
        /// <summary>
        /// 获取或设置光标索引
        /// </summary>
        [Category("病历元素控件参数")]
        public int 光标索引
        {
            get
            {
                return this.TabIndex;
            }
            set
            {
                if (this.m_evtOnPropertyChange != null)
                    this.m_evtOnPropertyChange(this, EventArgs.Empty);

                this.TabIndex = value;
            }
        }
        /// <summary>
        /// 获取或者设置病历元素变量
        /// </summary>
        [Category("病历元素控件参数")]
        [Editor(typeof(clsCaseElementEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public clsCaseElementMain 病历元素
        {
            get
            {
                return this.m_objElement;
            }
            set
            {
                // Only its m_lngSEQ_ID is used here, for the lazy option load, and its name and id
                // are saved as CASEELEMENTNAME and CASEELEMENTID.
                this.m_objElement = value;
            }
        }

        #region 实现文本及图像的打印
        /// <summary>
        /// 打印或生成文本
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_blnNeedTurnPage"></param>
        /// <param name="GridName"></param>
        public void Draw(System.Drawing.Printing.PrintPageEventArgs e,
            ref bool p_blnNeedTurnPage, ref string GridName)
        {
        }

        /// <summary>
        /// 绘制控件中的文本
        /// </summary>
        /// <param name="p_e"></param>
        /// <param name="p_blnNeedTurnPage"></param>
        public void Draw(System.Drawing.Printing.PrintPageEventArgs e,
            ref bool p_blnNeedTurnPage)
        {
            //打印文件
            SizeF stringSize = new SizeF();
            // The text is measured wrapped to the control's width and drawn in black at the
            // control's own Left and Top.
            stringSize = e.Graphics.MeasureString(this.Text, this.Font, this.Width);
            RectangleF drawRect = new RectangleF(this.Left, this.Top, stringSize.Width, stringSize.Height);

            e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, drawRect);
        }

        /// <summary>
        /// 绘制控件中的文本
        /// </summary>
        /// <param name="p_e"></param>
        /// <param name="p_blnNeedTurnPage"></param>
        public void Draw(System.Drawing.Printing.PrintPageEventArgs e,
            ref bool p_blnNeedTurnPage, float lasttop, out float thistop, Control ctl)
        {
            // Same drawing, but placed at the running vertical position lasttop.
            SizeF stringSize = new SizeF();
            stringSize = e.Graphics.MeasureString(this.Text, this.Font, this.Width);
            RectangleF drawRect = new RectangleF(this.Left, lasttop, stringSize.Width, stringSize.Height);

            e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, drawRect);

            // The next position adds this text's height and the on-screen gap to ctl plus the text
            // height again. Example: lasttop 100, height 20, ctl.Top 250, this.Top 200 gives 100 +
            // 20 + (50 + 20) = 190.
            thistop = lasttop + stringSize.Height + (ctl.Top - this.Top + stringSize.Height);
        }
        #endregion

        #region 生成模板

        #region 保存时创建Xml
        /// <summary>
        /// 保存元素设置
        /// </summary>
        /// <param name="p_objWriter"></param>
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            // Attributes go onto whatever element the writer currently has open. A control with no
            // case element writes empty CASEELEMENTNAME and CASEELEMENTID values.
            p_objWriter.WriteAttributeString("DESCRIPTION", this.m_strDescription);
            p_objWriter.WriteAttributeString("CASEELEMENTNAME",
                this.m_objElement == null ? string.Empty : this.m_objElement.m_strELEMENTNAME_VCHR);
            p_objWriter.WriteAttributeString("CASEELEMENTID",
                this.m_objElement == null ? string.Empty : this.m_objElement.m_lngSEQ_ID.ToString());
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
            p_objWriter.WriteAttributeString("MULTISELECT", m_blnMultiSelect.ToString());

            // Each calculation attribute is written in its own try; one whose value is null, for
            // example 变量名 never set, throws at ToString and is simply left out.
            try
            {
                p_objWriter.WriteAttributeString("控件计算值", this.控件计算值.ToString());
            } catch
            {
            }
            try
            {
                p_objWriter.WriteAttributeString("分组", this.分组.ToString());
            } catch
            {
            }
            try
            {
                p_objWriter.WriteAttributeString("控件类型", this.控件类型.ToString());
            } catch
            {
            }
            try
            {
                p_objWriter.WriteAttributeString("计算公式", this.计算公式.ToString());
            } catch
            {
            }
            try
            {
                p_objWriter.WriteAttributeString("变量名", this.变量名.ToString());
            } catch
            {
            }
        }
        #endregion

        #region 打开时创建Xml
        /// <summary>
        /// 按照模板打开
        /// </summary>
        /// <param name="p_objReader"></param>
        public void ConfigMe(XmlTextReader p_objReader)
        {

            // NAME and DESCRIPTION must be present, since ToString on a missing attribute throws.
            // The numeric attributes fall back to 0 when missing, because Convert treats null as
            // 0.
            this.Name = p_objReader.GetAttribute("NAME").ToString();
            this.Top = Convert.ToInt32(p_objReader.GetAttribute("TOP"));
            this.Left = Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
            this.Width = Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
            this.Height = Convert.ToInt32(p_objReader.GetAttribute("HEIGHT"));

            // 控件计算值 calls fresh, which throws at Parent.Controls if the control has no parent yet;
            // the catch keeps the text already loaded.
            try
            {
                this.控件计算值 = p_objReader.GetAttribute("控件计算值");
            } catch
            {
            }
            try
            {
                this.分组 = p_objReader.GetAttribute("分组");
            } catch
            {
            }
            // The order matters: 计算公式 is applied after 控件类型 and sets the type again from the
            // formula, so the stored 控件类型 lasts only until that setter runs.
            try
            {
                this.控件类型 = p_objReader.GetAttribute("控件类型");
            } catch
            {
            }
            try
            {
                this.计算公式 = p_objReader.GetAttribute("计算公式");
            } catch
            {
            }
            try
            {
                this.变量名 = p_objReader.GetAttribute("变量名");
            } catch
            {
            }

            //字体设置
            if (!string.IsNullOrEmpty(p_objReader.GetAttribute("FONTNAME")) &&
                !string.IsNullOrEmpty(p_objReader.GetAttribute("FONTSTYLE")))
            {
                base.Font = new Font(p_objReader.GetAttribute("FONTNAME"),
                    Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE")),
                    (FontStyle)Enum.Parse(typeof(FontStyle), p_objReader.GetAttribute("FONTSTYLE"), false));
            }
            else
            {
                this.Font = new Font(this.Font.FontFamily,
                    Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE")));
            }

            //名称
            this.名称 = p_objReader.GetAttribute("DESCRIPTION").ToString();
            this.AccessibleDescription = p_objReader.GetAttribute("DESCRIPTION").ToString();
            this.TabIndex = Convert.ToInt32(p_objReader.GetAttribute("TABINDEX"));
            // A case element is rebuilt only when its name was saved; a missing CASEELEMENTID then
            // gives a sequence id of 0.
            if (!string.IsNullOrEmpty(p_objReader.GetAttribute("CASEELEMENTNAME")))
            {
                this.m_objElement = new clsCaseElementMain();
                this.m_objElement.m_strELEMENTNAME_VCHR =
                    p_objReader.GetAttribute("CASEELEMENTNAME");
                this.m_objElement.m_lngSEQ_ID =
                    Convert.ToInt64(p_objReader.GetAttribute("CASEELEMENTID"));
            }
            // The value round-trips through bool.ToString ("True"/"False"); a missing attribute
            // becomes false.
            this.m_blnMultiSelect = Convert.ToBoolean(p_objReader.GetAttribute("MULTISELECT"));
        }
        #endregion

        /// <summary>
        /// 根据此控件的名称返回一个清楚名称
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            // Returns the description entered as 名称, the same value written as DESCRIPTION.
            return this.名称;
        }
        #endregion

        /// <summary>
        /// 获取或者设置该控件的数据值
        /// </summary>
        public string DataValue
        {
            get
            {
                // The same text as the Text override, with no recalculation on set.
                return this.m_txtValue.Text;
            }
            set
            {
                this.m_txtValue.Text = value;
            }
        }

        /// <summary>
        /// Only stored and returned here; the control's own drawing and XML code never read it.
        /// </summary>
        private bool boolIsValid = true;
        /// <summary>
        /// 获取或者设置该控件是否有效；true 为有效，将参与文本的生成；否则为 false
        /// </summary>
        [Description("获取或者设置该控件是否有效；true 为有效，将参与文本的生成；否则为 false")]
        [Category("设置该控件是否有效")]
        public bool 有效
        {
            get
            {
                return this.boolIsValid;
            }
            set
            {
                this.boolIsValid = value;
            }
        }

        /// <summary>
        /// Plain storage for DefaultTop; nothing in this control reads it.
        /// </summary>
        int defaultTop;
        /// <summary>
        /// 获取或设置 文本控件在界面上的显示高度
        /// </summary>
        public int DefaultTop
        {
            get
            {
                return defaultTop;
            }
            set
            {
                defaultTop = value;
            }
        }

        /// <summary>
        /// Plain storage for DefaultHeight; nothing in this control reads it.
        /// </summary>
        int defaultHeight;
        /// <summary>
        /// 获取或设置 文本控件实际打印时占的高度
        /// </summary>
        public int DefaultHeight
        {
            get
            {
                return defaultHeight;
            }
            set
            {
                defaultHeight = value;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null here because the designer code never creates it, so only
            // base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.m_txtValue = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // m_txtValue
            // 
            this.m_txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtValue.Font = new System.Drawing.Font("SimSun", 10.5F);
            this.m_txtValue.Location = new System.Drawing.Point(0, 0);
            this.m_txtValue.Name = "m_txtValue";
            this.m_txtValue.Size = new System.Drawing.Size(264, 16);
            this.m_txtValue.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.Location = new System.Drawing.Point(-5, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(284, 27);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "                                                                  ";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ctlLinkLableTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtValue);
            this.Controls.Add(this.linkLabel1);
            this.Font = new System.Drawing.Font("SimSun", 10.5F);
            this.Name = "ctlLinkLableTextBox";
            this.Size = new System.Drawing.Size(264, 26);
            this.SizeChanged += new System.EventHandler(this.LinkLableTextBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
