// Stand-in for the Android platform, which does not run here. The values are set by whoever plays the host.
namespace Android.OS
{
    public static class Build
    {
        public static string? Manufacturer { get; set; }

        public static string? Model { get; set; }

        public static class VERSION
        {
            public static string? Release { get; set; }
        }
    }
}
