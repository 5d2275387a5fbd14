/*
 * Checks that every localized key the sources pass to getString has a non-empty text, and that
 * getAllString hands over that same text for the key.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using CuttingLinkLocalizer;
using Xunit;

namespace CuttingLink.Tests
{
    public class LocalizeTests
    {
        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time, so the src folder is
        /// found relative to the test sources rather than the build output.
        /// </summary>
        private static string TestsFolder([CallerFilePath] string path = "")
        {
            return Path.GetDirectoryName(path);
        }

        [Fact]
        public void EveryKeyTheCodeUsesHasATextThatGetAllStringHandsOver()
        {
            string src = Path.Combine(TestsFolder(), "..", "..", "src");
            // Only keys written as a literal in exactly this call form are found.
            var uses = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"Localize\.(Literal|Message)Localize\.getString\(""(\w+)""\)").Cast<Match>())
                .Select(m => new { Table = m.Groups[1].Value == "Literal" ? Localize.LiteralLocalize : Localize.MessageLocalize, Key = m.Groups[2].Value })
                .ToList();
            // More than 90 matches shows the scan found the sources; a wrong src path would
            // otherwise pass with nothing checked.
            Assert.True(uses.Count > 90);

            Dictionary<string, string> literals = new Dictionary<string, string>();
            Dictionary<string, string> messages = new Dictionary<string, string>();
            Localize.LiteralLocalize.getAllString(literals);
            Localize.MessageLocalize.getAllString(messages);
            foreach (var use in uses)
            {
                string text = use.Table.getString(use.Key);
                Assert.False(string.IsNullOrEmpty(text), use.Key);
                // getAllString only lists keys of the neutral table, so a key missing there throws
                // here even if getString finds it.
                Assert.Equal(text, (use.Table == Localize.LiteralLocalize ? literals : messages)[use.Key]);
            }
        }
    }
}
