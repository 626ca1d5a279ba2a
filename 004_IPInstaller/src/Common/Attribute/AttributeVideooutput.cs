/*
 * Holds video output capability values: a string list of types that starts empty, and a plain
 * enable flag that reads false until set.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    class AttributeVideooutput : BaseAttribute
    {
        #region Member field
        List<string> type = new List<string>();
        private bool enable;
        #endregion

        #region Property
        public List<string> Type
        {
            get { return type; }
            set { type = value; }
        }
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        #endregion
    }
}
