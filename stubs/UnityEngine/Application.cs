// Stand-in for UnityEngine's Application, Time, clipboard, TextAsset and audio (Unity is not rebuilt).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The version of the game assembly.</summary>
        public static string version
        {
            get
            {
                var game = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "Game");
                // Empty without an assembly named Game; Unity reads the version from the player
                // settings instead.
                return game == null ? "" : game.GetName().Version.ToString(3);
            }
        }

        /// <summary>The folder in the environment variable PERSISTENT_DATA_PATH, else PersistentData in the working folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                return string.IsNullOrEmpty(path) ? Path.Combine(Environment.CurrentDirectory, "PersistentData") : path;
            }
        }
    }

    public static class Time
    {
        /// <summary>Set by the host before each frame.</summary>
        public static float deltaTime { get; set; }
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; }
    }

    public class TextEditor
    {
        public string text { get; set; }

        public void OnFocus()
        {
        }

        public void Copy()
        {
            GUIUtility.systemCopyBuffer = text;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class AudioClip : Object
    {
        internal AudioClip(string name)
        {
            this.name = name;
        }
    }

    /// <summary>Plays nothing: it only records the clip and whether it plays; UnPause resumes only a paused play.</summary>
    public class AudioSource : Behaviour
    {
        private bool m_IsPaused;

        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            m_IsPaused = false;
        }

        public void Pause()
        {
            m_IsPaused |= isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            if (m_IsPaused)
            {
                Play();
            }
        }

        /// <summary>
        /// Does nothing here, while Unity plays the clip once.
        /// </summary>
        public void PlayOneShot(AudioClip oneShot)
        {
        }
    }
}
