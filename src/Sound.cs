using System.IO;
using System.Media;

namespace FruitDrop
{
    /// <summary>
    /// One WAV sound, read from a stream such as a Resources property.
    /// </summary>
    public class Sound
    {
        private SoundPlayer m_Player;

        public Sound(Stream aStream)
        {
            m_Player = new SoundPlayer(aStream);
        }

        /// <summary>
        /// Plays the sound on another thread, so the game goes on while it plays.
        /// </summary>
        public void Play()
        {
            m_Player.Play();
        }
    }
}
