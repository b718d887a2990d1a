using Xunit;

// The engine stand-in's scene and the game's singletons are process-wide, as on Unity's one main
// thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
