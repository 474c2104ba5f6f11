using System;

using Microsoft.Xna.Framework;

using BurningPlatform;

using Xunit;

namespace Tests
{
    /// <summary>The scene of the program's Game1 and TileDrawer; rows y 260 and 330 cross the dragon and the hero, y 450 the ground.</summary>
    public class SceneTests
    {
        private const int Width = ScreenGame.Width;

        /// <summary>The x of the first pixel of the colour in row y, or -1.</summary>
        private static int LeftmostX(Color[] scene, int y, Color colour)
        {
            int index = Array.IndexOf(scene, colour, y * Width, Width);
            return index < 0 ? -1 : index - y * Width;
        }

        private static Color[] Frames(ScreenGame game, TileDrawer drawer, int count)
        {
            for (int i = 0; i < count; ++i)
            {
                drawer.Update(ScreenGame.Elapsed(40));
            }
            return game.Render(batch => drawer.Draw(new GameTime(), batch));
        }

        [Fact]
        public void FirstFrameOfTheGameDrawsTheScene()
        {
            var game = ScreenGame.Game;

            // The hero walks in from x -30; the ground starts with tile 0 (bdash) and has scrolled.
            Assert.Equal(Color.CornflowerBlue, game.Screen[100 * Width + 400]);
            Assert.Equal(game.Colour("hero"), game.Screen[330 * Width + 20]);
            Assert.Equal(game.Colour("dirt_bdash"), game.Screen[450 * Width + 20]);
            Assert.Equal(game.Colour("dirt_basic"), game.Screen[450 * Width + 127]);
        }

        [Fact]
        public void GroundLaysTilesInLoopOrderAndScrollsAtPoint15PxPerMs()
        {
            var game = ScreenGame.Game;
            var drawer = new TileDrawer();
            drawer.LoadContent(game.Content);

            // 18 px of scroll: tile 0 (bdash before treasure and skull) ends at x 109.
            var scene = Frames(game, drawer, 3);
            Assert.Equal(game.Colour("dirt_bdash"), scene[450 * Width + 109]);
            Assert.Equal(game.Colour("dirt_basic"), scene[450 * Width + 110]);

            // 2118 px of scroll: tiles 16 to 24 stand from x -70 on.
            scene = Frames(game, drawer, 350);
            var tiles = new[] { "dirt_treasure", "dirt_basic", "dirt_basic", "dirt_basic", "dirt_bdash", "dirt_basic", "dirt_skull", "dirt_basic", "dirt_basic" };
            for (int i = 0; i < tiles.Length; ++i)
            {
                Assert.Equal(game.Colour(tiles[i]), scene[450 * Width + i * 128 + 30]);
            }
        }

        [Fact]
        public void HeroAndDragonComeInStopAndRunPast4600Px()
        {
            var game = ScreenGame.Game;
            var drawer = new TileDrawer();
            drawer.LoadContent(game.Content);
            Color hero = game.Colour("hero");
            Color dragon = game.Colour("lohhari");

            // The dragon is hidden until 200 px of scroll, then shows at x 854.7.
            Assert.Equal(-1, LeftmostX(Frames(game, drawer, 33), 260, dragon));
            var scene = Frames(game, drawer, 1);
            Assert.InRange(LeftmostX(scene, 260, dragon), 854, 856);
            Assert.InRange(LeftmostX(scene, 330, hero), 37, 39);

            // At 2604 px the hero has stopped at 182 and the dragon at 404.
            scene = Frames(game, drawer, 400);
            Assert.InRange(LeftmostX(scene, 330, hero), 181, 183);
            Assert.InRange(LeftmostX(scene, 260, dragon), 403, 405);

            // Past 4600 px the hero runs 4 px a frame; the dragon waits until he passes 400,
            // then chases at 8 px a frame, and both stop once he passes 720.
            scene = Frames(game, drawer, 386);
            Assert.InRange(LeftmostX(scene, 330, hero), 397, 399);
            Assert.InRange(LeftmostX(scene, 260, dragon), 403, 405);
            scene = Frames(game, drawer, 202);
            Assert.InRange(LeftmostX(scene, 330, hero), 721, 723);
            Assert.InRange(LeftmostX(scene, 260, dragon), 1051, 1053);
        }
    }
}
