using Xunit;

// The parts keep process-wide state (log folder, singletons, native callbacks): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
