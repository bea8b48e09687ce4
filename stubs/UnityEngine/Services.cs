// Stand-ins for the scene loader, the platform's sign-in and leaderboard service, and the ad
// service (none of them the real thing): no platform account here, and the example says how the
// next rewarded video ends.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal string sceneName;
        public bool isDone { get; internal set; }
    }

    public static class Social
    {
        public static LocalUser localUser { get; } = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("report score " + score + " on " + board + ": no platform account");
            callback(false);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("leaderboard asked for");
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("sign-in: no platform account");
            callback(false);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return Frame.loading = new AsyncOperation { sceneName = sceneName };
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>Stand-in only: how the next rewarded video ends, as the example sets it.</summary>
        public static ShowResult next = ShowResult.Finished;

        public static void Show()
        {
            Console.WriteLine("ad");
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad " + placementId);
            var result = next;
            next = ShowResult.Finished;
            options.resultCallback(result);
        }
    }
}
