/*
 * Runs a one-player pong game on the XNA game loop, driven by player one's gamepad. Update moves a
 * three-state machine from a start menu to play to a results screen. Draw renders whichever state
 * is current from the same fields, so sprite positions, visibility flags, scores and the pause
 * flag are the only link between the two. During play a variant is drawn at random in the first
 * second of each minute. Each variant serves the ball, moves the paddles, bounces the ball and
 * counts misses in its own copy of that logic, and the game ends once either score passes nine.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hardcore_Pong
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Owns the graphics device; XNA expects it to be created in the constructor, before the
        /// device exists, so that the back buffer settings below take effect.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Created in LoadContent and used by every Draw case, so it is null until LoadContent has
        /// run.
        /// </summary>
        SpriteBatch spriteBatch;

        /// <summary>
        /// Ball is the scoring ball in play and also the pointer beside the highlighted entry on
        /// the start screen. fBall1 and fBall2 are extra balls that only Multi mode moves. HowTo is
        /// the instructions picture that the menu shows and hides.
        /// </summary>
        Sprite Ball, fBall1, fBall2, Paddle1, Paddle2, Background, HowTo;

        /// <summary>
        /// Shared by the mode pick and every serve; created once in Initialize.
        /// </summary>
        Random ranNum;
        /// <summary>
        /// Index of the highlighted start-menu entry: 0 starts a game, 1 toggles the instructions
        /// and 2 exits. Stick moves wrap it, so it stays within 0 to 2.
        /// </summary>
        int Menu = 0;
        /// <summary>
        /// Mode numbers 0 to 6 in GameType order. Both start at 0, so the first pick in play can
        /// never land on 0 (Normal) and always switches to another variant.
        /// </summary>
        int newMode = 0, lastMode = 0;

        SpriteFont Font1;
        Vector2 FontPos, FontPos2, FontPos3;
        /// <summary>
        /// Start is the menu, InGame is play, and GameOver shows the result until A is pressed;
        /// Update and Draw both switch on this.
        /// </summary>
        enum GameState
        {
            Start,
            InGame,
            GameOver
        }
        /// <summary>
        /// The in-play mode pick maps the numbers 0 to 6 onto these members in declaration order,
        /// so adding or reordering members means changing that mapping and the modulus 7 as well.
        /// </summary>
        enum GameType
        {
            Normal,
            Invisible,
            Reverse,
            Right,
            Dodge,
            Wall,
            Multi
        }
        GameState currentGameState = GameState.Start;

        /// <summary>
        /// Both a menu start and the game-over reset set this back to Normal.
        /// </summary>
        GameType gameMode = GameType.Normal;

        KeyboardState previousKeyboardState = Keyboard.GetState();
        KeyboardState currentKeyboardState;

        /// <summary>
        /// True when the ball needs serving. Each mode's serve loop sets direction and speed and
        /// clears it; a point sets it again and recentres the ball. It is unrelated to
        /// GameState.Start.
        /// </summary>
        bool Start = true;
        /// <summary>
        /// Flipped by the Start button. While it is true the in-play step moves and scores nothing,
        /// and Draw shows PAUSED.
        /// </summary>
        bool Pause = false;
        /// <summary>
        /// previousGamePadState holds the previous frame's pad state, used to detect presses.
        /// </summary>
        GamePadState previousGamePadState, gamePadState = GamePad.GetState(PlayerIndex.One);

        /// <summary>
        /// The XACT engine must exist before the wave and sound banks are built from it in
        /// Initialize.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        /// <summary>
        /// Fetched once in Initialize. A new game resumes it if it is paused and plays it
        /// otherwise, and leaving the game-over screen pauses it.
        /// </summary>
        Cue Music;

        /// <summary>
        /// Each score counts up to 10, where the game ends; Dodge can also lower scoreLeft.
        /// </summary>
        int scoreLeft = 0;
        int scoreRight = 0;

        /// <summary>
        /// Only the back buffer height is set (600); the width is left at the GraphicsDeviceManager
        /// default.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferHeight = 600;
            // Asset names given to this ContentManager are resolved under the Content folder.
            Content.RootDirectory = "Content";

            // Create the gamer services component, and add it to Game1.Components list:
            this.Components.Add(new GamerServicesComponent(this));
        }
        /// <summary>
        /// Builds the audio objects and every sprite with its starting position before
        /// base.Initialize. That call is what runs LoadContent, which loads textures into these
        /// same sprite objects, so creating them after it would leave LoadContent working on null
        /// fields.
        /// </summary>
        protected override void Initialize()
        {

            // These three paths name the XACT files directly, including the Content folder, rather
            // than going through RootDirectory. The banks need the engine, so this order must
            // hold.
            audioEngine = new AudioEngine(@"Content\MySounds.xgs");
            waveBank = new WaveBank(audioEngine, @"Content\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, @"Content\Sound Bank.xsb");

            Ball = new Sprite();
            Ball.Visible = true;
            Ball.Scale = 1f;

            // fBall1 and fBall2 stay hidden until Multi mode makes them visible, and every other
            // mode hides them again each frame.
            fBall1 = new Sprite();
            fBall1.Visible = false;
            fBall1.Scale = 1f;

            fBall2 = new Sprite();
            fBall2.Visible = false;
            fBall2.Scale = 1f;

            Paddle1 = new Sprite();
            Paddle2 = new Sprite();
            Paddle1.Scale = 1f;
            Paddle2.Scale = 1f;
            // Paddle x positions stay fixed for the whole game and feed every hit and miss test.
            // The left paddle hits a ball at x 75 or less and misses it at 45 or less; the right
            // paddle hits at 680 or more and misses at 710 or more.
            Paddle1.Position.X = 50;
            Paddle1.Position.Y = 250;

            Paddle2.Position.X = 680;
            Paddle2.Position.Y = 250;

            Background = new Sprite();
            Background.Visible = true;
            // Drawn at three-quarter size from the top-left corner, and only on the start screen.
            Background.Scale = .75f;
            Background.Position = new Vector2(0, 0);

            // Drawn on the start screen above the background and pointer; the menu switches it on
            // and off through HowTo.Visible.
            HowTo = new Sprite();
            HowTo.Scale = 1.5f;
            HowTo.Position = new Vector2(50, 2);

            Music = soundBank.GetCue("Music");

            ranNum = new Random();

            base.Initialize();
        }

        /// <summary>
        /// All three balls load the "ball" asset and both paddles load "Paddle". The font is used
        /// by every DrawString call in Draw.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            Ball.LoadContent(this.Content, "ball");
            fBall1.LoadContent(this.Content, "ball");
            fBall2.LoadContent(this.Content, "ball");
            Background.LoadContent(this.Content, "Background");
            Paddle1.LoadContent(this.Content, "Paddle");
            Paddle2.LoadContent(this.Content, "Paddle");
            HowTo.LoadContent(this.Content, "HowTo");

            Font1 = Content.Load<SpriteFont>("Arial");
            // FontPos is the centre of the SCORE label, and FontPos2 and FontPos3 are the left and
            // right score digits. Draw offsets all of them by half the label's size.
            FontPos = new Vector2(375, 70);
            FontPos2 = new Vector2(400, 90);
            FontPos3 = new Vector2(712, 90);
        }

        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Runs once per frame before Draw. It handles exit and pause first, then runs the branch
        /// for the current state, and each branch stores the pad state for the next frame's edge
        /// tests.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // This local hides the field of the same name, so every read of gamePadState in Update
            // uses it. The Back button exits from any state.
            GamePadState gamePadState = GamePad.GetState(PlayerIndex.One);
            // Allows the game to exit
            if (gamePadState.Buttons.Back == ButtonState.Pressed)
                this.Exit();


            currentKeyboardState = Keyboard.GetState();
            gamePadState = GamePad.GetState(PlayerIndex.One);

            // Start is compared with the previous frame's state, so holding it toggles only once.
            // Each state branch copies gamePadState into previousGamePadState at its end; without
            // that, every held button would act again each frame.
            if (gamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
            {
                // The toggle runs in every state, and nothing clears Pause on entering or leaving
                // play.
                if (!Pause)
                {
                    Pause = true;
                }
                else if (Pause == true)
                {
                    Pause = false;
                }
            }

            switch (currentGameState)
            {
                case GameState.Start:
                    // Places the pointer ball beside the highlighted entry each frame: (122, 388)
                    // for play, (210, 433) for instructions and (115, 476) for exit. Menu 0 also
                    // restores the visibility of the ball and background.
                    if (Menu == 0)
                    {
                        Ball.Visible = true;
                        Background.Visible = true;
                        Ball.Position.Y = 388;
                        Ball.Position.X = 122;
                    }
                    else if (Menu == 1)
                    {
                        Ball.Position.Y = 433;
                        Ball.Position.X = 210;
                    }
                    else if (Menu == 2)
                    {
                        Ball.Position.Y = 476;
                        Ball.Position.X = 115;
                    }
                    // Y is negative when the stick is pushed down. The move happens only on the
                    // frame the stick goes below zero from a value above -0.001, so holding it
                    // moves once. With previous 0 and current -0.8, Menu goes from 0 to 1; on the
                    // next frame previous is -0.8 and nothing moves. Moves are ignored while the
                    // instructions show.
                    if (gamePadState.ThumbSticks.Left.Y < 0 && previousGamePadState.ThumbSticks.Left.Y > -0.001f && HowTo.Visible != true)
                    {
                        // Moving down past exit wraps to play.
                        if (Menu == 2)
                        {
                            Menu = 0;
                        }
                        else
                        {
                            Menu++;
                        }
                    }
                    else if (gamePadState.ThumbSticks.Left.Y > 0 && previousGamePadState.ThumbSticks.Left.Y < 0.001f && HowTo.Visible != true)
                    {
                        if (Menu == 0)
                        {
                            Menu = 2;
                        }
                        else
                        {
                            Menu--;
                        }
                    }

                    // A is edge-tested like Start. Play begins with the ball at the centre point
                    // every serve uses, the music resumed or started, and the mode set to Normal.
                    // Start is already true, either from its initial value or from the point that
                    // ended the last game, so the first play frame serves.
                    if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && Menu == 0)
                    {
                        Ball.Position.X = 375;
                        Ball.Position.Y = 275;
                        if (Music.IsPaused)
                        {
                            Music.Resume();
                        }
                        else
                        {
                            Music.Play();
                        }
                        currentGameState = GameState.InGame;
                        gameMode = GameType.Normal;
                    }
                    else if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && Menu == 1)
                    {
                        // A on the instructions entry flips between the instructions screen, with
                        // pointer and background hidden, and the menu. The stick is locked while
                        // the instructions show, so a second A on this same entry closes them.
                        if (HowTo.Visible == false)
                        {
                            Ball.Visible = false;
                            Background.Visible = false;
                            HowTo.Visible = true;
                        }
                        else if (HowTo.Visible == true)
                        {
                            Ball.Visible = true;
                            Background.Visible = true;
                            HowTo.Visible = false;
                        }

                    }
                    else if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && Menu == 2)
                    {
                        Exit();
                    }
                    previousKeyboardState = currentKeyboardState;
                    previousGamePadState = gamePadState;
                    break;

                case GameState.InGame:
                    // All movement, mode changes, speed-ups and the end-of-game test sit inside
                    // this check.
                    if (!Pause)
                    {
                        // Seconds is only the 0–59 part of the running game time, so % 300 leaves
                        // it unchanged. The test therefore holds for the whole first second of
                        // every minute. Because lastMode equals newMode after each pass, every
                        // frame in that second draws a new mode. The last one drawn stays until
                        // the next minute.
                        if (gameTime.TotalGameTime.Seconds % 300 < 1)
                        {
                            // Redraws until the number differs from the last mode. Next(100) % 7
                            // yields 0 and 1 fifteen times each over the 100 inputs and 2 to 6
                            // fourteen times each, so the pick is close to even.
                            while (lastMode == newMode)
                            {
                                newMode = ranNum.Next(100) % 7;
                            }
                            // Maps the number onto GameType in declaration order; the loop above
                            // has already made newMode differ from lastMode.
                            if (newMode == 0 && lastMode != 0)
                            {
                                gameMode = GameType.Normal;
                            }
                            else if (newMode == 1 && lastMode != 1)
                            {
                                gameMode = GameType.Invisible;
                            }
                            else if (newMode == 2 && lastMode != 2)
                            {
                                gameMode = GameType.Reverse;
                            }
                            else if (newMode == 3 && lastMode != 3)
                            {
                                gameMode = GameType.Right;
                            }
                            else if (newMode == 4 && lastMode != 4)
                            {
                                gameMode = GameType.Dodge;
                            }
                            else if (newMode == 5 && lastMode != 5)
                            {
                                gameMode = GameType.Wall;
                            }
                            else if (newMode == 6 && lastMode != 6)
                            {
                                gameMode = GameType.Multi;
                            }
                            lastMode = newMode;
                        }

                        // Each case below is a full, separate copy of one play step. It sets
                        // visibility, serves if needed, moves the player's paddle, moves the ball
                        // with its top and bottom bounce, moves the computer paddle, tests paddle
                        // hits and then tests misses. A change to shared behaviour has to be made
                        // in every case, and the notes on Normal hold for the others unless
                        // stated.
                        switch (gameMode)
                        {
                            case GameType.Normal:
                                // Visibility is set on every frame, which is what restores the
                                // paddles and hides the extra balls after a mode switch.
                                Paddle1.Visible = true; Paddle2.Visible = true;
                                fBall1.Visible = false; fBall2.Visible = false;
                                // Next(100) % 2 is always 0 or 1, so this loop ends after one
                                // pass. Each serve resets the speed to 3 per axis, undoing the
                                // speed-ups, and sends the ball diagonally up-left or down-right
                                // from where it was placed, which is the centre after a point.
                                while (Start)
                                {
                                    int randStart = (ranNum.Next(100) % 2);
                                    Ball.theSpeed = new Vector2(3, 3);
                                    if (randStart == 0)//Check random direction (upper left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = -1;
                                        Start = false;
                                    }
                                    else if (randStart == 1)//Check random direction (lower right)
                                    {
                                        Ball.theDirection.X = 1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                }
                                // Thumbstick Y is positive upward while screen Y grows downward,
                                // so subtracting moves the paddle the way the stick points, at
                                // most 5 pixels a frame. The limits are tested before the move, so
                                // the paddle can pass them by up to 5: at 447 with the stick fully
                                // down it ends at 452.
                                if (gamePadState.ThumbSticks.Left.Y < 0 && Paddle1.Position.Y < 448)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }
                                else if (gamePadState.ThumbSticks.Left.Y > 0 && Paddle1.Position.Y > 95)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }

                                // The ball bounces between y 95 and y 530. It flips only when
                                // heading toward the bound it has passed, so a ball that has
                                // already turned back is not flipped again. It then takes its step
                                // in the new direction: at y 93 moving up at speed 3, it turns and
                                // lands at 96.
                                if (Ball.Position.Y < 95 && Ball.theDirection.Y < 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else if (Ball.Position.Y > 530 && Ball.theDirection.Y > 0)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }

                                // The computer paddle steps by Paddle2.theSpeed.Y toward the ball.
                                // It has a dead band from its top to 50 below it and no 95 to 448
                                // limits.
                                if (Ball.Position.Y < Paddle2.Position.Y)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y - Paddle2.theSpeed.Y;
                                }
                                else if (Ball.Position.Y > Paddle2.Position.Y + 50)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y + Paddle2.theSpeed.Y;
                                }
                                // A left-paddle hit needs the ball at x 75 or less, moving left,
                                // and between 10 above the paddle's top and 100 below it. Only the
                                // direction flips, and only for a leftward ball, so the ball
                                // cannot flip twice while it is still inside the zone.
                                if (Paddle1.Position.X + 25 >= Ball.Position.X && Ball.theDirection.X < 0 && Ball.Position.Y >= Paddle1.Position.Y-10 && Ball.Position.Y <= Paddle1.Position.Y+100 )
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= Ball.Position.X && Ball.theDirection.X > 0 && Ball.Position.Y >= Paddle2.Position.Y - 10 && Ball.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }

                                // Misses are tested after hits. The miss lines lie 30 pixels
                                // beyond the hit lines and the ball moves at most 10 a frame, so a
                                // ball at the paddle's height always flips before it can cross. A
                                // ball outside the window scores for the other side, is recentred
                                // and is served on the next frame.
                                if (Paddle1.Position.X - 5 >= Ball.Position.X)
                                {
                                    scoreRight++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                else if(Paddle2.Position.X + 30 <= Ball.Position.X)
                                {
                                    scoreLeft++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                break;
                            // Works like Normal except that both paddles are hidden and the hit
                            // windows start at the paddle's top, with no 10-pixel allowance.
                            case GameType.Invisible:
                                Paddle1.Visible = false; Paddle2.Visible = false;
                                fBall1.Visible = false; fBall2.Visible = false;
                                while (Start)
                                {
                                    int randStart = (ranNum.Next(100) % 2);
                                    Ball.theSpeed = new Vector2(3, 3);
                                    if (randStart == 0)//Check random direction (upper left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = -1;
                                        Start = false;
                                    }
                                    else if (randStart == 1)//Check random direction (lower right)
                                    {
                                        Ball.theDirection.X = 1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                }
                                if (gamePadState.ThumbSticks.Left.Y < 0 && Paddle1.Position.Y < 448)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }
                                else if (gamePadState.ThumbSticks.Left.Y > 0 && Paddle1.Position.Y > 95)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }

                                if (Ball.Position.Y < 95 && Ball.theDirection.Y < 0)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else if (Ball.Position.Y > 530 && Ball.theDirection.Y > 0)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }

                                if (Ball.Position.Y < Paddle2.Position.Y)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y - Paddle2.theSpeed.Y;
                                }
                                else if (Ball.Position.Y > Paddle2.Position.Y + 50)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y + Paddle2.theSpeed.Y;
                                }
                                if (Paddle1.Position.X + 25 >= Ball.Position.X && Ball.theDirection.X < 0 && Ball.Position.Y >= Paddle1.Position.Y && Ball.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= Ball.Position.X && Ball.theDirection.X > 0 && Ball.Position.Y >= Paddle2.Position.Y && Ball.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }

                                if (Paddle1.Position.X - 5 >= Ball.Position.X)
                                {
                                    scoreRight++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                else if (Paddle2.Position.X + 30 <= Ball.Position.X)
                                {
                                    scoreLeft++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                break;
                            // Works like Normal except that the stick value is added, so pushing
                            // up moves the paddle down. The limit tests are swapped to match,
                            // still holding the paddle near 95 to 448, and the hit windows have no
                            // allowance above the paddle.
                            case GameType.Reverse:
                                Paddle1.Visible = true; Paddle2.Visible = true;
                                fBall1.Visible = false; fBall2.Visible = false;
                                while (Start)
                                {
                                    int randStart = (ranNum.Next(100) % 2);
                                    Ball.theSpeed = new Vector2(3, 3);
                                    if (randStart == 0)//Check random direction (upper left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = -1;
                                        Start = false;
                                    }
                                    else if (randStart == 1)//Check random direction (lower right)
                                    {
                                        Ball.theDirection.X = 1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                }
                                if (gamePadState.ThumbSticks.Left.Y < 0 && Paddle1.Position.Y > 95)
                                {
                                    Paddle1.Position.Y += gamePadState.ThumbSticks.Left.Y * 5;
                                }
                                else if (gamePadState.ThumbSticks.Left.Y > 0 && Paddle1.Position.Y < 448)
                                {
                                    Paddle1.Position.Y += gamePadState.ThumbSticks.Left.Y * 5;
                                }

                                if (Ball.Position.Y < 95 && Ball.theDirection.Y < 0)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else if (Ball.Position.Y > 530 && Ball.theDirection.Y > 0)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }

                                if (Ball.Position.Y < Paddle2.Position.Y)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y - Paddle2.theSpeed.Y;
                                }
                                else if (Ball.Position.Y > Paddle2.Position.Y + 50)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y + Paddle2.theSpeed.Y;
                                }
                                if (Paddle1.Position.X + 25 >= Ball.Position.X && Ball.theDirection.X < 0 && Ball.Position.Y >= Paddle1.Position.Y && Ball.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= Ball.Position.X && Ball.theDirection.X > 0 && Ball.Position.Y >= Paddle2.Position.Y && Ball.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }

                                if (Paddle1.Position.X - 5 >= Ball.Position.X)
                                {
                                    scoreRight++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                else if (Paddle2.Position.X + 30 <= Ball.Position.X)
                                {
                                    scoreLeft++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                break;
                            // The player steers the right paddle with Normal's mapping, and the
                            // left paddle becomes the computer one, stepping by
                            // Paddle1.theSpeed.Y. Hit windows allow 5 above each paddle. In this
                            // mode a ball past the left paddle adds to scoreLeft and one past the
                            // right adds to scoreRight.
                            case GameType.Right:
                                Paddle1.Visible = true; Paddle2.Visible = true;
                                fBall1.Visible = false; fBall2.Visible = false;
                                while (Start)
                                {
                                    int randStart = (ranNum.Next(100) % 2);
                                    Ball.theSpeed = new Vector2(3, 3);
                                    if (randStart == 0)//Check random direction (upper left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = -1;
                                        Start = false;
                                    }
                                    else if (randStart == 1)//Check random direction (lower right)
                                    {
                                        Ball.theDirection.X = 1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                }
                                if (gamePadState.ThumbSticks.Left.Y < 0 && Paddle2.Position.Y < 448)
                                {
                                    Paddle2.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }
                                else if (gamePadState.ThumbSticks.Left.Y > 0 && Paddle2.Position.Y > 95)
                                {
                                    Paddle2.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }

                                if (Ball.Position.Y < 95 && Ball.theDirection.Y < 0)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else if (Ball.Position.Y > 530 && Ball.theDirection.Y > 0)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }

                                if (Ball.Position.Y < Paddle1.Position.Y)
                                {
                                    Paddle1.Position.Y = Paddle1.Position.Y - Paddle1.theSpeed.Y;
                                }
                                else if (Ball.Position.Y > Paddle1.Position.Y + 50)
                                {
                                    Paddle1.Position.Y = Paddle1.Position.Y + Paddle1.theSpeed.Y;
                                }
                                if (Paddle1.Position.X + 25 >= Ball.Position.X && Ball.theDirection.X < 0 && Ball.Position.Y >= Paddle1.Position.Y - 5 && Ball.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= Ball.Position.X && Ball.theDirection.X > 0 && Ball.Position.Y >= Paddle2.Position.Y - 5 && Ball.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                
                                if (Paddle1.Position.X - 5 >= Ball.Position.X)
                                {
                                    scoreLeft++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                else if (Paddle2.Position.X + 30 <= Ball.Position.X)
                                {
                                    scoreRight++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                break;
                            // The ball serves at speed 6. Next(100) % 3 gives 2 (up-left) 33
                            // times, 1 (down-left) 33 times and 0 (down-right) 34 times out of
                            // 100, so about two serves in three head at the player.
                            case GameType.Dodge:
                                Paddle1.Visible = true; Paddle2.Visible = true;
                                fBall1.Visible = false; fBall2.Visible = false;
                                while (Start)
                                {
                                    int randStart = (ranNum.Next(100) % 3);
                                    Ball.theSpeed = new Vector2(6, 6);
                                    if (randStart > 1)//Check random direction (upper left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = -1;
                                        Start = false;
                                    }
                                    else if (randStart > 0)//Check random direction (lower left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                    else
                                    {
                                        Ball.theDirection.X = 1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                }
                                if (gamePadState.ThumbSticks.Left.Y < 0 && Paddle1.Position.Y < 448)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }
                                else if (gamePadState.ThumbSticks.Left.Y > 0 && Paddle1.Position.Y > 95)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }

                                if (Ball.Position.Y < 95 && Ball.theDirection.Y < 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else if (Ball.Position.Y > 530 && Ball.theDirection.Y > 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }

                                if (Ball.Position.Y < Paddle2.Position.Y)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y - Paddle2.theSpeed.Y;
                                }
                                else if (Ball.Position.Y > Paddle2.Position.Y + 50)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y + Paddle2.theSpeed.Y;
                                }
                                if (Paddle1.Position.X + 25 >= Ball.Position.X && Ball.theDirection.X < 0 && Ball.Position.Y >= Paddle1.Position.Y && Ball.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");
                                    // Each hit on the player's paddle takes a point off scoreLeft
                                    // while it is above 1, so a score of 3 becomes 2 and a score
                                    // of 1 stays 1.
                                    if (scoreLeft > 1)
                                    {
                                        scoreLeft--;
                                    }
                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= Ball.Position.X && Ball.theDirection.X > 0 && Ball.Position.Y >= Paddle2.Position.Y && Ball.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }

                                // A ball past the player just restarts with no score change, and
                                // one past the computer adds to scoreLeft. Speed runs from 6 up to
                                // the cap of 10, so the 30-pixel gap between hit and miss lines
                                // still holds.
                                if (Paddle1.Position.X - 5 >= Ball.Position.X)
                                {
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                else if (Paddle2.Position.X + 30 <= Ball.Position.X)
                                {
                                    scoreLeft++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                break;
                            // The right paddle is hidden and never moved in this mode. The
                            // right-hand bounce below has no height window, so the right side acts
                            // as a wall at x 680.
                            case GameType.Wall:
                                Paddle1.Visible = true; Paddle2.Visible = false;
                                fBall1.Visible = false; fBall2.Visible = false;
                                while (Start)
                                {
                                    int randStart = (ranNum.Next(100) % 2);
                                    Ball.theSpeed = new Vector2(3, 3);
                                    if (randStart == 0)//Check random direction (upper left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = -1;
                                        Start = false;
                                    }
                                    else if (randStart == 1)//Check random direction (lower right)
                                    {
                                        Ball.theDirection.X = 1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                }
                                if (gamePadState.ThumbSticks.Left.Y < 0 && Paddle1.Position.Y < 448)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }
                                else if (gamePadState.ThumbSticks.Left.Y > 0 && Paddle1.Position.Y > 95)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }

                                if (Ball.Position.Y < 95 && Ball.theDirection.Y < 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else if (Ball.Position.Y > 530 && Ball.theDirection.Y > 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }

                                // The hit window allows 5 above the paddle.
                                if (Paddle1.Position.X + 25 >= Ball.Position.X && Ball.theDirection.X < 0 && Ball.Position.Y >= Paddle1.Position.Y - 5 && Ball.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= Ball.Position.X && Ball.theDirection.X > 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.X *= -1;
                                }

                                // Only a miss past the left paddle is tested, so only scoreRight
                                // can change in this mode.
                                if (Paddle1.Position.X - 5 >= Ball.Position.X)
                                {
                                    scoreRight++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                break;
                            // Two extra balls share the play with Ball and all move by
                            // Ball.theSpeed.
                            case GameType.Multi:
                                Paddle1.Visible = true; Paddle2.Visible = true;
                                fBall1.Visible = true; fBall2.Visible = true;
                                while (Start)
                                {
                                    int randStart = (ranNum.Next(100) % 2);
                                    Ball.theSpeed = new Vector2(3, 3);
                                    // Each serve sets the extra balls' directions, fBall1
                                    // down-left and fBall2 up-right, but not their positions, so
                                    // they carry on from wherever they were.
                                    fBall1.theDirection.Y = 1;
                                    fBall1.theDirection.X = -1;
                                    fBall2.theDirection.X = 1;
                                    fBall2.theDirection.Y = -1;
                                    if (randStart == 0)//Check random direction (upper left)
                                    {
                                        Ball.theDirection.X = -1;
                                        Ball.theDirection.Y = -1;
                                        Start = false;
                                    }
                                    else if (randStart == 1)//Check random direction (lower right)
                                    {
                                        Ball.theDirection.X = 1;
                                        Ball.theDirection.Y = 1;
                                        Start = false;
                                    }
                                }
                                if (gamePadState.ThumbSticks.Left.Y < 0 && Paddle1.Position.Y < 448)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }
                                else if (gamePadState.ThumbSticks.Left.Y > 0 && Paddle1.Position.Y > 95)
                                {
                                    Paddle1.Position.Y -= gamePadState.ThumbSticks.Left.Y * 5;
                                }

                                if (Ball.Position.Y < 95 && Ball.theDirection.Y < 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else if (Ball.Position.Y > 530 && Ball.theDirection.Y > 0)
                                {
                                    soundBank.PlayCue("bloop");
                                    Ball.theDirection.Y *= -1;
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    Ball.Position = Ball.Position + (Ball.theDirection * Ball.theSpeed);
                                }

                                // The extra balls bounce between the same bounds as Ball, but
                                // without the sound.
                                if (fBall1.Position.Y < 95 && fBall1.theDirection.Y < 0)
                                {
                                    fBall1.theDirection.Y *= -1;
                                    fBall1.Position = fBall1.Position + (fBall1.theDirection * Ball.theSpeed);
                                }
                                else if (fBall1.Position.Y > 530 && fBall1.theDirection.Y > 0)
                                {
                                    fBall1.theDirection.Y *= -1;
                                    fBall1.Position = fBall1.Position + (fBall1.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    fBall1.Position = fBall1.Position + (fBall1.theDirection * Ball.theSpeed);
                                }

                                if (fBall2.Position.Y < 95 && fBall2.theDirection.Y < 0)
                                {
                                    fBall2.theDirection.Y *= -1;
                                    fBall2.Position = fBall2.Position + (fBall2.theDirection * Ball.theSpeed);
                                }
                                else if (fBall2.Position.Y > 530 && fBall2.theDirection.Y > 0)
                                {
                                    fBall2.theDirection.Y *= -1;
                                    fBall2.Position = fBall2.Position + (fBall2.theDirection * Ball.theSpeed);
                                }
                                else
                                {
                                    fBall2.Position = fBall2.Position + (fBall2.theDirection * Ball.theSpeed);
                                }
                                
                                // The computer paddle tracks only Ball, not the extra balls.
                                if (Ball.Position.Y < Paddle2.Position.Y)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y - Paddle2.theSpeed.Y;
                                }
                                else if (Ball.Position.Y > Paddle2.Position.Y + 50)
                                {
                                    Paddle2.Position.Y = Paddle2.Position.Y + Paddle2.theSpeed.Y;
                                }
                                // These six hit tests form one else-if chain, so at most one ball
                                // turns per frame. A ball passed over this way is still moving
                                // toward the paddle and can turn on a later frame while it is
                                // still in the window. Only Ball's hits play the sound.
                                if (Paddle1.Position.X + 25 >= Ball.Position.X && Ball.theDirection.X < 0 && Ball.Position.Y >= Paddle1.Position.Y && Ball.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle1.Position.X + 25 >= fBall1.Position.X && fBall1.theDirection.X < 0 && fBall1.Position.Y >= Paddle1.Position.Y && fBall1.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    fBall1.theDirection.X *= -1;
                                }
                                else if (Paddle1.Position.X + 25 >= fBall2.Position.X && fBall2.theDirection.X < 0 && fBall2.Position.Y >= Paddle1.Position.Y && fBall2.Position.Y <= Paddle1.Position.Y + 100)
                                {
                                    fBall2.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= Ball.Position.X && Ball.theDirection.X > 0 && Ball.Position.Y >= Paddle2.Position.Y && Ball.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    soundBank.PlayCue("bloop");

                                    Ball.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= fBall1.Position.X && fBall1.theDirection.X > 0 && fBall1.Position.Y >= Paddle2.Position.Y && fBall1.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    fBall1.theDirection.X *= -1;
                                }
                                else if (Paddle2.Position.X <= fBall2.Position.X && fBall2.theDirection.X > 0 && fBall2.Position.Y >= Paddle2.Position.Y && fBall2.Position.Y <= Paddle2.Position.Y + 100)
                                {
                                    fBall2.theDirection.X *= -1;
                                }

                                // Only Ball scores. An extra ball past either miss line is put
                                // back at the centre with its direction unchanged.
                                if (Paddle1.Position.X - 5 >= Ball.Position.X)
                                {
                                    scoreRight++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                else if (Paddle2.Position.X + 30 <= Ball.Position.X)
                                {
                                    scoreLeft++;
                                    Start = true;
                                    Ball.Position = new Vector2(375, 275);
                                }
                                if (Paddle1.Position.X - 5 >= fBall1.Position.X)
                                {
                                    fBall1.Position = new Vector2(375, 275);
                                }
                                else if (Paddle2.Position.X + 30 <= fBall1.Position.X)
                                {
                                    fBall1.Position = new Vector2(375, 275);
                                }
                                if (Paddle1.Position.X - 5 >= fBall2.Position.X)
                                {
                                    fBall2.Position = new Vector2(375, 275);
                                }
                                else if (Paddle2.Position.X + 30 <= fBall2.Position.X)
                                {
                                    fBall2.Position = new Vector2(375, 275);
                                }
                                break;
                            default:
                                break;
                        }
                        // Milliseconds runs 0–999, so this fires only on a frame whose millisecond
                        // part is exactly 0, 207, 414, 621 or 828. The game clock steps a fixed
                        // 166667 ticks (just over 1/60 s) a frame, so for the first 500 seconds
                        // of running time only 0 is met, once a second; then the frames drift off
                        // it, and much later onto the other values. The < 10 test caps
                        // the speed at 10, and each serve sets it back to 3 (6 in Dodge). fBall1
                        // and fBall2 move by Ball.theSpeed, so they speed up along with it.
                        if (Ball.theSpeed.X < 10 && gameTime.TotalGameTime.Milliseconds % 207 < 1)
                        {
                            Ball.theSpeed.X = Ball.theSpeed.X + 1;
                            Ball.theSpeed.Y = Ball.theSpeed.Y + 1;
                        }
                        // Tested on every unpaused frame after the mode step, so the game ends on
                        // the frame a score reaches 10.
                        if (scoreLeft > 9 || scoreRight > 9)
                        {
                            currentGameState = GameState.GameOver;
                        }
                    }

                    // previousGamePadState is saved even while paused, so the Start press that
                    // unpauses counts as a new press rather than a held one.
                    previousGamePadState = gamePadState;
                    break;

                // An edge-tested A returns to the menu with scores and mode reset and the music
                // paused, so the next game resumes it. The menu branch repositions the pointer
                // ball on the next frame.
                case GameState.GameOver:
                    if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                    {
                        Music.Pause();
                        Menu = 0;
                        scoreLeft = 0;
                        scoreRight = 0;
                        gameMode = GameType.Normal;
                        currentGameState = GameState.Start;
                    }
                    previousGamePadState = gamePadState;
                    break;
            }

            // Lets registered components, including the GamerServicesComponent added in the
            // constructor, update.
            base.Update(gameTime);
        }

        /// <summary>
        /// Clears to black and draws only what the current state needs, with each case inside its
        /// own Begin and End pair.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            

            switch(currentGameState)
            {
                case GameState.Start:
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin();
                    Background.Draw(spriteBatch);
                    Ball.Draw(spriteBatch);
                    // HowTo is drawn last, so it covers the background and pointer when shown.
                    HowTo.Draw(spriteBatch);
                    spriteBatch.End();
                    break;

                case GameState.InGame:
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin();
                    // All five play sprites are passed to Draw on every frame; the modes differ
                    // here only in the Visible flags they set in Update.
                    Ball.Draw(spriteBatch);
                    Paddle1.Draw(spriteBatch);
                    Paddle2.Draw(spriteBatch);
                    fBall1.Draw(spriteBatch);
                    fBall2.Draw(spriteBatch);
                    // The spaces set the gap between the two SCORE words. FontOrigin is half this
                    // label's measured size and is reused as the origin for the score digits and
                    // PAUSED, so each of those is shifted up and left from its given position.
                    string output = "SCORE                                          SCORE";
                    Vector2 FontOrigin = Font1.MeasureString(output) / 2;
                    spriteBatch.DrawString(Font1, output, FontPos, Color.White, 0, FontOrigin, 1f, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(Font1, scoreLeft.ToString(), FontPos2, Color.White, 0, FontOrigin, 1f, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(Font1, scoreRight.ToString(), FontPos3, Color.White, 0, FontOrigin, 1f, SpriteEffects.None, 0.5f);
                    string Paused = "PAUSED";
                    if (Pause == true)
                    {
                        // Drawn only while paused, at double size.
                        spriteBatch.DrawString(Font1, Paused, new Vector2(690, 330), Color.White, 0, FontOrigin, 2f, SpriteEffects.None,0.5f);
                    }
                    spriteBatch.End();
                    break;

                case GameState.GameOver:
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin();
                    string output2 = "SCORE                                          SCORE";
                    string Title = "You Won";
                    string Title2 = "You Lost!";
                    string Continue = "Press A to Continue";
                    // FontOrigin was declared in the InGame section, but a declaration in a switch
                    // section is in scope across the whole switch block, so here it is assigned
                    // again before use.
                    FontOrigin = Font1.MeasureString(output2) / 2;
                    spriteBatch.DrawString(Font1, output2, new Vector2(375, 100), Color.White, 0, FontOrigin, 1.5f, SpriteEffects.None, 0.5f);
                    // Scores and messages reuse the label's origin, so the text lands up and to
                    // the left of these positions.
                    spriteBatch.DrawString(Font1, scoreLeft.ToString(), new Vector2(500, 200), Color.White, 0, FontOrigin, 2f, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(Font1, scoreRight.ToString(), new Vector2(960, 200), Color.White, 0, FontOrigin, 2f, SpriteEffects.None, 0.5f);
                    // The left score is read as the player's: a higher left score shows You Won,
                    // and anything else shows You Lost!.
                    if (scoreLeft > scoreRight)
                    {
                        spriteBatch.DrawString(Font1, Title, new Vector2(675, 350), Color.White, 0, FontOrigin, 2f, SpriteEffects.None, 0.5f);
                    }
                    else
                    {
                        spriteBatch.DrawString(Font1, Title2, new Vector2(675, 350), Color.White, 0, FontOrigin, 2f, SpriteEffects.None, 0.5f);
                    }
                    spriteBatch.DrawString(Font1, Continue, new Vector2(605, 500), Color.White, 0, FontOrigin, 2f, SpriteEffects.None, 0.5f);
                    
                    spriteBatch.End();
                    break;
            }
            // Lets registered components draw after the game's own drawing.
            base.Draw(gameTime);
        }
    }
}
