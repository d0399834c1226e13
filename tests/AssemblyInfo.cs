using Xunit;

// Several tests share files beside the test host (Config.ini) and static state of the program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
