/*
 * Five modes, numbered from RANDOM at zero up to FILE_DATER at four.
 */
namespace VistaWall
{
    public enum ChangeMethods
    {
        RANDOM = 0,
        FILE_NAME,
        FILE_NAMER,
        FILE_DATE,
        FILE_DATER
    }
}
