// The tests share the launcher's windows and settings: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
