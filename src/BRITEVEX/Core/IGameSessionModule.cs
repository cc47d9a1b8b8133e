/*
 * Contract for a module attached to a game session by Init and released by DeInit.
 */
namespace BRITEVEX.Core
{
    public interface IGameSessionModule
    {
        void Init(IGameSession session);
        void DeInit();
    }
}
