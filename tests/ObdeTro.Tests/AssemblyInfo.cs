using Xunit;

// The tests share one stand-in on fixed ports and the working directory's offline files.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
