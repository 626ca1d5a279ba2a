// Stands in for outside libraries that part 004 names only in using lines (a logging library,
// a crash reporter, an HTTP digest library, a MIME guesser, device SDK helpers and others):
// no type of them is used. A namespace with no type in it does not reach another assembly, so
// each holds one internal marker class.
// LicenseManager is not declared: a global namespace of that name would hide
// System.ComponentModel.LicenseManager in part 003, which references this project.

namespace ASCP { internal static class NamespaceMarker { } }
namespace ApiSecurity { internal static class NamespaceMarker { } }
namespace Common.Process { internal static class NamespaceMarker { } }
namespace CommonStatic { internal static class NamespaceMarker { } }
namespace DigestAuthLibrary { internal static class NamespaceMarker { } }
namespace ErrorManager { internal static class NamespaceMarker { } }
namespace Facility.Definition.Http { internal static class NamespaceMarker { } }
namespace FensafenLogger.Resources { internal static class NamespaceMarker { } }
namespace FensafenWDMUtil { internal static class NamespaceMarker { } }
namespace If.CameraLib { internal static class NamespaceMarker { } }
namespace Mime { internal static class NamespaceMarker { } }
namespace NBug.Enums { internal static class NamespaceMarker { } }
namespace SUNAPI.Media { internal static class NamespaceMarker { } }
namespace SUNAPI.Security { internal static class NamespaceMarker { } }
namespace _1_Tab_Device_Manager { internal static class NamespaceMarker { } }
