/*
 * Declares a single parameterless GoBack method for implementers to provide.
 */
namespace UI.Sources
{
    public interface IReturnable
    {
        void GoBack();
    }
}
