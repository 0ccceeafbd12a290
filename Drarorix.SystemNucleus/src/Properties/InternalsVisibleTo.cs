using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Drarorix.Tests")]
