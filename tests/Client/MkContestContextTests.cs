/*
 * Checks that the values set through MkContestContext's plain properties come back through the
 * matching property objects' GetValue, and that the model passed to the constructor is kept as the
 * same object.
 */
using Fencing;
using Xunit;

namespace Tests.Client
{
    public class MkContestContextTests
    {
        [Fact]
        public void ValuesGoThroughTheirPropertiesAndTheModelIsKept()
        {
            var model = new object();
            var context = new MkContestContext(model) { Icon = "tower_icon", Background = "tower_bg", IsCurrentEvent = true };

            Assert.Equal("tower_icon", context.IconProperty.GetValue());
            Assert.Equal("tower_bg", context.BackgroundProperty.GetValue());
            Assert.True(context.IsCurrentEventProperty.GetValue());
            Assert.Same(model, context.Model);
        }
    }
}
