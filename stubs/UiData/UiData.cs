// Stand-in for the UiData view-model binding library: Context, Property<T> holding a value, IModelReference.
// No views are bound here; a property only keeps its value.
namespace UiData
{
    public class Context
    {
    }

    public interface IModelReference
    {
    }

    public class Property<T>
    {
        private T _value;

        public Property()
        {
        }

        // The flag is taken as the generated view models pass it; with no views to bind it changes nothing.
        public Property(bool flag)
        {
        }

        public T GetValue()
        {
            return _value;
        }

        public void SetValue(T value)
        {
            _value = value;
        }
    }
}
