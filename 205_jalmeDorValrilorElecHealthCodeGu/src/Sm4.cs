using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// SM4 上下文: mode 1 加密 / 0 解密, isPadding 是否 PKCS7 填充, 密钥由 sm4_setkey_enc/dec 设置
    /// </summary>
    public class Sm4Context
    {
        public int mode = 1;
        public bool isPadding = true;
        public byte[] key;
    }

    /// <summary>
    /// SM4 分组加解密(ECB/CBC), 算法由 BouncyCastle 的 SM4Engine 完成
    /// </summary>
    public class Sm4
    {
        public void sm4_setkey_enc(Sm4Context ctx, byte[] key)
        {
            ctx.mode = 1;
            ctx.key = key;
        }

        public void sm4_setkey_dec(Sm4Context ctx, byte[] key)
        {
            ctx.mode = 0;
            ctx.key = key;
        }

        public byte[] sm4_crypt_ecb(Sm4Context ctx, byte[] input)
        {
            return m_bytCrypt(ctx, new SM4Engine(), new KeyParameter(ctx.key), input);
        }

        public byte[] sm4_crypt_cbc(Sm4Context ctx, byte[] iv, byte[] input)
        {
            return m_bytCrypt(ctx, new CbcBlockCipher(new SM4Engine()), new ParametersWithIV(new KeyParameter(ctx.key), iv), input);
        }

        private byte[] m_bytCrypt(Sm4Context ctx, IBlockCipher cipher, ICipherParameters param, byte[] input)
        {
            BufferedBlockCipher objCipher = ctx.isPadding ? new PaddedBufferedBlockCipher(cipher, new Pkcs7Padding()) : new BufferedBlockCipher(cipher);
            objCipher.Init(ctx.mode == 1, param);
            return objCipher.DoFinal(input);
        }
    }
}
