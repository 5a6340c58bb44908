// Stand-in for a gamepad, which these machines do not have. SDL2, which MonoGame already loads,
// attaches a virtual game controller inside the game's own process; MonoGame then reports it as
// GamePad player one, so the game reads it through its own GamePad.GetState calls.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;

namespace StandInPad
{
    public class VirtualGamePad : GameComponent
    {
        // SDL's mapping of a virtual game controller.
        public const int A = 0, Back = 4, Start = 6;
        const int LeftStickY = 1;

        IntPtr joystick;

        public VirtualGamePad(Game game)
            : base(game)
        {
        }

        /// <summary>
        /// Attaches the controller; the game has initialised SDL by now. MonoGame connects it on
        /// its next event pump.
        /// </summary>
        public override void Initialize()
        {
            int index = SDL_JoystickAttachVirtual(1 /* SDL_JOYSTICK_TYPE_GAMECONTROLLER */, 6, 15, 0);
            if (index < 0)
                throw new InvalidOperationException("SDL could not attach a virtual game controller.");
            joystick = SDL_JoystickOpen(index);
            base.Initialize();
        }

        public void SetButton(int button, bool pressed)
        {
            SDL_JoystickSetVirtualButton(joystick, button, (byte)(pressed ? 1 : 0));
            SDL_JoystickUpdate();
        }

        /// <summary>
        /// Left stick Y as the game reads it: 1 pushed up, -1 pushed down, 0 at rest. SDL's axis
        /// grows downward.
        /// </summary>
        public void SetLeftStickY(float y)
        {
            SDL_JoystickSetVirtualAxis(joystick, LeftStickY, (short)(y > 0 ? -32768 * y : -32767 * y));
            SDL_JoystickUpdate();
        }

        const string Sdl = "libSDL2-2.0.so.0";

        [DllImport(Sdl)]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(Sdl)]
        static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(Sdl)]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(Sdl)]
        static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        // Hands a set value on to the state the game reads now, not at SDL's next event pump:
        // a slow frame makes MonoGame run several Updates with no pump between them.
        [DllImport(Sdl)]
        static extern void SDL_JoystickUpdate();
    }
}
