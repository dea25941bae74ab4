// The test project reaches the game's internal classes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
