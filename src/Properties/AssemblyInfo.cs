using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Yahtzee7")]
[assembly: AssemblyProduct("Rollr7")]
[assembly: AssemblyCopyright("© Sam Example 2012")]
[assembly: ComVisible(false)]
[assembly: Guid("b3e1a9d4-5c72-4f0e-8a61-2d9c7e4f1b35")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: NeutralResourcesLanguageAttribute("en-US")]
