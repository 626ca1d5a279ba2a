/*
 * Carries only the base use flag and channel list.
 */
using System;

namespace IP_Installer.Common.Attribute
{
    internal class AttributeTLS : BaseAttribute
    {
    }
}
