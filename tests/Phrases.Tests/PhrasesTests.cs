/*
 * Checks that every public static string property of Phrases reads a non-blank phrase, that each
 * one formats with ten values, and that lookups under fr-FR return the neutral text. Dispose
 * resets the shared Culture after each test so one test's culture cannot leak into another.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using WheelWizard.Resources.Languages;
using Xunit;

namespace PhraseLookup.Tests {
    // Phrases.Culture is static state: the tests of this one class run one after another.
    public class PhrasesTests : IDisposable {

        /// <summary>
        /// Filtering on string type leaves out ResourceManager and Culture, so only phrase
        /// properties are kept.
        /// </summary>
        private static readonly PropertyInfo[] phraseProperties = typeof(Phrases)
            .GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(property => property.PropertyType == typeof(string))
            .ToArray();

        public void Dispose() {
            Phrases.Culture = null;
        }

        [Fact]
        public void EveryTypedPropertyReadsItsPhrase() {
            var missing = phraseProperties
                .Where(property => string.IsNullOrWhiteSpace((string)property.GetValue(null)))
                .Select(property => property.Name)
                .ToArray();

            // The fixed count makes adding or removing a phrase fail this test until it is
            // updated.
            Assert.Equal(196, phraseProperties.Length);
            Assert.True(missing.Length == 0, "No phrase for: " + string.Join(", ", missing));
        }

        [Fact]
        public void EveryPhraseFillsInItsValues() {
            var values = Enumerable.Range(1, 10).Cast<object>().ToArray();
            foreach (var property in phraseProperties) {
                // No assertion is needed here: a placeholder index of 10 or more, or a malformed
                // brace, throws FormatException and fails the test.
                string.Format((string)property.GetValue(null), values);
            }

            var line = string.Format(Phrases.Progress_ProcessingXofY, 3, 10);
            Assert.Contains("3", line);
            Assert.Contains("10", line);
        }

        [Fact]
        public void LookupByNameFallsBackToNeutralPhrases() {
            Phrases.Culture = null;
            var neutral = Phrases.Time_Days_x;

            Assert.False(string.IsNullOrEmpty(neutral));

            Phrases.Culture = CultureInfo.GetCultureInfo("fr-FR");

            Assert.Equal(neutral, Phrases.Time_Days_x);
            Assert.Equal(neutral, Phrases.ResourceManager.GetString("Time_Days_x", Phrases.Culture));
            // An unknown name yields null rather than throwing.
            Assert.Null(Phrases.ResourceManager.GetString("NoSuchPhrase", Phrases.Culture));
        }
    }
}
