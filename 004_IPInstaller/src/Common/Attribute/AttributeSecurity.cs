/*
 * Groups the security attribute sets of one device. The 802.1X, CA certificate, TLS and users
 * parts are created with the object. SSL starts null, so it must be assigned before its members
 * are read.
 */
using System;
using Telerik.WinControls.UI;

namespace IP_Installer.Common.Attribute
{
    class AttributeSecurity
    {
        
        private Attribute802Dot1x attribute802Dot1x = new Attribute802Dot1x();
        public Attribute802Dot1x Attribute802Dot1x
        {
            get => attribute802Dot1x;
            set => attribute802Dot1x = value;
        }
        private AttributeCaCertificate attributecacertificate = new AttributeCaCertificate();
        public AttributeCaCertificate Attributecacertificate
        {
            get => attributecacertificate;
            set => attributecacertificate = value;
        }
        public AttributeSSL SSL { get; set; } 
        public AttributeTLS TLS { get; set; } = new AttributeTLS();
        public AttributeUsers Users { get; set; } = new AttributeUsers();
    }
}
