/*
 * Makes temperature text show the value in the player's chosen scale with the other of Celsius or
 * Fahrenheit in brackets. Two Harmony prefixes replace GenText's absolute and offset temperature
 * formatting, each reading Prefs.TemperatureMode on every call. Kelvin gets no bracketed value.
 */
using HarmonyLib;
using HugsLib;
using System;
using Verse;

namespace FahrenheitAndCelcius
{
    public class FahrenheitAndCelcius : ModBase
    {
        public override string ModIdentifier
        {
            get { return "FahrenheitAndCelsius"; }
        }

        public FahrenheitAndCelcius()
        {
        }
        
        [HarmonyPatch(typeof(GenText))]
        [HarmonyPatch("ToStringTemperature")]
        public static class GenText_ToStringTemperature_Patch
        {
            [HarmonyPrefix]
            public static bool Prefix(ref string __result, ref float celsiusTemp, string format = "F1")
            {
                // In Celsius mode a 20° input stays 20, and the bracket gives 20 * 1.8 + 32 = 68,
                // producing "20.0C [68.0F]".
                var displayTemp = GenTemperature.CelsiusTo(celsiusTemp, Prefs.TemperatureMode);
                switch (Prefs.TemperatureMode)
                {
                    case TemperatureDisplayMode.Celsius:
                        __result = displayTemp.ToString(format) + "C [" + (displayTemp * 1.8f + 32f).ToString(format) + "F]";
                        break;
                    case TemperatureDisplayMode.Fahrenheit:
                        // Reverses the conversion: 68F becomes (68 - 32) * 0.5556 = 20, giving
                        // "68.0F [20.0C]". The double constant makes this product a double, which
                        // formats the same way.
                        __result = displayTemp.ToString(format) + "F [" + ((displayTemp - 32f) * 0.5555555555555556).ToString(format) + "C]";
                        break;
                    case TemperatureDisplayMode.Kelvin:
                        __result = displayTemp.ToString(format) + "K";
                        break;
                    default:
                        throw new InvalidOperationException();
                }
                // Returning false skips the original GenText method, so only __result set above is
                // shown.
                return false;
            }
        }

        [HarmonyPatch(typeof(GenText))]
        [HarmonyPatch("ToStringTemperatureOffset")]
        public static class GenText_ToStringTemperatureOffset_Patch
        {
            [HarmonyPrefix]
            public static bool Prefix(ref string __result, ref float celsiusTemp, string format = "F1")
            {
                // Offsets are temperature differences, so the +32 and -32 shifts are left out and
                // only the 1.8 scale applies. A 10° Celsius offset reads "10.0C [18.0F]".
                var displayTemp = GenTemperature.CelsiusToOffset(celsiusTemp, Prefs.TemperatureMode);
                switch (Prefs.TemperatureMode)
                {
                    case TemperatureDisplayMode.Celsius:
                        __result = displayTemp.ToString(format) + "C [" + (displayTemp * 1.8f).ToString(format) + "F]";
                        break;
                    case TemperatureDisplayMode.Fahrenheit:
                        __result = displayTemp.ToString(format) + "F [" + (displayTemp / 1.8f).ToString(format) + "C]";
                        break;
                    case TemperatureDisplayMode.Kelvin:
                        __result = displayTemp.ToString(format) + "K";
                        break;
                    default:
                        throw new InvalidOperationException();
                }
                return false;
            }
        }
    }
}
