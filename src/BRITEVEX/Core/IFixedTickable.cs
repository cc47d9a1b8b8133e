/*
 * Contract for objects given a FixedTick call, separate from Tick and LateTick.
 */
namespace BRITEVEX.Core
{
    public interface IFixedTickable
    {
        void FixedTick();
    }
}
