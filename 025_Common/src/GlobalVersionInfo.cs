using System.Reflection;

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyCompany("personal")]
[assembly: AssemblyProduct("NotifyNow")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCulture("")]
