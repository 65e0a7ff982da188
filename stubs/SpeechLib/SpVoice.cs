// Stand-in for Interop.SpeechLib (Windows SAPI text-to-speech, a device-like COM service that is not
// served here). The members the code calls exist; Speak has no voice engine behind it and says nothing.
using System.Collections.Generic;

namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2
    }

    public interface ISpeechObjectToken
    {
        string GetDescription(int Locale = 0);
    }

    public class ISpeechObjectTokens
    {
        private readonly List<ISpeechObjectToken> m_lstToken = new List<ISpeechObjectToken>();

        internal ISpeechObjectTokens(IEnumerable<ISpeechObjectToken> tokens)
        {
            m_lstToken.AddRange(tokens);
        }

        public int Count
        {
            get { return m_lstToken.Count; }
        }

        public ISpeechObjectToken Item(int Index)
        {
            return m_lstToken[Index];
        }
    }

    internal class SpObjectToken : ISpeechObjectToken
    {
        public string GetDescription(int Locale = 0)
        {
            return "Default";
        }
    }

    public class SpVoice
    {
        private ISpeechObjectToken m_objVoice = new SpObjectToken();

        public ISpeechObjectToken Voice
        {
            get { return m_objVoice; }
            set { m_objVoice = value; }
        }

        public int Rate { get; set; }

        public int Volume { get; set; } = 100;

        public ISpeechObjectTokens GetVoices(string RequiredAttributes = "", string OptionalAttributes = "")
        {
            return new ISpeechObjectTokens(new ISpeechObjectToken[] { m_objVoice });
        }

        /// <summary>No speech engine here: the text is accepted and nothing is spoken.</summary>
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault)
        {
            return 0;
        }
    }
}
