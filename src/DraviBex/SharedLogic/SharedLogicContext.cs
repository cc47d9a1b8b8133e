/*
 * Builds every module once and passes each the same core, so they all read and write one State and
 * one Defs. The context is created inside the SharedLogicCore constructor, and core.Context is not
 * assigned until this constructor returns. Module constructors must therefore not reach other
 * modules through the core.
 */
using DraviBex.SharedLogic.Modules;

namespace DraviBex.SharedLogic
{
	/// <summary>
	/// Holds each module of the shared logic once. Modules reach one another through it.
	/// </summary>
	public class SharedLogicContext
	{
		/// <summary>
		/// Each setter is private, so a module can be replaced only by editing this constructor.
		/// </summary>
		public RandomModule Random { get; private set; }
		public MoneyModule MoneyModule { get; private set; }
		public LockerModule LockerModule { get; private set; }
		public StyleModule StyleModule { get; private set; }
		public TutorialModule TutorialModule { get; private set; }
		public ClubModule ClubModule { get; private set; }
		public PlayerIdentity PlayerIdentity { get; private set; }
		public PlayerStatisticsModule PlayerStatisticsModule { get; private set; }
		public PlayerSkillModule PlayerSkillModule { get; private set; }
		public ExperienceModule ExperienceModule { get; private set; }
		public PropertyModule PropertyModule { get; private set; }
		public EnergyModule EnergyModule { get; private set; }
		public CardEffectsModule CardEffectsModule { get; private set; }
		public ItemCardModule ItemCardModule { get; private set; }
		public CardDropModule CardDropModule { get; private set; }
		public PackageModule PackageModule { get; private set; }
		public CompensationModule CompensationModule { get; private set; }
		public NotificationModule NotificationModule { get; private set; }
		public SportsmansPowerCompareModule SportsmansPowerCompareModule { get; private set; }
		public BattleSystemModule BattleSystemModule { get; private set; }
		public PvpModule PvpModule { get; private set; }
		public PvpTournament PvpTournament { get; private set; }
		public MkTowerModule MkTowerModule { get; private set; }
		public CampaignModule CampaignModule { get; private set; }
		public ShopCardsModule ShopCardsModule { get; private set; }
		public QuestModule QuestModule { get; private set; }

		public SharedLogicContext(SharedLogicCore sharedLogicCore)
		{
			Random = new RandomModule(sharedLogicCore);
			// MoneyModule.AddIngame looks up PlayerStatisticsModule through the context when it is
			// called, not here, so it works even though that module is built later in this list.
			MoneyModule = new MoneyModule(sharedLogicCore);
			LockerModule = new LockerModule(sharedLogicCore);
			StyleModule = new StyleModule(sharedLogicCore);
			TutorialModule = new TutorialModule(sharedLogicCore);
			// Built without the core: it holds only the mission-completed callback, which starts
			// as a no-op.
			ClubModule = new ClubModule();
			PlayerIdentity = new PlayerIdentity(sharedLogicCore);
			PlayerStatisticsModule = new PlayerStatisticsModule(sharedLogicCore);
			PlayerSkillModule = new PlayerSkillModule(sharedLogicCore);
			ExperienceModule = new ExperienceModule(sharedLogicCore);
			PropertyModule = new PropertyModule(sharedLogicCore);
			EnergyModule = new EnergyModule(sharedLogicCore);
			CardEffectsModule = new CardEffectsModule(sharedLogicCore);
			ItemCardModule = new ItemCardModule(sharedLogicCore);
			CardDropModule = new CardDropModule(sharedLogicCore);
			PackageModule = new PackageModule(sharedLogicCore);
			CompensationModule = new CompensationModule(sharedLogicCore);
			NotificationModule = new NotificationModule(sharedLogicCore);
			SportsmansPowerCompareModule = new SportsmansPowerCompareModule(sharedLogicCore);
			BattleSystemModule = new BattleSystemModule();
			PvpModule = new PvpModule(sharedLogicCore);
			PvpTournament = new PvpTournament(sharedLogicCore);
			MkTowerModule = new MkTowerModule(sharedLogicCore);
			CampaignModule = new CampaignModule(sharedLogicCore);
			ShopCardsModule = new ShopCardsModule(sharedLogicCore);
			// QuestModule takes eight modules directly rather than through the context, so each of
			// them has to be built on an earlier line; moving one below this call would hand it
			// null.
			QuestModule = new QuestModule(sharedLogicCore, StyleModule, PvpModule, ClubModule, PropertyModule,
				LockerModule, TutorialModule, CampaignModule, PlayerStatisticsModule);
		}
	}
}
