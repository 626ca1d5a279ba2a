/*
 * Holds a list of mode strings that starts empty, and a nullable AI support flag.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    class AttributeWiseStream : BaseAttribute
    {
        #region Property
        public List<string> Mode { get; set; } = new List<string>();
        public bool? AISupportEnable { get; set; }
        #endregion
    }
}
