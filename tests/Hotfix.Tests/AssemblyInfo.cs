using Xunit;

// the game is held in singletons (GameManager, UIManager, NetworkSystem, the tables): one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]
