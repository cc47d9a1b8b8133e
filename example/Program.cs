using System;
using Fencing;
using UnityDI;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The host: does what the engine does with a scene that holds the game's start and the
    /// Experience view model, then prints what the view model shows and what the sign-in did.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            // Adding a component to an active object sends its Awake, so the start comes first.
            new GameObject("GameStart").AddComponent<GameStart>();
            var experience = new GameObject("Experience").AddComponent<Experience>();
            for (int frame = 0; frame < 3; frame++)
                Host.Step();

            var viewModel = experience.ViewModel;
            Console.WriteLine("Level: " + viewModel.Level);
            Console.WriteLine("Progress: " + viewModel.ExpProgress + " (" + viewModel.CurrentExp + " exp)");
            Console.WriteLine("Tier icon: " + viewModel.Icon + " (tier " + viewModel.CurrentAvailableTier + ")");
            Console.WriteLine(Social.localUser.authenticated
                ? "Sign-in: signed in, achievements loaded: " + ContainerHolder.Container.Resolve<AchievementsHolder>().Achievements.Length
                : "Sign-in: not signed in");

            // Quitting destroys the scene (OnDestroy).
            Host.Reset();
            return 0;
        }
    }
}
