namespace InsanityX
{
    // Rows of the sprite sheets and the fire directions of shootRobots, in that order.
    public enum Direction
    {
        DOWN,
        LEFT,
        UP,
        RIGHT,
        DOWNLEFT,
        UPLEFT,
        UPRIGHT,
        DOWNRIGHT,
        DEAD
    }
}
