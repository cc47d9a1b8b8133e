using System;
using System.IO;
using DraviBex.NoUnityUtils.Log;
using DraviBex.SharedLogic;
using DraviBex.SharedLogic.Defs;
using DraviBex.TaskQueueLib;
using Newtonsoft.Json;
using UnityDI;
using UnityEngine;

namespace Fencing
{
    /// <summary>
    /// The program's start: hands the rules' log on to the engine's, loads the data files, creates the
    /// shared logic, registers what the [Dependency] fields and Resolve calls ask for, then runs the
    /// start-up tasks. Its Awake must come before the Awake of the components that it serves
    /// (Experience).
    /// </summary>
    public class GameStart : MonoBehaviour
    {
        private static readonly string DataFolder = Path.Combine(AppContext.BaseDirectory, "data");
        private const int UserId = 1;

        private readonly TaskQueue _startupTasks = new TaskQueue();

        private void Awake()
        {
            LogProvider.EventLog += UnityEngine.Debug.Log;
            var definitions = JsonConvert.DeserializeObject<Definitions>(
                File.ReadAllText(Path.Combine(DataFolder, "definitions.json")));
            var state = DefaultState.CreateDefaultState(definitions, UserId);
            var sharedLogicCore = new SharedLogicCore(state, definitions);
            var preset = JsonConvert.DeserializeObject<BattleActionsSequencePreset>(
                File.ReadAllText(Path.Combine(DataFolder, "battle_actions_sequence_preset.json")));

            ContainerHolder.Container
                .RegisterInstance(sharedLogicCore)
                .RegisterInstance(definitions)
                .RegisterInstance(preset)
                .RegisterInstance(new AchievementsHolder());

            _startupTasks.Add(new TaskGPGSLogin());
            _startupTasks.Run();
        }
    }
}
