using System.Collections.Generic;
using System.Drawing;

namespace AlvaLix.Common
{
    /// <summary>
    /// Settings and samples of one object, kept as &lt;object&gt;.json in the object's folder.
    /// </summary>
    public class LearnData
    {
        public int Sensitivity { get; set; } = 80;
        public List<Color> Color { get; set; } = new List<Color>();
        public List<ModelData> ModelDatas { get; set; } = new List<ModelData>();
    }

    /// <summary>
    /// One learned sample: the image it was cut from and the box.
    /// </summary>
    public class ModelData
    {
        public SelectImage SeletImage { get; set; }
    }

    public class SelectImage
    {
        public string FileName { get; set; }
        public Rectangle Crop { get; set; }
        public int Label { get; set; }
    }
}
