using System;
using VixenModules.EffectEditor.EffectDescriptorAttributes;

namespace EffectLookup {
    // Prints the display name and the description of each effect setting key given on the command line.
    internal static class Program {
        private static void Main(string[] args) {
            foreach (string key in args) {
                // GetString returns null for a key with no entry, so an unknown key prints a "no
                // display name" or "no description" line instead of failing.
                string displayName = EffectDisplayNameDescriptors.ResourceManager.GetString(key, EffectDisplayNameDescriptors.Culture);
                string description = EffectDescriptionDescriptors.ResourceManager.GetString(key, EffectDescriptionDescriptors.Culture);
                Console.WriteLine(displayName == null ? $"{key}: no display name" : $"{key}: display name \"{displayName}\"");
                Console.WriteLine(description == null ? $"{key}: no description" : $"{key}: description \"{description}\"");
            }
        }
    }
}
