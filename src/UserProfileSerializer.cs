/*
 * Builds a lookup from each of 192 types in the S namespace to a consecutive integer from 0 to
 * 191, kept in the static knownTypes dictionary of this protobuf-net TypeModel subclass. All of
 * the work happens in one static constructor, so the map is complete before any member of the
 * class is first used. Each integer matches the type's position in the list, and the list is
 * sorted by type name without regard to case. Once built, the map is only read by type, so its
 * entries work as stable keys for the listed types.
 */
using ProtoBuf.Meta;

public sealed partial class UserProfileSerializer: TypeModel
{
  /// <summary>
  /// The runtime runs this static constructor once per application domain, before the first static
  /// access or instance creation, and blocks other threads until it finishes. If any call here
  /// throws, type initialization fails and every later use of UserProfileSerializer throws
  /// TypeInitializationException.
  /// </summary>
  static UserProfileSerializer()
  {
    // The capacity of 192 equals the number of Add calls below, so the dictionary is sized once
    // and never grows while it is filled. If a type is added without raising this number, the map
    // is still correct but resizes once during startup.
    knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(192);
    // Each Add must use a type not already present, because Dictionary.Add throws
    // ArgumentException on a duplicate key, and that would abort the static constructor. Values
    // start at 0 here and rise by one on each line, so every value equals the entry's position in
    // the list.
    knownTypes.Add(typeof(S.AbilityType), 0);
    knownTypes.Add(typeof(S.AnimationId), 1);
    knownTypes.Add(typeof(S.ArenaTrackId), 2);
    knownTypes.Add(typeof(S.BattleActionFamily), 3);
    knownTypes.Add(typeof(S.BattleActionSlot), 4);
    knownTypes.Add(typeof(S.BattleActionState), 5);
    knownTypes.Add(typeof(S.BattleActionSubset), 6);
    knownTypes.Add(typeof(S.BattleActionType), 7);
    knownTypes.Add(typeof(S.BattleProtocol), 8);
    knownTypes.Add(typeof(S.BattleProtocolRecord), 9);
    knownTypes.Add(typeof(S.BattleProtocolRecordResult), 10);
    knownTypes.Add(typeof(S.BuyCardsPackage), 11);
    knownTypes.Add(typeof(S.CampaignCameraType), 12);
    knownTypes.Add(typeof(S.CampaignEventType), 13);
    // Worked example: looking up typeof(S.Command) returns 23, the twenty-fourth entry. A
    // TryGetValue call for a type missing from this list returns false instead of a number.
    knownTypes.Add(typeof(S.CampaignEventWeight), 14);
    knownTypes.Add(typeof(S.CampaignLevelState), 15);
    knownTypes.Add(typeof(S.CampaignSection), 16);
    knownTypes.Add(typeof(S.CampaignTier), 17);
    // Values depend only on the integer written on each line, not on the order of the Add calls.
    // Reordering these lines keeps every mapping unless the numbers are changed as well.
    knownTypes.Add(typeof(S.CampaignUIType), 18);
    knownTypes.Add(typeof(S.CardRarity), 19);
    knownTypes.Add(typeof(S.CardState), 20);
    knownTypes.Add(typeof(S.ClubMissionState), 21);
    knownTypes.Add(typeof(S.CoachQestionType), 22);
    knownTypes.Add(typeof(S.Command), 23);
    knownTypes.Add(typeof(S.CommandAchievementUnlocked), 24);
    knownTypes.Add(typeof(S.CommandActionLearned), 25);
    knownTypes.Add(typeof(S.CommandAgainTowerRoundUse), 26);
    knownTypes.Add(typeof(S.CommandBatch), 27);
    knownTypes.Add(typeof(S.CommandBuyMoney), 28);
    knownTypes.Add(typeof(S.CommandBuyProperty), 29);
    knownTypes.Add(typeof(S.CommandCardShopIsViseted), 30);
    knownTypes.Add(typeof(S.CommandChangeSlotState), 31);
    knownTypes.Add(typeof(S.CommandCheckActivateEquipBonus), 32);
    knownTypes.Add(typeof(S.CommandCheckClubFriendsCount), 33);
    knownTypes.Add(typeof(S.CommandCheckCollectEquip), 34);
    knownTypes.Add(typeof(S.CommandCheckQuestMaxUpgradeEquip), 35);
    knownTypes.Add(typeof(S.CommandCheckQuestUpgradeEquip), 36);
    knownTypes.Add(typeof(S.CommandClaimDailyReward), 37);
    knownTypes.Add(typeof(S.CommandCleanPlayerFightStaticTier), 38);
    knownTypes.Add(typeof(S.CommandClearMkTowerMessages), 39);
    knownTypes.Add(typeof(S.CommandClearOldLevelId), 40);
    knownTypes.Add(typeof(S.CommandClubCompleteMission), 41);
    knownTypes.Add(typeof(S.CommandClubGiveRevenue), 42);
    knownTypes.Add(typeof(S.CommandClubMissionCompletedNotification), 43);
    knownTypes.Add(typeof(S.CommandClubRemoveMissionsWithFriends), 44);
    knownTypes.Add(typeof(S.CommandClubStartMission), 45);
    knownTypes.Add(typeof(S.CommandClubUpdateAvailableMissions), 46);
    knownTypes.Add(typeof(S.CommandCoachQuestionNotification), 47);
    knownTypes.Add(typeof(S.CommandCompleteQuest), 48);
    knownTypes.Add(typeof(S.CommandCompleteQuestUseFocus), 49);
    knownTypes.Add(typeof(S.CommandDebugDailyReward), 50);
    knownTypes.Add(typeof(S.CommandDeleteQuest), 51);
    knownTypes.Add(typeof(S.CommandEndTower), 52);
    knownTypes.Add(typeof(S.CommandEnergyBuyFull), 53);
    knownTypes.Add(typeof(S.CommandEnergySpend), 54);
    knownTypes.Add(typeof(S.CommandEnteredLeaderboardScreen), 55);
    knownTypes.Add(typeof(S.CommandEquipCard), 56);
    knownTypes.Add(typeof(S.CommandEquipCardWithoutOwning), 57);
    knownTypes.Add(typeof(S.CommandFacebookLogin), 58);
    knownTypes.Add(typeof(S.CommandGameCenterLogin), 59);
    knownTypes.Add(typeof(S.CommandGetEnergy), 60);
    knownTypes.Add(typeof(S.CommandGetNewCard), 61);
    knownTypes.Add(typeof(S.CommandGetQuestRevenue), 62);
    knownTypes.Add(typeof(S.CommandGetRewardCards), 63);
    knownTypes.Add(typeof(S.CommandGetRewardCardsNotification), 64);
    knownTypes.Add(typeof(S.CommandGetTowerStepRevenue), 65);
    knownTypes.Add(typeof(S.CommandGiveCompensation), 66);
    knownTypes.Add(typeof(S.CommandHasSpendEnergySet), 67);
    knownTypes.Add(typeof(S.CommandIncreaseQuestCompletedNumber), 68);
    knownTypes.Add(typeof(S.CommandInviteFriendToClub), 69);
    knownTypes.Add(typeof(S.CommandMenuUnlockNotification), 70);
    knownTypes.Add(typeof(S.CommandMessageBoxEventNotification), 71);
    knownTypes.Add(typeof(S.CommandMessageBoxNotification), 72);
    knownTypes.Add(typeof(S.CommandMessageEventReceived), 73);
    knownTypes.Add(typeof(S.CommandMkBattleStarted), 74);
    knownTypes.Add(typeof(S.CommandMkTowerNotification), 75);
    knownTypes.Add(typeof(S.CommandMkTowerPassingStarted), 76);
    knownTypes.Add(typeof(S.CommandMkTowerUnlockAllModes), 77);
    knownTypes.Add(typeof(S.CommandMkTowerWatchAd), 78);
    knownTypes.Add(typeof(S.CommandMoneyReceiveNotification), 79);
    knownTypes.Add(typeof(S.CommandMoveUnlockNotification), 80);
    knownTypes.Add(typeof(S.CommandNewLevelAnimationPassed), 81);
    knownTypes.Add(typeof(S.CommandOverrideUserId), 82);
    knownTypes.Add(typeof(S.CommandPlayerRegistrationDate), 83);
    knownTypes.Add(typeof(S.CommandPlayGamesLogin), 84);
    knownTypes.Add(typeof(S.CommandProcessStateVersion), 85);
    knownTypes.Add(typeof(S.CommandPurchaseShopCard), 86);
    knownTypes.Add(typeof(S.CommandPvpNewTournamentNotification), 87);
    knownTypes.Add(typeof(S.CommandPvpPrizeNotification), 88);
    knownTypes.Add(typeof(S.CommandPvpProcessResults), 89);
    knownTypes.Add(typeof(S.CommandQuestNotification), 90);
    knownTypes.Add(typeof(S.CommandQuestRegisterBattleAction), 91);
    knownTypes.Add(typeof(S.CommandRefreshCampaignEvents), 92);
    knownTypes.Add(typeof(S.CommandRefreshShopCards), 93);
    knownTypes.Add(typeof(S.CommandRefreshShopCardsForMoney), 94);
    knownTypes.Add(typeof(S.CommandRefreshShopCardsSoft), 95);
    knownTypes.Add(typeof(S.CommandRegisterBlock), 96);
    knownTypes.Add(typeof(S.CommandRegisterQuestNonStopAttack), 97);
    knownTypes.Add(typeof(S.CommandRegisterSuperFastAttack), 98);
    knownTypes.Add(typeof(S.CommandRegistration), 99);
    knownTypes.Add(typeof(S.CommandRemoveClubMission), 100);
    knownTypes.Add(typeof(S.CommandRemoveNotificationToIndex), 101);
    knownTypes.Add(typeof(S.CommandReplacePveEvent), 102);
    knownTypes.Add(typeof(S.CommandRerollQuests), 103);
    knownTypes.Add(typeof(S.CommandResetCampaignStep), 104);
    knownTypes.Add(typeof(S.CommandResetShowed), 105);
    knownTypes.Add(typeof(S.CommandSetActionActive), 106);
    knownTypes.Add(typeof(S.CommandSetCardAsNotNew), 107);
    knownTypes.Add(typeof(S.CommandSetColor), 108);
    knownTypes.Add(typeof(S.CommandSetEventTypePlayed), 109);
    knownTypes.Add(typeof(S.CommandSetFacebookOpponentId), 110);
    knownTypes.Add(typeof(S.CommandSetGender), 111);
    knownTypes.Add(typeof(S.CommandSetItemSpotted), 112);
    knownTypes.Add(typeof(S.CommandSetLastVisitedTournamentId), 113);
    knownTypes.Add(typeof(S.CommandSetMenuVisited), 114);
    knownTypes.Add(typeof(S.CommandSetMessageEventUnreceived), 115);
    knownTypes.Add(typeof(S.CommandSetMode), 116);
    knownTypes.Add(typeof(S.CommandSetNewPlayerMetaTutorialStepPassed), 117);
    knownTypes.Add(typeof(S.CommandSetOldPlayerMetaTutorialStepPassed), 118);
    knownTypes.Add(typeof(S.CommandSetPvpState), 119);
    knownTypes.Add(typeof(S.CommandSetStatisticFlag), 120);
    knownTypes.Add(typeof(S.CommandSetStyle), 121);
    knownTypes.Add(typeof(S.CommandSetTierUnlockSequence), 122);
    knownTypes.Add(typeof(S.CommandStartTower), 123);
    knownTypes.Add(typeof(S.CommandStyleLevelUpNotification), 124);
    knownTypes.Add(typeof(S.CommandTournamentProcessResults), 125);
    knownTypes.Add(typeof(S.CommandTournamentTryUpdate), 126);
    knownTypes.Add(typeof(S.CommandTutorInfoPassed), 127);
    knownTypes.Add(typeof(S.CommandUnlockAll), 128);
    knownTypes.Add(typeof(S.CommandUnlockLocker), 129);
    // The names CommanOpenNewStyle and CommanPvpUpdateTournament stay exactly as written, because
    // typeof binds to those exact identifiers. They sort after the Command entries because,
    // ignoring case, their sixth letters 'o' and 'p' come after 'd'.
    knownTypes.Add(typeof(S.CommanOpenNewStyle), 130);
    knownTypes.Add(typeof(S.CommanPvpUpdateTournament), 131);
    // The sequence continues without a gap: 131 on the line above, then 132 here. The values stay
    // dense from 0 to 191 with no numbers skipped.
    knownTypes.Add(typeof(S.ConcentrationTutorialPassedState), 132);
    knownTypes.Add(typeof(S.EloPlayer), 133);
    knownTypes.Add(typeof(S.EloRatingGameResult), 134);
    knownTypes.Add(typeof(S.EnergyState), 135);
    knownTypes.Add(typeof(S.EventState), 136);
    knownTypes.Add(typeof(S.ItemCardState), 137);
    knownTypes.Add(typeof(S.ItemCardType), 138);
    knownTypes.Add(typeof(S.ItemStyle), 139);
    knownTypes.Add(typeof(S.ItemStyleState), 140);
    knownTypes.Add(typeof(S.LooseStatistics), 141);
    knownTypes.Add(typeof(S.MessageEventFormatVariableType), 142);
    knownTypes.Add(typeof(S.MessageEventSenderType), 143);
    knownTypes.Add(typeof(S.MessageEventTriggerType), 144);
    knownTypes.Add(typeof(S.MetaTutorialNewPlayersFlags), 145);
    knownTypes.Add(typeof(S.MetaTutorialOldPlayersFlags), 146);
    knownTypes.Add(typeof(S.MkTowerMode), 147);
    knownTypes.Add(typeof(S.MkTowerState), 148);
    // MkTowerState and MkTowerStates are separate types with separate keys, 148 and 149. Dropping
    // one of them would leave a gap in the sequence.
    knownTypes.Add(typeof(S.MkTowerStates), 149);
    knownTypes.Add(typeof(S.MoneyCard), 150);
    knownTypes.Add(typeof(S.MoneyType), 151);
    knownTypes.Add(typeof(S.MoveFrameData), 152);
    knownTypes.Add(typeof(S.MoveFrameState), 153);
    knownTypes.Add(typeof(S.MoveRecordData), 154);
    knownTypes.Add(typeof(S.MovesAnimationData), 155);
    knownTypes.Add(typeof(S.NameCountStruct), 156);
    knownTypes.Add(typeof(S.NotificationContainer), 157);
    knownTypes.Add(typeof(S.NotificationMessageType), 158);
    knownTypes.Add(typeof(S.NotificationsState), 159);
    knownTypes.Add(typeof(S.OnTierFightStatistics), 160);
    knownTypes.Add(typeof(S.PerkType), 161);
    knownTypes.Add(typeof(S.PlayerChar), 162);
    knownTypes.Add(typeof(S.PlayerStatistics), 163);
    knownTypes.Add(typeof(S.PointsDisplayType), 164);
    knownTypes.Add(typeof(S.PvpOpponent), 165);
    knownTypes.Add(typeof(S.PvpPlayerData), 166);
    knownTypes.Add(typeof(S.PvpState), 167);
    knownTypes.Add(typeof(S.PvpTournamentData), 168);
    knownTypes.Add(typeof(S.QuestClass), 169);
    knownTypes.Add(typeof(S.QuestLogicData), 170);
    knownTypes.Add(typeof(S.QuestState), 171);
    knownTypes.Add(typeof(S.QuestType), 172);
    knownTypes.Add(typeof(S.RewardScreenState), 173);
    knownTypes.Add(typeof(S.ScheduledNotification), 174);
    knownTypes.Add(typeof(S.ShopCardSlot), 175);
    knownTypes.Add(typeof(S.ShopCardSlotPurchaseState), 176);
    knownTypes.Add(typeof(S.ShopCardSlotState), 177);
    knownTypes.Add(typeof(S.ShopCardsState), 178);
    knownTypes.Add(typeof(S.SlotState), 179);
    knownTypes.Add(typeof(S.SocialPlayer), 180);
    knownTypes.Add(typeof(S.SportsmanState), 181);
    knownTypes.Add(typeof(S.StyleLockType), 182);
    knownTypes.Add(typeof(S.StyleSchoolType), 183);
    knownTypes.Add(typeof(S.TowerMessage), 184);
    knownTypes.Add(typeof(S.TowerStep), 185);
    knownTypes.Add(typeof(S.TutorialActionFlags), 186);
    knownTypes.Add(typeof(S.TutorialFlags), 187);
    // Worked example near the end: typeof(S.Vect3) maps to 188, three places before the final
    // entry at 191.
    knownTypes.Add(typeof(S.Vect3), 188);
    knownTypes.Add(typeof(S.WinStatistics), 189);
    knownTypes.Add(typeof(S.WinWithStyleGroup), 190);
    // This last value is 191, which is the count of 192 minus one. A new type added at the end
    // would take 192, and the capacity above would become 193. Putting a type in its name-sorted
    // place would instead mean adding one to the value of every entry after it, which changes the
    // integers those types map to.
    knownTypes.Add(typeof(S.WipeInfo), 191);
  }
}
