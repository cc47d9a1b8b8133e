using Xunit;

// The engine stand-in, the DI container and the log events are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
