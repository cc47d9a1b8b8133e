/*
 * Activates the Google Play Games platform and starts sign-in; a successful sign-in loads
 * achievements, and a failed one logs a warning.
 */
using GooglePlayGames;
using DraviBex.TaskQueueLib;
using UnityDI;
using UnityEngine;

namespace Fencing
{
    public class TaskGPGSLogin : Task
    {
        public override void Run()
        {
            PlayGamesPlatform.Activate();

            Social.localUser.Authenticate(success =>
                {
                    if (success)
                    {
                        ContainerHolder.Container.Resolve<AchievementsHolder>().LoadAchievements();
                    }
                    else
                    {
                        Debug.LogWarning("Can't login to google play services");
                    }
                }
            );

            // Completion is reported right after sign-in starts, so the queue goes on without
            // waiting for the result.
            OnComplete(this);
        }
    }
}
