/*
 * Wraps any model object in a bindable context with three observable values: an icon string, a
 * background string and a current-event flag. Each value lives in its own UiData.Property field,
 * exposed both as the property object and as a plain get/set wrapper that reads and writes through
 * it.
 */
using UiData;

namespace Fencing
{
    public class MkContestContext : UiData.Context, UiData.IModelReference
    {
        /// <summary>
        /// Stores the given object as Model, which cannot be reassigned from outside because its
        /// setter is private.
        /// </summary>
        public MkContestContext(System.Object obj)
        {
            Model = obj;
        }

        /// <summary>
        /// Readonly, so binding to IconProperty and using Icon always hit this same instance.
        /// </summary>
        readonly UiData.Property<string> _privateIconProperty = new UiData.Property<string>(false);
        public UiData.Property<string> IconProperty
        {
            get { return _privateIconProperty; }
        }
        public string Icon
        {
            get { return IconProperty.GetValue(); }
            set { IconProperty.SetValue(value); }
        }

        readonly UiData.Property<string> _privateBackgroundProperty = new UiData.Property<string>(false);
        public UiData.Property<string> BackgroundProperty
        {
            get { return _privateBackgroundProperty; }
        }
        public string Background
        {
            get { return BackgroundProperty.GetValue(); }
            set { BackgroundProperty.SetValue(value); }
        }

        readonly UiData.Property<bool> _privateIsCurrentEventProperty = new UiData.Property<bool>(false);
        public UiData.Property<bool> IsCurrentEventProperty
        {
            get { return _privateIsCurrentEventProperty; }
        }
        public bool IsCurrentEvent
        {
            get { return IsCurrentEventProperty.GetValue(); }
            set { IsCurrentEventProperty.SetValue(value); }
        }

        public System.Object Model { get; private set; }
    }
}
