/*
 * Reads a card number from a MIFARE Classic card through the D6Provider native calls. It opens the
 * device, beeps, then loads KeyA for sector 1, finds the card, authenticates and reads block 5.
 * Each step's status lands in st and is logged, and the first non-zero status ends the read with
 * that step's message. The hex text read back is turned into bytes and then decoded as text to
 * give CardNo.
 */
using jalmeDor.Pub.Utility;
using System;
using System.Text;

namespace jalmeDor.Pub.ReadCard
{
    /// <summary>
    /// 佰依顿 T6读卡器
    /// </summary>
    internal class clsReadCardT6Mi : infReadCard
    {
        #region 变量
        private int icdev = -1;
        private short st = -1;
        #endregion
        #region 构造函数
        public clsReadCardT6Mi()
        {
            ;
        }
        #endregion
        #region 业务方法
        /// <summary>
        /// This opens the port at the DLL's default baud, unlike i_ReadCard, which passes 19200. It
        /// does not close the port.
        /// </summary>
        private OperateResult InitCom()
        {
            OperateResult result = new OperateResult();
            try
            {
                icdev = D6Provider.IC_InitComm(100);
                if (icdev < 0)
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = "打开端口失败";
                    return result;
                }
                result.IsSuccess = true;
                i_RecordLog("打开端口成功 OK");
                st = D6Provider.IC_DevBeep(icdev, 10);
            }
            catch (Exception ex)
            {
                result.IsSuccess = false;
                result.ErrorMessage = ex.Message;
            }
            return result;
        }


        public OperateResult<CardInfoReader> i_ReadCard()
        {
            OperateResult<CardInfoReader> result = new OperateResult<CardInfoReader>();
            try
            {
                // A negative handle means the port could not be opened. The beep that follows
                // lasts 10 units of 50 ms, that is 0.5 s.
                icdev = D6Provider.IC_InitComm_Baud(100, 19200);
                if (icdev < 0)
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = "打开端口失败";
                    return result;
                }
                i_RecordLog("打开端口成功 OK");
                st = D6Provider.IC_DevBeep(icdev, 10);
                byte sector = 1;
                CardInfoReader info = new CardInfoReader();
                StringBuilder key = new StringBuilder(12);
                key.Append("FFFFFFFFFFFF");
                // 1 load key
                st = D6Provider.IC_Load_Keyhex(icdev, 0, sector, key);
                // Key loading has to come before authentication, which checks sector 1 against the
                // loaded KeyA of twelve F hex digits.
                if (st != 0)
                {
                    i_RecordLog("密码装载错误");
                    result.ErrorMessage = "密码装载错误!";
                    return result;
                }
                i_RecordLog("密码装载成功 OK");
                // 2 find card
                Int64 snr = 0;
                // Selecting a card through IC_Card must come before IC_Authentication. The serial
                // it returns is only logged.
                st = D6Provider.IC_Card(icdev, 0, ref snr);
                if (st != 0)
                {
                    i_RecordLog("寻卡错误");
                    result.ErrorMessage = "寻卡错误!";
                    return result;
                }
                i_RecordLog("寻卡 OK :" + snr.ToString());
                // 3 verification key
                st = D6Provider.IC_Authentication(icdev, 0, sector);
                if (st != 0)
                {
                    i_RecordLog("验证密码失败");
                    result.ErrorMessage = "验证密码失败!";
                    return result;
                }
                i_RecordLog("验证密码成功 OK");
                // 4 read data block
                byte[] data = new byte[32];
                // Absolute block 5 lies in sector 1, since MIFARE Classic sectors hold four blocks
                // (4 to 7), so it is covered by the authentication above.
                st = D6Provider.IC_ReadMifare_Hex(icdev, 5, data);
                if (st != 0)
                {
                    i_RecordLog("读数据块5失败");
                    result.ErrorMessage = "读数据块失败";
                    return result;
                }
                i_RecordLog("读数据块5成功 OK");
                // The buffer holds ASCII hex digits. A short read leaves trailing zero bytes, and
                // those decode to '\0' characters that reach DataParser.
                info = DataParser(Encoding.UTF8.GetString(data));
                result.IsSuccess = true;
                result.Content = info;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.Message;
            }
            finally
            {
                // The port is closed whether reading succeeded, failed or threw, but only when the
                // handle is greater than zero.
                if (icdev > 0)
                    D6Provider.IC_ExitComm(icdev);
            }
            return result;
        }

        private CardInfoReader DataParser(string ascii)
        {
            i_RecordLog("ascii:" + ascii);
            CardInfoReader card = new CardInfoReader();
            // Every pair of hex digits becomes one byte. An odd final character is ignored, and a
            // non-hex pair makes byte.Parse throw FormatException, which i_ReadCard catches.
            byte[] byt = new byte[ascii.Length / 2];
            int j = 0;
            for (int i = 0; i < ascii.Length / 2; i++)
            {
                byt[i] = byte.Parse(ascii.Substring(j, 2), System.Globalization.NumberStyles.HexNumber);
                j = j + 2;
            }
            // Bytes are decoded with the system's default code page. For example, "3132" becomes
            // bytes 0x31 0x32, which gives CardNo "12".
            card.CardNo = Encoding.Default.GetString(byt);
            i_RecordLog("CardNo:" + card.CardNo);
            return card;
        }


        /// <summary>
        /// Every progress message, including successes, goes through clsLogText.LogError.
        /// </summary>
        private void i_RecordLog(string msg)
        {
            new clsLogText().LogError(msg);
        }
        #endregion
    }
}
