// Stand-in of Unity's assets and sound (UnityEngine): sprites, clips and text assets are names and
// text only, Resources reads the game's resources folder, and AudioSource.PlayOneShot writes the clip's
// name to standard output in place of the sound device.
using System;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
    }

    public static class Resources
    {
        /// <summary>The asset of that name in the Resources folder beside the program, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*");
            if (files.Length == 0) return null;
            if (systemTypeInstance == typeof(TextAsset)) return new TextAsset(File.ReadAllText(files[0])) { name = path };
            return new Sprite { name = path };
        }
    }
}
