using System.Collections;
using Microsoft.Xna.Framework;
using Xunit;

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
                Assert.Equal(new Vector2(122, 388), s.Sprite("Ball").Position);
                Assert.False(s.Sprite("HowTo").Visible);
                Color[] screen = s.Screen();
                Assert.Equal(new Rectangle(122, 388, 20, 20), Session.Lit(screen, new Rectangle(0, 0, 800, 600)));
                Assert.Equal(new Color(64, 64, 64), screen[10]);
                yield break;
            }
        }
    }
}
