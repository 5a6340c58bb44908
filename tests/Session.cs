using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Hardcore_Pong;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using StandInPad;
using Xunit;

// MonoGame keeps the first thread that touches it as its UI thread: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the real Game1 under Run() with the stand-in pad, and steps a script once a frame,
    /// after Game1's own Update: what the script sets on the pad, the game reads in the next
    /// frame. A script yields null to wait one frame, a number to wait that many, or another
    /// script to run in place. It starts once the pad is connected and one second of game time
    /// has passed, clear of the mode draw in the first second of every minute.
    /// </summary>
    class Session : VirtualGamePad
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public bool Finished;
        readonly Stack<IEnumerator> scripts = new Stack<IEnumerator>();
        int wait;
        bool stepping;

        Session(Game1 game)
            : base(game)
        {
        }

        Game1 Game1
        {
            get { return (Game1)Game; }
        }

        /// <summary>Starts a game as Program.Main does and runs the script in it.</summary>
        public static Session Run(Func<Session, IEnumerable> script, bool gameExits = false)
        {
            Session session;
            try
            {
                using (Game1 game = new Game1())
                {
                    session = new Session(game);
                    session.scripts.Push(script(session).GetEnumerator());
                    game.Components.Add(session);
                    game.Run();
                }
            }
            finally
            {
                // Two statics outlive a game: a dead GL context MonoGame would delete after SDL
                // closed the display, and the sound system's closed state.
                ((IList)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
                FieldInfo soundState = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
                soundState.SetValue(null, Enum.ToObject(soundState.FieldType, 0));
            }
            Assert.True(session.Finished != gameExits, gameExits ? "the game did not exit" : "the game exited before the script ended");
            return session;
        }

        public override void Update(GameTime gameTime)
        {
            if (stepping)
                return;
            if (!GamePad.GetState(PlayerIndex.One).IsConnected || gameTime.TotalGameTime < TimeSpan.FromSeconds(1))
            {
                Assert.True(gameTime.TotalGameTime < TimeSpan.FromSeconds(5), "the stand-in pad did not connect");
                return;
            }
            if (wait-- > 0)
                return;
            while (scripts.Count > 0)
            {
                if (!scripts.Peek().MoveNext())
                {
                    scripts.Pop();
                    continue;
                }
                object step = scripts.Peek().Current;
                if (step is IEnumerable inner)
                {
                    scripts.Push(inner.GetEnumerator());
                    continue;
                }
                wait = step is int frames ? frames - 1 : 0;
                return;
            }
            Finished = true;
            Game.Exit();
        }

        /// <summary>Holds a button for one frame and lets it go; the game has acted on it after.</summary>
        public IEnumerable Press(int button)
        {
            SetButton(button, true);
            yield return null;
            SetButton(button, false);
            yield return null;
        }

        /// <summary>Holds the stick for the given frames and lets it go.</summary>
        public IEnumerable Stick(float y, int frames)
        {
            SetLeftStickY(y);
            yield return frames;
            SetLeftStickY(0);
            yield return null;
        }

        /// <summary>From the menu's item 0: A starts a match, and the next frame serves.</summary>
        public IEnumerable StartMatch()
        {
            return Press(A);
        }

        /// <summary>Puts a sprite at a position, heading in a direction.</summary>
        public Sprite Put(string sprite, float x, float y, float dx = 0, float dy = 0)
        {
            Sprite placed = Sprite(sprite);
            placed.Position = new Vector2(x, y);
            placed.theDirection = new Vector2(dx, dy);
            return placed;
        }

        /// <summary>Runs Game1's own Update once more in this frame, at a game time of the test's choosing.</summary>
        public void UpdateAt(TimeSpan totalGameTime)
        {
            stepping = true;
            Invoke("Update", new GameTime(totalGameTime, Game.TargetElapsedTime));
            stepping = false;
        }

        public T Get<T>(string field)
        {
            return (T)Internal(Game1, field);
        }

        public void Set(string field, object value)
        {
            FieldInfo info = typeof(Game1).GetField(field, Private);
            info.SetValue(Game1, info.FieldType.IsEnum ? Enum.Parse(info.FieldType, (string)value) : value);
        }

        /// <summary>The name of an enum field's value: currentGameState or gameMode.</summary>
        public string Name(string field)
        {
            return Get<object>(field).ToString();
        }

        public Sprite Sprite(string field)
        {
            return Get<Sprite>(field);
        }

        /// <summary>Cues played so far: the game never updates its AudioEngine, so none leaves the list.</summary>
        public int CuesPlayed
        {
            get { return ((IList)Internal(Get<AudioEngine>("audioEngine"), "ActiveCues")).Count; }
        }

        /// <summary>The sound instance that plays the Music cue's one wave.</summary>
        public object MusicWave
        {
            get
            {
                object sound = Internal(Get<Cue>("Music"), "_curSound");
                object clip = ((Array)Internal(sound, "_soundClips")).GetValue(0);
                return Internal(((Array)Internal(clip, "_events")).GetValue(0), "_wav");
            }
        }

        /// <summary>Draws the current frame with Game1's own Draw and returns the back buffer.</summary>
        public Color[] Screen()
        {
            Invoke("Draw", new GameTime());
            var pixels = new Color[800 * 600];
            Game.GraphicsDevice.GetBackBufferData(pixels);
            return pixels;
        }

        /// <summary>The bounds of the lit pixels of a screen inside an area.</summary>
        public static Rectangle Lit(Color[] screen, Rectangle area)
        {
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (screen[y * 800 + x].R > 128)
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x + 1);
                        bottom = Math.Max(bottom, y + 1);
                    }
            return right < 0 ? Rectangle.Empty : new Rectangle(left, top, right - left, bottom - top);
        }

        void Invoke(string method, GameTime gameTime)
        {
            typeof(Game1).GetMethod(method, Private).Invoke(Game1, new object[] { gameTime });
        }

        static object Internal(object owner, string field)
        {
            return owner.GetType().GetField(field, Private).GetValue(owner);
        }
    }
}
