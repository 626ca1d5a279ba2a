/*
 * Holds video codec capability data: three string lists and a nullable profile range. Each is
 * exposed through a property that returns or replaces its backing field unchanged.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    class AttributeVideocodecinfo : BaseAttribute
    {
        #region Member field
        /// <summary>
        /// The lists start empty, and their getters return the live instance, so adding to a
        /// returned list changes this object.
        /// </summary>
        List<string> allProfiles = new List<string>();
        List<string> encodingType = new List<string>();
        List<string> viewMode = new List<string>();

        private int? minProfile;
        private int? maxProfile;
        #endregion

        public int? MinProfile
        {
            get { return minProfile; }
            set { minProfile = value; }
        }
        public int? MaxProfile
        {
            get { return maxProfile; }
            set { maxProfile = value; }
        }


        #region Property
        public List<string> AllProfiles
        {
            get { return allProfiles; }
            set { allProfiles = value; }
        }
        public List<string> EncodingType
        {
            get { return encodingType; }
            set { encodingType = value; }
        }
        public List<string> ViewMode
        {
            get { return viewMode; }
            set { viewMode = value; }
        }
        #endregion

    }
}
