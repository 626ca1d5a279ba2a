using System.Drawing;

namespace AlvaLix.Common
{
    public enum ShapeType
    {
        RECTANGLE
    }

    /// <summary>
    /// One box marked on the image (area of interest), in image coordinates. statusObject is 1 for a
    /// positive sample and -1 for a negative one; color1 and color2 are colour codes (-1 = none).
    /// </summary>
    public class AOIObject
    {
        // A field, so callers can change the rectangle's members in place.
        public Rectangle reg;
        public bool IsSelected;
        public ShapeType shtype;
        public int statusObject;
        public int color1;
        public int color2;
        public int indexObject;
        public float conf;
        public string folderLabel;

        public AOIObject(Rectangle reg, bool isSelected, ShapeType shtype, int statusObject, int color1, int color2)
        {
            this.reg = reg;
            this.IsSelected = isSelected;
            this.shtype = shtype;
            this.statusObject = statusObject;
            this.color1 = color1;
            this.color2 = color2;
        }
    }
}
