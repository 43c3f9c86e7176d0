using System.Collections.Generic;
using System.IO;
using System.Linq;
using config;
using MiniExcelLibs;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ToolTests
    {
        // Every sheet the tool reads (row 0 descriptions, row 1 field names, then data): one hero with the given
        // skill and a level row, one skill, DefaultData's 41 rows read by number; the other sheets without rows.
        static string Workbook(string folder, string name, int heroSkill)
        {
            Dictionary<string, object> sheets = "CupDivision Equipment Halo AttackRadius Buff Material Chest Forge Shop Medal ShopPool Gold Diamond OutsideSkill Task RewardPool UnlockPool EloS EloK EloReward RankUnlock MessageList Mail Activity Product Tips API"
                .Split(' ').ToDictionary(s => s, s => (object)Sheet(new object[] { "Id" }));
            sheets["Heros"] = Sheet(new object[] { "Heroid", "Name", "Skill" }, new object[] { 100001, "Knight", heroSkill });
            sheets["HerosLevel"] = Sheet(new object[] { "HerosId", "Level", "Hp" }, new object[] { 100001, 1, 120 });
            sheets["Skill"] = Sheet(new object[] { "SkillId", "SkillName" }, new object[] { 1, "Slash" });
            sheets["DefaultData"] = Sheet(new[] { new object[] { "Id", "PropName" } }.Concat(Enumerable.Range(2, 39).Select(i => new object[] { i, "Prop" + i })).ToArray());
            string path = Path.Combine(folder, name);
            MiniExcel.SaveAs(path, sheets, printHeader: false);
            return path;
        }

        static List<Dictionary<string, object>> Sheet(params object[][] rows)
        {
            // every row has all the sheet's columns: the writer takes them from the first row
            return new[] { new object[] { "description" } }.Concat(rows)
                .Select(r => Enumerable.Range(0, rows[0].Length).ToDictionary(i => "C" + i, i => i < r.Length ? r[i] : null)).ToList();
        }

        [Fact]
        public void ConfigToolTurnsAWorkbookIntoTheConfigAndRefusesAHeroWithoutItsSkill()
        {
            using (Harness tool = new Harness("OutConfig"))
            {
                string output = Path.Combine(tool.dataPath, "config.json"), settings = Path.Combine(tool.dataPath, "ConfigToolConfig.json");
                File.WriteAllText(settings, JsonConvert.SerializeObject(new ConfigToolConfig { input = Workbook(tool.dataPath, "good.xlsx", 1), output = output }));
                tool.Tap("OutConfig/OutPut");

                ConfigData config = ConfigData.Create(File.ReadAllText(output));
                Assert.Equal(new[] { 100001 }, config.Heros.Keys);
                Assert.Equal("Knight", config.Heros[100001].Name);
                Assert.Equal("Slash", config.Skill[config.Heros[100001].Skill].SkillName);
                Assert.Equal(120, Assert.Single(config.GenedHerosLevel[100001]).Hp);
                Assert.Equal("Prop6", config.BattleConfig[6].PropName);
                Assert.Empty(config.Shop);

                // the hero names skill 2, which the Skill sheet lacks: refused with the tool's message, nothing written
                File.Delete(output);
                File.WriteAllText(settings, JsonConvert.SerializeObject(new ConfigToolConfig { input = Workbook(tool.dataPath, "broken.xlsx", 2), output = output }));
                tool.Tap("OutConfig/OutPut");
                Assert.Equal("英雄技能id不存在 heroid=100001", EngineHost.Errors.Last().GetBaseException().Message);
                Assert.False(File.Exists(output));
            }
        }
    }
}
