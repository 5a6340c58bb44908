/*
 * Entry point that creates the game object, runs it, and disposes it afterwards.
 */
namespace Hardcore_Pong {
    internal static class Program {
        /// <summary>
        /// Hauptmethode
        /// </summary>
        private static void Main(string[] args) {
            // The using block calls Dispose once Run returns, even if Run throws.
            using (Game1 game = new Game1())
                game.Run();
        }
    }
}
