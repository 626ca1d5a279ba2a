/*
 * Base for every attribute set: a use flag that starts false and a list of channel strings that
 * starts empty. ReadOnly(true) marks instances read-only for property grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IP_Installer.Common.Attribute
{
    [ReadOnly(true)]
    public class BaseAttribute
    {
        private bool useAttribute;
        public bool UseAttribute { get => useAttribute; set => useAttribute = value; }
        public List<string> AbleChannel { get => ableChannel; set => ableChannel = value; }

        public BaseAttribute()
        {
            UseAttribute = false;
        }
        private List<string> ableChannel = new List<string>();
    }
}
