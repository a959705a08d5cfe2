// Stand-in for the Xbox 360 pad: being in the game's namespace, it is what every
// GamePad.GetState in src reaches. A connected pad is passed through unchanged; with
// no pad, player one's pad is read from the keyboard: arrows = left stick and DPad
// up/down, Enter = Start, Space = A, X = X, B = B, Left Ctrl = right trigger.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace IronCore_XBOX360
{
    public static class GamePad
    {
        // Where the keyboard state comes from; tests point it at the keys they hold.
        public static Func<KeyboardState> KeyboardSource = Keyboard.GetState;

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            GamePadState pad = Microsoft.Xna.Framework.Input.GamePad.GetState(playerIndex);
            if (pad.IsConnected || playerIndex != PlayerIndex.One)
            {
                return pad;
            }

            KeyboardState keys = KeyboardSource();
            Vector2 stick = Vector2.Zero;
            List<Buttons> buttons = new List<Buttons>();
            if (keys.IsKeyDown(Keys.Left)) { stick.X -= 1; }
            if (keys.IsKeyDown(Keys.Right)) { stick.X += 1; }
            if (keys.IsKeyDown(Keys.Up)) { stick.Y += 1; buttons.Add(Buttons.DPadUp); }
            if (keys.IsKeyDown(Keys.Down)) { stick.Y -= 1; buttons.Add(Buttons.DPadDown); }
            if (keys.IsKeyDown(Keys.Enter)) { buttons.Add(Buttons.Start); }
            if (keys.IsKeyDown(Keys.Space)) { buttons.Add(Buttons.A); }
            if (keys.IsKeyDown(Keys.X)) { buttons.Add(Buttons.X); }
            if (keys.IsKeyDown(Keys.B)) { buttons.Add(Buttons.B); }
            float rightTrigger = 0;
            if (keys.IsKeyDown(Keys.LeftControl)) { rightTrigger = 1; buttons.Add(Buttons.RightTrigger); }

            return new GamePadState(stick, Vector2.Zero, 0, rightTrigger, buttons.ToArray());
        }
    }
}
