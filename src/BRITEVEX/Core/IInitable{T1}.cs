/*
 * One-argument Init on top of the DeInit and Inited members of IInitableBase.
 */
namespace BRITEVEX.Core
{
    public interface IInitable<T1> : IInitableBase
    {
        void Init(T1 arg1);        
    }
}
