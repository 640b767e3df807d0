/*
 * Checks through xUnit that the patched temperature text methods show both scales in Celsius and
 * Fahrenheit modes, show Kelvin alone, and throw for any other mode. The static constructor
 * applies the Harmony patches once, before any test runs. Each test then sets the shared static
 * Prefs.TemperatureMode before it formats.
 */
using HarmonyLib;
using System;
using Verse;
using Xunit;

namespace FahrenheitAndCelcius.Tests
{
    public class TemperatureTests
    {
        // The host's part, once: create the mod and patch under its ModIdentifier.
        static TemperatureTests()
        {
            var mod = new FahrenheitAndCelcius();
            new Harmony(mod.ModIdentifier).PatchAll(mod.GetType().Assembly);
        }

        [Theory]
        [InlineData(TemperatureDisplayMode.Celsius, 25f, "F1", "25.0C [77.0F]")]
        [InlineData(TemperatureDisplayMode.Fahrenheit, 100f, "F0", "212F [100C]")]
        [InlineData(TemperatureDisplayMode.Kelvin, 25f, "F1", "298.1K")]
        public void ReadingShowsBothScales(TemperatureDisplayMode mode, float celsiusTemp, string format, string expected)
        {
            // The patched methods read this process-wide mode, so each case must set it before
            // formatting.
            Prefs.TemperatureMode = mode;
            Assert.Equal(expected, celsiusTemp.ToStringTemperature(format));
        }

        [Theory]
        [InlineData(TemperatureDisplayMode.Celsius, "10.0C [18.0F]")]
        [InlineData(TemperatureDisplayMode.Fahrenheit, "18.0F [10.0C]")]
        [InlineData(TemperatureDisplayMode.Kelvin, "10.0K")]
        public void OffsetShowsBothScales(TemperatureDisplayMode mode, string expected)
        {
            Prefs.TemperatureMode = mode;
            // A 10 degree Celsius difference becomes 18 Fahrenheit with no +32 shift, formatted
            // with the default F1.
            Assert.Equal(expected, 10f.ToStringTemperatureOffset());
        }

        [Fact]
        public void OtherDisplayModeThrows()
        {
            // The value 3 lies past the enum's three named members, and both methods must throw
            // for it.
            Prefs.TemperatureMode = (TemperatureDisplayMode)3;
            Assert.Throws<InvalidOperationException>(() => 25f.ToStringTemperature());
            Assert.Throws<InvalidOperationException>(() => 25f.ToStringTemperatureOffset());
        }
    }
}
