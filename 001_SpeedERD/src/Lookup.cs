namespace SpeedERD
{
    /// <summary>Other names of the one string look-up and the one image class.</summary>
    public static class Lookup
    {
        public static class StringResources
        {
            public static string Get(int id) => App.Images.StringTable.Get(id);
            public static string GetString(int id) => App.Images.StringTable.GetString(id);
        }

        public class ImageResources : App.Images.ImageResources { }
    }
}
