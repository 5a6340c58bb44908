/*
 * Checks the draw of a new mode each minute and the rules of each mode, with the mode set straight
 * into Game1's gameMode by name. Scripts start a match, set a mode, place sprites with Put and
 * wait a frame to read scores and directions. Timed behaviour uses UpdateAt, an extra Game1.Update
 * at a chosen game time within the same frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Hardcore_Pong;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests
{
    /// <summary>The draw of a new mode every minute, and the rules of each mode.</summary>
    public class ModeTests
    {
        [Fact]
        public void EveryFrameInTheFirstSecondOfAMinuteDrawsAModeOtherThanTheLastOne()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                // At 1:30, outside a minute's first second, no draw happens.
                s.UpdateAt(new TimeSpan(0, 0, 1, 30));
                Assert.Equal("Normal", s.Name("gameMode"));
                var drawn = new HashSet<string>();
                for (int frame = 0; frame < 60; frame++)
                {
                    string last = s.Name("gameMode");
                    // Sixty Updates from 2:00, one frame's target time apart; each must draw a
                    // mode other than the last, with newMode matching it, and seven different
                    // modes must appear.
                    s.UpdateAt(new TimeSpan(0, 0, 2, 0) + s.Game.TargetElapsedTime * frame);
                    Assert.NotEqual(last, s.Name("gameMode"));
                    Assert.Equal(s.Get<int>("newMode"), (int)s.Get<object>("gameMode"));
                    drawn.Add(s.Name("gameMode"));
                }
                Assert.Equal(7, drawn.Count);
            }
        }

        [Fact]
        public void PaddleFollowsTheStickWithinItsBoundsAndReverseTurnsTheStickAround()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                s.Put("Ball", 375, 275);
                Sprite paddle = s.Sprite("Paddle1");
                // Ninety held frames push Paddle1 to a bound: in Normal, stick down ends it
                // between 448 and 453 and stick up between 90 and 95, and Reverse swaps them.
                foreach (var (mode, stick, low, high) in new[] { ("Normal", -1, 448, 453), ("Normal", 1, 90, 95), ("Reverse", 1, 448, 453), ("Reverse", -1, 90, 95) })
                {
                    s.Set("gameMode", mode);
                    yield return s.Stick(stick, 90);
                    Assert.InRange(paddle.Position.Y, low, high);
                }
            }
        }

        [Fact]
        public void InvisiblePaddlesStillReturnTheBallAndAreScoredAgainst()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                s.Set("gameMode", "Invisible");
                s.Put("Paddle1", 50, 250);
                // Though hidden, Paddle1 at 50 must still turn the ball arriving at x 77.
                Sprite ball = s.Put("Ball", 77, 300, -1, 1);
                yield return null;
                Assert.False(s.Sprite("Paddle1").Visible || s.Sprite("Paddle2").Visible);
                Assert.Equal(1, ball.theDirection.X);
                // Rows 150 to 599 must show only the ball's 20 × 20 box, so neither paddle is
                // drawn.
                Assert.Equal(new Rectangle((int)ball.Position.X, (int)ball.Position.Y, 20, 20), Session.Lit(s.Screen(), new Rectangle(0, 150, 800, 450)));
                s.Put("Paddle1", 50, 100);
                s.Put("Ball", 47, 400, -1, 1);
                yield return null;
                Assert.Equal(1, s.Get<int>("scoreRight"));
            }
        }

        [Fact]
        public void RightModeGivesTheStickTheRightPaddleAndTheComputerTheLeft()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                s.Set("gameMode", "Right");
                Sprite left = s.Put("Paddle1", 50, 250), right = s.Put("Paddle2", 680, 250);
                s.Put("Ball", 400, 100);
                // Four Updates, the stick held in three: the player's Paddle2 moves 3 × 5 = 15
                // down to 265, and the computer's Paddle1, with the ball above it, moves 4 × 3 =
                // 12 up to 238.
                yield return s.Stick(-1, 3);
                Assert.Equal(265, right.Position.Y);
                Assert.Equal(238, left.Position.Y);
            }
        }

        [Theory]
        [InlineData("Normal", "scoreRight", "scoreLeft")]
        [InlineData("Right", "scoreLeft", "scoreRight")]
        [InlineData("Wall", "scoreRight", null)]
        public void AMissOnEachSideScoresForThePlayerOrTheComputerAndTheWallReturnsEveryBall(string mode, string leftMiss, string rightMiss)
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                // Each row names the score raised by a miss on the left and by a miss on the
                // right; null means a wall on the right returns the ball.
                s.Set("gameMode", mode);
                s.Put("Paddle1", 50, 100);
                // Paddle1 at 100 misses the ball at y 400: one score rises and the ball is back at
                // (375, 275), and the next frame serves it.
                s.Put("Ball", 47, 400, -1, 1);
                yield return null;
                Assert.Equal(mode != "Wall", s.Sprite("Paddle2").Visible);
                Assert.Equal(1, s.Get<int>(leftMiss));
                Assert.Equal(1, s.Get<int>("scoreLeft") + s.Get<int>("scoreRight"));
                Assert.Equal(new Vector2(375, 275), s.Sprite("Ball").Position);
                yield return null;
                Assert.False(s.Get<bool>("Start"));
                // Paddle2 at 100 misses the ball at y 500, unless the wall turns it back.
                s.Put("Paddle2", 680, 100);
                Sprite ball = s.Put("Ball", 708, 500, 1, 1);
                yield return null;
                Assert.Equal(rightMiss == null ? 1 : 2, s.Get<int>("scoreLeft") + s.Get<int>("scoreRight"));
                if (rightMiss == null)
                    Assert.Equal(-1, ball.theDirection.X);
                else
                    Assert.Equal(1, s.Get<int>(rightMiss));
            }
        }

        [Fact]
        public void DodgeServesFastMostlyAtThePlayerAndEveryReturnCostsAPointDownToOne()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                s.Set("gameMode", "Dodge");
                Sprite ball = s.Sprite("Ball");
                int towardPlayer = 0;
                for (int serve = 0; serve < 300; serve++)
                {
                    // Setting Start and recentring the ball lets UpdateAt at 1:05.500, off the
                    // whole second and clear of the minute's draw, serve again within the same
                    // frame.
                    s.Set("Start", true);
                    s.Put("Ball", 375, 275);
                    s.UpdateAt(new TimeSpan(0, 0, 1, 5, 500));
                    Assert.Equal(new Vector2(6, 6), ball.theSpeed);
                    Assert.Contains(ball.theDirection, new[] { new Vector2(-1, -1), new Vector2(-1, 1), new Vector2(1, 1) });
                    towardPlayer += ball.theDirection.X < 0 ? 1 : 0;
                }
                // If the three diagonals, two of them leftward, were equally likely, about 200 of
                // 300 serves would head left; the range allows about five standard deviations of 8
                // on either side.
                Assert.InRange(towardPlayer, 160, 240);

                // Each return off Paddle1 turns the ball and costs a point only above one: 3
                // becomes 2, while 1 and 0 stay.
                foreach (var (before, after) in new[] { (3, 2), (1, 1), (0, 0) })
                {
                    s.Set("scoreLeft", before);
                    s.Put("Paddle1", 50, 250);
                    s.Put("Ball", 80, 300, -1, 1);
                    yield return null;
                    Assert.Equal(1, ball.theDirection.X);
                    Assert.Equal(after, s.Get<int>("scoreLeft"));
                }

                // In Dodge a miss on the left scores for no one, yet a miss on the right still
                // scores for the player.
                s.Put("Paddle1", 50, 100);
                s.Put("Ball", 50, 400, -1, 1);
                yield return null;
                Assert.Equal((0, 0), (s.Get<int>("scoreLeft"), s.Get<int>("scoreRight")));
                Assert.Equal(new Vector2(375, 275), ball.Position);
                yield return null;
                s.Put("Paddle2", 680, 100);
                s.Put("Ball", 708, 500, 1, 1);
                yield return null;
                Assert.Equal(1, s.Get<int>("scoreLeft"));
            }
        }

        [Fact]
        public void MultiDecoysMoveWithTheBallBounceSilentlyAndScoreNothing()
        {
            Session.Run(Script);

            IEnumerable Script(Session s)
            {
                yield return s.StartMatch();
                s.Set("gameMode", "Multi");
                // Start makes the next Update serve, which also launches both decoys.
                s.Set("Start", true);
                Sprite ball = s.Put("Ball", 375, 275), decoy1 = s.Put("fBall1", 300, 300), decoy2 = s.Put("fBall2", 400, 300);
                yield return null;
                Assert.True(decoy1.Visible && decoy2.Visible);
                Vector2 speed = ball.theSpeed;
                // Each decoy takes one step at the ball's speed along its own diagonal.
                Assert.Equal(new Vector2(300, 300) + new Vector2(-1, 1) * speed, decoy1.Position);
                Assert.Equal(new Vector2(400, 300) + new Vector2(1, -1) * speed, decoy2.Position);

                int cues = s.CuesPlayed;
                // The real ball heads straight down so it hits nothing, while fBall1 meets Paddle1
                // and fBall2 meets the top wall.
                s.Put("Ball", 375, 275, 0, 1);
                s.Put("Paddle1", 50, 250);
                s.Put("fBall1", 80, 300, -1, 1);
                s.Put("fBall2", 400, 96, 1, -1);
                yield return 2;
                Assert.Equal(1, decoy1.theDirection.X);
                Assert.Equal(1, decoy2.theDirection.Y);
                Assert.Equal(cues, s.CuesPlayed);

                // Decoys past either edge return to the centre and score nothing.
                s.Put("Paddle1", 50, 100);
                s.Put("fBall1", 47, 400, -1, 1);
                s.Put("fBall2", 708, 500, 1, 1);
                yield return null;
                Assert.Equal(new Vector2(375, 275), decoy1.Position);
                Assert.Equal(new Vector2(375, 275), decoy2.Position);
                Assert.Equal((0, 0), (s.Get<int>("scoreLeft"), s.Get<int>("scoreRight")));
            }
        }
    }
}
