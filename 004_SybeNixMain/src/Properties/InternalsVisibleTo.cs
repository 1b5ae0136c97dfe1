using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SybeNix.Tests")]
