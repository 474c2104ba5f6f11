/*
 * Holds the state of one particle in public fields: position, scale, alpha, motion values and
 * target, with alpha starting at 1, free true and triggered false.
 */
using Microsoft.Xna.Framework;

namespace Stream2012_demo_concept
{
    class Particle
    {
        public Vector2 pos = new Vector2(0, 0);
        public double scale;
        public double alpha = 1;
        public float targetX;
        public float targetY;
        public double speed;
        public double deg;
        public double r;
        public bool free = true;
        public bool triggered = false;
        public Rectangle targetRectangle = new Rectangle();
    }
}
