using System;
using System.IO;
using DraviBex.SharedLogic;
using DraviBex.SharedLogic.Defs;
using Newtonsoft.Json;
using S;

namespace Tests.Commands
{
    /// <summary>
    /// A fresh player for each test: the shipped definitions, the default state and the shared
    /// logic over them. Apply sends one Command through the dispatcher at the given time.
    /// </summary>
    public abstract class CommandTestBase
    {
        protected static readonly DateTime Now = new DateTime(2025, 3, 1, 12, 0, 0);

        protected readonly SharedLogicCore Core;

        protected SportsmanState State { get { return Core.State; } }

        protected SharedLogicContext Context { get { return Core.Context; } }

        protected CommandTestBase()
        {
            var defs = JsonConvert.DeserializeObject<Definitions>(
                File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "definitions.json")));
            Core = new SharedLogicCore(DefaultState.CreateDefaultState(defs, 1), defs);
        }

        protected void Apply(Command command)
        {
            Apply(command, Now);
        }

        protected void Apply(Command command, DateTime time)
        {
            command.Timestamp = time.Ticks;
            Core.ProcessCommand(command);
        }
    }
}
