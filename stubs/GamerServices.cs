// Stand-in for Microsoft.Xna.Framework.GamerServices, the Xbox LIVE marketplace and
// sign-in service of XNA 4.0, which MonoGame does not have. It holds only what the game
// calls. No marketplace can be asked here, so the game is never a purchased one: it
// always answers unpaid (IsTrialMode is true).
namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool IsTrialMode
        {
            get { return true; }
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
