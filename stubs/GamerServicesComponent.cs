// Stand-in for XNA's Xbox LIVE gamer services (a sign-in service), which MonoGame does not have:
// a component that does nothing, with the one constructor that Game1 calls.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
