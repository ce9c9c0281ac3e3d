using Xunit;

// The engine stand-in keeps one world (objects, time, singletons): the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
