/*
 * Serializable module record that implements iTreeStruct through ID, ParentID, OrderNo and IsRoot,
 * which read m_strModuleID, m_strParentID and m_intOrderNum. Flags are stored as int fields and
 * exposed as bool properties. The lowercase isForm and isModuleTrust are read-only views of the
 * same fields that IsForm and IsModuleTrust can write, so a change through either name shows in
 * both. Equality and hashing both use m_strModuleID alone, so instances with the same ID match in
 * hashed collections whatever their name or parent.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 模块(功能)实体类
    /// </summary>
    [Serializable()]
    public class clsModule : iTreeStruct
    {
        /// <summary>
        /// 是否动态创建页面 0否1是
        /// </summary>
        public int m_intIsDynamic;

        /// <summary>
        /// 动态创建类型标识
        /// </summary>
        public int m_intOprType;

        /// <summary>
        /// 是否动态创建页面
        /// </summary>
        public bool IsDynamic
        {
            get
            {
                // Only exactly 1 counts as dynamic; 0, 2 or any other value reads as false.
                return m_intIsDynamic == 1;
            }
        }

        /// <summary>
        /// 实现ID属性
        /// </summary>
        public string ID
        {
            get
            {
                return m_strModuleID;
            }
        }

        /// <summary>
        /// 实现ParentID属性
        /// </summary>
        public string ParentID
        {
            get
            {
                return m_strParentID;
            }
        }

        /// <summary>
        /// 实现OrderNo属性
        /// </summary>
        public int OrderNo
        {
            get
            {
                return m_intOrderNum;
            }

        }

        /// <summary>
        /// 实现IsRoot属性
        /// </summary>
        public bool IsRoot
        {
            get
            {
                // Root only when the parent ID is exactly empty; a null or whitespace parent such
                // as " " gives false, so root modules need m_strParentID stored as "", as its
                // initializer sets it.
                return this.m_strParentID == "";
            }
        }

        /// <summary>
        /// 是否是界面
        /// 展现模块
        /// </summary>
        public bool isForm
        {
            get
            {
                // Only the value 1 gives true; 0, 2 or any other value reads as not a form.
                if (this.m_intIsFrame == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否可信赖
        /// 具有较高级别
        /// </summary>
        public bool isModuleTrust
        {
            get
            {
                // Only the value 1 gives true, the same test IsModuleTrust uses on this field.
                if (this.m_intIsModuleTrust == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Dll名称
        /// </summary>
        public string Dll
        {
            get
            {
                return this.m_strDllName;
            }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool isVisible
        {
            get
            {
                // The test is inverted compared with the other flags: only 0 hides the module, so
                // the default 1, or any other nonzero value such as 2, reads as visible.
                if (this.ISVISUAL_INT == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 输出模块名称
        /// </summary>
        public override string ToString()
        {
            // Trim is called directly on m_strModuleName, so the name must be non-null here; it
            // starts as "".
            return this.m_strModuleName.Trim();
        }

        /// <summary>
        /// 判断相同
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The as cast yields null for any other type, so comparing with a different class
            // returns false instead of throwing.
            clsModule objModule = obj as clsModule;
            if (objModule == null)
            {
                return false;
            }
            // Only the ID is compared: two modules sharing m_strModuleID are equal even if names,
            // parents or flags differ.
            return objModule.m_strModuleID == this.m_strModuleID;
        }

        public override int GetHashCode()
        {
            int intModuleID;
            // Numeric IDs hash to their own value, e.g. "105" gives 105; other IDs fall back to
            // the string hash. Equal modules have identical ID strings and so take the same path,
            // which keeps hashing consistent with Equals.
            if (int.TryParse(this.m_strModuleID, out intModuleID))
            {
                return intModuleID;
            }
            // int.TryParse returns false for null, so a null ID reaches this line and hashes to 0.
            return this.m_strModuleID == null ? 0 : this.m_strModuleID.GetHashCode();
        }
        /// <summary>
        /// 模块ID
        /// </summary>
        public string m_strModuleID = "";

        /// <summary>
        /// 模块名称
        /// </summary>
        public string m_strModuleName = "";

        /// <summary>
        /// 父结点(所属模块)
        /// </summary>
        public string m_strParentID = "";
        /// <summary>
        /// 是否可见
        /// </summary>
        public int ISVISUAL_INT = 1;

        /// <summary>
        /// 排序
        /// </summary>
        public int m_intOrderNum;

        #region 增加属性===================
        /// <summary>
        /// 图片下标
        /// </summary>
        public string m_strImgIndex = string.Empty;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;
        #endregion

        #region 属性增加
        /// <summary>
        /// 功能入口属性增加
        /// </summary>
        public int m_intIsShowShortCut;
        /// <summary>
        /// 功能入口属性增加
        /// </summary>
        public int m_intIsFrame;
        /// <summary>
        /// 功能入口属性增加
        /// </summary>
        public int m_intIsModuleTrust;

        /// <summary>
        /// DLL名称,
        /// </summary>
        public string m_strDllName = "";
        /// <summary>
        /// 类名,
        /// </summary>
        public string m_strClassName = "";
        /// <summary>
        /// 操作名.
        /// </summary>
        public string m_strOprName = "";

        /// <summary>
        /// 是否显示快捷方式图标（用户自定义增加）
        /// 取值范围为1或0
        /// </summary>
        public bool IsShowShortCut
        {
            get
            {

                // Only 1 reads as true, matching the documented 1-or-0 range.
                return this.m_intIsShowShortCut == 1;
            }
            set
            {
                
                // The setter writes only 1 or 0, so values stored through this property stay in
                // range; direct writes to m_intIsShowShortCut can bypass that.
                if (value == true)
                {
                    this.m_intIsShowShortCut = 1;
                }
                else
                {
                    this.m_intIsShowShortCut = 0;
                }

            }
        }

        /// <summary>
        /// 是否是界面
        /// 展现模块
        /// </summary>
        public bool IsForm
        {
            get
            {
                return this.m_intIsFrame == 1;
            }
            set
            {
                // Writing here also changes isForm, since both read m_intIsFrame; only 1 or 0 is
                // stored.
                if (value == true)
                {
                    this.m_intIsFrame = 1;
                }
                else
                {
                    this.m_intIsFrame = 0;
                }
            }
        }
        /// <summary>
        /// 是否可信赖
        /// 具有较高级别
        /// </summary>
        public bool IsModuleTrust
        {
            get
            {
                return this.m_intIsModuleTrust == 1;
            }
            set
            {
                // Writing here also changes isModuleTrust, since both read m_intIsModuleTrust;
                // only 1 or 0 is stored.
                if (value == true) 
                {
                    this.m_intIsModuleTrust =1;
                }
                else
                {
                    this.m_intIsModuleTrust = 0;
                }
            }
        }
        #endregion
    }
}
