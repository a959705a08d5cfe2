/*
 * A falling power-up pickup that drifts straight down one unit per Update call and draws itself
 * centred on its position, using the rotation and layer depth captured at construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    public class BluePwrUp : PowerUp
    {
        #region Initiailization
        private float rotation;
        private float drawLayer;
        public BluePwrUp(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, float Rotation, float Layer)
            : base(Texture, Position, Speed, FrameSize, Color, Rotation, Layer)
        {
            this.rotation = Rotation;
            this.drawLayer = Layer;
        }
        #endregion
        #region Update and Draw

        /// <summary>
        /// The constructor's Speed argument is overwritten here on every call, so this pickup
        /// always falls at (0, 1) whatever speed it was created with.
        /// </summary>
        public void Update(Game Game, GameTime gameTime)
        {
            speed = new Vector2(0, 1);
            position += speed;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The origin is half the frame size in integer math, so odd frame sizes drop the half
            // pixel, for example 21 / 2 gives 10.
            spriteBatch.Draw(
                this.texture,
                this.position,
                null,
                this.color,
                this.rotation,
                new Vector2(frameSize.X / 2, frameSize.Y / 2),
                1.0f,
                SpriteEffects.None,
                this.drawLayer);
        }
        #endregion
    }
}
