using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using BurningPlatform;

namespace Stream2012_demo_concept
{
    /// <summary>
    /// The demo's game: the scrolling ground with the hero and the dragon, drawn by TileDrawer on
    /// the default 800x480 back buffer that its coordinates are laid out for.
    /// </summary>
    public class Game1 : Game
    {
        private GraphicsDeviceManager _graphics;
        private SpriteBatch _spriteBatch;
        private TileDrawer _tileDrawer = new TileDrawer();

        public Game1()
        {
            _graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            _spriteBatch = new SpriteBatch(GraphicsDevice);
            _tileDrawer.LoadContent(Content);
        }

        protected override void Update(GameTime gameTime)
        {
            _tileDrawer.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            _spriteBatch.Begin();
            _tileDrawer.Draw(gameTime, _spriteBatch);
            _spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
