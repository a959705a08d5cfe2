using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IronCore_XBOX360
{
    /// <summary>
    /// Bloom post-process. BeginDraw sends the frame into a scene render target; Draw, after every
    /// other component, takes the parts brighter than the threshold, blurs them in half-size
    /// targets and draws the scene with the glow added to the back buffer. It uses only render
    /// targets, SpriteBatch and blend states.
    /// </summary>
    public class BloomComponent : DrawableGameComponent
    {
        public BloomSettings Settings = BloomSettings.PresetSettings[0];

        SpriteBatch spriteBatch;
        Texture2D pixel;
        RenderTarget2D sceneRenderTarget;
        RenderTarget2D renderTarget1;
        RenderTarget2D renderTarget2;

        // dest - src: subtracting a flat grey keeps only what is brighter than it.
        static readonly BlendState subtract = new BlendState
        {
            ColorBlendFunction = BlendFunction.ReverseSubtract,
            ColorSourceBlend = Blend.One,
            ColorDestinationBlend = Blend.One,
            AlphaSourceBlend = Blend.Zero,
            AlphaDestinationBlend = Blend.One,
        };

        public BloomComponent(Game game)
            : base(game)
        {
            // The particle systems draw at 100 and 200; the bloom must come after all of them.
            DrawOrder = int.MaxValue;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            pixel = new Texture2D(GraphicsDevice, 1, 1);
            pixel.SetData(new[] { Color.White });

            PresentationParameters pp = GraphicsDevice.PresentationParameters;
            sceneRenderTarget = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight,
                false, pp.BackBufferFormat, pp.DepthStencilFormat);
            renderTarget1 = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth / 2, pp.BackBufferHeight / 2);
            renderTarget2 = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth / 2, pp.BackBufferHeight / 2);
        }

        public void BeginDraw()
        {
            if (Visible)
            {
                GraphicsDevice.SetRenderTarget(sceneRenderTarget);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Bright pass: the scene at half size, less the threshold.
            GraphicsDevice.SetRenderTarget(renderTarget1);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Opaque, SamplerState.LinearClamp, null, null);
            spriteBatch.Draw(sceneRenderTarget, renderTarget1.Bounds, Color.White);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, subtract);
            spriteBatch.Draw(pixel, renderTarget1.Bounds, new Color(new Vector3(Settings.BloomThreshold)));
            spriteBatch.End();

            // Blur across, then down.
            Blur(renderTarget1, renderTarget2, Vector2.UnitX);
            Blur(renderTarget2, renderTarget1, Vector2.UnitY);

            // The scene at base intensity, with the glow added at bloom intensity.
            GraphicsDevice.SetRenderTarget(null);
            Rectangle screen = GraphicsDevice.Viewport.Bounds;
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Opaque);
            spriteBatch.Draw(sceneRenderTarget, screen, new Color(new Vector3(Settings.BaseIntensity)));
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, SamplerState.LinearClamp, null, null);
            for (float intensity = Settings.BloomIntensity; intensity > 0; intensity -= 1)
            {
                spriteBatch.Draw(renderTarget1, screen, new Color(new Vector3(Math.Min(intensity, 1))));
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }

        // Adds Gaussian-weighted copies of source, offset along direction, into target. The taps
        // lie half the blur amount apart, so the glow spreads about twice the blur amount.
        void Blur(RenderTarget2D source, RenderTarget2D target, Vector2 direction)
        {
            GraphicsDevice.SetRenderTarget(target);
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, SamplerState.LinearClamp, null, null);
            for (int i = -4; i <= 4; i++)
            {
                // exp(-i²/8) summed over the nine taps is about 4.9.
                float weight = (float)Math.Exp(-i * i / 8.0) / 4.9f;
                spriteBatch.Draw(source, direction * i * Settings.BlurAmount / 2, new Color(new Vector3(weight)));
            }
            spriteBatch.End();
        }
    }
}
