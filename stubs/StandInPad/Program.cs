// Starts the real game, as Program.Main does, with the stand-in pad attached and driven by the
// keyboard of the game's own window: Up and Down push the left stick, A holds button A, S holds
// Start, Escape holds Back.
using Hardcore_Pong;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace StandInPad
{
    internal class KeyboardPad : VirtualGamePad
    {
        public KeyboardPad(Game game)
            : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            SetLeftStickY(keys.IsKeyDown(Keys.Up) ? 1 : keys.IsKeyDown(Keys.Down) ? -1 : 0);
            SetButton(A, keys.IsKeyDown(Keys.A));
            SetButton(Start, keys.IsKeyDown(Keys.S));
            SetButton(Back, keys.IsKeyDown(Keys.Escape));
        }

        private static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Components.Add(new KeyboardPad(game));
                game.Run();
            }
        }
    }
}
