using System.IO;
using UnityEngine;

namespace AdSdkGroup
{
    public class FileTool
    {
        /// <summary>
        /// The text of a config file shipped in the streaming assets, or null when there is none.
        /// </summary>
        public static string loadConfigFile(string name)
        {
            string path = Path.Combine(Application.streamingAssetsPath, name);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
    }
}
