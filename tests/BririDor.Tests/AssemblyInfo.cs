using Xunit;

// WinForms under Mono and the one database file do not take tests running side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
