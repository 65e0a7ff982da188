/*
 * Plays spoken announcements, either from a folder of WAV clips or through the system speech
 * engine. Call text is split into clip names: each character outside 【】 brackets becomes one clip,
 * and each bracketed group becomes one clip, mapped to a .wav path under the sound library folder.
 * m_mthPlaySoundEvent joins the clips into one in-memory WAV through m_mthWavMerge, which takes
 * the format from the first clip, fills m_whdHeader and prepends the bytes from
 * m_mthMakeWavHeaderStream. m_mthPlaySoundSequenceEvent plays the clip files one after another,
 * and the remaining two methods speak the text through SAPI. m_lstSoundStream and m_whdHeader are
 * shared instance state, and m_mthPlaySoundEvent holds the lock around them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Text;

using jalmeDor;
//using jalmeDor.Opd.BaseSource.Gui;

using SpeechLib;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    /// <summary>
    /// 声音播放器
    /// </summary>
    public class SoundPlayer
    {
        //调用Windows声音播放API
        #region  声音播放
        private const int SND_SYNC = 0x0000;    // play synchronously (default) 
        private const int SND_ASYNC = 0x0001;   // play asynchronously 
        /// <summary>
        /// m_mthPlaySoundEvent passes only this flag, and since SND_SYNC is zero the call plays
        /// synchronously from the byte array.
        /// </summary>
        private const int SND_MEMORY = 0x0004;  // lpszSoundName points to a memory file 

        /// <summary>
        /// Declared with a byte[] parameter so the merged WAV buffer, header included, can be
        /// handed over as a memory image when SND_MEMORY is set.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "sndPlaySoundA")]
        private static extern int sndPlaySoundA(byte[] lpszSoundName, int uFlags);
        /// <summary>
        /// Takes a path; m_mthPlaySoundSequenceEvent passes flags 0, which is synchronous, so each
        /// clip finishes before the next one starts.
        /// </summary>
        [DllImport("Winmm.dll", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(string pszSound, IntPtr hmod, uint fdwSound);

        #endregion  end 声音播放


        /// <summary>
        /// 语音文件存储路径
        /// </summary>
        private String m_strSoundLibraryPath = ConfigManager.ConfigPath + "\\soundlibrary\\";
        /// <summary>
        /// wav文件的Header信息
        /// </summary>
        private WavHeader m_whdHeader = new WavHeader();

        /// <summary>
        /// 播放声音次数，默认为1次
        /// </summary>
        private int m_intTimes = 1;

        /// <summary>
        /// 播放次数
        /// </summary>
        public int m_IntTimes
        {
            get { return m_intTimes; }
            // No range check: zero or a negative value makes the file players and the _hy method
            // play nothing, and the three-argument overload ignores this value.
            set { m_intTimes = value; }
        }

        /// <summary>
        /// m_lstSoundStream
        /// </summary>
        private List<Byte> m_lstSoundStream = new List<byte>();

        /// <summary>
        /// 叫号锁对象
        /// </summary>
        private object objLockThis = new object();

 

        /// <summary>
        /// 说话的对象
        /// </summary>
        private SpVoice voice = new SpVoice();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SoundPlayer()
        {
        }

        #endregion

        #region 成员方法
        /// <summary>
        /// 初始化wav文件的Header。
        /// </summary>
        /// <param name="p_usrtWavChannels">声道数。单声道为1，立体声为2</param>
        /// <param name="p_uintWavSampleSperSec">采样率</param>
        /// <param name="p_usrtBitSperSample">BitSperSample</param>
        private void m_mthInitWavHeader(UInt16 p_usrtWavChannels, UInt32 p_uintWavSampleSperSec, UInt16 p_usrtBitSperSample)
        {

            // Fills every header field that m_mthMakeWavHeaderStream writes; m_mthWavMerge calls
            // this once per merge, with the format read from the first clip.
            this.m_whdHeader.m_strRiffType = "RIFF";
            // The RIFF size starts at 36, the header bytes after the size field, and the data size
            // starts at zero. m_mthWavMerge adds to them per clip before the header bytes are produced.
            this.m_whdHeader.m_intFileSize = 36;
            // Eight characters, so the RIFF form type and the fmt chunk ID are written as one
            // string; with a fmt size of 16 and format tag 1 (PCM), the result is the canonical
            // 44-byte header.
            this.m_whdHeader.m_strChunkId = "WAVEfmt ";
            this.m_whdHeader.m_intChunkSize = 16;
            this.m_whdHeader.m_srtWavFormatTag = 1;
            this.m_whdHeader.m_usrtWavChannels = p_usrtWavChannels;
            this.m_whdHeader.m_uintWavSampleSperSec = p_uintWavSampleSperSec;
            // Byte rate = sample rate × (channels × bits ÷ 8); for 2 channels at 16 bits and 44100
            // Hz that is 44100 × 4 = 176400.
            this.m_whdHeader.m_uintWavByteSperSec = (UInt32)(p_uintWavSampleSperSec * (((UInt32)p_usrtWavChannels * (UInt32)p_usrtBitSperSample) / 8));
            // Bytes per sample frame: 4 for 16-bit stereo, 1 for 8-bit mono.
            this.m_whdHeader.m_usrtLockAlign = (UInt16)((p_usrtWavChannels * p_usrtBitSperSample) / 8);
            this.m_whdHeader.m_usrtBitSperSample = p_usrtBitSperSample;
            this.m_whdHeader.m_strDataChundId = "data";
            // Reset to zero because m_mthWavMerge adds each clip's data length to it after this
            // call.
            this.m_whdHeader.m_intDataSize = 0;
        }

        /// <summary>
        /// 生成wav文件Header的字节流
        /// </summary>
        /// <param name="p_lstSoundStream">Header字节流</param>
        private void m_mthMakeWavHeaderStream(out List<byte> p_lstSoundStream)
        {
            // Builds a fresh list on each call; m_strGroupId is never written, so the fields below
            // add up to exactly 44 bytes.
            p_lstSoundStream = new List<byte>();
            byte[] p_bytSourceArr = null;

            // Encoding.Default turns these ASCII tags into one byte per character.
            p_bytSourceArr = System.Text.Encoding.Default.GetBytes(this.m_whdHeader.m_strRiffType);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);

            // BitConverter writes in the machine's byte order, which is little-endian on x86/x64
            // as WAV expects; the field's declared type sets the width, 4 bytes here.
            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_intFileSize);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);


            p_bytSourceArr = System.Text.Encoding.Default.GetBytes(this.m_whdHeader.m_strChunkId);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);


            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_intChunkSize);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);


            // An Int16 field gives exactly 2 bytes; changing any field type in WavHeader changes
            // the header length and shifts every later offset.
            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_srtWavFormatTag);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);


            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_usrtWavChannels);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);


            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_uintWavSampleSperSec);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);

            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_uintWavByteSperSec);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);


            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_usrtLockAlign);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);

            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_usrtBitSperSample);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);

            p_bytSourceArr = System.Text.Encoding.Default.GetBytes(this.m_whdHeader.m_strDataChundId);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);

            // Written last, so the sample data that m_mthWavMerge places after the header starts
            // at offset 44.
            p_bytSourceArr = BitConverter.GetBytes(this.m_whdHeader.m_intDataSize);
            this.m_mthLstSoundStreamAppend(p_lstSoundStream, p_bytSourceArr);
        }

        /// <summary>
        /// 合并字节类型的List和数组
        /// </summary>
        /// <param name="p_lstSoundStream">要合并到的字节List</param>
        /// <param name="p_bytSourceArr">要合并的数组</param>
        private void m_mthLstSoundStreamAppend(List<byte> p_lstSoundStream, byte[] p_bytSourceArr)
        {
            // Null lists, null arrays and empty arrays are ignored without error, so a zero-length
            // clip adds nothing.
            if ((p_lstSoundStream == null) || (p_bytSourceArr == null) || (p_bytSourceArr.Length == 0))
            {
                return;
            }
            Int32 i_int = 0;
            for (; i_int < p_bytSourceArr.Length; i_int++)
            {
                p_lstSoundStream.Add(p_bytSourceArr[i_int]);
            }
        }

        /// <summary>
        /// 合并一组Wav文件
        /// </summary>
        /// <param name="p_strInPathArr">路径数组</param>
        public void m_mthWavMerge(string[] p_strInPathArr)
        {
            // Starts from an empty buffer; m_whdHeader is reset only when the first clip's header
            // is read below.
            this.m_lstSoundStream.Clear();
            FileStream i_fsrStream = null;
            BinaryReader i_derDataReader = null;
            Boolean i_blnIsHeadMade = false;
            Int32 i_intTmp = 0;
            Int32 i_intDataLen = 0;
            FileInfo i_finInfo = null;
            // The order of p_strInPathArr is the playback order of the merged sound.
            foreach (string i_strFilePath in p_strInPathArr)
            {
                i_finInfo = new FileInfo(i_strFilePath);
                // A missing file shows a message box and ends the whole merge at once; no header
                // is prepended, so m_lstSoundStream holds only the data of clips already read.
                if (!i_finInfo.Exists)
                {
                    String i_strTempFileName = i_strFilePath;
                    String i_strBaseDir = m_strSoundLibraryPath + "\\";//给出声音文件的根目录

                    //根据根目录对文件名进行移除
                    if (i_strFilePath.Contains(i_strBaseDir))
                    {
                        // Shows the name relative to the sound library when the path contains the
                        // library folder.
                        i_strTempFileName = i_strTempFileName.Remove(0, i_strBaseDir.Length);
                    }
                    MessageBox.Show("语音库中不存在文件\"" + i_strTempFileName + "\"！", "播放异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    i_finInfo = null;
                    return;

                }
                try
                {
                    i_fsrStream = i_finInfo.OpenRead();
                    Byte[] i_bytReadArr;
                    // Only the first clip sets the format; the headers of later clips are skipped,
                    // so those clips are taken to share its channels, rate and bit depth.
                    if (i_blnIsHeadMade == false)
                    {
                        UInt16 i_intWavChannels = 0;
                        UInt32 i_intWavSampleSperSec = 0;
                        UInt16 i_intBitSperSample = 0;

                        i_derDataReader = new BinaryReader(i_fsrStream);

                        // Offsets 22, 24 and 34 hold the channel count, sample rate and
                        // bits-per-sample fields of a canonical 44-byte WAV header.
                        i_fsrStream.Position = 22;
                        i_intWavChannels = i_derDataReader.ReadUInt16();
                        i_fsrStream.Position = 24;
                        i_intWavSampleSperSec = i_derDataReader.ReadUInt32();

                        i_fsrStream.Position = 34;
                        i_intBitSperSample = i_derDataReader.ReadUInt16();

                        this.m_mthInitWavHeader(i_intWavChannels, i_intWavSampleSperSec, i_intBitSperSample);
                        i_blnIsHeadMade = true;
                    }
                    if (i_blnIsHeadMade == true)
                    {
                        // Each clip adds its length minus 44 to both sizes; for example, clips of
                        // 1044 and 2044 bytes give a data size of 3000 and a RIFF size of 36 +
                        // 3000 = 3036.
                        i_intTmp = (Int32)i_fsrStream.Length - 44;
                        this.m_whdHeader.m_intFileSize += i_intTmp;

                        i_intDataLen = (Int32)i_fsrStream.Length - 44;
                        this.m_whdHeader.m_intDataSize += i_intDataLen;
                    }



                    // Everything after byte 44 is read as sample data, which holds only when the
                    // clip's data chunk starts at that offset.
                    i_bytReadArr = new Byte[i_fsrStream.Length - 44];
                    i_fsrStream.Position = 44;
                    i_fsrStream.Read(i_bytReadArr, 0, i_bytReadArr.Length);
                    this.m_mthLstSoundStreamAppend(this.m_lstSoundStream, i_bytReadArr);

                }
                catch (Exception ex)
                {
                    // A failing clip is logged and the loop moves on to the next path.
                    LogError.m_mthWriteLogError("合成声音出现异常！\r\n" + ex.Message);
                }
                finally
                {
                    if (i_derDataReader != null)
                    {
                        i_derDataReader.Close();
                    }
                    if (i_fsrStream != null)
                    {
                        i_fsrStream.Close();
                    }
                    i_finInfo = null;
                }
            }
            List<Byte> i_lstHeader = null;
            // The header is built only after every clip has been counted, so its two size fields
            // cover all the data appended above.
            this.m_mthMakeWavHeaderStream(out i_lstHeader);
            if (i_lstHeader != null)
            {
                // Inserting at index 0 puts the 44 header bytes before the joined sample data.
                this.m_lstSoundStream.InsertRange(0, i_lstHeader);
            }
        }

        /// <summary>
        /// 把叫号文本合成为一段声音并播放。
        /// </summary>
        /// <param name="p_objSoundText">要播放的文本</param>
        public void m_mthPlaySoundEvent(Object p_objSoundText)
        {
            // Serializes callers, because m_lstSoundStream and m_whdHeader are rebuilt and cleared
            // on every call.
            lock (this.objLockThis)
            {
                String i_strSoundText = p_objSoundText.ToString().Trim();
                // Text that is blank after trimming plays nothing.
                if ((String.IsNullOrEmpty(this.m_strSoundLibraryPath)) || (String.IsNullOrEmpty(i_strSoundText)))
                {
                    return;
                }
                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(this.m_strSoundLibraryPath);
                    // The library folder must exist; otherwise a message box is shown and nothing
                    // plays.
                    if (!dirInfo.Exists)
                    {

                        MessageBox.Show("语音库路径不正确！", "配置错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    dirInfo = null;


                    // Every space is removed, not only those at the ends, so a space never becomes
                    // a clip name.
                    i_strSoundText = i_strSoundText.Replace(" ", "");//先把空格替换掉.这些空格一般是输入的时候就有了。
                    Int32 i_intSoundTextLength = i_strSoundText.Length;

                    //当播放的文本含有中文格式的【】括号时，把括号内的文字组合成一个语音文件
                    Boolean i_blnIsProviso = false;

                    StringBuilder i_sbdTransString = new StringBuilder(30);
                    //用于存储变音文件真实路径
                    String[] i_strSoundiFilePathArr = new String[i_intSoundTextLength];
                    //用来存储一条语音提示所含变音文件的List
                    List<String> i_lstSoundiFilePath = new List<string>();

                    String i_strFileRealPath = String.Empty;
                    // Outside 【】, each character becomes its own clip; inside, the characters
                    // collect into one clip named after the whole group. For example, "请12号【内科】"
                    // gives 请.wav, 1.wav, 2.wav, 号.wav and 内科.wav under the library folder.
                    foreach (Char i_chrTmp in i_strSoundText)
                    {
                        switch (i_chrTmp)
                        {
                            case '【':
                                i_blnIsProviso = true;
                                break;
                            case '】':
                                i_blnIsProviso = false;
                                break;
                            default:
                                i_sbdTransString.Append(i_chrTmp);
                                break;
                        }
                        // A path is emitted whenever the scanner is outside brackets, including at
                        // the closing 】. An opening 【 emits nothing, the text after an unclosed 【
                        // is never emitted, and an empty 【】 gives just the folder plus .wav.
                        if (!i_blnIsProviso)
                        {
                            //为变音文件添加真实的文件路径
                            i_sbdTransString.Insert(0, m_strSoundLibraryPath).Append(".wav");

                            //获取实际的语音文件的真实路径
                            i_strFileRealPath = i_sbdTransString.ToString();
                            // Clearing the builder makes the next clip name start empty.
                            i_sbdTransString.Length = 0;

                            i_lstSoundiFilePath.Add(i_strFileRealPath);

                        }
                    }
                    //释放资源
                    i_sbdTransString = null;

                    // Builds the whole in-memory WAV in m_lstSoundStream before any playback.
                    this.m_mthWavMerge(i_lstSoundiFilePath.ToArray());
                    i_lstSoundiFilePath = null;
                    i_sbdTransString = null;

                    for (int i = 0; i < this.m_intTimes; i++)
                    {
                        // Each call blocks until the sound ends, so the repeats play back to back.
                        sndPlaySoundA(this.m_lstSoundStream.ToArray(), SND_MEMORY);
                    }
                    // Cleared after playing so the buffer is not kept until the next call.
                    this.m_lstSoundStream.Clear();

                }
                catch (Exception ex)
                {
                    LogError.m_mthWriteLogError("播放声音出现异常！\r\n" + ex.Message);
                }

                //合理使用GC内存回收机制
                GC.Collect();
            }

        }

        /// <summary>
        /// 按语音文件逐个播放叫号文本
        /// </summary>
        /// <param name="p_objText"></param>
        public void m_mthPlaySoundSequenceEvent(Object p_objText)
        {
            // Builds the same clip paths as m_mthPlaySoundEvent but plays them as separate files,
            // with no merge and no shared buffer, and therefore no lock.
            String i_strSoundText = p_objText.ToString().Replace(" ", "");//先把空格替换掉.这些空格一般是输入的时候就有了。

            //当播放的文本含有中文格式的【】括号时，把括号内的文字组合成一个语音文件
            Boolean i_blnIsProviso = false;

            StringBuilder i_sbdTransString = new StringBuilder(30);
            //用来存储一条语音提示所含变音文件的List
            List<String> i_lstSoundiFilePath = new List<string>();

            String i_strFileRealPath = String.Empty;

            // Same bracket rule as m_mthPlaySoundEvent: each 【...】 group names one clip.
            foreach (Char i_chrTmp in i_strSoundText)
            {
                switch (i_chrTmp)
                {
                    case '【':
                        i_blnIsProviso = true;
                        break;
                    case '】':
                        i_blnIsProviso = false;
                        break;
                    default:
                        i_sbdTransString.Append(i_chrTmp);
                        break;
                }
                if (!i_blnIsProviso)
                {
                    //根据当前指定的文本，获取相应的语音文件的路径
                    i_sbdTransString.Insert(0, m_strSoundLibraryPath).Append(".wav");
                    //获取实际的语音文件的真实路径
                    i_strFileRealPath = i_sbdTransString.ToString();
                    i_sbdTransString.Length = 0;

                    i_lstSoundiFilePath.Add(i_strFileRealPath);

                }
            }
            i_sbdTransString = null;

            try
            {
                // Repeats the whole clip sequence m_intTimes times; a value of 2 plays every clip
                // twice, in order.
                for (int i = 0; i < this.m_intTimes; i++)
                {
                    foreach (String i_strPlayFile in i_lstSoundiFilePath)
                    {
                        PlaySound(i_strPlayFile, IntPtr.Zero, 0); //调用winmm API播放wav

                    }

                }
            }
            catch
            {
                // Any exception from the loop is logged with this message, and playback stops.
                LogError.m_mthWriteLogError("没有音频设备，叫号失败！");
            }

            finally
            {
                i_lstSoundiFilePath = null;
                //合理使用GC内存回收机制
                GC.Collect();
            }

        }

        /// <summary> 
        /// 用于使用语音库进行叫号。
        /// </summary> 
        /// <param name="p_objText"></param>  
        public void m_mthPlaySoundSequenceEvent_hy(Object p_objText)
        {
            try
            {
                // string.Concat turns a null argument into an empty string, so null text does not
                // throw here.
                string txt = string.Concat(p_objText);
                string txt_hy = txt.ToString().Trim();

                for (int i = 0; i < this.m_intTimes; i++)
                {
                    // Asynchronous speaking returns at once, so the m_intTimes repeats are handed
                    // to the engine without waiting for each other to finish.
                    SpeechVoiceSpeakFlags speakFlag = SpeechVoiceSpeakFlags.SVSFlagsAsync;

                    //使用电脑默认的第一个语音库
                    voice.Voice = (SpeechLib.ISpeechObjectToken)voice.GetVoices(string.Empty, string.Empty).Item(0);
                    // The first installed voice is selected again on each pass before speaking;
                    // any failure in selecting or speaking is logged by the catch below.
                    voice.Speak(txt_hy, speakFlag);
                }
                
                

            }
            catch (Exception ex)
            {

                LogError.m_mthWriteLogError("通过语音库叫号失败！原因：" + ex.ToString());

            }

        }


        /// <summary> 
        /// 用于使用语音库进行叫号,  叫号 声音数量 声音间隔设置。
        /// </summary> 
        /// <param name="p_objText"></param>  
        public void m_mthPlaySoundSequenceEvent(Object p_objText,int m_intCallNum,int m_intInterval)
        {
            try
            {
                string txt = string.Concat(p_objText);
                string txt_hy = txt.ToString().Trim();

                // The repeat count comes from m_intCallNum, not from m_IntTimes.
                for (int i = 0; i < m_intCallNum; i++)
                {  //当叫号的次数大于1的时候， 效果为 一次异步播放， 然后线程睡眠相应的时间。
                    SpeechVoiceSpeakFlags speakFlag = SpeechVoiceSpeakFlags.SVSFlagsAsync;

                    //使用电脑默认的第一个语音库
                    voice.Voice = (SpeechLib.ISpeechObjectToken)voice.GetVoices(string.Empty, string.Empty).Item(0);
                    voice.Speak(txt_hy, speakFlag);
                    // Sleeps m_intInterval seconds after every call, the last one included, so the
                    // caller is blocked for m_intCallNum × m_intInterval seconds; for example, 3
                    // calls at 2 seconds block for 6 seconds.
                    System.Threading.Thread.Sleep(m_intInterval *1000);//睡眠相应的线程
                }
                
                

            }
            catch (Exception ex)
            {

                LogError.m_mthWriteLogError("通过语音库叫号失败！原因：" + ex.ToString());

            }

        }

        /// <summary>
        /// 叫号语音文本格式
        /// </summary>
        public const string UnFormatSoundText = "请{0}号{1}到【{2}】诊室就诊 ";
        #endregion

        #region 构造类型
        /// <summary>
        /// wav文件的Header结构
        /// </summary>
        public struct WavHeader
        {
            /// <summary>
            /// m_mthMakeWavHeaderStream does not write this field, so it has no effect on the
            /// header bytes.
            /// </summary>
            public String m_strGroupId;
            public String m_strRiffType;
            public Int32 m_intFileSize;
            public String m_strChunkId;
            public Int32 m_intChunkSize;

            /// <summary>
            /// Each numeric field's width decides how many bytes m_mthMakeWavHeaderStream emits, so
            /// these 2- and 4-byte types fix the 44-byte layout.
            /// </summary>
            public Int16 m_srtWavFormatTag;
            public UInt16 m_usrtWavChannels;
            public UInt32 m_uintWavSampleSperSec;
            public UInt32 m_uintWavByteSperSec;
            public UInt16 m_usrtLockAlign;
            public UInt16 m_usrtBitSperSample;
            public String m_strDataChundId;
            public Int32 m_intDataSize;
        }
        #endregion
    }
}
