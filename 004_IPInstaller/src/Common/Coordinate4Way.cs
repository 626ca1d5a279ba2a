/*
 * Four corner points as separate X and Y fields, all zero by default.
 */
namespace IP_Installer.Common
{
    public struct Coordinate4Way
    {
        public int X1;
        public int X2;
        public int X3;
        public int X4;
        public int Y1;
        public int Y2;
        public int Y3;
        public int Y4;
    }
}
