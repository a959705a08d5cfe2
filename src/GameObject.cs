/*
 * Holds the shared sprite state of texture, position, speed, frame size and tint, and gives a
 * collision box centred on the position plus a screen-bounds test. Bullet adds rotation, draw
 * layer and an alive flag. BossBullet1 loads its own texture and moves only while alive, dropping
 * the flag once it leaves the screen. The pickup types built on PowerUp each force a fixed
 * downward speed in Update and draw centred on their position.
 */
namespace IronCore_XBOX360
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class GameObject
    {
        public Texture2D texture;
        public Vector2 position;
        public Vector2 speed;
        public Point frameSize;
        public Color color;

        // Constructor
        public GameObject()
        {
            this.texture = null;
            this.position = Vector2.Zero;
            this.speed = Vector2.Zero;
            this.frameSize = new Point(0, 0);
            this.color = Color.White;
        }

        public GameObject(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color)
        {
            this.texture = Texture;
            this.position = Position;
            this.speed = Speed;
            this.frameSize = FrameSize;
            this.color = Color;
        }

        //CollisionRectangle
        public Rectangle CollisionRect
        {
            // The box is centred on position. For position (100, 50) and frameSize (21, 23),
            // integer halves give 10 and 11, so the box is (90, 39, 21, 23).
            get { return new Rectangle((int)this.position.X - this.frameSize.X / 2, (int)this.position.Y - this.frameSize.Y / 2, this.frameSize.X, this.frameSize.Y); }
        }

        //Out of Bounds Check
        public bool IsOutOfBounds(Rectangle clientRect)
        {
            // Texture must be set before this is called. The object counts as out only once it has
            // fully left by its texture size: with a texture 21 wide, X = -22 is out and X = -21
            // is not.
            if (this.position.X < -this.texture.Width || this.position.X > clientRect.Width || this.position.Y < -this.texture.Height || this.position.Y > clientRect.Height)
            {
                return true;
            }

            return false;
        }
    }

    public class Bullet : GameObject
    {
        public Bullet()
        {
            rotation = 0.0f;
            drawLayer = 1.0f;
            // A new bullet starts not alive, so BossBullet1.Update leaves it in place until a
            // caller sets alive.
            alive = false;
        }

        public float rotation;
        public float drawLayer;
        public bool alive;
    }

    public class PowerUp : GameObject
    {
        private float rotation;
        private float drawLayer;

        public PowerUp(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, float Rotation, float Layer)
            : base(Texture, Position, Speed, FrameSize, Color)
        {
            this.rotation = Rotation;
            this.drawLayer = Layer;
        }
    }

    public class GreenPwrUp : PowerUp
    {
        private float rotation;
        private float drawLayer;

        public GreenPwrUp(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, float Rotation, float Layer)
            :base(Texture, Position, Speed, FrameSize, Color, Rotation, Layer)
        {
            this.rotation = Rotation;
            this.drawLayer = Layer;
        }
          
        public void Update(Game Game, GameTime gameTime)
        {
                // Speed is reset on every call, so any Speed passed to the constructor is
                // replaced. The pickup falls one pixel per Update.
                speed = new Vector2(0.0f, 1.0f);
                position += speed;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The origin is half the frame size, so position marks the sprite's centre, the same
            // point CollisionRect is built around. drawLayer is the depth passed to SpriteBatch.
            spriteBatch.Draw(this.texture, this.position, null, this.color, this.rotation, new Vector2(this.frameSize.X / 2, this.frameSize.Y / 2), 1.0f, SpriteEffects.None, this.drawLayer);
        }

    }

    public class ElementTi : PowerUp
    {
        private float rotation;
        private float drawLayer;

        public ElementTi(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, float Rotation, float Layer)
            : base(Texture, Position, Speed, FrameSize, Color, Rotation, Layer)
        {
            this.rotation = Rotation;
            this.drawLayer = Layer;
        }

        public void Update(Game Game, GameTime gameTime)
        {
            speed = new Vector2(0.0f, 2.0f);
            // The pickup spins by 0.012 radians and falls two pixels on each call.
            rotation += 0.012f;
            position += speed;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.texture, this.position, null, this.color, this.rotation, new Vector2(this.frameSize.X / 2, this.frameSize.Y / 2), 1.0f, SpriteEffects.None, this.drawLayer);
        }
    }

    public class BossBullet1 : Bullet
    {
       
        public BossBullet1(Game Game)
        {
            texture = Game.Content.Load<Texture2D>("BulletSprites/E1Bullet");
            // This frame size sets both the draw origin and the collision box.
            frameSize = new Point(21, 23);

        }

        public void Update(Game Game, GameTime gameTime)
        {
            if (this.alive)
            {
                position += speed;
            }
            // The check runs even for dead bullets. Once a bullet is out, it is marked not alive,
            // which stops its movement.
            if (this.IsOutOfBounds(Game1.SCREEN_RECT))
            {
                this.alive = false;
            }


        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.texture, this.position, null, this.color, this.rotation, new Vector2(this.frameSize.X / 2, this.frameSize.Y / 2), 1.0f, SpriteEffects.None, this.drawLayer);
        }
    }

    public class R1PwrUp : PowerUp
    {
        private float rotation;
        private float drawLayer;

        public R1PwrUp(Texture2D Texture, Vector2 Position, Vector2 Speed, Point FrameSize, Color Color, float Rotation, float Layer)
            : base(Texture, Position, Speed, FrameSize, Color, Rotation, Layer)
        {
            this.rotation = Rotation;
            this.drawLayer = Layer;
        }

        public void Update(Game Game, GameTime gameTime)
        {
            // Like GreenPwrUp, this replaces the constructor speed with a fixed fall of one pixel
            // per call.
            speed = new Vector2(0.0f, 1.0f);
            position += speed;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.texture, this.position, null, this.color, this.rotation, new Vector2(this.frameSize.X / 2, this.frameSize.Y / 2), 1.0f, SpriteEffects.None, this.drawLayer);
        }

    }

}
