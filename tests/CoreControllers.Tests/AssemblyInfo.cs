using Xunit;

// The controllers are process-wide singletons over one server setting, so the tests run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
