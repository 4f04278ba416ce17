using System.Reflection;

[assembly: AssemblyTitle("ObroRix Base Manager")]
[assembly: AssemblyProduct("Base Manager")]
[assembly: AssemblyVersion("4.0.1.0")]
[assembly: AssemblyFileVersion("4.0.1.0")]
