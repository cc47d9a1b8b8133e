/*
 * Three-argument Init on top of the DeInit and Inited members of IInitableBase.
 */
namespace BRITEVEX.Core
{
    public interface IInitable<T1, T2, T3> : IInitableBase
    {
        void Init(T1 arg1, T2 arg2, T3 arg3);
    }
}
