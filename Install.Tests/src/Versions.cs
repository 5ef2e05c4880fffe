namespace Install.Tests {
    /// <summary>
    /// Class versions contains constants needs for testing
    /// </summary>
    public static class Versions {
        /// <summary>
        /// Inclusive range of configuration versions the tests treat as supported.
        /// </summary>
        public const int MinimalSupportedConfigVersion = 52;
        public const int MaximalSupportedConfigVersion = 81;

        /// <summary>
        /// Inclusive range of event format versions the tests accept.
        /// </summary>
        public const int MinimalSupportedEventsVersion = 2;
        public const int MaximalSupportedEventsVersion = 6;
    }
}
