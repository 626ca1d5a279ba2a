// Stands in for namespaces that part 003 (AlvaLix) names only in `using` lines: the video decoder
// and image libraries of LearnAndSetupControl.ObjectList.cs and the detector SDK wrapper of
// LearnAndSetupControl.Drawing.cs. Nothing is used from them. A namespace with no type in it does not
// reach another assembly, so each holds one internal marker class.
namespace FFmpeg.AutoGen { internal static class NamespaceMarker { } }
namespace OpenCvSharp.Extensions { internal static class NamespaceMarker { } }
namespace SsmSdkWrapper { internal static class NamespaceMarker { } }
