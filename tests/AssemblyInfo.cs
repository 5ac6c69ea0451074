using Xunit;

// Xamarin.Forms state (Device, Application.Current, MessagingCenter, DependencyService) is global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
