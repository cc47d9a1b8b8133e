/*
 * Deep-copy contract: copy from another T or clone into a new one; T needs a parameterless
 * constructor.
 */
namespace BRITEVEX.Core
{
	public interface IDeepCloneable<T> where T : new()
	{
		void DeepCopyFrom(T other);
		T DeepClone();
	};
}
