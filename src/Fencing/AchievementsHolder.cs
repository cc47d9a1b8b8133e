using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace Fencing
{
    /// <summary>
    /// Keeps the signed-in player's achievements as the game service reports them.
    /// </summary>
    public class AchievementsHolder
    {
        public IAchievement[] Achievements { get; private set; } = new IAchievement[0];

        public void LoadAchievements()
        {
            Social.LoadAchievements(achievements => Achievements = achievements);
        }
    }
}
