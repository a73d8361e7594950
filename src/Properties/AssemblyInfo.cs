using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("TRM")]
[assembly: AssemblyDescription("Test results manager for fiber-optic test results")]
[assembly: AssemblyCompany("Jalvinor")]
[assembly: AssemblyProduct("TRM")]
[assembly: AssemblyCopyright("Copyright © Jalvinor")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("3.1.0.0")]
[assembly: AssemblyFileVersion("3.1.0.0")]
[assembly: InternalsVisibleTo("TRM.Tests")]
