/*
 * Pool contract for reference types: Rent hands an object out, and Return gives it back.
 */
namespace BRITEVEX.Core
{
    public interface IObjectPool<T> where T : class
    {
        T Rent();
        void Return(T obj);
    }
}
