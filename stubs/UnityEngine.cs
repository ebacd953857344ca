// Stand-in for the Unity engine: only the members that the game's code calls.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

    public class MonoBehaviour
    {
        public void Invoke(string methodName, float time)
        {
            // Unlike Unity, which also finds private methods and calls them on the main thread,
            // this stub finds only public ones and calls them on a thread-pool thread.
            Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(t => GetType().GetMethod(methodName).Invoke(this, null));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// Fixed to the working directory, unlike Unity's per-application storage folder.
        /// </summary>
        public static string persistentDataPath => ".";
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Gives the machine name, not Unity's per-device identifier.
        /// </summary>
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public class WWW
    {
        public volatile bool isDone;
        public string error, text;

        public WWW(string url)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            // Unlike Unity, this sends the request to GAME_SERVER when that variable is set,
            // keeping only the URL's path and query.
            Get(server == null ? url : server + new Uri(url).PathAndQuery);
        }

        async void Get(string url)
        {
            try { text = await new HttpClient().GetStringAsync(url); }
            catch (Exception e) { error = e.Message; }
            isDone = true;
        }
    }
}
