using Xunit;

// Mono's Windows Forms drives one X display from one thread at a time: tests that create
// controls on several threads at once crash it, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
