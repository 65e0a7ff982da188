/*
 * Wraps the Windows PlaySound function from WinMM.dll: Play passes the file name and flags through
 * unchanged, and Stop sends a null sound with flag 64.
 */
using System.Runtime.InteropServices;

namespace jalmeDor.CommunitySystem
{
    public class clsWavePlayer
    {
        [DllImport("WinMM.dll", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(string fileName, int hmod, int flag);

        public void Play(string fileName, PlaySoundFlags soundFlags)
        {
            PlaySound(fileName, 0, (int)soundFlags);
        }
        public void Stop()
        {
            //SND_PURGE = 64
            PlaySound(null, 0, 64);
        }
    }
}
