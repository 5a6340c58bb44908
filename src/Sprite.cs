using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Hardcore_Pong
{
    /// <summary>
    /// One texture drawn at Position and Scale while Visible. Game1 moves it by theDirection times
    /// theSpeed; the computer paddle moves by its theSpeed.Y, which nothing else sets, so it starts
    /// at the serve speed.
    /// </summary>
    public class Sprite
    {
        public Vector2 Position;
        public Vector2 theSpeed = new Vector2(3, 3);
        public Vector2 theDirection;
        public bool Visible = false;
        public float Scale;

        Texture2D texture;

        public void LoadContent(ContentManager contentManager, string assetName)
        {
            texture = contentManager.Load<Texture2D>(assetName);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (Visible)
            {
                spriteBatch.Draw(texture, Position, null, Color.White, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            }
        }
    }
}
