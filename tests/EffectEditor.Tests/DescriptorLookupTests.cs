/*
 * Checks that the two descriptor classes return their text both through their static string
 * properties and through ResourceManager.GetString with the class's Culture. One theory reflects
 * over each class's non-public static string properties and fails with the names of any that are
 * null or empty. Culture is static shared state, so the test that changes it sets it back to null
 * in a finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VixenModules.EffectEditor.EffectDescriptorAttributes;
using Xunit;

namespace EffectEditor.Tests {
    public class DescriptorLookupTests {
        [Fact]
        public void DisplayNameIsFoundByPropertyAndByKey() {
            Assert.Equal("Allow Mark Gaps", EffectDisplayNameDescriptors.AllowMarkGaps);
            Assert.Equal("Butterfly  Type", EffectDisplayNameDescriptors.ResourceManager.GetString("ButterflyType", EffectDisplayNameDescriptors.Culture));
        }

        [Fact]
        public void DescriptionIsFoundByPropertyAndByKey() {
            Assert.Equal("Sets the horizontal offset of the effect.", EffectDescriptionDescriptors.XOffset);
            Assert.Equal("Sets how deep the alternating pattern reaches.", EffectDescriptionDescriptors.ResourceManager.GetString("AlternatingDepth", EffectDescriptionDescriptors.Culture));
        }

        [Theory]
        [InlineData(typeof(EffectDisplayNameDescriptors))]
        [InlineData(typeof(EffectDescriptionDescriptors))]
        public void EveryStringPropertyHasAValue(Type descriptors) {
            // Non-public static matches internal static properties, and the string filter drops
            // ResourceManager and Culture themselves.
            PropertyInfo[] properties = descriptors.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(property => property.PropertyType == typeof(string)).ToArray();
            Assert.NotEmpty(properties);
            // GetValue takes null as its target because the properties are static, and collecting
            // names makes a failure list each empty key.
            string[] empty = properties.Where(property => string.IsNullOrEmpty((string)property.GetValue(null)))
                .Select(property => property.Name).ToArray();
            Assert.Empty(empty);
        }

        [Fact]
        public void AnotherCultureStillGivesTheNeutralStrings() {
            EffectDisplayNameDescriptors.Culture = new CultureInfo("de-DE");
            try {
                Assert.Equal("Include 45'", EffectDisplayNameDescriptors.Include45Pt);
                Assert.Equal("Flicker %", EffectDisplayNameDescriptors.ResourceManager.GetString("FlickerPercent", EffectDisplayNameDescriptors.Culture));
            }
            finally {
                // Without this reset, later tests would look up strings under de-DE.
                EffectDisplayNameDescriptors.Culture = null;
            }
        }

        [Fact]
        public void UnknownKeyGivesNull() {
            // GetString returns null for a missing key instead of throwing.
            Assert.Null(EffectDisplayNameDescriptors.ResourceManager.GetString("NoSuchKey", EffectDisplayNameDescriptors.Culture));
        }
    }
}
