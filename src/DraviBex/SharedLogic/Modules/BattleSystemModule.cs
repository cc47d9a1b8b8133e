/*
 * Declares an empty battle system module with only a parameterless constructor.
 */
using DraviBex.SharedLogicBase;

namespace DraviBex.SharedLogic.Modules
{
    public class BattleSystemModule
    {
        public BattleSystemModule() { }
    }
}
