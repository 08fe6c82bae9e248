using Xunit;

namespace MaterialButton.Tests
{
    public class StartTests : PhoneTest
    {
        [Fact]
        public void FirstStartAsksForTheUserLevel()
        {
            Assert.StartsWith("== UserSelectActivity", Phone.Screen());
        }
    }
}
