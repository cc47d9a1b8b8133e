/*
 * Contract for a battle session that exposes a getter-only account ID.
 */
namespace BRITEVEX.Core
{
    public interface IBattleSession
    {
        int AccountID { get;}
    }
}
