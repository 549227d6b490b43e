// The tests share the service's data folder, its port and the box: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
