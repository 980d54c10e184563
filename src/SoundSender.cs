/*
 * Holds four SoundPlayers for session start, session end and the front and back plane changes.
 * Each is built from a resource stream in the static constructor. LoadAsync starts loading each
 * one in the background when the class is first used.
 */
namespace KinEmote
{
    using System.Media;
    using Properties;

    internal static class SoundSender
    {
        private static readonly SoundPlayer _soundPlayerBackPlaneSound;
        private static readonly SoundPlayer _soundPlayerMainPlaneSound;
        private static readonly SoundPlayer _soundPlayerSessionEndSound;
        private static readonly SoundPlayer _soundPlayerSessionStartSound;

        static SoundSender()
        {
            _soundPlayerSessionStartSound = new SoundPlayer(Resources.Session_Start_Sound);
            _soundPlayerSessionStartSound.LoadAsync();
            
            _soundPlayerSessionEndSound = new SoundPlayer(Resources.Session_End_sound);
            _soundPlayerSessionEndSound.LoadAsync();
            
            _soundPlayerMainPlaneSound = new SoundPlayer(Resources.Change_to_front_plane);
            _soundPlayerMainPlaneSound.LoadAsync();
            
            _soundPlayerBackPlaneSound = new SoundPlayer(Resources.Change_to_back_plane);
            _soundPlayerBackPlaneSound.LoadAsync();
        }

        /// <summary>
        /// Play returns at once and plays the sound on another thread. Calling Play again on the
        /// same player restarts that sound.
        /// </summary>
        public static void PlaySessionStart()
        {
            _soundPlayerSessionStartSound.Play();
        }

        public static void PlaySessionEnd()
        {
            _soundPlayerSessionEndSound.Play();
        }

        public static void PlayMainPlane()
        {
            _soundPlayerMainPlaneSound.Play();
        }

        public static void PlayBackPlane()
        {
            _soundPlayerBackPlaneSound.Play();
        }
    }
}
