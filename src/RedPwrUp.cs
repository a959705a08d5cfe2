/*
 * Provides a pickup that drifts straight down at one pixel per update, drawn centred on its
 * position with the rotation and layer it was given.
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
    public class RedPwrUp : PowerUp
    {
        float rotation;
        float drawLayer;

        public RedPwrUp(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, 
            float Rotation, float Layer) :
                base(Texture, Position, Speed, FrameSize, Color, Rotation, Layer)
        {
            // These fields hold the constructor's Rotation and Layer, and Draw reads them.
            this.rotation = Rotation;
            this.drawLayer = Layer;
        }

        public void Update(Game Game, GameTime gameTime)
        {
            // Speed is reset to (0, 1) every update, so any Speed given to the constructor is
            // replaced on the first update.
            speed = new Vector2(0, 1);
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
