using Xunit;

// Forms' application, the open dialogs and the user and business controllers are process-wide, so
// the tests run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
