namespace IP_Installer.Common.Attribute
{
    using System.Collections.Generic;

    /// <summary>
    /// AttributeAccessControl
    /// </summary>
    public class AttributeAccessControl 
    {
        /// <summary>
        /// Gets or sets Hostcommunication
        /// </summary>
        public AttributeHostcommunication Hostcommunication { get; set; } = new AttributeHostcommunication();

        /// <summary>
        /// AttributeHostcommunication
        /// </summary>
        public class AttributeHostcommunication : BaseAttribute
        {
            /// <summary>
            /// Gets or sets Mode
            /// </summary>
            public List<string> Mode { get; set; } = new List<string>();
        }
    }
}
