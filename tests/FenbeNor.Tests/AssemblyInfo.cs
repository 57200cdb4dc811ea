// WinForms on Mono (libgdiplus / X11 driver) is not thread-safe: run test classes one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
