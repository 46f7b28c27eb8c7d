// Stand-ins for the sign-in and ad services: Unity's Social API with a local player
// (UnityEngine.Social, UnityEngine.SocialPlatforms), the Play Games plug-in (GooglePlayGames), Game
// Center (UnityEngine.SocialPlatforms.GameCenter) and Unity Ads (UnityEngine.Advertisements). No
// service is reached: the local player is signed in at once, and no ad is ever ready.
using System;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get; internal set; } = new LocalUser();

        /// <summary>Records the id and progress where the host reads them (Host.Achievements).</summary>
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Host.Achievements.Add((achievementID, progress));
            callback(true);
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("Achievements: " + string.Join(", ", Host.Achievements.Select(a => a.id + " " + a.progress + "%")));
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    /// <summary>The local player: signing in takes the machine's user name.</summary>
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }
        public string userName { get; private set; } = "";

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            userName = Environment.UserName;
            callback(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>Only so that the namespace the scripts import exists; they call nothing in it.</summary>
    public class GameCenterPlatform { }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>There is no ad network here, so no placement is ever ready.</summary>
        public static bool IsReady(string placementId) { return false; }
    }
}

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        /// <summary>Makes Social the Play Games one: here it already is, so nothing is left to do.</summary>
        public static void Activate() { }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>Only so that the namespace the scripts import exists; they call nothing in it.</summary>
    public class PlayGamesClientConfiguration { }
}
