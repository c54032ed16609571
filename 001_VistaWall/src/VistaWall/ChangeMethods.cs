namespace VistaWall
{
    public enum ChangeMethods
    {
        RANDOM = 0,
        FILE_NAME,
        /// <summary>
        /// Names ending in R are the reverse-order variants.
        /// </summary>
        FILE_NAMER,
        FILE_DATE,
        FILE_DATER
    }
}
