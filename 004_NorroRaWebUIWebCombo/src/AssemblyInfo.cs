using System.Runtime.CompilerServices;

// Directory.Build.props turns off the generated assembly info, so these are given here.
[assembly: InternalsVisibleTo("NorroRa.Tests")]
[assembly: InternalsVisibleTo("DesignHost")]
