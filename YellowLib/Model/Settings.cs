using System;

namespace YellowLib
{
    // Preferences as saved to the settings file.
    public class Config
    {
        public double DefaultZoom { get; set; } = 1.0;
        public bool AllTimeEditModeWhenStart { get; set; }
        public RefLineDesignStyle RefLineDesignStyle { get; set; } = RefLineDesignStyle.Default;
        public bool UseGPT { get; set; }
        public string GPTApiKey { get; set; } = string.Empty;
    }

    // The running program's settings, with change events, plus the current edit mode.
    public static class GlobalSettings
    {
        static RefLineDesignStyle _refLineDesignStyle;
        static bool _useGPT;

        public static event Action<RefLineDesignStyle> OnRefLineDesignStylehanged;
        public static event Action<bool> OnUseGPTValueChanged;

        public static bool IsAllTimeEditMode { get; set; }
        public static double DefaultZoom { get; set; } = 1.0;
        public static string GPTApiKey { get; set; } = string.Empty;

        public static RefLineDesignStyle RefLineDesignStyle
        {
            get => _refLineDesignStyle;
            set { _refLineDesignStyle = value; OnRefLineDesignStylehanged?.Invoke(value); }
        }

        public static bool UseGPT
        {
            get => _useGPT;
            set { _useGPT = value; OnUseGPTValueChanged?.Invoke(value); }
        }
    }

    // An entry of the recently opened files list.
    public class RecentlyFile
    {
        public RecentlyFile(string fileName, string fullPath) { FileName = fileName; FullPath = fullPath; }

        public string FileName { get; set; }
        public string FullPath { get; set; }
    }
}

// Horizontal span of one monitor's working area.
public struct screenArea
{
    public int start;
    public int end;
}
