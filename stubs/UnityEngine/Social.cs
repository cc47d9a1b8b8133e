// Stand-in for the Unity engine's Social API (a sign-in service): a plain host replacement. Authenticate
// answers at once with Social.signInAnswer, which only the host sets; it is false (not signed in) by default.
// LoadAchievements answers with the achievements the host put in Social.achievements, to a signed-in user only.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    public interface IAchievement
    {
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private static readonly LocalUser s_localUser = new LocalUser();

        // Host-facing: the answer that sign-in gives.
        public static bool signInAnswer { get; set; }

        public static ILocalUser localUser { get { return s_localUser; } }

        // Host-facing: the achievements the service keeps for the player.
        public static readonly List<IAchievement> achievements = new List<IAchievement>();

        public static IAchievement CreateAchievement() { return new Achievement(); }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(s_localUser.authenticated ? achievements.ToArray() : new IAchievement[0]);
        }

        internal static void Reset()
        {
            signInAnswer = false;
            s_localUser.authenticated = false;
            achievements.Clear();
        }

        private class Achievement : IAchievement
        {
        }

        private class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = signInAnswer;
                callback(authenticated);
            }
        }
    }
}
