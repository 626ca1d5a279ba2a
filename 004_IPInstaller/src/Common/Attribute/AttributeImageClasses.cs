/*
 * Holds the option lists and min/max bounds for image settings, with one class per group: infrared
 * LED, sharpness, gamma, saturation, defog and Dis options, on-screen title and time text,
 * multi-line overlay text, sensor range, thermal palette, flip and rotate, and focus and zoom.
 * Each class stores its data as public properties over private fields, and no setter checks what
 * it is given, so a reader gets back exactly what a caller stored. Every list and dictionary field
 * starts as an empty collection and every int starts at 0. The int? fields start null, so an
 * absent bound can be told apart from a bound of 0. The multi-line overlay class is the only one
 * with behavior beyond storage: a method that dumps all of its contents to the console.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IP_Installer.Common.Attribute
{
    /// <summary>
    /// MinLevel and MaxLevel both start at 0 and are stored as given, so nothing here keeps
    /// MinLevel at or below MaxLevel.
    /// </summary>
    class AttributeImageIrLed : BaseAttribute
    {
        public List<string> Mode
        {
            get { return mode; }
            // The setter keeps the caller's list reference without copying it, so later changes
            // the caller makes to that list show up here; passing null replaces the empty default
            // with null.
            set { mode = value; }
        }

        public int MinLevel
        {
            get { return minLevel; }
            set { minLevel = value; }
        }
        public int MaxLevel
        {
            get { return maxLevel; }
            set { maxLevel = value; }
        }

        /// <summary>
        /// Starts as an empty list, so Mode can be enumerated without a null check until a setter
        /// stores null.
        /// </summary>
        private List<string> mode = new List<string>();
        private int minLevel;
        private int maxLevel;
    }
    /// <summary>
    /// Groups three min/max level pairs (sharpness, gamma, saturation), a defog flag with its
    /// option list and level pair, and DisEnable with its DisMode list; all ints start at 0 and
    /// both flags start at false.
    /// </summary>
    class AttributeImageSpecial : BaseAttribute
    {
        public int SharpnessMinLevel
        {
            get { return sharpnessMinLevel; }
            set { sharpnessMinLevel = value; }
        }

        public int SharpnessMaxLevel
        {
            get { return sharpnessMaxLevel; }
            set { sharpnessMaxLevel = value; }
        }

        public int GammaMinLevel
        {
            get { return gammaMinLevel; }
            set { gammaMinLevel = value; }
        }

        public int GammaMaxLevel
        {
            get { return gammaMaxLevel; }
            set { gammaMaxLevel = value; }
        }

        public int SaturationMinLevel
        {
            get { return saturationMinLevel; }
            set { saturationMinLevel = value; }
        }

        public int SaturationMaxLevel
        {
            get { return saturationMaxLevel; }
            set { saturationMaxLevel = value; }
        }

        /// <summary>
        /// DefogUse is independent of the defog list and levels, so clearing the flag leaves
        /// DefogMode, DefogMinLevel and DefogMaxLevel as they were.
        /// </summary>
        public bool DefogUse
        {
            get { return defogUse; }
            set { defogUse = value; }
        }

        public List<string> DefogMode
        {
            get { return defogMode; }
            set { defogMode = value; }
        }

        public int DefogMinLevel
        {
            get { return defogMinLevel; }
            set { defogMinLevel = value; }
        }

        public int DefogMaxLevel
        {
            get { return defogMaxLevel; }
            set { defogMaxLevel = value; }
        }

        public bool DisEnable
        {
            get { return disEnable; }
            set { disEnable = value; }
        }

        public List<string> DisMode
        {
            get { return disMode; }
            set { disMode = value; }
        }

        /// <summary>
        /// Only the two list members get initializers; the ten scalar fields below rely on the C#
        /// defaults of 0 and false.
        /// </summary>
        private List<string> defogMode = new List<string>();
        private List<string> disMode = new List<string>();

        private int sharpnessMinLevel;
        private int sharpnessMaxLevel;
        private int gammaMinLevel;
        private int gammaMaxLevel;
        private int saturationMinLevel;
        private int saturationMaxLevel;
        private bool defogUse;
        private int defogMinLevel;
        private int defogMaxLevel;
        private bool disEnable;
    }
    /// <summary>
    /// Describes title and time text: each has a use flag, string option lists and a bounding box
    /// given as min/max X and Y, the title also has a length, and the class keeps one FontSize
    /// list.
    /// </summary>
    class AttributeImageOsd : BaseAttribute
    {
        public bool UseTilte
        {
            get { return useTilte; }
            set { useTilte = value; }
        }

        public List<string> TitleEnable
        {
            get { return titleEnable; }
            set { titleEnable = value; }
        }

        public int TitleLength
        {
            get { return titleLength; }
            set { titleLength = value; }
        }

        /// <summary>
        /// The four title bounds form a box: for example, an X of 50 lies inside TitlePositionMinX
        /// 0 and TitlePositionMaxX 100. This class only stores the bounds and never tests a
        /// position against them.
        /// </summary>
        public int TitlePositionMinX
        {
            get { return titlePositionMinX; }
            set { titlePositionMinX = value; }
        }

        public int TitlePositionMaxX
        {
            get { return titlePositionMaxX; }
            set { titlePositionMaxX = value; }
        }

        public int TitlePositionMinY
        {
            get { return titlePositionMinY; }
            set { titlePositionMinY = value; }
        }

        public int TitlePositionMaxY
        {
            get { return titlePositionMaxY; }
            set { titlePositionMaxY = value; }
        }

        public bool UseTimeDisplay
        {
            get { return useTimeDisplay; }
            set { useTimeDisplay = value; }
        }

        public List<string> TimeEnable
        {
            get { return timeEnable; }
            set { timeEnable = value; }
        }

        public List<string> TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }

        public int TimePositionMinX
        {
            get { return timePositionMinX; }
            set { timePositionMinX = value; }
        }

        public int TimePositionMaxX
        {
            get { return timePositionMaxX; }
            set { timePositionMaxX = value; }
        }

        public int TimePositionMinY
        {
            get { return timePositionMinY; }
            set { timePositionMinY = value; }
        }

        public int TimePositionMaxY
        {
            get { return timePositionMaxY; }
            set { timePositionMaxY = value; }
        }

        public List<string> WeekDayEnable
        {
            get { return weekDayEnable; }
            set { weekDayEnable = value; }
        }

        public List<string> FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        /// <summary>
        /// The five string lists start empty; the eleven scalar fields below start at 0 or false.
        /// </summary>
        private List<string> titleEnable = new List<string>();
        private List<string> timeEnable = new List<string>();
        private List<string> timeFormat = new List<string>();
        private List<string> weekDayEnable = new List<string>();
        private List<string> fontSize = new List<string>();

        private bool useTilte;
        private int titleLength;
        private int titlePositionMinX;
        private int titlePositionMaxX;
        private int titlePositionMinY;
        private int titlePositionMaxY;
        private bool useTimeDisplay;
        private int timePositionMinX;
        private int timePositionMaxX;
        private int timePositionMinY;
        private int timePositionMaxY;
    }
    /// <summary>
    /// Carries the options for multi-line overlay text: type, date format, font size, color and
    /// transparency lists, an int Index list, a position box, a nullable OsdMin/OsdMax pair, and
    /// string maps keyed by position. It also has a method that prints all of it.
    /// </summary>
    class AttributeImageMultiLineOverlay : BaseAttribute
    {
        public List<string> OSDType
        {
            get { return oSDType; }
            set { oSDType = value; }
        }

        public List<string> DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; }
        }

        /// <summary>
        /// Because this is nullable, null means no value was set; check HasValue before using it as
        /// a number, since casting a null int? to int throws InvalidOperationException.
        /// </summary>
        public int? OsdMin
        {
            get { return osdMin; }
            set { osdMin = value; }
        }

        public int? OsdMax
        {
            get { return osdMax; }
            set { osdMax = value; }
        }

        public int PositionMaxX
        {
            get { return positionMaxX; }
            set { positionMaxX = value; }
        }

        public int PositionMinX
        {
            get { return positionMinX; }
            set { positionMinX = value; }
        }

        public int PositionMaxY
        {
            get { return positionMaxY; }
            set { positionMaxY = value; }
        }

        public int PositionMinY
        {
            get { return positionMinY; }
            set { positionMinY = value; }
        }

        public List<string> FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public List<string> OSDColor
        {
            get { return oSDColor; }
            set { oSDColor = value; }
        }

        public List<string> Transparency
        {
            get { return transparency; }
            set { transparency = value; }
        }

        public List<int> Index
        {
            get { return index; }
            set { index = value; }
        }

        public string SupportedSpecialCharacters
        {
            get { return supportedSpecialCharacters; }
            set { supportedSpecialCharacters = value; }
        }

        // Item1 : PositionX Item2 : TitleFontSize
        public Dictionary<string, string> Title_MAXpositionX_FontSize
        {
            get { return title_MAXpositionX_FontSize; }
            set { title_MAXpositionX_FontSize = value; }
        }

        // Item1 : PositionY Item2 : TitleFontSize
        public Dictionary<string, string> Title_MAXpositionY_FontSize
        {
            get { return title_MAXpositionY_FontSize; }
            set { title_MAXpositionY_FontSize = value; }
        }

        // Item1 : PositionX Item2 : TitleFontSize
        public Dictionary<string, string> Date_MAXpositionX_FontSize
        {
            get { return date_MAXpositionX_FontSize; }
            set { date_MAXpositionX_FontSize = value; }
        }

        // Item1 : PositionY Item2 : TitleFontSize
        public Dictionary<string, string> Date_MAXpositionY_FontSize
        {
            get { return date_MAXpositionY_FontSize; }
            set { date_MAXpositionY_FontSize = value; }
        }

        private List<string> oSDType = new List<string>();
        private List<string> dateFormat = new List<string>();
        private List<string> fontSize = new List<string>();
        private List<string> oSDColor = new List<string>();
        private List<string> transparency = new List<string>();
        private List<int> index = new List<int>();

        /// <summary>
        /// Each map starts empty. Keys and values are both strings, so any numeric position or font
        /// size is kept as text and must be parsed by whoever reads it. Using Add with an existing
        /// key throws ArgumentException, while assigning through the indexer overwrites the earlier
        /// value.
        /// </summary>
        private Dictionary<string, string> title_MAXpositionX_FontSize = new Dictionary<string, string>();
        private Dictionary<string, string> title_MAXpositionY_FontSize = new Dictionary<string, string>();
        private Dictionary<string, string> date_MAXpositionX_FontSize = new Dictionary<string, string>();
        private Dictionary<string, string> date_MAXpositionY_FontSize = new Dictionary<string, string>();
        
        /// <summary>
        /// osdMin and osdMax start null, unlike the four position fields below, which start at 0.
        /// </summary>
        private int? osdMin;
        private int? osdMax;
        private int positionMaxX;
        private int positionMinX;
        private int positionMaxY;
        private int positionMinY;

        /// <summary>
        /// Starts null, not empty; printing still works because string concatenation treats null as
        /// empty and writes just the label.
        /// </summary>
        private string supportedSpecialCharacters;
        
        /// <summary>
        /// Writes each list entry on its own line, then the scalars, then each map as key/value
        /// pairs. Empty lists and maps print nothing, so a fresh instance prints only the scalar
        /// lines and the special-characters line. Any list or map that a setter has replaced with
        /// null makes its foreach throw NullReferenceException.
        /// </summary>
        public void PrintAttributeImageMultiLineOverlay()
        {
            foreach(string s in OSDType)
            {
                Console.WriteLine("[OSDType] : "+s);
            }

            foreach (string s in DateFormat)
            {
                Console.WriteLine("[DateFormat] : " + s);
            }

            // String.Format renders a null int? as an empty string, so an unset OsdMin prints as
            // "[OsdMin] : " while a value of 3 prints as "[OsdMin] : 3".
            Console.WriteLine (String.Format("[OsdMin] : {0}", OsdMin));
            Console.WriteLine(String.Format("[OsdMax] : {0}", OsdMax));

            Console.WriteLine(String.Format("[PositionMaxX] : {0}", PositionMaxX));
            Console.WriteLine(String.Format("[PositionMinX] : {0}", PositionMinX));
            Console.WriteLine(String.Format("[PositionMaxY] : {0}", PositionMaxY));
            Console.WriteLine(String.Format("[PositionMinY] : {0}", PositionMinY));

            foreach (string s in FontSize)
            {
                Console.WriteLine("[FontSize] : " + s);
            }

            foreach (string s in OSDColor)
            {
                Console.WriteLine("[OSDColor] : " + s);
            }

            foreach (string s in OSDColor)
            {
                Console.WriteLine("[OSDColor] : " + s);
            }

            foreach (string s in Transparency)
            {
                Console.WriteLine("[Transparency] : " + s);
            }

            foreach (int s in Index)
            {
                Console.WriteLine(String.Format("[Index] : {0}", s));
            }

            Console.WriteLine("[SupportedSpecialCharacters] : " + SupportedSpecialCharacters);

            // Map entries print in the dictionary's enumeration order; the labels for the two
            // title maps differ from their property names, which matters when matching console
            // output back to members.
            foreach(KeyValuePair<string, string> kv in Title_MAXpositionX_FontSize)
            {
                Console.WriteLine("(PositionX_FontSize) [key] : "+kv.Key+" / [value] : "+kv.Value);
            }
            foreach (KeyValuePair<string, string> kv in Title_MAXpositionY_FontSize)
            {
                Console.WriteLine("(PositionY_FontSize) [key] : " + kv.Key + " / [value] : " + kv.Value);
            }

            foreach (KeyValuePair<string, string> kv in Date_MAXpositionX_FontSize)
            {
                Console.WriteLine("(Date_MAXpositionX_FontSize) [key] : " + kv.Key + " / [value] : " + kv.Value);
            }

            foreach (KeyValuePair<string, string> kv in Date_MAXpositionY_FontSize)
            {
                Console.WriteLine("(Date_MAXpositionY_FontSize) [key] : " + kv.Key + " / [value] : " + kv.Value);
            }
        }
    }
    /// <summary>
    /// Holds only the list of sensor range options, which is empty until set.
    /// </summary>
    class AttributeImageSensor : BaseAttribute
    {
        public List<string> SensorRange
        {
            get { return sensorRange; }
            set { sensorRange = value; }
        }

        private List<string> sensorRange = new List<string>();
    }
    /// <summary>
    /// Pairs a palette option list with a nullable sensitivity bound pair; both bounds start null,
    /// so a missing bound is distinct from a bound of 0.
    /// </summary>
    class AttributeImageThermalColorPalette : BaseAttribute
    {
        public List<string> PaletteType
        {
            get { return paletteType; }
            set { paletteType = value; }
        }

        public int? MaxthermalVariationSensitivity
        {
            get { return maxthermalVariationSensitivity; }
            set { maxthermalVariationSensitivity = value; }
        }

        public int? MinthermalVariationSensitivity
        {
            get { return minthermalVariationSensitivity; }
            set { minthermalVariationSensitivity = value; }
        }

        private List<string> paletteType = new List<string>();

        private int? maxthermalVariationSensitivity;
        private int? minthermalVariationSensitivity;
    }
    /// <summary>
    /// Both flip flags start false and Rotate starts empty; the flags and the rotate options are
    /// stored separately with no link between them.
    /// </summary>
    class AttributeImageFlip : BaseAttribute
    {
        public bool HorizontalFlipEnable
        {
            get { return horizontalFlipEnable; }
            set { horizontalFlipEnable = value; }
        }

        public bool VerticalFlipEnable
        {
            get { return verticalFlipEnable; }
            set { verticalFlipEnable = value; }
        }

        public List<string> Rotate
        {
            get { return rotate; }
            set { rotate = value; }
        }

        private List<string> rotate = new List<string>();

        private bool horizontalFlipEnable;
        private bool verticalFlipEnable;
    }
    /// <summary>
    /// Three independent string option lists, each starting empty.
    /// </summary>
    class AttributeImageFocus : BaseAttribute
    {
        public List<string> FocusCtrl
        {
            get { return focusCtrl; }
            set { focusCtrl = value; }
        }

        public List<string> ZoomCtrl
        {
            get { return zoomCtrl; }
            set { zoomCtrl = value; }
        }

        public List<string> Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private List<string> focusCtrl = new List<string>();
        private List<string> zoomCtrl = new List<string>();
        private List<string> mode = new List<string>();
    }
}
