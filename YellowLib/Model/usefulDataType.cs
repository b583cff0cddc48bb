/*
 * Describes a reusable column preset: its type name, whether width and scale apply, and its key,
 * nullability, identity seed and increment, and default settings. Text and dataType are read-only
 * aliases of Title and Name, and Json.NET leaves them out when serializing.
 */
using System;
using Newtonsoft.Json;

namespace YellowLib
{
    // An often-used column preset: name, data type with size and scale, key, null and identity settings.
    [Serializable]
    public class usefulDataType
    {
        public long No { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public string TypeName { get; set; } = string.Empty;
        public bool UseSize { get; set; }
        public bool UseDigit { get; set; }
        public int width { get; set; }
        public int scale { get; set; }
        public bool isMAX { get; set; }
        public bool isPrimary { get; set; }
        public bool isNull { get; set; }
        public bool isIdentity { get; set; }
        public int seed { get; set; }
        public int increment { get; set; }
        public string Default { get; set; } = string.Empty;
        public string finalText { get; set; } = string.Empty;

        [JsonIgnore] public string Text => Title;
        [JsonIgnore] public string dataType => Name;
    }
}
