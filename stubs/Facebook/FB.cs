// Stand-in for Facebook's Unity SDK: app events are logged to standard output.
namespace Facebook.Unity
{
    public static class FB
    {
        public static void LogAppEvent(string logEvent) => UnityEngine.Debug.Log("FB app event: " + logEvent);
    }
}
