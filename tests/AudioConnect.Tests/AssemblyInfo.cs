using Xunit;

// The logger, the error reporting switch and the registry are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
