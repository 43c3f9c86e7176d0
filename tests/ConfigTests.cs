/*
 * Checks the config.json copied beside the test binaries under Resources/Common. It must load into
 * non-empty hero, medal and shop tables, with every HerosLevel row filed under its hero's id. A
 * config without HerosLevel must make ConfigData.Create throw.
 */
using System;
using System.IO;
using config;
using Xunit;

namespace Tests
{
    public class ConfigTests
    {
        static string ShippedConfig()
        {
            return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Common", "config.json"));
        }

        [Fact]
        public void ShippedConfigLoadsIntoTheTablesTheGameReads()
        {
            ConfigData data = ConfigData.Create(ShippedConfig());

            Assert.NotEmpty(data.Heros);
            Assert.NotEmpty(data.Medal);
            Assert.NotEmpty(data.Shop);
            // HerosLevel rows are grouped per hero, in file order
            foreach (HerosLevel row in data.HerosLevel)
                Assert.Contains(row, data.GenedHerosLevel[row.getID()]);
            // With the Contains check above, equal totals mean the groups hold no extra rows: 12
            // rows must give group sizes that add up to 12.
            Assert.Equal(data.HerosLevel.Count, System.Linq.Enumerable.Sum(data.GenedHerosLevel.Values, l => l.Count));
        }

        [Fact]
        public void ConfigWithoutHerosLevelIsRefused()
        {
            // A config holding only an empty Heros table. Any exception type passes.
            Assert.ThrowsAny<Exception>(() => ConfigData.Create("{\"Heros\":{}}"));
        }
    }
}
