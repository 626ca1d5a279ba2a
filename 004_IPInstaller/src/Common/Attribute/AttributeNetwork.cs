/*
 * Groups the network capability objects for IP configuration, SNMP, SNMP traps, RTSP and DNS under
 * one holder. Each sub-object is created when the holder is constructed, so a chain such as
 * Snmp.Version1 reads a value without a null check unless a setter has replaced the sub-object
 * with null. The nested classes are plain flag and range holders with no logic. Plain bool members
 * read false until set, while bool? members can also report null for a value that was never
 * assigned.
 */
using System;

namespace IP_Installer.Common.Attribute
{
    /// <summary>
    /// Unlike its nested classes, this holder does not derive from BaseAttribute, so only the
    /// sub-objects can be passed where that base type is expected.
    /// </summary>
    class AttributeNetwork
    {
        #region Member field
        /// <summary>
        /// The fields are created eagerly, which keeps every property non-null from construction
        /// until a setter assigns null.
        /// </summary>
        AttributeIpConfigure ipConfigure = new AttributeIpConfigure();
        AttributeSNMP snmp = new AttributeSNMP();
        AttributeSnmpTrap snmpTrap = new AttributeSnmpTrap();
        AttributeRtsp rtsp = new AttributeRtsp();
        AttributeDns dns = new AttributeDns();
        #endregion

        #region Property
        public AttributeIpConfigure IpConfigure
        {
            get { return ipConfigure; }
            set { ipConfigure = value; }
        }
        public AttributeSNMP Snmp
        {
            get { return snmp; }
            set { snmp = value; }
        }
        public AttributeSnmpTrap SnmpTrap
        {
            get { return snmpTrap; }
            set { snmpTrap = value; }
        }
        public AttributeRtsp Rtsp
        {
            get { return rtsp; }
            set { rtsp = value; }
        }
        public AttributeDns Dns
        {
            get { return dns; }
            set { dns = value; }
        }
        #endregion


        internal class AttributeIpConfigure : BaseAttribute
        {
            /// <summary>
            /// Plain bools default to false, so an unset flag here cannot be told apart from one
            /// that was set to false.
            /// </summary>
            bool isBonjour;
            bool isUPnP;

            public bool IsBonjour
            {
                get { return isBonjour; }
                set { isBonjour = value; }
            }
            public bool IsUPnP
            {
                get { return isUPnP; }
                set { isUPnP = value; }
            }
        }
        internal class AttributeSNMP : BaseAttribute
        {
            /// <summary>
            /// The three min/max pairs below are nullable and set independently. Null means no
            /// bound was assigned, and no member checks that a min stays at or below its max.
            /// </summary>
            bool isPasswordEncrypted;
            private int? minReadCommunity;
            private int? maxReadCommunity;
            private int? minWriteCommunity;
            private int? maxWriteCommunity;
            private int? minUserPassword;
            private int? maxUserPassword;
            /// <summary>
            /// The version and trap flags are bool?, so they carry a third state, null, when never
            /// assigned, unlike IsPasswordEncrypted.
            /// </summary>
            public bool? Version1 { get; set; }
            public bool? Version2c { get; set; }
            public bool? Version3 { get; set; }
            public bool? Trap { get; set; }
            public bool? ShareCommunityStringWithV1 { get; set; }

            public bool IsPasswordEncrypted
            {
                get { return isPasswordEncrypted; }
                set { isPasswordEncrypted = value; }
            }
            public int? MinReadCommunity
            {
                get { return minReadCommunity; }
                set { minReadCommunity = value; }
            }
            public int? MaxReadCommunity
            {
                get { return maxReadCommunity; }
                set { maxReadCommunity = value; }
            }
            public int? MinWriteCommunity
            {
                get { return minWriteCommunity; }
                set { minWriteCommunity = value; }
            }
            public int? MaxWriteCommunity
            {
                get { return maxWriteCommunity; }
                set { maxWriteCommunity = value; }
            }
            public int? MinUserPassword
            {
                get { return minUserPassword; }
                set { minUserPassword = value; }
            }
            public int? MaxUserPassword
            {
                get { return maxUserPassword; }
                set { maxUserPassword = value; }
            }
        }
        internal class AttributeSnmpTrap : BaseAttribute
        {
            /// <summary>
            /// Three plain flags that read false until set, followed by a nullable community range
            /// whose bounds are stored as given.
            /// </summary>
            bool isAuthenticationFailure;
            bool isLinkUp;
            bool isUseCommunity;
            private int? minCommunity;
            private int? maxCommunity;

            public bool IsAuthenticationFailure
            {
                get { return isAuthenticationFailure; }
                set { isAuthenticationFailure = value; }
            }
            public bool IsLinkUp
            {
                get { return isLinkUp; }
                set { isLinkUp = value; }
            }
            public bool IsUseCommunity
            {
                get { return isUseCommunity; }
                set { isUseCommunity = value; }
            }
            public int? MinCommunity
            {
                get { return minCommunity; }
                set { minCommunity = value; }
            }
            public int? MaxCommunity
            {
                get { return maxCommunity; }
                set { maxCommunity = value; }
            }

        }
        internal class AttributeRtsp : BaseAttribute
        {
            /// <summary>
            /// A plain bool backs ProfileSessionPolicy. IsPort below is an auto-property that
            /// behaves the same way and also starts false.
            /// </summary>
            bool profileSessionPolicy;

            public bool ProfileSessionPolicy
            {
                get { return profileSessionPolicy; }
                set { profileSessionPolicy = value; }
            }

            public bool IsPort { get; set; }


        }
        internal class AttributeDns : BaseAttribute
        {
            /// <summary>
            /// All three DNS flags are non-nullable auto-properties that start false.
            /// </summary>
            public bool IsPrimaryDNS { get; set; }
            public bool IsSecondaryDNS { get; set; }
            public bool IsType { get; set; }
        }
    }
}
