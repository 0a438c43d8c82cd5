namespace CreatureInvaders
{
    /// <summary>
    /// Named whole numbers used for attack frame intervals and movement settings.
    /// </summary>
    static class Constants
    {
        public const int DEFAULT_ZERO = 0;
        public const int DEFAULT_TWO = 2;
        public const int DEFAULT_THREE = 3;
    }
}
