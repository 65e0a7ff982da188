/*
 * Edits a text block's numeric range settings and its list of number judgements. Bad input shows a
 * message box and returns; accepted values go to the clsTextBlockDomain passed to the constructor.
 * The public field m_objTextBlockJudgement is the shared state: InsertTextblockInfo and
 * UpdateTextblockInfo rebuild it from what the domain returns after a write, GetLatestJudgements
 * refills its Judgements list by its TextBlockID, and UpdateNumberJudgement only proceeds for an
 * ID already in that list. A block must therefore be loaded into that field before judgements are
 * refreshed or updated. Default values are stored Base64-encoded and decoded when read back.
 */
using System;
using System.Text;

using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    public class NumberJudgementEditFunction
    {
        #region Class Members
        /// <summary>
        /// All reads and writes go through this domain object; the constructor stores it without a
        /// null check.
        /// </summary>
        private clsTextBlockDomain domain = null;
        /// <summary>
        /// Cache of the block being edited. The text block insert and update methods replace the
        /// whole object, so references taken earlier point to a stale instance.
        /// </summary>
        public TextBlockJudgement m_objTextBlockJudgement = new TextBlockJudgement();
        #endregion

        public NumberJudgementEditFunction(clsTextBlockDomain objDomain)
        {
            this.domain = objDomain;
        }

        public void Clear()
        {

        }
        //-->语句块数值判断编辑
        public void UpdateNumberJudgement(string blockID, string judgementID, string judgeNumber, int judgeCondition, string judgement)
        {
            #region 判断是否需要修改
            // Only judgements already in the cached list can be updated. An unknown judgementID
            // returns silently without calling the domain, so GetLatestJudgements must have run
            // for this block first.
            Judgement judgementVO = null;
            foreach (Judgement temp in this.m_objTextBlockJudgement.Judgements)
            {
                if (temp.JudgementID.Equals(judgementID))
                {
                    judgementVO = temp;
                    break;
                }
            }
            if (judgementVO==null)
            {
                return;
            }
            #endregion

            Int64 lngRes = 0;
            lngRes=this.domain.m_lngUpdateNumberJudgement(blockID, new clsJudgementConditionVO()
            {
                m_strBlockID = blockID,
                m_intJudgeCondition = judgeCondition,
                m_strJudgement = judgement,
                m_strJudgeValue = judgeNumber,
                m_strNumberJudgementID = judgementID
            });
            // Reloads the cached list so the edit shows up; it reads by the cached block ID, not
            // by the blockID argument.
            this.GetLatestJudgements();

        }
        //更新语句块信息
        public void UpdateTextblockInfo(string blockID, string blockName, string dataStandard,
            int signType, int textblockType, string minimun, string maximun, string defaultValue)
        {
            double dblMin, dblMax;

            // Checks run in a fixed order and stop at the first failure: lower bound parses, upper
            // bound parses, default is not blank, then lower ≤ upper. For example, minimum "5" and
            // maximum "2" pass both parses but fail the last check.
            if (!double.TryParse(minimun, out dblMin))
            {
                System.Windows.MessageBox.Show("请输入正确下限值，类型为数字");
                return;
            }
            if (!double.TryParse(maximun, out dblMax))
            {
                System.Windows.MessageBox.Show("请输入正确上限值，类型为数字");
                return;
            }
            if (string.IsNullOrWhiteSpace(defaultValue))
            {
                System.Windows.MessageBox.Show("请输入默认值");
                return;
            }
            if (!(dblMin <= dblMax))
            {
                System.Windows.MessageBox.Show("下限值应该少于或等于上限值");
                return;
            }
            // Skips the domain write when nothing differs from the cached block. IsTextBlockEqual
            // parses the bounds again, which cannot throw here because both strings already
            // parsed.
            if (IsTextBlockEqual(blockName, dataStandard, signType, textblockType, minimun, maximun, defaultValue))
            {
                return;
            }
            Int64 lngRes = 0;
            // The bounds are sent as the parsed doubles, while the default value is sent
            // Base64-encoded from its UTF-16 bytes.
            lngRes =this.domain.m_lngUpdateTextBlockJudgement(blockID, new clsTextBlockVO() {
                m_strBlockName = blockName,
                m_strBlockID = blockID,
                m_strDataElementCode = dataStandard,
                m_intEmrSignType = signType,
                m_intTextBlockType = textblockType,
                m_dblMaxValue = dblMax,
                m_dblMinValue = dblMin,
                m_strDefaultValue =  this.m_strStringToBase64(defaultValue)
            });
            clsTextBlockVO temp = null;
            // Reads the block back so the cache reflects what the domain stored rather than the
            // raw arguments.
            this.domain.m_lngGetTextBlockByBlockID(blockID, out temp);

            if (temp==null)
            {
                System.Windows.MessageBox.Show("");
                return;
            }
            // A fresh object replaces the cache, so any judgement list loaded for the previous
            // object is not carried over.
            this.m_objTextBlockJudgement = new TextBlockJudgement();
            this.m_objTextBlockJudgement.TextBlockID = blockID;
            this.m_objTextBlockJudgement.TextBlockName= temp.m_strBlockName;
            this.m_objTextBlockJudgement.TextBlockType = temp.m_intTextBlockType;
            this.m_objTextBlockJudgement.SignType = temp.m_intEmrSignType;
            this.m_objTextBlockJudgement.Maximun = temp.m_dblMaxValue;
            this.m_objTextBlockJudgement.Minimun = temp.m_dblMinValue;
            this.m_objTextBlockJudgement.DefaultValue = this.m_strBase64ToString(temp.m_strDefaultValue);
        }

        //插入数值判断
        public void InsertNumberJudgement(string blockID, string judgeNumber, int judgeCondition,string judgement)
        {
            if (string.IsNullOrWhiteSpace(judgeNumber))
            {
                System.Windows.MessageBox.Show("比较数值不能为空");
                return;
            }
            if (string.IsNullOrWhiteSpace(judgement))
            {
                System.Windows.MessageBox.Show("诊断不能为空");
                return;
            }
            // -1 means no comparison was selected.
            if (judgeCondition==-1)
            {
                System.Windows.MessageBox.Show("请选择比较方式。");
                return;
            }
            // Conditions up to 4, including any other negative value, take a single number; larger
            // ones take an interval written as "low,high".
            if (judgeCondition<=4)
            {
                double dblValue;
                bool blnSuccess = double.TryParse(judgeNumber, out dblValue);
                if (!blnSuccess)
                {
                    System.Windows.MessageBox.Show("请输入正确数值");
                    return;
                }
            }
            else
            {
                // An interval needs exactly two comma-separated numbers with low ≤ high. "3,7"
                // passes; "7,3" fails the order check, "3" and "1,2,3" fail the count.
                string[] array = judgeNumber.Split(',');
                bool blnSuccess = (array.Length == 2);
                if (blnSuccess)
                {
                    double temp1, temp2;
                    blnSuccess &= double.TryParse(array[0], out temp1);
                    blnSuccess &= double.TryParse(array[1], out temp2);
                    blnSuccess &= (temp1 <= temp2);
                }
                if (!blnSuccess)
                {
                    System.Windows.MessageBox.Show("请输入正确区间");
                    return;
                }
            }
            Int64 lngRes = 0;
            // The raw judgeNumber string is stored rather than the parsed value, and no judgement
            // ID is supplied.
            lngRes = this.domain.m_lngAddNumberJudgement(blockID, new clsJudgementConditionVO()
            {
                m_intJudgeCondition = judgeCondition,
                m_strBlockID = blockID,
                m_strJudgement = judgement,
                m_strJudgeValue = judgeNumber
            });
            this.GetLatestJudgements();

        }

        //插入语句块要把语句块创建
        public void InsertTextblockInfo(string blockName, string dataStandard,
            int signType, int textblockType, string minimun, string maximun, string defaultValue)
        {
            // No validation happens here: double.Parse throws on a non-numeric bound, so the
            // caller must pass numeric strings.
            clsTextBlockVO vo = new clsTextBlockVO() {
                m_strBlockName = blockName,
                m_strDataElementCode = dataStandard,
                m_intEmrSignType = signType,
                m_intTextBlockType = textblockType,
                m_dblMaxValue = double.Parse(maximun),
                m_dblMinValue = double.Parse(minimun),
                m_strDefaultValue = this.m_strStringToBase64(defaultValue)
            };
            // The domain fills in the new block's ID through the ref parameter, which is read
            // right after.
            this.domain.m_lngAddTextBlock(ref vo);
            string textBlockID = vo.m_strBlockID;
            // The cache is cleared first, so if the read-back fails it stays null rather than
            // holding the previous block.
            m_objTextBlockJudgement = null;
            clsTextBlockVO temp = null;
            this.domain.m_lngGetTextBlockByBlockID(textBlockID, out temp);

            if (temp == null)
            {
                System.Windows.MessageBox.Show("新建语句块失败");
                return;
            }
            this.m_objTextBlockJudgement = new TextBlockJudgement();
            this.m_objTextBlockJudgement.TextBlockID = textBlockID;
            this.m_objTextBlockJudgement.TextBlockName = temp.m_strBlockName;
            this.m_objTextBlockJudgement.TextBlockType = temp.m_intTextBlockType;
            this.m_objTextBlockJudgement.SignType = temp.m_intEmrSignType;
            this.m_objTextBlockJudgement.Maximun = temp.m_dblMaxValue;
            this.m_objTextBlockJudgement.Minimun = temp.m_dblMinValue;
            this.m_objTextBlockJudgement.DefaultValue = this.m_strBase64ToString(temp.m_strDefaultValue);
        }

        //删除数值判断
        public void DeleteJudgement(string p_blockid,string judgementid)
        {
            // Only the judgement ID is set on the VO. The cached Judgements list is not refreshed
            // here; GetLatestJudgements does that.
            Int64 lngRes = 0;
            lngRes = this.domain.m_lngDeleteNumberJudgement(p_blockid, new clsJudgementConditionVO()
            {
                m_strNumberJudgementID = judgementid
            });
        }
        //更新语句块某项judgement
        public void GetLatestJudgements()
        {
            Int64 lngRes = 0;
           
            clsJudgementConditionVO[] arrVO = null;
            // Uses the cached block's ID, so m_objTextBlockJudgement must be non-null when this
            // runs.
            lngRes = this.domain.m_lngGetNumberJudgementByBlockID(this.m_objTextBlockJudgement.TextBlockID,out arrVO);
            // The list is cleared before the null check, so a null result from the domain leaves
            // it empty rather than stale.
            this.m_objTextBlockJudgement.Judgements.Clear();
            if (arrVO==null)
            {
                return;
            }
            foreach (clsJudgementConditionVO temp in arrVO)
            {
                // Each judgement gets the block's bounds as strings in the current culture's
                // format, for example 2.5 becomes "2.5", and is marked editable.
                this.m_objTextBlockJudgement.Judgements.Add(new Judgement() {
                    Judge = temp.m_strJudgement,
                    JudgeNumber = temp.m_strJudgeValue,
                    JudgingConditionIndex = temp.m_intJudgeCondition,
                    Maximun=this.m_objTextBlockJudgement.Maximun.ToString(),
                    Minimun = this.m_objTextBlockJudgement.Minimun.ToString(),
                    JudgementID=temp.m_strNumberJudgementID,
                    DefaultValue = this.m_strBase64ToString(this.m_objTextBlockJudgement.DefaultValue),
                    IsReadOnly = false
                });
            }

        }

        #region 判断相同
        //判断语句快是否相同
        public bool IsTextBlockEqual(string blockName, string dataStandard,
            int signType, int textblockType, string minimun, string maximun, string defaultValue)
        {
            // &= evaluates every comparison without short-circuiting, so both double.Parse calls
            // always run and throw on non-numeric bounds. Bounds are compared as exact doubles.
            bool blnTag = true;
            blnTag &= this.m_objTextBlockJudgement.TextBlockName == blockName;
            blnTag &= this.m_objTextBlockJudgement.DataElementCode == dataStandard;
            blnTag &= this.m_objTextBlockJudgement.SignType==signType;
            blnTag &= this.m_objTextBlockJudgement.TextBlockType == textblockType;
            blnTag &= this.m_objTextBlockJudgement.Minimun == double.Parse(minimun);
            blnTag &= this.m_objTextBlockJudgement.Maximun == double.Parse(maximun);
            blnTag &= this.m_objTextBlockJudgement.DefaultValue == defaultValue;

            return blnTag;
        }
        //判断judgement是否相同
        public bool IsJudgementEqual(string judgeNumber, int judgeCondition, string judgement,Judgement judgementVO)
        {
            // Compares only the number string, the condition and the text; the ID, bounds and
            // default value are not compared. A null judgementVO throws.
            bool blnTag = true;
            blnTag &= judgementVO.JudgeNumber==judgeNumber;
            blnTag &= judgementVO.JudgingConditionIndex==judgeCondition;
            blnTag &= judgementVO.Judge==judgement;
            return blnTag;
        }
        #endregion

        #region 将字符串转为base64，解码base64

        //字符串转base64
        private string m_strStringToBase64(string str)
        {
            // Encoding.Unicode is UTF-16 little-endian, so each character becomes two bytes. "A"
            // gives bytes 41 00 and the string "QQA=".
            byte[] b = Encoding.Unicode.GetBytes(str);
            return Convert.ToBase64String(b);
        }
        //base64解码
        private string m_strBase64ToString(string base64String)
        {
            string returnValue=null;
            try
            {
                byte[] arr = Convert.FromBase64String(base64String);
                returnValue = System.Text.Encoding.Unicode.GetString(arr, 0, arr.Length);
            }
            catch (Exception)
            {
                // Input that is not valid Base64 comes back unchanged and null comes back as null,
                // so plain text passes through. Text that happens to be valid Base64 is still
                // decoded.
                returnValue = base64String;
            }
            finally
            {
            }
            return returnValue;
        }
        #endregion 
    }
}
