using System;
using System.Reflection;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 社区系统公用控制类: 按dll名和类名反射创建对象、调用方法(模块之间不直接引用, 如主窗体 frmCommunitySystem_Main 的 m_mthShowIWorkItem),
    /// 数据转换、年龄计算、回车跳转控件等
    /// </summary>
    public partial class clsCtl_Public
    {
        #region 反射
        /// <summary>
        /// 取程序目录下的dll完整路径
        /// </summary>
        private static string m_strGetDllPath(string p_strDllName)
        {
            return System.IO.Path.Combine(Application.StartupPath, p_strDllName);
        }

        /// <summary>
        /// 按dll名和类名取类型; 找不到时返回null
        /// </summary>
        private static Type m_typGetType(string p_strDllName, string p_strClassName)
        {
            if (string.IsNullOrEmpty(p_strDllName) || string.IsNullOrEmpty(p_strClassName))
            {
                return null;
            }
            Assembly objAssembly = Assembly.LoadFrom(m_strGetDllPath(p_strDllName));
            return objAssembly.GetType(p_strClassName, false, true);
        }

        /// <summary>
        /// 按dll名和类名创建对象
        /// </summary>
        /// <param name="p_strDllName">dll名(程序目录下)</param>
        /// <param name="p_strClassName">类的完整名称</param>
        /// <param name="p_objParams">构造参数, null 时用无参构造</param>
        /// <returns>创建的对象, 失败时为null</returns>
        public object m_objGetObjectByDllAndName(string p_strDllName, string p_strClassName, object[] p_objParams)
        {
            try
            {
                Type objType = m_typGetType(p_strDllName, p_strClassName);
                if (objType == null)
                {
                    return null;
                }
                if (p_objParams == null)
                {
                    return Activator.CreateInstance(objType);
                }
                return Activator.CreateInstance(objType, p_objParams);
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogDetailError(objEx, false);
                return null;
            }
        }

        /// <summary>
        /// 调用dll中类的方法: 静态方法直接调用, 实例方法先用无参构造创建对象
        /// </summary>
        /// <param name="p_strDllName">dll名(程序目录下)</param>
        /// <param name="p_strClassName">类的完整名称</param>
        /// <param name="p_strMethodName">方法名</param>
        /// <param name="p_objParams">方法参数</param>
        /// <returns>方法的返回值, 失败时为null</returns>
        public object m_mthInvokeMethodWithReflection(string p_strDllName, string p_strClassName, string p_strMethodName, params object[] p_objParams)
        {
            try
            {
                Type objType = m_typGetType(p_strDllName, p_strClassName);
                if (objType == null)
                {
                    return null;
                }
                int intCount = p_objParams == null ? 0 : p_objParams.Length;
                MethodInfo objMethod = null;
                foreach (MethodInfo objItem in objType.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
                {
                    if (objItem.Name == p_strMethodName && objItem.GetParameters().Length == intCount)
                    {
                        objMethod = objItem;
                        break;
                    }
                }
                if (objMethod == null)
                {
                    return null;
                }
                object objTarget = objMethod.IsStatic ? null : Activator.CreateInstance(objType);
                return objMethod.Invoke(objTarget, p_objParams);
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogDetailError(objEx, false);
                return null;
            }
        }

        /// <summary>
        /// 给对象的属性(或字段)赋值, 名称与值按下标对应
        /// </summary>
        /// <param name="p_objTarget">对象</param>
        /// <param name="p_strPropertyNames">属性名</param>
        /// <param name="p_objPropertyValues">属性值</param>
        public void m_mthCreateObjectWithReflection(object p_objTarget, string[] p_strPropertyNames, object[] p_objPropertyValues)
        {
            if (p_objTarget == null || p_strPropertyNames == null || p_objPropertyValues == null
                || p_strPropertyNames.Length != p_objPropertyValues.Length)
            {
                return;
            }
            Type objType = p_objTarget.GetType();
            for (int i = 0; i < p_strPropertyNames.Length; i++)
            {
                PropertyInfo objProperty = objType.GetProperty(p_strPropertyNames[i]);
                if (objProperty != null && objProperty.CanWrite)
                {
                    objProperty.SetValue(p_objTarget, p_objPropertyValues[i], null);
                    continue;
                }
                FieldInfo objField = objType.GetField(p_strPropertyNames[i]);
                if (objField != null)
                {
                    objField.SetValue(p_objTarget, p_objPropertyValues[i]);
                }
            }
        }
        #endregion

        #region 转换
        /// <summary>
        /// 转换为整数; 空值或不能转换时保留原值
        /// </summary>
        public static void m_mthConvert(object p_objValue, ref int p_intResult)
        {
            int intValue;
            if (p_objValue != null && p_objValue != DBNull.Value && int.TryParse(p_objValue.ToString().Trim(), out intValue))
            {
                p_intResult = intValue;
            }
        }

        /// <summary>
        /// 转换为日期; 空值或不能转换时保留原值
        /// </summary>
        public static void m_mthConvert(object p_objValue, ref DateTime p_dtmResult)
        {
            if (p_objValue == null || p_objValue == DBNull.Value)
            {
                return;
            }
            if (p_objValue is DateTime)
            {
                p_dtmResult = (DateTime)p_objValue;
                return;
            }
            DateTime dtmValue;
            if (DateTime.TryParse(p_objValue.ToString().Trim(), out dtmValue))
            {
                p_dtmResult = dtmValue;
            }
        }

        /// <summary>
        /// 由出生日期计算年龄, 格式为"X岁Y个月"(按365天一年、30天一月), 不足1个月为空
        /// </summary>
        public static string m_strBirthDay2Age(DateTime p_dtmBirthday)
        {
            return jalmeDor.Ehr.Base.Gui.clsCommon.m_strBirthDay2Age(p_dtmBirthday);
        }
        #endregion

        #region 键盘
        /// <summary>
        /// 按下指定键时发送Tab, 使焦点移到下一个控件(txtListView等自己处理回车的控件除外)
        /// </summary>
        /// <param name="p_objActiveControl">当前焦点控件</param>
        /// <param name="p_objKeyData">键值</param>
        /// <param name="p_objKeys">当作Tab的键</param>
        public static void m_mthProcessCmdKey(Control p_objActiveControl, Keys p_objKeyData, Keys[] p_objKeys)
        {
            if (p_objKeys == null)
            {
                return;
            }
            jalmeDor.Ehr.Base.Gui.clsCommon.m_mthProcessCmdKey(p_objActiveControl, p_objKeyData, p_objKeys);
        }

        /// <summary>
        /// 按下指定键时发送Tab
        /// </summary>
        public static void m_mthProcessCmdKey(Control p_objActiveControl, Keys p_objKeyData, Keys p_objKey)
        {
            m_mthProcessCmdKey(p_objActiveControl, p_objKeyData, new Keys[] { p_objKey });
        }

        private Control[] m_ctlJumpControls;
        private bool m_blnIsCircle;
        private Keys m_keyJump = Keys.Return;

        /// <summary>
        /// 按键跳转控件: 在一组控件中按下指定键时焦点移到下一个
        /// </summary>
        /// <param name="p_frmParent">控件所在窗体</param>
        /// <param name="p_ctlControls">控件(按跳转顺序)</param>
        /// <param name="p_keyDown">跳转键, 一般为回车</param>
        /// <param name="p_blnIsCircle">最后一个控件是否跳回第一个</param>
        public void m_mthJumpControl(Form p_frmParent, Control[] p_ctlControls, Keys p_keyDown, bool p_blnIsCircle)
        {
            if (p_frmParent == null || p_ctlControls == null)
            {
                return;
            }
            m_ctlJumpControls = p_ctlControls;
            m_blnIsCircle = p_blnIsCircle;
            m_keyJump = p_keyDown;
            foreach (Control ctl in p_ctlControls)
            {
                if (ctl != null)
                {
                    ctl.KeyDown += new KeyEventHandler(m_mthJumpControl_KeyDown);
                }
            }
        }

        private void m_mthJumpControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_ctlJumpControls == null || e.KeyCode != m_keyJump)
            {
                return;
            }
            int intIndex = Array.IndexOf(m_ctlJumpControls, sender as Control);
            if (intIndex < 0)
            {
                return;
            }
            if (intIndex == m_ctlJumpControls.Length - 1)
            {
                if (m_blnIsCircle)
                {
                    m_ctlJumpControls[0].Focus();
                }
            }
            else
            {
                m_ctlJumpControls[intIndex + 1].Focus();
            }
        }
        #endregion

        #region 行号
        /// <summary>
        /// 在DataGridView的行头显示行号(从1起)
        /// </summary>
        public void m_mthDataGridViewRowPostPaint(DataGridView p_dgvData)
        {
            if (p_dgvData == null)
            {
                return;
            }
            p_dgvData.RowPostPaint += new DataGridViewRowPostPaintEventHandler(m_mthDataGridView_RowPostPaint);
        }

        private static void m_mthDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView objDgv = sender as DataGridView;
            if (objDgv == null)
            {
                return;
            }
            System.Drawing.Rectangle objRect = new System.Drawing.Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y,
                objDgv.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), objDgv.RowHeadersDefaultCellStyle.Font, objRect,
                objDgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
        #endregion
    }
}
