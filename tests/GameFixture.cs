using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace IronCore_XBOX360.Tests
{
    /// <summary>
    /// The real Game1, with game time under the test's control and exits recorded instead of
    /// closing the window.
    /// </summary>
    public class TestGame : Game1
    {
        public bool ExitRequested;
        TimeSpan total;

        public void Step(double milliseconds, int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                total += TimeSpan.FromMilliseconds(milliseconds);
                // As Game.Tick does before each Update: frees the sounds that have finished.
                FrameworkDispatcher.Update();
                Update(new GameTime(total, TimeSpan.FromMilliseconds(milliseconds)));
            }
        }

        public Color[] DrawFrame()
        {
            Color[] pixels = new Color[1280 * 720];
            BeginDraw();
            Draw(new GameTime(total, TimeSpan.FromMilliseconds(16)));
            GraphicsDevice.GetBackBufferData(pixels);
            EndDraw();
            return pixels;
        }

        protected override void OnExiting(object sender, ExitingEventArgs args)
        {
            ExitRequested = true;
            args.Cancel = true;
        }
    }

    /// <summary>
    /// One game for the whole run: the code keeps its state in statics.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public static readonly HashSet<Keys> Held = new HashSet<Keys>();
        public readonly TestGame Game;
        public readonly int RankBeforeFirstFrame;

        public GameFixture()
        {
            GamePad.KeyboardSource = () => new KeyboardState(Held.ToArray());
            // Play tests are not trials; the trial test turns it back on.
            Guide.IsTrialMode = false;
            RankBeforeFirstFrame = GamePlay.CurrentRank;
            Game = new TestGame();
            Game.RunOneFrame();
        }

        public GameControl Control
        {
            get { return Get<GameControl>(Game, "gameControl"); }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)Find(owner.GetType(), field).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            Find(owner.GetType(), field).SetValue(owner, value);
        }

        static FieldInfo Find(Type type, string field)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                {
                    return info;
                }
            }
            throw new MissingFieldException(field);
        }

        /// <summary>A fresh press: a frame with nothing held, one with the keys, one without.</summary>
        public void Press(params Keys[] keys)
        {
            Game.Step(16);
            Hold(16, 1, keys);
            Game.Step(16);
        }

        public void Hold(double milliseconds, int frames, params Keys[] keys)
        {
            Held.UnionWith(keys);
            Game.Step(milliseconds, frames);
            Held.ExceptWith(keys);
        }

        /// <summary>Back to the first intro through the game's own return path.</summary>
        public void ToIntro()
        {
            Held.Clear();
            // Game time runs faster than the sounds it starts; let them finish.
            System.Threading.Thread.Sleep(200);
            GamePlay.GamePaused = true;
            GamePlay.ReturnToMainMenu = true;
            Game.Step(16);
            Game.ExitRequested = false;
        }

        /// <summary>From a fresh intro to the main menu, with Start pressed on pad one.</summary>
        public void ToMainMenu()
        {
            ToIntro();
            Game.Step(3000, 2);
            Press(Keys.Enter);
        }

        /// <summary>From a fresh intro to the first frame of play, as a player gets there.</summary>
        public void ToPlay()
        {
            ToMainMenu();
            Hold(100, 7, Keys.Space);
            Press(Keys.Space);
            Assert.Equal(GameControl.Screen.InGame, GameControl.currScreen);
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
