namespace InsanityX
{
    /// <summary>
    /// The ending, shown when the boss's last spawn is destroyed.
    /// </summary>
    public class CreditsScreen : GameOverScreen
    {
        public CreditsScreen()
            : base(new[] { "CONGRATULATIONS!", "BIG OTTO IS DESTROYED", "AND THE ROBOTS ARE NO MORE", "THANK YOU FOR PLAYING", "INSANITYX" },
                   "music/cm", "music/cmpsg")
        {
        }
    }
}
