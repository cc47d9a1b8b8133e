/*
 * Dispatches one Command to the modules as a chain of independent null checks, so a command
 * carrying several members runs every one of them, and each sees the state the earlier ones left.
 * No handler is wrapped in a try, so when one throws, the members already applied keep their
 * changes and the later ones are skipped. Most handlers go through Context modules, some write
 * State fields directly, and the shop refresh calls take the raw Timestamp ticks rather than the
 * converted DateTime.
 */
using System;
using DraviBex.SharedLogic.Utils;
using S;

namespace DraviBex.SharedLogic
{
	public partial class SharedLogicCore
	{
		/// <summary>
		/// Applies one player action at its own time (Timestamp, DateTime ticks): each non-null member
		/// goes to its handler, in the order they are declared in Command. Members whose rules are not
		/// held here (club missions other than completing one, daily reward, gender, colour,
		/// registration date, unlock-all, leaderboard screen, fight statistics tier, campaign event
		/// refresh and replace, action activation, BuyMoney, reward notification) are left alone.
		/// </summary>
		public void ProcessCommand(Command command)
		{
			// Built once from the ticks and shared by every time-based handler below; ticks
			// outside DateTime's range throw here, before any member is applied, and 0 gives
			// DateTime.MinValue.
			var time = new DateTime(command.Timestamp);

			if (command.CommandEnergySpend != null) Context.EnergyModule.Spend(time, command.CommandEnergySpend.Amount);
			if (command.CommandEnergyBuyFull != null) Context.EnergyModule.BuyFullEnergy(time);
			// When both tournament members are set, the tournament update runs before the battle
			// result is recorded.
			if (command.CommandTournamentTryUpdate != null) Context.PvpTournament.TryUpdateTournament();
			// Only the opponent's uid and the result are passed; the command time is not.
			if (command.CommandTournamentProcessResults != null)
				Context.PvpTournament.ProcessBattleResult(command.CommandTournamentProcessResults.OpponentUid, command.CommandTournamentProcessResults.Result);
			if (command.CommandPvpProcessResults != null)
			{
				// Campaign first: the quest counters read the level's PassedCounter it leaves.
				Context.CampaignModule.ProcessResults(command.CommandPvpProcessResults, time);
				Context.QuestModule.ProcessResults(command.CommandPvpProcessResults, time);
			}
			if (command.CommandBuyProperty != null) Context.PropertyModule.BuyProperty(command.CommandBuyProperty.PropertyId);
			if (command.CommandResetCampaignStep != null) Context.CampaignModule.ResetCampaignStep(command.CommandResetCampaignStep);
			if (command.CommandAddNewNotification != null) Context.NotificationModule.AddNotification(command.CommandAddNewNotification);
			if (command.CommandRegistration != null) Context.PlayerIdentity.Register(command.CommandRegistration);
			if (command.CommandCompleteQuest != null) Context.QuestModule.CompleteQuest(command.CommandCompleteQuest.QuestId, time);
			if (command.CommandIncreaseQuestCompletedNumber != null)
				Context.QuestModule.IncreaseCompletedNumber(command.CommandIncreaseQuestCompletedNumber.QuestId, command.CommandIncreaseQuestCompletedNumber.Delta);
			// Removes every quest entry with that id, duplicates included; an unknown id removes
			// nothing and raises no error.
			if (command.CommandDeleteQuest != null) State.QuestState.RemoveAll(x => x.Id == command.CommandDeleteQuest.QuestId);
			if (command.CommandQuestRegisterBattleAction != null)
				Context.QuestModule.RegisterBattleAction(command.CommandQuestRegisterBattleAction.LevelId, command.CommandQuestRegisterBattleAction.Action,
					command.CommandQuestRegisterBattleAction.IsFirst, time);
			// Clears OldId to an empty string on each level whose Id matches; when nothing
			// matches, Levels is left untouched.
			if (command.CommandClearOldLevelId != null) State.Levels.ForEach(x => { if (x.Id == command.CommandClearOldLevelId.LevelId) x.OldId = ""; });
			if (command.CommandSetPvpState != null) Context.PvpModule.SaveState(command.CommandSetPvpState.State);
			if (command.CommandSetFacebookOpponentId != null) Context.PvpModule.SetFacebookOpponent(command.CommandSetFacebookOpponentId.FacebookId);
			// Written straight into State: unlike StyleModule.OpenStyle, nothing here checks or
			// adds a StateStyles entry for the id.
			if (command.CommandSetStyle != null) State.CurrentStyleId = command.CommandSetStyle.StyleId;
			// Sets bit 1 << Flag in TutorialSteps; passing a flag that is already set changes
			// nothing.
			if (command.CommandTutorInfoPassed != null) Context.TutorialModule.SetTutorialInfoPassed(command.CommandTutorInfoPassed.Flag);
			if (command.CommanPvpUpdateTournament != null) Context.PvpModule.UpdateCurrentTournamentId(time);
			// Besides setting the LearnedActions bit, this fires OnActionLearned, even when the
			// action was learned before.
			if (command.CommandActionLearned != null) Context.TutorialModule.SetActionLearned(command.CommandActionLearned.Flag);
			// Only invokes the ClubModule callback; with its default no-op delegate and no
			// subscriber, no state changes.
			if (command.CommandClubCompleteMission != null) Context.ClubModule.OnMissionCompleted(command.CommandClubCompleteMission.MissionId);
			if (command.CommandRegisterBlock != null)
				Context.QuestModule.RegisterBlock(command.CommandRegisterBlock.LevelId, command.CommandRegisterBlock.CountOfBlocks, time);
			if (command.CommandFacebookLogin != null) Context.PlayerIdentity.SetFacebookId(command.CommandFacebookLogin.FacebookId, time);
			if (command.CommandRerollQuests != null) Context.QuestModule.RerollContracts(time);
			if (command.CommandSetEventTypePlayed != null) Context.CampaignModule.SetEventTypePlayed(command.CommandSetEventTypePlayed);
			if (command.CommandSetMenuVisited != null) Context.PlayerIdentity.SetMenuVisited(command.CommandSetMenuVisited.MenuId);
			// The Contains check keeps StatisticFlags free of duplicates, so repeating the command
			// adds nothing.
			if (command.CommandSetStatisticFlag != null && !State.StatisticFlags.Contains(command.CommandSetStatisticFlag.Flag)) State.StatisticFlags.Add(command.CommandSetStatisticFlag.Flag);
			if (command.CommandSetTierUnlockSequence != null) Context.PlayerIdentity.SetTierUnlockSequence(command.CommandSetTierUnlockSequence.IsSequenceActive);
			if (command.CommandGetQuestRevenue != null) Context.QuestModule.GetQuestRevenue(command.CommandGetQuestRevenue.QuestId, time);
			if (command.CommandRegisterSuperFastAttack != null) Context.QuestModule.CheckSuperFastAttack(command.CommandRegisterSuperFastAttack.Counter, time);
			if (command.CommandSetLastVisitedTournamentId != null) State.LastVisitedTournamentId = command.CommandSetLastVisitedTournamentId.TournamentId;
			if (command.CommandSetItemSpotted != null) Context.PlayerIdentity.SetItemSpotted(command.CommandSetItemSpotted.ItemId);
			if (command.CommandInviteFriendToClub != null) Context.QuestModule.OnInviteFriendToClub(time);
			if (command.CommandCheckClubFriendsCount != null) Context.QuestModule.CheckClubFriendsCount(command.CommandCheckClubFriendsCount.FriendCount, time);
			if (command.CommandCompleteQuestUseFocus != null) Context.QuestModule.CheckQuestUseFocus(command.CommandCompleteQuestUseFocus.CounterOfUseFocus, time);
			if (command.CommandRegisterQuestNonStopAttack != null) Context.QuestModule.RegisterQuestNonStopAttack(time);
			// Migration runs only while State.Version is below DefaultState.StateVersion, and it
			// jumps straight to the current version: with Version 3 and StateVersion 5, Compensate
			// runs once and Version becomes 5, so a second such command does nothing.
			if (command.CommandProcessStateVersion != null && State.Version < DefaultState.StateVersion)
			{
				// Compensate runs before Version is raised, so if it throws the version stays old
				// and the next such command tries again.
				new WipeCompensator(State, this).Compensate();
				State.Version = DefaultState.StateVersion;
			}
			if (command.CommandOverrideUserId != null) Context.PlayerIdentity.OverrideUserId(command.CommandOverrideUserId.NewId);
			// Sets a flag on PlayerStatisticsModule itself rather than on State.
			if (command.CommandResetShowed != null) Context.PlayerStatisticsModule.StatisticsResetShowed = true;
			if (command.CommandMkTowerPassingStarted != null) Context.MkTowerModule.StartContest(time);
			if (command.CommandMkBattleStarted != null) Context.MkTowerModule.BattleStarted(time);
			if (command.CommandRemoveNotificationToIndex != null) Context.NotificationModule.RemoveNotification(command.CommandRemoveNotificationToIndex.Index);
			if (command.CommandMessageEventReceived != null) Context.CampaignModule.SetMessageEventReceived(command.CommandMessageEventReceived.MessageEventId);
			if (command.CommandPlayGamesLogin != null) Context.PlayerIdentity.SetPlayGamesId(command.CommandPlayGamesLogin.PlayGamesId, time);
			if (command.CommandGameCenterLogin != null) Context.PlayerIdentity.SetGameCenterId(command.CommandGameCenterLogin.GameCenterId, time);
			if (command.CommandNewLevelAnimationPassed != null) State.NewLevelUnlocked = false;
			// EquipCard runs before OnEquipCard, so the quest check sees the card already
			// equipped; the without-owning path below does not notify QuestModule.
			if (command.CommandEquipCard != null)
			{
				Context.ItemCardModule.EquipCard(command.CommandEquipCard.itemCardState);
				Context.QuestModule.OnEquipCard(time);
			}
			if (command.CommandEquipCardWithoutOwning != null) Context.ItemCardModule.EquipCardWithoutOwning(command.CommandEquipCardWithoutOwning.itemCardState);
			// Only the card's Id and Quantity are taken from the state carried in the command.
			if (command.CommandGetNewCard != null)
				Context.ItemCardModule.GetNewCard(command.CommandGetNewCard.itemCardState.Id, command.CommandGetNewCard.itemCardState.Quantity);
			if (command.CommandGetRewardCards != null) Context.CardDropModule.GetCardFromDrop(command.CommandGetRewardCards.setId);
			if (command.CommandChangeSlotState != null) Context.ItemCardModule.UpdateSlotState(command.CommandChangeSlotState.SlotState);
			if (command.BuyCardsPackage != null) Context.PackageModule.BuyPackage(command.BuyCardsPackage.IdPackage);
			if (command.CommandRefreshShopCards != null) Context.ShopCardsModule.RefreshShopFull(command.Timestamp);
			if (command.CommandRefreshShopCardsSoft != null) Context.ShopCardsModule.RefreshShopSoft(command.Timestamp);
			if (command.CommandRefreshShopCardsForMoney != null) Context.ShopCardsModule.RefreshCardsForMoney(command.Timestamp);
			if (command.CommandPurchaseShopCard != null) Context.ShopCardsModule.PurchaseCard(command.CommandPurchaseShopCard.SlotId);
			if (command.CommandSetNewPlayerMetaTutorialStepPassed != null)
				Context.TutorialModule.SetMetaTutorialStepPassed(command.CommandSetNewPlayerMetaTutorialStepPassed.Flag);
			// Sets bit 1 << Flag directly on MetaTutorialOldPlayersFlags; C# masks the shift count
			// to its low five bits, so Flag 33 sets the same bit as Flag 1 (value 2), and nothing
			// in ProcessCommand clears these bits.
			if (command.CommandSetOldPlayerMetaTutorialStepPassed != null) State.MetaTutorialOldPlayersFlags |= 1 << command.CommandSetOldPlayerMetaTutorialStepPassed.Flag;
			// Unlock adds the id only while it is locked, so an empty id or one that is already
			// unlocked leaves UnlockedLockers unchanged.
			if (command.CommandUnlockLocker != null) Context.LockerModule.Unlock(command.CommandUnlockLocker.LockerId);
			if (command.CommandGiveCompensation != null) Context.CompensationModule.GiveCompensation();
			if (command.CommandCheckCollectEquip != null) Context.QuestModule.CheckQuestCollectEquip(time, command.CommandCheckCollectEquip.CardsId);
			if (command.CommandCheckQuestUpgradeEquip != null) Context.QuestModule.CheckQuestUpgradeEquip(time);
			if (command.CommandCheckQuestMaxUpgradeEquip != null) Context.QuestModule.CheckQuestMaxUpgradeEquip(time);
			if (command.CommandCheckActivateEquipBonus != null) Context.QuestModule.CheckQuestActivateEquipBonus(time);
			// IncreaseEnergy is called without the command time, unlike Spend and BuyFullEnergy
			// above.
			if (command.CommandGetEnergy != null) Context.EnergyModule.IncreaseEnergy();
			if (command.CommandSetMode != null) Context.MkTowerModule.SetMode(command.CommandSetMode.Mode);
			if (command.CommandCardShopIsViseted != null) State.IsNewCardsInShop = false;
			if (command.CommandEndTower != null) Context.MkTowerModule.CompleteTower();
			if (command.CommandStartTower != null) Context.MkTowerModule.StartTower();
			if (command.CommandGetTowerStepRevenue != null) Context.MkTowerModule.GiveTowerStepRevenue(command.CommandGetTowerStepRevenue.StepId);
			if (command.CommandAgainTowerRoundUse != null) Context.MkTowerModule.TowerAgainRoundStart();
			if (command.CommandHasSpendEnergySet != null) Context.EnergyModule.HasSpentEnergy = command.CommandHasSpendEnergySet.HasSpentEnergy;
			if (command.CommandMkTowerWatchAd != null) Context.EnergyModule.WatchAd(time);
			if (command.CommandMkTowerUnlockAllModes != null) Context.MkTowerModule.UnlockAllModes();
			if (command.CommandSetCardAsNotNew != null) Context.ItemCardModule.RemoveCardNewSign(command.CommandSetCardAsNotNew.Id);
			// Last member handled; a new Command member needs its own check in this chain, or it
			// is ignored like those listed in the summary.
			if (command.CommandSetMessageEventUnreceived != null) Context.CampaignModule.SetMessageEventUnreceived(command.CommandSetMessageEventUnreceived.MessageEventId);
		}
	}
}
