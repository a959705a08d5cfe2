/*
 * Defines a pickup that falls straight down and spins slowly, drawn centred on its position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace IronCore_XBOX360
{
    public class ElementBe : PowerUp
    {
        #region Variable Declaration

        private float rotation;
        private float drawLayer;

        #endregion
        #region Constructor

        public ElementBe(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, float Rotation, float Layer)
            : base(Texture, Position, Speed, FrameSize, Color, Rotation, Layer)
        {
            // Update and Draw read these fields of this class for the angle and layer.
            rotation = Rotation;
            drawLayer = Layer;
        }

        #endregion
        #region Update and Draw

        public void Update(Game Game, GameTime gameTime)
        {
            // Speed is overwritten on every update, so whatever speed was set before, the pickup
            // moves 2 pixels down and turns 0.01 radians per update.
            speed = new Vector2(0, 2);
            rotation += 0.01f;
            position += speed;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, null, color, rotation, new Vector2(frameSize.X / 2, frameSize.Y / 2), 1.0f, SpriteEffects.None, drawLayer);
        }
        #endregion
    }

}
