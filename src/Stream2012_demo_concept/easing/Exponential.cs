using System;
using System.Linq;

namespace Stream2012_demo_concept.easing
{
    class Exponential
    {

        /// <summary>
        /// Easing equation function for an exponential (2^t) easing in: accelerating from zero velocity.
        /// </summary>
        /// <param name="t">Current time (in frames or seconds).</param>
        /// <param name="b">Starting value.</param>
        /// <param name="c">Final value.</param>
        /// <param name="d">Duration of animation.</param>
        /// <returns>The correct value.</returns>
        public static float easeIn(float t, float b, float c, float d)
        {
            // t == 0 is special-cased because 2^-10 is not zero: with b=0, c=100 the formula alone
            // gives about 0.098 instead of 0.
            return (float)((t == 0) ? b : c * Math.Pow(2, 10 * (t / d - 1)) + b);
        }

        /// <summary>
        /// Easing equation function for an exponential (2^t) easing out: decelerating from zero velocity.
        /// </summary>
        /// <param name="t">Current time (in frames or seconds).</param>
        /// <param name="b">Starting value.</param>
        /// <param name="c">Final value.</param>
        /// <param name="d">Duration of animation.</param>
        /// <returns>The correct value.</returns>
        public static float easeOut(float t, float b, float c, float d)
        {
            // t == d is special-cased because 1 - 2^-10 falls short: with b=0, c=100 the formula
            // alone gives about 99.9 instead of 100.
            return (float)((t == d) ? b + c : c * (-Math.Pow(2, -10 * t / d) + 1) + b);
        }

        /// <summary>
        /// Easing equation function for an exponential (2^t) easing in/out: acceleration until halfway, then deceleration. 
        /// </summary>
        /// <param name="t">Current time (in frames or seconds).</param>
        /// <param name="b">Starting value.</param>
        /// <param name="c">Final value.</param>
        /// <param name="d">Duration of animation.</param>
        /// <returns>The correct value.</returns>
        public static float easeInOut(float t, float b, float c, float d)
        {
            if (t == 0)
                return b;
            if (t == d)
                return b + c;
            // t becomes progress in half-durations (0 to 2), and values below 1 are the first
            // half. For example, t = d/2 becomes 1 and takes the second branch, which returns b +
            // c/2.
            if ((t /= d / 2) < 1)
                return (float)(c / 2 * Math.Pow(2, 10 * (t - 1)) + b);
            // The pre-decrement maps the second half onto 0 to 1, so the value decelerates towards
            // b + c.
            return (float)(c / 2 * (-Math.Pow(2, -10 * --t) + 2) + b);
        }
    }
}
