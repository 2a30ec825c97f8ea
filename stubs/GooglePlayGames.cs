// Stand-in for Google Play Games for Unity (GooglePlayGames) and Unity's social API it plugs into
// (UnityEngine.Social, UnityEngine.SocialPlatforms): PlayGamesPlatform.Activate makes the stand-in the
// active platform; Social.localUser.Authenticate then signs in a stand-in player with an id and a userName.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser => GooglePlayGames.PlayGamesPlatform.player;
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static bool active;
        internal static readonly Player player = new Player();
        public static void Activate() => active = true;

        internal sealed class Player : ILocalUser
        {
            public string id { get; private set; } = "0";
            public string userName { get; private set; } = "";
            /// <summary>Without an active platform the sign-in fails.</summary>
            public void Authenticate(Action<bool> callback)
            {
                if (active) { id = "g04711000000000000001"; userName = "player@gmail.com"; }
                callback(active);
            }
        }
    }
}
