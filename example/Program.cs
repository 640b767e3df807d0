using HarmonyLib;
using System;
using Verse;

namespace Example
{
    // Does the host's part: creates the mod, patches under its ModIdentifier, then shows each Celsius value.
    public static class Program
    {
        public static void Main(string[] args)
        {
            var mod = new FahrenheitAndCelcius.FahrenheitAndCelcius();
            new Harmony(mod.ModIdentifier).PatchAll(mod.GetType().Assembly);
            Prefs.TemperatureMode = (TemperatureDisplayMode)Enum.Parse(typeof(TemperatureDisplayMode), args[0]);
            for (var i = 1; i < args.Length; i++)
            {
                var celsiusTemp = float.Parse(args[i]);
                Console.WriteLine(celsiusTemp.ToStringTemperature() + "  offset " + celsiusTemp.ToStringTemperatureOffset());
            }
        }
    }
}
