using Xunit;

// Mono's WinForms drives every window from one thread at a time, and the stand-in server is one per process:
// the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
