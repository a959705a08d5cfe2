/*
 * Provides a pickup that falls straight down at 2 pixels per update while slowly spinning, and is
 * drawn rotated about its frame centre.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace IronCore_XBOX360
{
    public class ElementFe : PowerUp
    {
        float rotation;
        float drawLayer;

        public ElementFe(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, 
            float Rotation, float Layer) :
                base(Texture, Position, Speed, FrameSize, Color, Rotation, Layer)
        {
            this.rotation = Rotation;
            this.drawLayer = Layer;
        }

        public void Update(Game Game, GameTime gameTime)
        {
            speed = new Vector2(0, 2);
            // Turning 0.01 radians per update, a full turn takes about 628 updates (2π / 0.01).
            // Speed is reset to (0, 2) every update, so the Speed given to the constructor does
            // not persist.
            rotation -= 0.01f;
            this.position += speed;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.texture,
    this.position, null, this.color,
    this.rotation, new Vector2((this.frameSize.X / 2), (this.frameSize.Y / 2)), 1.0f, SpriteEffects.None, this.drawLayer);
        }
    }
}
