using Xunit;

// Xamarin.Forms keeps the application, its services and the platform in static state, so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
