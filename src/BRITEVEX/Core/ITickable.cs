/*
 * Contract for objects receiving a Tick call, separate from LateTick and FixedTick.
 */
namespace BRITEVEX.Core
{
    public interface ITickable
    {
        void Tick();
    }
}
