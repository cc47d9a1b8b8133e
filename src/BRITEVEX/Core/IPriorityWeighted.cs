/*
 * Contract exposing getter-only integer Weight and Priority values.
 */
namespace BRITEVEX.Core
{
    public interface IPriorityWeighted
    {
        int Weight
        {
            get;
        }
        int Priority
        {
            get;
        }
    }
}
