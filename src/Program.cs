/*
 * Creates the game, runs its loop and disposes it on exit.
 */
namespace InsanityX
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (InsanityXGame game = new InsanityXGame())
            {
                game.Run();
            }
        }
    }
}
