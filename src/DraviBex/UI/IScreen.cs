namespace DraviBex.UI
{
    /// <summary>
    /// A UI screen.
    /// </summary>
    public interface IScreen
    {
    }
}
