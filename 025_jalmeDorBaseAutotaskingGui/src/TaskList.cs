/*
 * Holds the auto-balance task definitions and the runtime state the GUI shares. TaskList knows the
 * fixed task names, builds default TaskNode objects for them, and keeps the loaded nodes by name
 * with the staff IDs and hjalriria ID filled in by ConfigManager. It also tracks the timers and
 * background workers started for tasks, so callers can ask whether anything is counting down or
 * running. TaskNode carries one task's settings, exposes them as string pairs for the XML file
 * through reflection, and can be linked to the TabPage that shows it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace jalmeDor.Base.Autotasking.Gui
{
    /// <summary>
    /// 任务列表
    /// </summary>
    internal class TaskList
    {
        /// <summary>
        /// 门诊挂号自动日结 名称
        /// </summary>
        public const string C_OpdRegister = "OpdRegister";
        /// <summary>
        /// 门诊收费自动日结 名称
        /// </summary>
        public const string C_OpdCharge = "OpdCharge";
        /// <summary>
        /// 住院收费自动日结 名称
        /// </summary>
        public const string C_IpdCharge = "IpdCharge";

        /// <summary>
        /// This is filled from the Value attribute of the HjalririaID element and stays null until
        /// then.
        /// </summary>
        public string strHJALRIRIAID;

        // <任务名称,任务节点>
        private Dictionary<string, TaskNode> _dictTaskNodes;
        // <日结人ID>
        private List<string> _lstEmpIds;

        /// <summary>
        /// 任务名称列表
        /// </summary>
        private static List<string> _names = new List<string>()
        {
            C_OpdRegister,
            C_OpdCharge,
            C_IpdCharge
        };
        /// <summary>
        /// 获取名称列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetNames()
        {
            // Returns the shared static list itself, so a caller that changes it also changes
            // which names CreateTaskNode accepts and which addTask elements ConfigManager writes.
            return _names;
        }

        private static string GetText(string name)
        {
            string strText = "";

            // Unknown names match no case and get an empty text.
            switch (name)
            {
                case C_OpdRegister:
                    strText = "门诊挂号自动日结";
                    break;
                case C_OpdCharge:
                    strText = "门诊收费自动日结";
                    break;
                case C_IpdCharge:
                    strText = "住院收费自动日结";
                    break;
            }

            return strText;
        }

        public static TaskNode CreateTaskNode(string name)
        {
            // Only names in _names yield a node; any other name, null included, returns null.
            if (!_names.Contains(name))
            {
                return null;
            }

            var node = new TaskNode(name, GetText(name));
            // New nodes are disabled and scheduled for 23:59, the same default m_objGetTaskList
            // applies when the file has no time.
            node.IsAllow = false;
            node.DefaultBalanceTime = "23:59";

            return node;
        }

        /// <summary>
        /// 保存任务节点
        /// </summary>
        /// <param name="name"></param>
        /// <param name="node"></param>
        public void Set(string name, TaskNode node)
        {
            if (_dictTaskNodes == null)
            {
                _dictTaskNodes = new Dictionary<string, TaskNode>();
            }

            // A new name is inserted and an existing one has its node replaced; a null node may be
            // stored.
            if (!_dictTaskNodes.ContainsKey(name))
            {
                _dictTaskNodes.Add(name, null);
            }

            _dictTaskNodes[name] = node;
        }

        /// <summary>
        /// 获取任务节点
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public TaskNode Get(string name)
        {
            // Returns null both when nothing has been set and when the name is unknown, so callers
            // cannot tell these apart.
            if (_dictTaskNodes == null || !_dictTaskNodes.ContainsKey(name))
            {
                return null;
            }

            return _dictTaskNodes[name];
        }

        #region 保存当前正在启动的倒计时任务列表

        // <所有启动着的倒计时任务>
        private List<Timer> _timerList = new List<Timer>();
        /// <param name="timer"></param>
        public void AddTimer(Timer timer)
        {
            _timerList.Add(timer);
        }
        /// <summary>
        /// 效验是否存在 正在启动的倒计时任务
        /// </summary>
        /// <returns></returns>
        public bool IsExistsTaskStarting()
        {
            // True as soon as any registered timer is enabled; timers are never removed from the
            // list, so stopped ones are simply skipped.
            foreach (System.Windows.Forms.Timer timer in _timerList)
            {
                if (timer.Enabled)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region 保存正在运行的结算任务列表

        // <所有正在运行的结算任务>
        private List<BackgroundWorker> _bgWorkerList = new List<BackgroundWorker>();
        /// <param name="bgWorker"></param>
        public void AddBgWorker(BackgroundWorker bgWorker)
        {
            _bgWorkerList.Add(bgWorker);
        }
        /// <summary>
        /// 效验在执行结算
        /// </summary>
        /// <returns></returns>
        public bool IsExistsTaskHandling()
        {
            // Checks IsBusy on every worker ever added; only running workers count.
            foreach (BackgroundWorker bgWorker in _bgWorkerList)
            {
                if (bgWorker.IsBusy)
                {
                    return true;
                }
            }

            return false;
        }


        #endregion

        #region 记录日结人

        public void AddEmpId(string id)
        {
            if (_lstEmpIds == null)
            {
                _lstEmpIds = new List<string>();
            }

            // Repeated IDs are ignored, keeping the list free of duplicates.
            if (_lstEmpIds.Contains(id)) return;

            _lstEmpIds.Add(id);
        }

        public List<string> GetEmpIdList()
        {
            // Returns the internal list itself, or null when no ID has been added.
            return _lstEmpIds;
        }

        #endregion
    }

    /// <summary>
    /// 任务节点
    /// </summary>
    internal class TaskNode
    {
        /// <summary>
        /// A private field rather than a property, so GetAllProperty does not write it to the XML
        /// file.
        /// </summary>
        private TabPage _tabPage;

        #region 构造
        private string _name = "";
        private string _text = "";

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="name"></param>
        /// <param name="text"></param>
        public TaskNode(string name, string text)
        {
            _name = name;
            _text = text;
        }
        #endregion
        #region 属性

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Text
        {
            get { return _text; }
        }
        /// <summary>
        /// 是否允许启动
        /// </summary>
        public bool IsAllow { get; set; }
        /// <summary>
        /// 自动结算的时间
        /// </summary>
        public string DefaultBalanceTime { get; set; }
        #endregion
        /// <summary>
        /// 获取所有属性
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAllProperty(TaskNode node)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            // Reflection picks up each public property: Name, Text, IsAllow and
            // DefaultBalanceTime. Example: a default OpdCharge node gives Name=OpdCharge,
            // IsAllow=False, DefaultBalanceTime=23:59 and its Text; any new public property
            // becomes a new attribute in the file.
            foreach (var p in typeof(TaskNode).GetProperties())
            {
                // A bool becomes "True" or "False", which m_objGetTaskList parses back with
                // bool.TryParse.
                dict.Add(p.Name, p.GetValue(node, null).ToString());
            }

            return dict;
        }
        #region 与 自定义TabPage 绑定

        /// <summary>
        /// Equals the name of the Name property and of the attribute ConfigManager matches tasks
        /// on.
        /// </summary>
        public const string C_Name = "Name";
        /// <summary>
        /// 绑定TabPage
        /// </summary>
        /// <param name="tabPage"></param>
        public void BindTabPage(TabPage tabPage)
        {
            // Links the node to the tab that displays it; a later call replaces the earlier tab.
            _tabPage = tabPage;
        }
        /// <summary>
        /// 获取TabPage
        /// </summary>
        /// <returns></returns>
        public TabPage GetBindingTabPage()
        {
            return _tabPage;
        }

        #endregion
    }
}
