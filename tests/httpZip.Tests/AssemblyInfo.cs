using Xunit;

// The tests share one registry folder and one IIS config folder per run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
