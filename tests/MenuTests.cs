/*
 * Drives the start menu through Session scripts: the cursor, the help screen, leaving the game and
 * starting a match. The game opens on the menu at item 0, and the scripts move the cursor with
 * Stick, choose with A, and read Game1's private fields by name.
 */
using System.Collections;
using Hardcore_Pong;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;
using static StandInPad.VirtualGamePad;

namespace Tests
{
    /// <summary>The menu: start, cursor, help screen, leaving, and starting a match.</summary>
    public class MenuTests
    {
        [Fact]
        public void StartShowsTheMenuWithTheBallOnItemZero()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                Assert.Equal(600, s.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
                Assert.Equal("Start", s.Name("currentGameState"));
                Assert.Equal(0, s.Get<int>("Menu"));
                Assert.False(s.Sprite("HowTo").Visible);
                Color[] screen = s.Screen();
                // Lit counts pixels with red above 128, so the 20 × 20 cursor ball at item 0 is
                // the only lit box on screen, and the gray of 64 in the top row stays dark.
                Assert.Equal(new Rectangle(122, 388, 20, 20), Session.Lit(screen, new Rectangle(0, 0, 800, 600)));
                Assert.Equal(new Color(64, 64, 64), screen[10]);
                yield break;
            }
        }

        [Fact]
        public void HeldStickStepsTheCursorOnceAndWrapsAtBothEnds()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                // Stick down (-1) steps 0, 1, 2 and wraps to 0, and stick up steps 0 to 2 to 1;
                // five held frames move the cursor by one item only.
                var steps = new (float Stick, int Menu, Vector2 Cursor)[]
                {
                    (-1, 1, new Vector2(210, 433)), (-1, 2, new Vector2(115, 476)), (-1, 0, new Vector2(122, 388)),
                    (1, 2, new Vector2(115, 476)), (1, 1, new Vector2(210, 433)),
                };
                foreach (var step in steps)
                {
                    yield return s.Stick(step.Stick, 5);
                    Assert.Equal(step.Menu, s.Get<int>("Menu"));
                    Assert.Equal(step.Cursor, s.Sprite("Ball").Position);
                }
            }
        }

        [Fact]
        public void AOnItemOneOpensAndClosesTheHelpScreenWhichFreezesTheCursor()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.Stick(-1, 1);
                s.SetButton(A, true);
                // A stays held over these frames, and the help screen must stay open throughout.
                for (int frame = 0; frame < 4; frame++)
                {
                    yield return null;
                    Assert.True(s.Sprite("HowTo").Visible);
                    Assert.False(s.Sprite("Ball").Visible);
                    Assert.False(s.Sprite("Background").Visible);
                }
                s.SetButton(A, false);
                // The stick must not move the cursor while help is open.
                yield return s.Stick(-1, 3);
                Assert.Equal(1, s.Get<int>("Menu"));
                yield return s.Press(A);
                Assert.False(s.Sprite("HowTo").Visible);
                Assert.True(s.Sprite("Ball").Visible);
                Assert.True(s.Sprite("Background").Visible);
            }
        }

        [Fact]
        public void AOnItemTwoLeavesTheGame()
        {
            Session.Run(Script, gameExits: true);

            IEnumerable Script(Session s)
            {
                // Stick up wraps from item 0 to item 2.
                yield return s.Stick(1, 1);
                yield return s.Press(A);
                // The game must exit within these 300 frames; if the script ends first, Run fails.
                yield return 300;
            }
        }

        [Theory]
        [InlineData("Start")]
        [InlineData("InGame")]
        [InlineData("GameOver")]
        public void BackLeavesTheGameFromAnyState(string state)
        {
            Session.Run(Script, gameExits: true);

            IEnumerable Script(Session s)
            {
                // Set parses the name into Game1's state enum.
                s.Set("currentGameState", state);
                yield return s.Press(Back);
                yield return 300;
            }
        }

        [Fact]
        public void AOnItemZeroStartsAMatchWithTheMusicAndServes()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                // Item 0 is selected at start, so holding A starts the match.
                s.SetButton(A, true);
                yield return null;
                Assert.Equal("InGame", s.Name("currentGameState"));
                Assert.Equal("Normal", s.Name("gameMode"));
                Assert.Equal(new Vector2(375, 275), s.Sprite("Ball").Position);
                Assert.True(s.Get<Cue>("Music").IsPlaying);
                s.SetButton(A, false);
                // The next frame serves: Start is cleared and the ball takes one step of 3 from
                // (375, 275) along a diagonal.
                yield return null;
                Sprite ball = s.Sprite("Ball");
                Assert.False(s.Get<bool>("Start"));
                Assert.Equal(new Vector2(3, 3), ball.theSpeed);
                Assert.Contains(ball.theDirection, new[] { new Vector2(-1, -1), new Vector2(1, 1) });
                Assert.Equal(new Vector2(375, 275) + ball.theDirection * 3, ball.Position);
            }
        }
    }
}
