/*
 * Contract for objects receiving a LateTick call, separate from Tick and FixedTick.
 */
namespace BRITEVEX.Core
{
    public interface ILateTickable
    {
        void LateTick();
    }
}
