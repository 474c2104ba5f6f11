/*
 * Scrolls a strip of 100 ground tiles to the left while moving two sprite animations, _dragon and
 * _player, in step with the scroll distance. LoadContent must run first, because it creates the
 * animations and fills the tile list that Update and Draw use. Update grows the shared _position
 * offset from elapsed time, and that one value places the tiles in Draw and decides each stage of
 * the animations' movement.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Stream2012_demo_concept.easing;

using Common;
using Common.Animation;

namespace BurningPlatform
{
    public class TileDrawer
    {

        private List<Texture2D> _dirts = new List<Texture2D>();

        private Texture2D _dirtBasic;
        private Texture2D _dirtBdash;
        private Texture2D _dirtTreasure;
        private Texture2D _dirtSkull;

        private Animation _dragon;
        private Animation _player;

        /// <summary>
        /// Scroll distance in pixels, which only grows.
        /// </summary>
        private float _position = 0;

        public void LoadContent(ContentManager content) {

            _dirtBasic = content.Load<Texture2D>("dirt_basic");
            _dirtBdash = content.Load<Texture2D>("dirt_bdash");
            _dirtSkull = content.Load<Texture2D>("dirt_skull");
            _dirtTreasure = content.Load<Texture2D>("dirt_treasure");
            _dragon = new Animation(content.Load<Texture2D>("lohhari"), 8);

            _dragon.Location = new Vector2(900, 250);
            _dragon.RowLength = 8;
            _dragon.FrameHeight = 32;
            _dragon.FrameWidth = 32;
            _dragon.FrameTime = 100;
            _dragon.TargetScale = 4;

            _dragon.Play();

            _player = new Animation(content.Load<Texture2D>("hero"), 5);

            _player.RowLength = 5;
            _player.FrameHeight = 31;
            _player.FrameWidth = 24;
            _player.FrameTime = 200;
            _player.TargetScale = 3;

            _player.Play();

            _player.Location = new Vector2(-30, 285);

            // Multiples of 10 are tested first, so tile 80 gets the bdash texture even though 80
            // also divides by 16; treasure lands at 16, 32, 48, 64 and 96, and skull at 22, 44, 66
            // and 88.
            for (int i = 0; i < 100; ++i)
            {
                if (i % 10 == 0)
                {
                    _dirts.Add(_dirtBdash);
                }
                else if (i % 16 == 0)
                {
                    _dirts.Add(_dirtTreasure);
                }
                else if (i % 22 == 0)
                {
                    _dirts.Add(_dirtSkull);                
                }
                else
                {
                    _dirts.Add(_dirtBasic);
                }
            }

            
        }

        public void Update(GameTime gameTime)
        {
            // Speed counts 20 ms steps, so a 16.7 ms frame gives about 0.83, which moves the
            // scroll about 2.5 pixels.
            float speed = (float)gameTime.ElapsedGameTime.TotalMilliseconds / 20.0f;

            _position += speed * 3.0F;

            _player.Update(gameTime);
            _dragon.Update(gameTime);

            // _dragon walks left from x=900 at two thirds of speed and stops at 405, or once the
            // scroll passes 2300.
            if (_dragon.Location.X >= 405 && _position <= 2300)
            {
                _dragon.Location = new Vector2(_dragon.Location.X - (speed / 1.5F), _dragon.Location.Y);
            }

            if (_player.Location.X <= 180)
            {
                _player.Location = new Vector2(_player.Location.X + speed, _player.Location.Y);
            }

            // Once the scroll passes 4600 pixels, _player runs right at double speed up to x=720,
            // and from x=400 on _dragon moves right at four times speed.
            if (_position >= 4600 && _player.Location.X <= 720)
            {
                _player.Location = new Vector2(_player.Location.X + speed * 2.0F, _player.Location.Y);

                if (_player.Location.X >= 400)
                {
                    _dragon.Location = new Vector2(_dragon.Location.X + speed * 4.0F, _dragon.Location.Y);
                }
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spritebatch)
        {
            var i = 0;
            foreach (var dirt in _dirts)
            {
                // Tile i sits at i*128 minus the scroll, so at _position 300 tile 3 is drawn at
                // x=84.
                spritebatch.Draw(dirt, new Rectangle((int)((i * 128) - _position),380 , 128, 128), Color.White);
                ++i;
            }
            // _dragon stays hidden for the first 200 pixels of scroll.
            if (_position >= 200)
            {
                _dragon.Draw(gameTime, spritebatch);
            }
            _player.Draw(gameTime, spritebatch);

        }
    }
}
