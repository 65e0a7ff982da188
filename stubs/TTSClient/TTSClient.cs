// Stand-in for TTSClient, the client of the text-to-speech service that calls patients to the pharmacy
// window through its speaker (a device, not here). PlaySound takes the text to call and says nothing.
namespace TTSClient
{
    public static class TTSClient
    {
        /// <summary>呼叫文字（无语音设备，不发声）</summary>
        public static void PlaySound(string p_strText)
        {
        }
    }
}
