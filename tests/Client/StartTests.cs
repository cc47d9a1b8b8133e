/*
 * Boots the game as the host does, adds an Experience component and steps the host three times,
 * then checks the view model's starting values and that the failed sign-in only logs a warning.
 */
using Fencing;
using UnityEngine;
using Xunit;

namespace Tests.Client
{
    public class StartTests : ClientTestBase
    {
        [Fact]
        public void TheStartBootsTheGameAndTheExperienceViewModelIsFilled()
        {
            Boot();
            var experience = new GameObject("Experience").AddComponent<Experience>();
            for (int frame = 0; frame < 3; frame++)
                Host.Step();

            Assert.Equal(1, experience.ViewModel.Level);
            Assert.Equal(0f, experience.ViewModel.ExpProgress);
            Assert.Equal(1, experience.ViewModel.CurrentAvailableTier);
            Assert.Equal("division_1", experience.ViewModel.Icon);
            // The sign-in stand-in answers "not signed in" unless the host says otherwise.
            Assert.False(Social.localUser.authenticated);
            // The text arrives through the log hook that Boot adds, which keeps warnings only.
            Assert.Contains("Can't login to google play services", Warnings);
        }
    }
}
