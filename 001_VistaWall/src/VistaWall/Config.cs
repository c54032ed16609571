/*
 * Holds the changer's settings and current list position; a new one means random order, no
 * automatic change, stretched placement and no Aero colour matching.
 */
namespace VistaWall
{
    public class Config
    {
        public string Files;
        public ChangeMethods ChangeMethod;
        public int ChangeSeconds;
        public VistaWallAPI.WallpaperLocation ChangeLocation;
        public bool AeroFitColor;

        public int changeIndex;

        public Config()
        {
            this.Files = null;
            this.ChangeMethod = ChangeMethods.RANDOM;
            this.ChangeSeconds = 0;
            this.ChangeLocation = VistaWallAPI.WallpaperLocation.Stretch;
        }
    }
}
