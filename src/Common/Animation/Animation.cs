using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Common.Animation
{
    /// <summary>
    /// Sprite-sheet animation: frame i of the sheet stands at column i % RowLength and row
    /// i / RowLength. Once Play is called each frame shows for FrameTime ms, and after the last
    /// frame it starts again at the first.
    /// </summary>
    public class Animation
    {
        private Texture2D _texture;
        private int _frameCount;
        private double _playedTime;
        private bool _playing;

        public Animation(Texture2D texture, int frameCount)
        {
            _texture = texture;
            _frameCount = frameCount;
        }

        /// <summary>Where the top-left of the frame is drawn.</summary>
        public Vector2 Location { get; set; }

        /// <summary>Frames in one row of the sheet.</summary>
        public int RowLength { get; set; }

        public int FrameWidth { get; set; }

        public int FrameHeight { get; set; }

        /// <summary>Milliseconds each frame shows.</summary>
        public int FrameTime { get; set; }

        /// <summary>The frame is drawn at its size times this scale.</summary>
        public float TargetScale { get; set; }

        public void Play()
        {
            _playing = true;
        }

        public void Update(GameTime gameTime)
        {
            if (_playing)
            {
                _playedTime += gameTime.ElapsedGameTime.TotalMilliseconds;
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            int frame = (int)(_playedTime / FrameTime) % _frameCount;
            var source = new Rectangle((frame % RowLength) * FrameWidth, (frame / RowLength) * FrameHeight, FrameWidth, FrameHeight);
            spriteBatch.Draw(_texture, Location, source, Color.White, 0, Vector2.Zero, TargetScale, SpriteEffects.None, 0);
        }
    }
}
