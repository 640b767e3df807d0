// Stand-in for the game's Verse namespace, which is not rebuilt: only the members the mod calls.
namespace Verse
{
    public enum TemperatureDisplayMode
    {
        Celsius,
        Fahrenheit,
        Kelvin
    }

    public static class Prefs
    {
        public static TemperatureDisplayMode TemperatureMode { get; set; }
    }

    public static class GenTemperature
    {
        public static float CelsiusTo(float temp, TemperatureDisplayMode mode)
        {
            if (mode == TemperatureDisplayMode.Kelvin)
            {
                return temp + 273.15f;
            }
            return mode == TemperatureDisplayMode.Fahrenheit ? temp * 1.8f + 32f : temp;
        }

        // A difference takes no +32 or +273.15 shift.
        public static float CelsiusToOffset(float temp, TemperatureDisplayMode mode)
        {
            return mode == TemperatureDisplayMode.Fahrenheit ? temp * 1.8f : temp;
        }
    }

    // The game's own text is the converted number alone; the mod's prefixes replace it.
    public static class GenText
    {
        public static string ToStringTemperature(this float celsiusTemp, string format = "F1")
        {
            return GenTemperature.CelsiusTo(celsiusTemp, Prefs.TemperatureMode).ToString(format);
        }

        public static string ToStringTemperatureOffset(this float celsiusTemp, string format = "F1")
        {
            return GenTemperature.CelsiusToOffset(celsiusTemp, Prefs.TemperatureMode).ToString(format);
        }
    }
}
