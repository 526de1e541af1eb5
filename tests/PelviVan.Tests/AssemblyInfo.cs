using Xunit;

// The session settings live on the shared AppDomain, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
