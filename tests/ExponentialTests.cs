/*
 * Checks the exponential easing functions against hand-worked values: each starts at the second
 * argument and reaches it plus the third when the first argument equals the fourth.
 */
using Stream2012_demo_concept.easing;

using Xunit;

namespace Tests
{
    public class ExponentialTests
    {
        [Fact]
        public void EasesFromBToBPlusC()
        {
            Assert.Equal(3.125f, Exponential.easeIn(5, 0, 100, 10));
            Assert.Equal(96.875f, Exponential.easeOut(5, 0, 100, 10));
            // A quarter of the way in, in-out lies 1.5625 above the start, half of easeIn's 3.125,
            // and it mirrors that below the end at three quarters.
            Assert.Equal(11.5625f, Exponential.easeInOut(2.5f, 10, 100, 10));
            Assert.Equal(108.4375f, Exponential.easeInOut(7.5f, 10, 100, 10));
        }

        [Fact]
        public void EndsAreExactAndInOutIsHalfwayAtHalfTime()
        {
            Assert.Equal(10f, Exponential.easeIn(0, 10, 100, 10));
            Assert.Equal(110f, Exponential.easeOut(10, 10, 100, 10));
            Assert.Equal(10f, Exponential.easeInOut(0, 10, 100, 10));
            Assert.Equal(110f, Exponential.easeInOut(10, 10, 100, 10));
            Assert.Equal(60f, Exponential.easeInOut(5, 10, 100, 10));
        }
    }
}
