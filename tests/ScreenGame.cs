using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Stream2012_demo_concept;

// One worker thread runs every test, since OpenGL work must stay on the thread that created the game.
[assembly: Xunit.CollectionBehavior(MaxParallelThreads = 1)]

namespace Tests
{
    /// <summary>The program's Game1, keeping each frame it draws in Screen.</summary>
    public class ScreenGame : Game1
    {
        /// <summary>Wider than the 800 px screen, so that the dragon shows from x 900 on.</summary>
        public const int Width = 1200;

        private static ScreenGame _game;

        public Color[] Screen { get; private set; }

        /// <summary>The one game of the tests, made and run for a frame by the first that asks.</summary>
        public static ScreenGame Game
        {
            get
            {
                if (_game == null)
                {
                    _game = new ScreenGame();
                    _game.RunOneFrame();
                }
                return _game;
            }
        }

        public static GameTime Elapsed(double milliseconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds));
        }

        /// <summary>The flat colour of a placeholder texture.</summary>
        public Color Colour(string asset)
        {
            var texels = new Color[1];
            Content.Load<Texture2D>(asset).GetData(0, new Rectangle(0, 0, 1, 1), texels, 0, 1);
            return texels[0];
        }

        /// <summary>Runs draw inside Begin and End on a black Width x 480 target and returns its pixels.</summary>
        public Color[] Render(Action<SpriteBatch> draw, SamplerState samplerState = null)
        {
            using (var target = new RenderTarget2D(GraphicsDevice, Width, 480))
            using (var batch = new SpriteBatch(GraphicsDevice))
            {
                GraphicsDevice.SetRenderTarget(target);
                GraphicsDevice.Clear(Color.Black);
                batch.Begin(samplerState: samplerState);
                draw(batch);
                batch.End();
                GraphicsDevice.SetRenderTarget(null);
                var pixels = new Color[Width * 480];
                target.GetData(pixels);
                return pixels;
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            // Game1 draws with its own SpriteBatch; the one Render begins stays empty.
            Screen = Render(batch => base.Draw(gameTime));
        }
    }
}
