/*
 * Wraps one clsCasePermissionVO so WPF bindings can edit the read, write, delete, add and privacy
 * flags for a case document or block, along with its identifying fields. When no VO is attached,
 * every getter returns a default (0, empty string or DateTime.MinValue) and every setter does
 * nothing. The flag setters keep the flags consistent by setting dependent flags through their own
 * properties. One change can therefore cascade, and each flag touched calls OnPropertyChanged for
 * itself and for m_blnCheckAll. clsBoolToIntConverter maps those 0/1 ints to and from check-box
 * booleans.
 */
using System;
using System.Windows.Data;
using Emr.EditorToolValueObject;
using EmrControl;

namespace Emr.Editor
{
    /// <summary>
    /// 
    /// 对应病例区块或文档的权限
    /// </summary>
    internal class clsCasePermissionModule : clsModuelBase
    {
        /// <summary>
        /// Backing VO that every property reads from and writes to. It may be null, in which case
        /// the module behaves as an all-zero, empty record.
        /// </summary>
        private clsCasePermissionVO m_objCasePermissionVO;

        /// <summary>
        /// Stores the given VO as is, null included, and raises no notification.
        /// </summary>
        public clsCasePermissionModule(clsCasePermissionVO p_objCasePermissionVO)
        {
            m_objCasePermissionVO = p_objCasePermissionVO;
        }

        public clsCasePermissionVO objCasePermissionVO
        {
            get
            {
                return m_objCasePermissionVO;
            }
            set
            {
                // This is a reference comparison, so assigning the same instance raises nothing. A
                // different VO changes every derived flag at once, so the five flag names and the
                // tri-state are announced. The string, date, node-type and block-id properties are
                // not announced here.
                if (m_objCasePermissionVO != value)
                {
                    m_objCasePermissionVO = value;

                    OnPropertyChanged("objCasePermissionVO");
                    OnPropertyChanged("m_intIsWriteable");
                    OnPropertyChanged("m_intIsReadable");
                    OnPropertyChanged("m_intIsDeleteable");
                    OnPropertyChanged("m_intPrivacy");
                    OnPropertyChanged("m_intIsAddable");
                    OnPropertyChanged("m_blnCheckAll");
                }
            }
        }

        #region 是否可写 readAndWrite
        /// <summary>
        /// 是否可写
        /// </summary>
        public int m_intIsWriteable
        {
            get
            {
                return (m_objCasePermissionVO == null) ? 0 : m_objCasePermissionVO.m_intIsWriteable;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    // The VO field is written before cascading, unlike the add setter, which
                    // cascades first.
                    m_objCasePermissionVO.m_intIsWriteable = value;

                    // Writing implies reading, so 1 forces read to 1. Any other value clears add,
                    // because add needs write (see m_intIsAddable). Only the exact value 1 counts
                    // as granted.
                    if (value == 1)
                    {
                        //只有可读才可以写
                        m_intIsReadable = 1;
                    }
                    else
                    {
                        m_intIsAddable = 0;
                    }

                    OnPropertyChanged("m_intIsWriteable");
                    OnPropertyChanged("m_blnCheckAll");
                }
            }
        }

        #endregion

        #region 是否可读
        /// <summary>
        /// 设置是否可读
        /// </summary>
        public int m_intIsReadable
        {
            get
            {
                return (m_objCasePermissionVO == null) ? 0 : m_objCasePermissionVO.m_intIsReadable;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_intIsReadable = value;
                    // Losing read revokes every other right. Write, delete, privacy and add go to
                    // 0, each through its own setter, so write=0 clears add once more and each
                    // flag raises its own notifications. Values other than 0 are stored with no
                    // cascade.
                    if (value == 0)
                    {
                        m_intIsWriteable = 0;
                        m_intIsDeleteable = 0;
                        m_intPrivacy = 0;
                        m_intIsAddable = 0;
                    }
                    OnPropertyChanged("m_intIsReadable");
                    OnPropertyChanged("m_blnCheckAll");
                }
            }
        }
        #endregion

        #region 设置是否可删除
        /// <summary>
        /// 设置是否可删除
        /// </summary>
        public int m_intIsDeleteable
        {
            get
            {
                return (m_objCasePermissionVO == null) ? 0 : m_objCasePermissionVO.m_intIsDeleteable;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_intIsDeleteable = value;
                    // Delete needs read, so 1 forces read to 1. Any other value leaves the
                    // remaining flags untouched.
                    if (value == 1)
                    {
                        m_intIsReadable = 1;
                    }
                    OnPropertyChanged("m_intIsDeleteable");
                    OnPropertyChanged("m_blnCheckAll");
                }
            }
        }
        #endregion

        #region 序列号
        /// <summary>
        /// 表明权限序列号
        /// </summary>
        public string m_strSeq
        {
            get
            {
                return (m_objCasePermissionVO == null) ? "" : m_objCasePermissionVO.m_strSeq;
            }
            set
            {
                // This setter and the other identifying-field setters down to m_strModifyUserId
                // write through to the VO without calling OnPropertyChanged.
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_strSeq = value;
                }
            }
        }
        #endregion

        #region 病历主索引号
        /// <summary>
        /// 病历主索引号
        /// </summary>
        public string m_strCaseId
        {
            get
            {
                return (m_objCasePermissionVO == null) ? "" : m_objCasePermissionVO.m_strCaseId;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_strCaseId = value;
                }
            }
        }
        #endregion

        #region 记录是否允许操作者使用病历1-文档 2-区块
        /// <summary>
        /// 记录是否允许操作者使用病历1-文档 2-区块
        /// </summary>
        public string m_strRelType
        {
            get
            {
                return (m_objCasePermissionVO == null) ? "" : m_objCasePermissionVO.m_strRelType;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_strRelType = value;
                }
            }
        }
        #endregion

        #region 允许的操作者的Id
        /// <summary>
        /// 允许的操作者的Id
        /// </summary>
        public string m_strRelId
        {
            get
            {
                return (m_objCasePermissionVO == null) ? "" : m_objCasePermissionVO.m_strRelId;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_strRelId = value;
                }
            }
        }
        #endregion

        #region 允许的操作者的的名字
        /// <summary>
        /// 允许的操作者的的名字
        /// </summary>
        public string m_strRelName
        {
            get
            {
                return (m_objCasePermissionVO == null) ? "" : m_objCasePermissionVO.m_strRelName;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_strRelName = value;
                }
            }
        }
        #endregion

        #region 最后修改时间
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime m_dtmModifyDate
        {
            get
            {
                // DateTime.MinValue is what callers see when no VO is attached.
                return (m_objCasePermissionVO == null) ? DateTime.MinValue : m_objCasePermissionVO.m_dtmModifyDate;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_dtmModifyDate = value;
                }
            }
        }
        #endregion

        #region 修改操作者
        /// <summary>
        /// 修改操作者
        /// </summary>
        public string m_strModifyUserId
        {
            get
            {
                return (m_objCasePermissionVO == null) ? "" : m_objCasePermissionVO.m_strModifyUserId;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_strModifyUserId = value;
                }
            }
        }
        #endregion

        #region 可添加
        /// <summary>
        /// 可添加
        /// </summary>
        public int m_intIsAddable
        {
            get
            {
                return (m_objCasePermissionVO == null) ? 0 : m_objCasePermissionVO.m_intIsAddable;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    // Add needs write, and write needs read, so both are raised before add is
                    // stored. Trace for 1: the write setter stores 1 and sets read to 1, read is
                    // set to 1 again, then add is stored. For any other value, nothing else
                    // changes.
                    if (value == 1)
                    {
                        //可写才可添加
                        m_intIsWriteable = 1;
                        m_intIsReadable = 1;
                    }

                    m_objCasePermissionVO.m_intIsAddable = value;
                    OnPropertyChanged("m_intIsAddable");
                    OnPropertyChanged("m_blnCheckAll");
                }
            }
        }
        #endregion

        #region 节点类型 1目录 2文档
        /// <summary>
        /// 节点类型 1目录 2文档
        /// </summary>
        public int m_intNodeType
        {
            get
            {
                return (m_objCasePermissionVO == null) ? 0 : m_objCasePermissionVO.m_intNodeType;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    // Unlike the identifying strings, node type and block id do announce their
                    // changes.
                    m_objCasePermissionVO.m_intNodeType = value;
                    OnPropertyChanged("m_intNodeType");
                }
            }
        }
        #endregion

        #region 隐私级被
        /// <summary>
        /// 隐私级被
        /// </summary>
        public int m_intPrivacy
        {
            get
            {
                return (m_objCasePermissionVO == null) ? 0 : m_objCasePermissionVO.m_intPrivacy;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_intPrivacy = value;
                    // Privacy 1 needs read, so read is set to 1 as well. Other values change
                    // nothing else.
                    if (value == 1) m_intIsReadable = value;
                    OnPropertyChanged("m_intPrivacy");
                    OnPropertyChanged("m_blnCheckAll");
                }
            }
        }
        #endregion

        #region 段落或区块节点ID
        /// <summary>
        /// 段落或区块节点ID
        /// </summary>
        public string m_strParaOrBlockId
        {
            get
            {
                return (m_objCasePermissionVO == null) ? "" : m_objCasePermissionVO.m_strParaOrBlockId;
            }
            set
            {
                if (m_objCasePermissionVO != null)
                {
                    m_objCasePermissionVO.m_strParaOrBlockId = value;
                    OnPropertyChanged("m_strParaOrBlockId");
                }
            }
        }
        #endregion


        #region 全选,如果有False,而且具有True返回Null
        /// <summary>
        /// 
        /// 全选,如果有False,而且具有True返回Null
        /// </summary>
        public bool? m_blnCheckAll
        {
            get
            {
                // True only when all five flags are exactly 1.
                bool? blnTrue = m_intIsAddable == 1 && m_intIsDeleteable == 1 && m_intIsReadable == 1 && m_intIsWriteable == 1 && m_intPrivacy == 1;

                // By De Morgan this is true when any of the five flags is 1, privacy included.
                bool? blnFalse = !(m_intIsAddable != 1 && m_intIsDeleteable != 1 && m_intIsReadable != 1 && m_intIsWriteable != 1) || m_intPrivacy == 1;

                // Equal results mean all set (true/true gives true) or none set (false/false gives
                // false). A mix, such as only read = 1, gives false/true and returns null, the
                // indeterminate check-box state.
                return blnTrue != blnFalse ? null : blnTrue;
            }
            set
            {
                // Only true grants everything; false and null both revoke all five. On revoke,
                // setting read to 0 already clears the rest through its cascade, so the later
                // assignments only repeat 0. On grant, the order does not matter because every
                // cascade only raises flags to 1.
                if (value == true)
                {
                    m_intIsAddable = 1;
                    m_intIsDeleteable = 1;
                    m_intIsReadable = 1;
                    m_intIsWriteable = 1;
                    m_intPrivacy = 1;
                }
                else
                {
                    m_intIsAddable = 0;
                    m_intIsDeleteable = 0;
                    m_intIsReadable = 0;
                    m_intIsWriteable = 0;
                    m_intPrivacy = 0;
                }
                OnPropertyChanged("m_blnCheckAll");
            }
        }

        #endregion

    }

    /// <summary>
    ///目的：由于0为int是无法直接显示为bool,因此添加转换
    /// </summary>
    [ValueConversion(typeof(int), typeof(bool))]
    public class clsBoolToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed int equal to 1 becomes true. Null, 0, other numbers and non-int values
            // such as a boxed long all become false.
            if (value != null &&  value is int && (int)value == 1)
                return true;
            else
                return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed true becomes 1. False, null and any other type give 0, so a three-state
            // check box's null is written back as 0.
            if (value != null && value is bool && (bool)value )
                return 1;
            else
                return 0;
                        
        }
    }
}
