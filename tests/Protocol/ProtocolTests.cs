/*
 * Checks that the protobuf-net message types of the protocol keep their values through a serialize
 * and deserialize round trip. This covers scalar fields, enums, byte arrays, nested messages and
 * repeated fields of requests, responses, player state and commands, plus the defaults of fields
 * that were never set. A last test checks that LogProvider.OnEventLog reaches a subscriber of its
 * EventLog event.
 */
using System;
using System.IO;
using System.Linq;
using DraviBex.NoUnityUtils.Log;
using S;
using Xunit;

namespace Tests.Protocol
{
    public class ProtocolTests
    {
        /// <summary>
        /// Writes the value to a memory stream and reads a new object of the same type back from
        /// it, so each assertion sees only what survived the wire format.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            using (var ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, value);
                // The stream must be rewound after writing; reading from the end would find no
                // data to deserialize.
                ms.Position = 0;
                return ProtoBuf.Serializer.Deserialize<T>(ms);
            }
        }

        [Fact]
        public void RequestAndResponseKeepTheirFields()
        {
            // Two sub-requests are set together in one Request, and each must come back with its
            // own fields.
            var request = RoundTrip(new Request
            {
                UserId = 42, DeviceUniqueId = "dev-1", NetworkId = NetworkType.ANDROID_NETWORK, SerialNumber = 9,
                InitRequest = new InitRequest { State = new byte[] { 1, 2, 3 } },
                SetFacebookIdRequest = new SetFacebookIdRequest { FacebookId = "fb-77", Forced = true }
            });
            Assert.Equal(42, request.UserId);
            Assert.Equal("dev-1", request.DeviceUniqueId);
            Assert.Equal(NetworkType.ANDROID_NETWORK, request.NetworkId);
            Assert.Equal(9, request.SerialNumber);
            Assert.Equal(new byte[] { 1, 2, 3 }, request.InitRequest.State);
            Assert.Equal("fb-77", request.SetFacebookIdRequest.FacebookId);
            Assert.True(request.SetFacebookIdRequest.Forced);
            // A sub-request that was never set is expected back as null rather than as an empty
            // message.
            Assert.Null(request.ResetRequest);

            // A timestamp such as 638000000000000000 checks that the long field keeps values
            // beyond the int range.
            var response = RoundTrip(new Response { ResponseCode = ResponseCode.OK, PlayerId = 5, Timestamp = 638000000000000000L, RequestSerialNumber = 9 });
            Assert.Equal(ResponseCode.OK, response.ResponseCode);
            Assert.Equal(5, response.PlayerId);
            Assert.Equal(638000000000000000L, response.Timestamp);
            Assert.Equal(9, response.RequestSerialNumber);
        }

        [Fact]
        public void OmittedFieldsReadBackAsTheirDefaults()
        {
            // An empty Response is expected to read back with ResponseCode UNDEFINED_RESPONSE,
            // because nothing was written for that field.
            Assert.Equal(ResponseCode.UNDEFINED_RESPONSE, RoundTrip(new Response()).ResponseCode);
            var command = RoundTrip(new Command { CommandPvpProcessResults = new CommandPvpProcessResults() });
            // The nested results message has no fields set, so Result is expected at its default,
            // Draw.
            Assert.Equal(EloRatingGameResult.Draw, command.CommandPvpProcessResults.Result);
            Assert.Equal(CampaignEventType.Regular, RoundTrip(new CampaignEventWeight()).EventType);
        }

        [Fact]
        public void PlayerStateAndCommandRoundTrip()
        {
            var state = new SportsmanState
            {
                UserId = 11, Name = "Anna", Character = PlayerChar.mkone,
                MkEnergy = new EnergyState { Amount = 4, LastSpentTimestamp = 123456789L },
                QuestLogicData = new QuestLogicData { LastGameResult = EloRatingGameResult.Loose },
                MkTowerStates = new MkTowerStates { ModeActive = MkTowerMode.Hard },
                WipeInfo = new WipeInfo { WipeCompleted = true }
            };
            // Levels, QuestState and the tower lists are repeated fields that are added to rather
            // than assigned, and their order is checked below.
            state.Levels.Add(new CampaignLevelState { Id = "lvl_1", EventState = EventState.Passed, PassedCounter = 2 });
            state.Levels.Add(new CampaignLevelState { Id = "lvl_2", EventState = EventState.Available });
            state.QuestState.Add(new QuestState { Id = "q1", Completed = 3, Timestamp = 77, RevenueUsed = true });
            var tower = new MkTowerState { MkTowerMode = MkTowerMode.Hard, TotalWins = 5 };
            tower.PassedEvents.Add("ev1");
            tower.Steps.Add(new TowerStep { StepId = "s1", IsPassed = true });
            state.MkTowerStates.TowerModes.Add(tower);
            // A card inside a repeated field of WipeInfo checks three levels of nesting in one
            // round trip.
            state.WipeInfo.MainCompensation.Add(new CardState { softMoneyCard = new MoneyCard { moneyType = MoneyType.Soft, value = 100 } });

            var back = RoundTrip(state);
            Assert.Equal(11, back.UserId);
            Assert.Equal(PlayerChar.mkone, back.Character);
            // Each level is flattened to "Id:EventState:PassedCounter". lvl_2 never set
            // PassedCounter, so it is expected back with 0.
            Assert.Equal(new[] { "lvl_1:Passed:2", "lvl_2:Available:0" }, back.Levels.Select(l => l.Id + ":" + l.EventState + ":" + l.PassedCounter));
            var quest = Assert.Single(back.QuestState);
            // Comparing tuples checks all four quest fields in one assertion.
            Assert.Equal(("q1", 3, 77L, true), (quest.Id, quest.Completed, quest.Timestamp, quest.RevenueUsed));
            Assert.Equal(MkTowerMode.Hard, back.MkTowerStates.ModeActive);
            var backTower = Assert.Single(back.MkTowerStates.TowerModes);
            Assert.Equal(5, backTower.TotalWins);
            Assert.Equal("ev1", Assert.Single(backTower.PassedEvents));
            Assert.True(Assert.Single(backTower.Steps).IsPassed);
            Assert.Equal((4, 123456789L), (back.MkEnergy.Amount, back.MkEnergy.LastSpentTimestamp));
            Assert.Equal(EloRatingGameResult.Loose, back.QuestLogicData.LastGameResult);
            Assert.Equal(100, Assert.Single(back.WipeInfo.MainCompensation).softMoneyCard.value);

            var command = new Command
            {
                Timestamp = 638400000000000000L, SerialNumber = 4,
                CommandEnergySpend = new CommandEnergySpend { Amount = 2 },
                CommandCompleteQuest = new CommandCompleteQuest { QuestId = "q1" },
                CommandCheckCollectEquip = new CommandCheckCollectEquip()
            };
            // CardsId is a repeated string field on an otherwise empty sub-command.
            command.CommandCheckCollectEquip.CardsId.Add("card_a");
            var backCommand = RoundTrip(command);
            Assert.Equal(638400000000000000L, backCommand.Timestamp);
            Assert.Equal(4, backCommand.SerialNumber);
            Assert.Equal(2, backCommand.CommandEnergySpend.Amount);
            Assert.Equal("q1", backCommand.CommandCompleteQuest.QuestId);
            Assert.Equal("card_a", Assert.Single(backCommand.CommandCheckCollectEquip.CardsId));
            // CommandRegistration was never set and is expected back as null.
            Assert.Null(backCommand.CommandRegistration);
        }

        [Fact]
        public void OnEventLogReachesEventLogSubscriber()
        {
            string received = null;
            Action<string> handler = m => received = m;
            // EventLog is a static event, so the handler is removed in finally whether or not
            // OnEventLog throws.
            LogProvider.EventLog += handler;
            try
            {
                LogProvider.OnEventLog("hello log");
            }
            finally
            {
                LogProvider.EventLog -= handler;
            }
            Assert.Equal("hello log", received);
        }
    }
}
