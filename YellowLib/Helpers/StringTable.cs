// The number-keyed string look-ups. Their text is hidden and stays hidden: every key gives string.Empty.
namespace App.Images
{
    public static class StringTable
    {
        internal static string Find(object key) => string.Empty;

        public static string Get(int id) => Find(id);

        public static string GetString(int id) => Find(id);

        public static string ResultString(int id) => Find(id);
    }
}

namespace Resources
{
    public static class StringTable
    {
        public static string cc57b2cecc8aefb403c90d4a5377d4699(int id) => App.Images.StringTable.Find(id);
    }

    public static class c5a34b5a54340ee546f005dec5ce50340
    {
        public static string cc57b2cecc8aefb403c90d4a5377d4699(int id) => App.Images.StringTable.Find(id);
    }
}

namespace A
{
    public static class c5a34b5a54340ee546f005dec5ce50340
    {
        public static string cc57b2cecc8aefb403c90d4a5377d4699(int id) => App.Images.StringTable.Find(id);
    }
}

namespace YellowLib
{
    using App.Images;

    public static class StringPool
    {
        public static string Get(int id) => StringTable.Find(id);
    }

    public static class MsgBoxCSL
    {
        public static readonly Texts TextWindow = new Texts();

        public sealed class Texts
        {
            public string this[int id] => StringTable.Find(id);
        }
    }

    public static class AIPROPCLASS
    {
        public static string _(string key) => StringTable.Find(key);
    }
}
