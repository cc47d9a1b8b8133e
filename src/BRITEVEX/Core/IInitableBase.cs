/*
 * Shared teardown and initialized-state members that every IInitable variant here extends.
 */
namespace BRITEVEX.Core
{
    public interface IInitableBase
    {
        void DeInit();
        bool Inited { get; }
    }
}
