/*
 * Groups the power mode and USB settings, both created with the object.
 */
namespace IP_Installer.Common.Attribute
{
    class AttributeSystem
    {
        public AttributePowerMode PowerMode { get; set; } = new AttributePowerMode();
        public AttributeUsbConfig UsbConfig { get; set; } = new AttributeUsbConfig();

    }
}
