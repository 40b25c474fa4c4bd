using Xunit;

// The program keeps its running environment and database helpers in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
