/*
 * Checks Animation by drawing a three-frame sheet of one-pixel frames, enlarged 20 times, into the
 * shared test game and reading pixels back. Before Play, time does not advance. After it, frames
 * advance every 100 ms across the rows and wrap to the first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Common.Animation;

using Xunit;

namespace Tests
{
    public class AnimationTests
    {
        [Fact]
        public void PlayCyclesFramesAcrossRowsAndDrawsThemScaledAtLocation()
        {
            var game = ScreenGame.Game;

            // A sheet of 2 x 2 frames of 1 px; with 3 frames the white one never shows.
            var sheet = new Texture2D(game.GraphicsDevice, 2, 2);
            sheet.SetData(new[] { Color.Red, Color.Lime, Color.Blue, Color.White });
            var animation = new Animation(sheet, 3);
            animation.Location = new Vector2(50, 60);
            animation.RowLength = 2;
            animation.FrameWidth = 1;
            animation.FrameHeight = 1;
            animation.FrameTime = 100;
            animation.TargetScale = 20;
            // Each call renders onto a fresh black target. Point sampling keeps the enlarged texel
            // one flat colour up to its edges.
            Color DrawnAt(int x, int y) => game.Render(batch => animation.Draw(new GameTime(), batch), SamplerState.PointClamp)[y * ScreenGame.Width + x];

            // The animation is not yet playing, so these 150 ms are dropped and frame 0 shows.
            animation.Update(ScreenGame.Elapsed(150));
            Assert.Equal(Color.Red, DrawnAt(50, 60));
            animation.Play();
            animation.Update(ScreenGame.Elapsed(150));
            Assert.Equal(Color.Lime, DrawnAt(69, 79));
            animation.Update(ScreenGame.Elapsed(100));
            Assert.Equal(Color.Blue, DrawnAt(60, 70));
            animation.Update(ScreenGame.Elapsed(100));
            // 350 ms gives frame 3, and 3 % 3 wraps it back to frame 0.
            Assert.Equal(Color.Red, DrawnAt(60, 70));

            // The 1 px frame at scale 20 covers x 50 to 69 and y 60 to 79.
            Assert.Equal(Color.Black, DrawnAt(49, 60));
            Assert.Equal(Color.Black, DrawnAt(70, 79));
            Assert.Equal(Color.Black, DrawnAt(69, 80));
        }
    }
}
