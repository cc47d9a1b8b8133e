/*
 * Declares a screen type that also exposes a parameterless Init call.
 */
using DraviBex.UI;

namespace UI.Sources
{
    public interface IInitableScreen : IScreen
    {
        void Init();
    }
}
