/*
 * Plays matches in mode Normal as scripts that Session steps between frames of the running Game1.
 * Each script begins with StartMatch, so a match is served, then places sprites with Put, which
 * also sets their direction, and yields to let the game run. Positions afterward follow from
 * direction times speed per Update, and scores, state and sprites are read from Game1's private
 * fields.
 */
using System;
using System.Collections;
using Hardcore_Pong;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;
using static StandInPad.VirtualGamePad;

namespace Tests
{
    /// <summary>A match in mode Normal, the speed-up, pause and game over.</summary>
    public class MatchTests
    {
        [Fact]
        public void StickMovesTheLeftPaddleTheComputerTheRightAndTheScoresAreDrawn()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                s.Put("Ball", 375, 400, 1, 1);
                s.Put("Paddle2", 680, 250);
                Color[] before = s.Screen();
                // Five Updates, the stick held up in the first four. The ball at speed 3 goes 15
                // from (375, 400) to (390, 415), and Paddle2, with the ball below it, moves 5 × 3
                // = 15 from 250 to 265.
                yield return s.Stick(1, 4);
                Assert.Equal(230, s.Sprite("Paddle1").Position.Y);
                Assert.Equal(new Vector2(390, 415), s.Sprite("Ball").Position);
                Assert.Equal(265, s.Sprite("Paddle2").Position.Y);

                // Paddle2 is well above y 500, so the ball passes the right edge and the player
                // scores.
                s.Put("Ball", 708, 500, 1, 1);
                yield return null;
                Assert.Equal(1, s.Get<int>("scoreLeft"));
                s.Put("Ball", 375, 300);
                // Only the top 120 rows of the 800-pixel-wide buffer are compared, so the new
                // score must change what is drawn there.
                Assert.NotEqual(before[..(120 * 800)], s.Screen()[..(120 * 800)]);
            }
        }

        [Fact]
        public void BallBouncesOffTheWallsAndBothPaddlesWithABloop()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                Sprite ball = s.Sprite("Ball");
                // CuesPlayed only grows, so four more means one cue per bounce: two walls and two
                // paddles.
                int cues = s.CuesPlayed;
                s.Put("Ball", 300, 96, 1, -1);
                yield return 2;
                Assert.Equal(1, ball.theDirection.Y);
                s.Put("Ball", 300, 529, 1, 1);
                yield return 2;
                Assert.Equal(-1, ball.theDirection.Y);
                s.Put("Paddle1", 50, 250);
                s.Put("Ball", 77, 300, -1, 1);
                yield return null;
                Assert.Equal(1, ball.theDirection.X);
                s.Put("Paddle2", 680, 250);
                s.Put("Ball", 677, 300, 1, 1);
                yield return null;
                Assert.Equal(-1, ball.theDirection.X);
                Assert.Equal(cues + 4, s.CuesPlayed);
            }
        }

        [Fact]
        public void ComputerPaddleMovesOnlyWhenTheBallLeavesItsBand()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                // Put gives the ball no direction, so it stays at its height while the paddle,
                // reset to 300 each round, takes one step of 3: a ball at 100 gives 297, at 400
                // gives 303, and 330 lies inside the band, leaving 300.
                Sprite paddle = s.Put("Paddle2", 680, 300);
                foreach (var (ballY, paddleY) in new[] { (100f, 297f), (400f, 303f), (330f, 300f) })
                {
                    paddle.Position.Y = 300;
                    s.Put("Ball", 400, ballY);
                    yield return null;
                    Assert.Equal(paddleY, paddle.Position.Y);
                }
            }
        }

        [Fact]
        public void BallSpeedsUpOnTheSecondUpToTen()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                Sprite ball = s.Sprite("Ball");
                ball.theSpeed = new Vector2(3, 3);
                // UpdateAt runs Game1.Update at the given game time; 100 ms past second 5 of
                // minute 1 leaves the speed alone.
                s.UpdateAt(new TimeSpan(0, 0, 1, 5, 100));
                Assert.Equal(new Vector2(3, 3), ball.theSpeed);
                // On the whole second the speed rises by one, from 3 to 4, and at 10 it stays at
                // 10.
                s.UpdateAt(new TimeSpan(0, 0, 1, 5, 0));
                Assert.Equal(new Vector2(4, 4), ball.theSpeed);
                ball.theSpeed = new Vector2(10, 10);
                s.UpdateAt(new TimeSpan(0, 0, 1, 6, 0));
                Assert.Equal(new Vector2(10, 10), ball.theSpeed);
            }
        }

        [Fact]
        public void StartPausesAndResumesTheMatchOncePerPress()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                var paused = new Rectangle(150, 300, 450, 60);
                yield return s.StartMatch();
                Sprite ball = s.Put("Ball", 375, 500, 1, 1);
                // Start stays held for five Updates: the first pauses, and the four after must
                // neither unpause nor move the ball.
                s.SetButton(Start, true);
                yield return null;
                Vector2 frozen = ball.Position;
                for (int frame = 0; frame < 4; frame++)
                {
                    yield return null;
                    Assert.True(s.Get<bool>("Pause"));
                    Assert.Equal(frozen, ball.Position);
                }
                Assert.NotEqual(Rectangle.Empty, Session.Lit(s.Screen(), paused));
                s.SetButton(Start, false);
                yield return null;
                // After the release, a fresh press resumes play and clears the pause message from
                // its area.
                yield return s.Press(Start);
                Assert.False(s.Get<bool>("Pause"));
                Assert.NotEqual(frozen, ball.Position);
                Assert.Equal(Rectangle.Empty, Session.Lit(s.Screen(), paused));
            }
        }

        [Fact]
        public void TenPointsEndTheMatchWonOrLostAndAReturnsToTheMenuWhereTheMusicResumes()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                var title = new Rectangle(0, 300, 800, 100);

                yield return s.StartMatch();
                s.Set("scoreLeft", 9);
                s.Set("scoreRight", 9);
                // Paddle2 at 100 misses the ball at y 500, so scoreLeft goes from 9 to 10 and the
                // match ends won.
                s.Put("Paddle2", 680, 100);
                s.Put("Ball", 708, 500, 1, 1);
                yield return null;
                Assert.Equal("GameOver", s.Name("currentGameState"));
                Assert.Equal(10, s.Get<int>("scoreLeft"));
                int wonWidth = Session.Lit(s.Screen(), title).Width;

                // The saved wave checks below that the next match resumes the same music rather
                // than a new one, and Dodge checks that A resets the mode.
                object wave = s.MusicWave;
                s.Set("gameMode", "Dodge");
                yield return s.Press(A);
                Assert.Equal("Start", s.Name("currentGameState"));
                Assert.Equal((0, 0, 0), (s.Get<int>("Menu"), s.Get<int>("scoreLeft"), s.Get<int>("scoreRight")));
                Assert.Equal("Normal", s.Name("gameMode"));
                Cue music = s.Get<Cue>("Music");
                // Leaving GameOver pauses the music cue rather than stopping it.
                Assert.True(music.IsPaused);

                yield return s.StartMatch();
                Assert.True(music.IsPlaying && !music.IsPaused);
                Assert.Same(wave, s.MusicWave);
                s.Set("scoreRight", 9);
                s.Put("Paddle1", 50, 100);
                s.Put("Ball", 47, 400, -1, 1);
                yield return null;
                Assert.Equal("GameOver", s.Name("currentGameState"));
                // Both titles start at the same point; "You Lost!" is the wider.
                int lostWidth = Session.Lit(s.Screen(), title).Width;
                // The won title must be at least 100 pixels wide and narrower than the lost one.
                Assert.InRange(wonWidth, 100, lostWidth - 1);
            }
        }
    }
}
