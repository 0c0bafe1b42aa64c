using System.Runtime.CompilerServices;

// The tests reach the internal helpers (CToolFunctions).
[assembly: InternalsVisibleTo("Tests")]
