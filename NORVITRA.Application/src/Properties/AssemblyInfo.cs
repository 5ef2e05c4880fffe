using System.Runtime.CompilerServices;

// The wizard's steps are internal; the tests drive them directly.
[assembly: InternalsVisibleTo("NORVITRA.Application.Tests")]
