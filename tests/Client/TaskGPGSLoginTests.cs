/*
 * Runs TaskGPGSLogin in a TaskQueue ahead of a small task and checks, for both sign-in answers,
 * that the achievements reach the container's AchievementsHolder or a warning is logged, and that
 * the queue goes on either way.
 */
using DraviBex.TaskQueueLib;
using Fencing;
using UnityDI;
using UnityEngine;
using Xunit;

namespace Tests.Client
{
    public class TaskGPGSLoginTests : ClientTestBase
    {
        private class NextTask : Task
        {
            public bool Ran;

            public override void Run()
            {
                Ran = true;
                OnComplete(this);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SignInLoadsAchievementsOrWarnsAndTheQueueGoesOn(bool signedIn)
        {
            // The start has run its own sign-in already; the service gets the achievement after it.
            Boot(signedIn);
            // Drops any warning from the boot's own sign-in, so only the task's warning is
            // counted.
            Warnings.Clear();
            Social.achievements.Add(Social.CreateAchievement());
            var queue = new TaskQueue();
            var next = new NextTask();
            queue.Add(new TaskGPGSLogin());
            queue.Add(next);

            queue.Run();

            var loaded = ContainerHolder.Container.Resolve<AchievementsHolder>().Achievements;
            Assert.Equal(signedIn ? 1 : 0, loaded.Length);
            Assert.Equal(signedIn ? 0 : 1, Warnings.Count);
            Assert.True(next.Ran);
        }
    }
}
