// Stand-in for Firebase (FirebaseApp and Remote Config). The remote values come from the JSON file
// named by the environment variable FIREBASE_REMOTE_CONFIG_FILE: an object of key to value, a
// string value taken as is and any other value as its JSON text. No file, or a file that does not
// parse, is a fetch failure. The fetch runs on a pool thread, as the real fetch answers off the
// main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus
    {
        Available,
        UnavailableOther,
    }

    public class FirebaseApp : IDisposable
    {
        private static FirebaseApp defaultInstance;

        public static FirebaseApp DefaultInstance
        {
            get { return defaultInstance ?? (defaultInstance = new FirebaseApp()); }
        }

        public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            return Task.Run(() => DependencyStatus.Available);
        }

        public void Dispose()
        {
            if (defaultInstance == this)
            {
                defaultInstance = null;
            }
        }
    }
}

namespace Firebase.RemoteConfig
{
    public enum LastFetchStatus
    {
        Success,
        Failure,
        Pending,
    }

    public enum FetchFailureReason
    {
        Invalid,
        Error,
        Throttled,
    }

    public class ConfigInfo
    {
        public DateTime FetchTime;
        public LastFetchStatus LastFetchStatus = LastFetchStatus.Pending;
        public FetchFailureReason LastFetchFailureReason;
        public DateTime ThrottledEndTime;
    }

    public struct ConfigValue
    {
        public string StringValue;
    }

    public static class FirebaseRemoteConfig
    {
        public const string FileVariable = "FIREBASE_REMOTE_CONFIG_FILE";

        private static readonly object gate = new object();
        private static IDictionary<string, object> defaults = new Dictionary<string, object>();
        private static Dictionary<string, string> fetched;
        private static Dictionary<string, string> active = new Dictionary<string, string>();

        public static ConfigInfo Info { get; private set; } = new ConfigInfo();

        public static IEnumerable<string> Keys
        {
            get
            {
                lock (gate)
                {
                    return active.Keys.Union(defaults.Keys).ToList();
                }
            }
        }

        public static void SetDefaults(IDictionary<string, object> values)
        {
            lock (gate)
            {
                defaults = values;
            }
        }

        public static IEnumerable<string> GetKeysByPrefix(string prefix)
        {
            return Keys.Where(k => k.StartsWith(prefix)).ToList();
        }

        /// <summary>Reads the values file on a pool thread; fails when it is missing or does not parse.</summary>
        public static Task FetchAsync(TimeSpan cacheExpiration)
        {
            return Task.Run(() =>
            {
                var info = new ConfigInfo { FetchTime = DateTime.Now };
                try
                {
                    var values = new Dictionary<string, string>();
                    string path = Environment.GetEnvironmentVariable(FileVariable);
                    using (var doc = JsonDocument.Parse(File.ReadAllText(path ?? "")))
                    {
                        foreach (var p in doc.RootElement.EnumerateObject())
                        {
                            values[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
                        }
                    }
                    info.LastFetchStatus = LastFetchStatus.Success;
                    lock (gate)
                    {
                        fetched = values;
                        Info = info;
                    }
                }
                catch (Exception e)
                {
                    info.LastFetchStatus = LastFetchStatus.Failure;
                    info.LastFetchFailureReason = FetchFailureReason.Error;
                    Info = info;
                    throw new InvalidOperationException("Remote config fetch failed", e);
                }
            });
        }

        /// <summary>Makes the last fetched values the active ones; false when there are none.</summary>
        public static bool ActivateFetched()
        {
            lock (gate)
            {
                if (fetched == null)
                {
                    return false;
                }
                active = fetched;
                fetched = null;
                return true;
            }
        }

        public static ConfigValue GetValue(string key, string configNamespace)
        {
            lock (gate)
            {
                string value;
                object def;
                if (!active.TryGetValue(key, out value) && defaults.TryGetValue(key, out def))
                {
                    value = Convert.ToString(def);
                }
                return new ConfigValue { StringValue = value ?? "" };
            }
        }
    }
}
