/*
 * Adds a single on/off switch for USB to the base.
 */
namespace IP_Installer.Common.Attribute
{
    class AttributeUsbConfig : BaseAttribute
    {
        public bool Enable { get; set; }
    }
}
