/*
 * Contract for a game session that exposes a getter-only account ID.
 */
namespace BRITEVEX.Core
{
    public interface IGameSession
    {
        int AccountID { get;}
    }
}
