using Xunit;

// Xamarin.Forms keeps static state (the platform, Application.Current, MessagingCenter).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
