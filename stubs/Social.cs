// Stand-in for Unity's Social API and the Play Games plug-in, not their code: a local game service.
// Sign-in always succeeds for a local user; reports keep the latest value for each ID, answer
// success once signed in and print one line each; the UI calls print what was reported.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        sealed class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = active;
                Console.WriteLine(active ? "Play Games: signed in" : "Play Games: not activated");
                callback(authenticated);
            }
        }

        static readonly LocalUser user = new LocalUser();
        static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        static readonly Dictionary<string, long> leaderboards = new Dictionary<string, long>();
        internal static bool active;

        public static ILocalUser localUser => user;

        internal static void Reset()
        {
            user.authenticated = false;
            active = false;
            achievements.Clear();
            leaderboards.Clear();
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated) achievements[achievementID] = progress;
            Console.WriteLine($"Play Games: achievement {achievementID} {progress}%" + (user.authenticated ? "" : " (not signed in)"));
            callback(user.authenticated);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated) leaderboards[board] = score;
            Console.WriteLine($"Play Games: score {score} on {board}" + (user.authenticated ? "" : " (not signed in)"));
            callback(user.authenticated);
        }

        public static void ShowAchievementsUI() =>
            Console.WriteLine("Play Games achievements:" + string.Concat(achievements.OrderBy(a => a.Key).Select(a => $"\n  {a.Key} {a.Value}%")));

        public static void ShowLeaderboardUI() =>
            Console.WriteLine("Play Games leaderboards:" + string.Concat(leaderboards.OrderBy(l => l.Key).Select(l => $"\n  {l.Key} {l.Value}")));
    }
}

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        /// <summary>Makes the local service the one behind Social.</summary>
        public static void Activate() => UnityEngine.Social.active = true;
    }
}
