using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("GetUp")]
[assembly: AssemblyDescription("Get Up! alarm clock and event reminder")]
[assembly: AssemblyProduct("GetUp")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
