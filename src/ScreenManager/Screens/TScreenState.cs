namespace InsanityX
{
    // TitleScreen's states: waiting for start, then choosing the music.
    public enum TScreenState
    {
        StartState,
        MusicState
    }
}
