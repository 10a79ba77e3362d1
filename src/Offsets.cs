namespace FendeZo
{
    /// <summary>
    /// Byte offsets into a workstation record of file12.dat (see ReadCaisse); each constant is the number of its name.
    /// </summary>
    static class Offsets
    {
        public const int _450 = 450;
        public const int _453 = 453;
        public const int _454 = 454;
        public const int _455 = 455;
        public const int _459 = 459;
        public const int _466 = 466;
        public const int _467 = 467;
        public const int _468 = 468;
        public const int _469 = 469;
        public const int _471 = 471;
        public const int _477 = 477;
        public const int _478 = 478;
        public const int _479 = 479;
        public const int _480 = 480;
        public const int _483 = 483;
        public const int _491 = 491;
        public const int _492 = 492;
        public const int _504 = 504;
        public const int _505 = 505;
        public const int _524 = 524;
        public const int _525 = 525;
        public const int _527 = 527;
        public const int _530 = 530;
        public const int _546 = 546;
        public const int _549 = 549;
        public const int _550 = 550;
        public const int _574 = 574;
        public const int _2074 = 2074;
    }
}
