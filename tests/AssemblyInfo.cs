using Xunit;

// The stand-in engine keeps its scene, clock and stores in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
