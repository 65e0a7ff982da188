using System.Collections.Generic;
using System.Linq;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common
{
    /// <summary>
    /// 病案首页字典(按字典名称从平台取, 取到后缓存):
    /// Instance["职业"] 为该字典的全部项, Instance["职业", 编码] 为一项(找不到时为空项)
    /// </summary>
    public class MedicalDictManager
    {
        private static MedicalDictManager _instance;
        private readonly Dictionary<string, List<ListBoxItem>> m_dicCache = new Dictionary<string, List<ListBoxItem>>();
        private readonly clsDcl_Common m_objSvc = new clsDcl_Common();

        public static MedicalDictManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MedicalDictManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 字典全部项; 平台返回失败时为 null(不缓存, 下次再取)
        /// </summary>
        public List<ListBoxItem> this[string typeName]
        {
            get
            {
                List<ListBoxItem> items;
                if (m_dicCache.TryGetValue(typeName, out items))
                {
                    return items;
                }
                ResponseResult<List<ListBoxItem>> res = m_objSvc.GetMedicalDictByName(typeName);
                if (res.code != ResultStatus.Success)
                {
                    return null;
                }
                items = res.data ?? new List<ListBoxItem>();
                m_dicCache[typeName] = items;
                return items;
            }
        }

        /// <summary>
        /// 按编码取一项; 找不到时返回空项(Name 为 null)
        /// </summary>
        public ListBoxItem this[string typeName, string code]
        {
            get
            {
                List<ListBoxItem> items = this[typeName];
                ListBoxItem item = items == null ? null : items.FirstOrDefault(p => p.Code == code);
                return item ?? new ListBoxItem();
            }
        }
    }
}
