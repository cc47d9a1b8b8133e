/*
 * Parameterless Init added to the DeInit and Inited members of IInitableBase.
 */
namespace BRITEVEX.Core
{
    public interface IInitable : IInitableBase
    {
        void Init();        
    }
}
