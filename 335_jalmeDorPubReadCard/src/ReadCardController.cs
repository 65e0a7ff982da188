/*
 * Reads one card by trying the configured reader types in order, building a reader object for each
 * and keeping the first successful result. A type code maps to a reader implementation, and each
 * reader returns an OperateResult carrying a CardInfoReader. With no types configured, reading is
 * skipped and an empty card counts as success.
 */
using jalmeDor.Base.Global.Info;
using System;

namespace jalmeDor.Pub.ReadCard
{
    public class ReadCardController
    {
        public delegate void DelegateRecordLog(string msg);

        /// <summary>
        /// 读卡器列表,1-T6卡,2-慧德仕1
        /// </summary>
        public string[] ReaderTypes { get; set; }
        public DelegateRecordLog delegateRecordLog = null;
        /// <summary>
        /// 是否显示读卡器选择页
        /// </summary>
        public bool ShowSelectForm = true;

        /// <summary>
        /// Reader types come from system parameter "0206" for the current hjalriria, separated by
        /// ';'. Empty entries are dropped, so "1;;2;" gives {"1","2"}.
        /// </summary>
        public ReadCardController()
        {
            string Readers = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0206",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ReaderTypes = Readers.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public ReadCardController(string[] types)
        {
            ReaderTypes = types;
        }

        /// <summary>
        /// Each known type replaces the result with its reader's own result. Unknown types only
        /// write a message into the current result. So for types {"1","7"}, if reader "1" fails,
        /// its result comes back with IsSuccess false and its message overwritten by the
        /// unknown-type text.
        /// </summary>
        public OperateResult<CardInfoReader> ReadCard()
        {
            OperateResult<CardInfoReader> result = new OperateResult<CardInfoReader>();
            result.IsSuccess = false;
            if (ReaderTypes != null && ReaderTypes.Length > 0)
            {
                for (int i = 0; i < ReaderTypes?.Length; i++)
                {
                    infReadCard _reader = Creater(ReaderTypes[i]);
                    if (_reader != null)
                    {
                        result = _reader.i_ReadCard();
                        if (result.IsSuccess)
                            break;
                    }
                    else
                    {
                        result.ErrorMessage = "没有该类型的读卡器，请检查相关配置";
                    }
                }
            }
            else
            {
                // An empty or null type list is treated as success with blank Name, Sex and
                // CardNo, and a null data.
                result.IsSuccess = true;
                result.Content = new CardInfoReader();
            }
            return result;
        }

        /// <summary>
        /// Only "1" and "2" yield a reader; any other code, including one with spaces around it,
        /// gives null.
        /// </summary>
        private infReadCard Creater(string p_strType)
        {
            infReadCard objReader = null;
            switch (p_strType)
            {
                case "1":
                    objReader = new clsReadCardT6Mi();
                    break;
                case "2":
                    objReader = new clsReadCardHDS1();
                    break;
                default:
                    break;
            }
            return objReader;
        }


    }

    /// <summary>
    /// 读卡信息
    /// </summary>
    public class CardInfoReader
    {
        public string Name { get; set; } = string.Empty;
        public string Sex { get; set; } = string.Empty;
        public string CardNo { get; set; } = string.Empty;

        public System.Text.StringBuilder data { get; set; }
    }

}
