/*
 * Converts an Excel workbook into a single serialized ConfigData JSON string. toJsonConfig reads
 * the file through readXLS into a DataSet of raw sheet tables. toDictionary(DataSet) then parses
 * each named sheet through the generic parsers. Each parser follows the same sequence: it trims
 * trailing rows with removeEmptyRows, takes field names from sheet row 1, renames the table's
 * columns to them, drops excepted names, and builds entities from rows by reflection in
 * rowToEntity. Data rows start at row 2, and row 0 is never read. checkData validates cross-sheet
 * references before the tables go to ConfigData.InitForTool and Json.NET.
 */
using UnityEngine;
using System.Data;
using System.Reflection;
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using config;
using ExcelDataReader;

namespace tool
{
    public class ExcelToJson
    {
        /// <summary>
        /// Single shared instance, created by the static constructor on first use of the class; no
        /// other state is kept in fields, so calls do not affect each other.
        /// </summary>
        static ExcelToJson _instance;

        static ExcelToJson()
        {
            _instance = new ExcelToJson();
        }

        public static ExcelToJson Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Keeps rows 0 and 1 and the unbroken run of rows from row 2 whose first cell is
        /// non-empty, and deletes everything after that run; a DBNull cell converts to an empty
        /// string and counts as empty. Example: in a 10-row table where rows 2 to 5 have a first
        /// cell and row 6 does not, validRows = 4, so rows 9 down to 6 are removed and 6 rows
        /// remain, even if rows 7 to 9 held data.
        /// </summary>
        void removeEmptyRows(DataTable table)
        {
            int validRows = 0;

            var dt = table.Rows;
            for (int i = 2; i < dt.Count; i++)
            {
                var firstItem = dt[i][0].ToString();
                if (!string.IsNullOrEmpty(firstItem))
                {
                    validRows++;
                }
                else
                {
                    break;
                }
            }

            // Deletes from the end so that the indexes of rows still to be visited stay valid.
            for (int i = dt.Count - 1; i >= validRows + 2; i--)
            {
                dt.RemoveAt(i);
            }
        }

        /// <summary>
        /// Hook for fields that rowToEntity cannot fill by name; it receives the entity after
        /// reflective filling, together with its raw row.
        /// </summary>
        delegate void ComplicateFiller<ConfigEntity>(ConfigEntity data, DataRow row) where ConfigEntity : new();

        /// <summary>
        /// Builds one entity per data row from row 2 onward, keyed by its getID value. The filler
        /// runs before the ID is read, so it may set the ID.
        /// </summary>
        Dictionary<IDType, ValueType> toDictionary<IDType, ValueType>(DataTable table, string[] exceptColumns = null, ComplicateFiller<ValueType> filler = null) where ValueType : IConfigEntity<IDType>, new()
        {
            Dictionary<IDType, ValueType> configDict = new Dictionary<IDType, ValueType>();

            removeEmptyRows(table);

            var colNames = getColumnNames(table);


            // Columns are renamed by position, so the header cells in row 1 must be contiguous
            // from the first column: getColumnNames skips empty cells, and a gap would shift later
            // names onto the wrong columns. Two equal header names make the rename throw.
            setColumnNames(table, colNames);

            // Excepted names keep their column names on the table but are removed from the list.
            // rowToEntity therefore leaves those fields at their defaults unless the filler sets
            // them.
            exceptConverColumns(colNames, exceptColumns);

            var dataRow = table.Rows;

            for (int i = 2; i < dataRow.Count; i++)
            {
                var entity = rowToEntity<ValueType>(dataRow[i], colNames);
                if (filler != null)
                {
                    filler(entity, dataRow[i]);
                }
                UnityEngine.Debug.Log("key=" + entity.getID() + ",value=" + entity.ToString());
                // Add is used rather than the indexer, so a repeated ID throws ArgumentException
                // instead of overwriting the earlier entry.
                configDict.Add(entity.getID(), entity);
            }

            return configDict;
        }

        /// <summary>
        /// Reads a single entity from row 2, the first data row; that row must survive trimming.
        /// </summary>
        Dictionary<IDType, ValueType> DefaultHero<IDType, ValueType>(DataTable table) where ValueType : IConfigEntity<IDType>, new()
        {
            Dictionary<IDType, ValueType> configDict = new Dictionary<IDType, ValueType>();

            removeEmptyRows(table);

            var colNames = getColumnNames(table);


            setColumnNames(table, colNames);

            exceptConverColumns(colNames, null);

            var dataRow = table.Rows;

            var entity = rowToEntity<ValueType>(dataRow[2], colNames);

            configDict.Add(entity.getID(), entity);


            return configDict;
        }

        /// <summary>
        /// Reads rows startIndex up to but excluding endIndex, counted on the trimmed table
        /// including its two header rows; for example, (3, 4) reads only row 3. Every row below
        /// endIndex must survive removeEmptyRows, or the row indexer throws.
        /// </summary>
        Dictionary<IDType, ValueType> NormalPropertyParse<IDType, ValueType>(DataTable table, int startIndex, int endIndex) where ValueType : IConfigEntity<IDType>, new()
        {
            Dictionary<IDType, ValueType> configDict = new Dictionary<IDType, ValueType>();

            removeEmptyRows(table);

            var colNames = getColumnNames(table);


            setColumnNames(table, colNames);

            exceptConverColumns(colNames, null);

            var dataRow = table.Rows;

            for (int i = startIndex; i < endIndex; i++)
            {
                var entity = rowToEntity<ValueType>(dataRow[i], colNames);

                configDict.Add(entity.getID(), entity);

            }

            return configDict;
        }

        /// <summary>
        /// Reads the single entity in row 5 of the trimmed table.
        /// </summary>
        Dictionary<IDType, ValueType> ParseDefaultOutSkill<IDType, ValueType>(DataTable table) where ValueType : IConfigEntity<IDType>, new()
        {
            Dictionary<IDType, ValueType> configDict = new Dictionary<IDType, ValueType>();

            removeEmptyRows(table);

            var colNames = getColumnNames(table);


            setColumnNames(table, colNames);

            exceptConverColumns(colNames, null);

            var dataRow = table.Rows;

            var entity = rowToEntity<ValueType>(dataRow[5], colNames);

            configDict.Add(entity.getID(), entity);


            return configDict;
        }

        /// <summary>
        /// Same row handling as the generic toDictionary, but it keeps every row in sheet order
        /// without reading an ID, so repeated values are allowed.
        /// </summary>
        List<ValueType> toList<ValueType>(DataTable table, string[] exceptColumns = null, ComplicateFiller<ValueType> filler = null) where ValueType : new()
        {
            List<ValueType> configList = new List<ValueType>();

            removeEmptyRows(table);

            var colNames = getColumnNames(table);

            setColumnNames(table, colNames);

            exceptConverColumns(colNames, exceptColumns);

            var dataRow = table.Rows;
            for (int i = 2; i < dataRow.Count; i++)
            {
                var entity = rowToEntity<ValueType>(dataRow[i], colNames);
                if (filler != null)
                {
                    filler(entity, dataRow[i]);
                }

                configList.Add(entity);
            }

            return configList;
        }


        /// <summary>
        /// Creates a toType with its parameterless constructor. It then fills each public or
        /// non-public instance field whose name appears in fillFeildNames from the column of the
        /// same name. Fields not in the list keep their defaults.
        /// </summary>
        static toType rowToEntity<toType>(DataRow row, List<string> fillFeildNames) where toType : new()
        {
            toType entity = new toType();

            Type entityType = entity.GetType();

            var feilds = entityType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            foreach (var f in feilds)
            {
                try
                {
                    if (fillFeildNames.Find(name => name.Equals(f.Name)) != null)
                    {
                        string str = row[f.Name].ToString();
                        // Cell text starting with { or [ is treated as JSON and deserialized into
                        // the field type, so a cell [1,2] fills an int[] field. Other cells go
                        // through Convert.ChangeType on the raw cell value, which throws for a
                        // DBNull cell when the field is a value type such as int.
                        if (str.StartsWith("{") || str.StartsWith("["))
                        {

                            var value = JsonConvert.DeserializeObject(str, f.FieldType);

                            f.SetValue(entity, Convert.ChangeType(value, f.FieldType));
                        }
                        else
                        {
                            f.SetValue(entity, Convert.ChangeType(row[f.Name], f.FieldType));

                        }
                    }

                }
                catch (Exception e)
                {
                    // Logs the cell, field name and field type, then rethrows, which identifies
                    // the failing column; the whole conversion stops there.
                    Debug.LogError(" row[f.Name] " + row[f.Name] + " f.Name " + f.Name + " f.FieldType " + f.FieldType.Name);
                    throw e;
                }
            }

            return entity;
        }

        /// <summary>
        /// Splits str on c and converts each piece to ToType; for example, "1;2;3" with ';' and int
        /// gives [1, 2, 3]. Null or empty input returns null rather than an empty array. An empty
        /// piece, such as the middle one in "1;;2", fails to convert to int.
        /// </summary>
        static ToType[] ConvertToArray<ToType>(string str, char c) where ToType : new()
        {
            if (System.String.IsNullOrEmpty(str))
            {
                return null;
            }
            string[] vals = str.Split(c);
            ToType[] values = new ToType[vals.Length];

            for (int i = 0; i < vals.Length; i++)
            {
                ToType toType = new ToType();
                // The new ToType() instance only supplies the runtime type for the conversion.
                toType = (ToType)Convert.ChangeType(vals[i], toType.GetType());
                values[i] = toType;
            }



            return values;
        }

        /// <summary>
        /// Removes from names every entry that equals, case-sensitively, one of the excepts; a null
        /// excepts leaves names unchanged.
        /// </summary>
        void exceptConverColumns(List<string> names, string[] excepts)
        {
            if (excepts == null)
            {
                return;
            }


            names.RemoveAll(name => {
                foreach (string e in excepts)
                {
                    if (e.Equals(name))
                    {
                        return true;
                    }
                }
                return false;
            });

        }

        /// <summary>
        /// Row 1 holds the field names. Empty and DBNull cells are skipped, so the list can be
        /// shorter than the column count.
        /// </summary>
        List<string> getColumnNames(DataTable table)
        {
            List<string> names = new List<string>();
            foreach (var rowItem in table.Rows[1].ItemArray)
            {
                string name = rowItem.ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    names.Add(name);
                }
            }
            return names;
        }


        void setColumnNames(DataTable table, List<string> names)
        {
            for (int j = 0; j < names.Count; j++)
            {
                table.Columns[j].ColumnName = names[j];
            }
        }


        /// <summary>
        /// Opens the file read-only while sharing read and write access, so a file another process
        /// holds open can still be read. Returns null for an empty name or for any extension other
        /// than exactly .xls (binary reader) or .xlsx (Open XML reader); the comparison is
        /// case-sensitive.
        /// </summary>
        DataSet readXLS(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                Debug.LogError("file name error.");
                return null;
            }

            FileInfo info = new FileInfo(fileName);
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                IExcelDataReader reader = null;
                // The reader sets up a Windows code page (.xls text, the fallback for both
                // formats), which .NET Core reads only once the code-page provider is registered.
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                if (info.Extension == ".xls")
                {
                    reader = ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else if (info.Extension == ".xlsx")
                {
                    reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                if (reader == null)
                {
                    return null;
                }
                // asDataSet runs inside the using block because the reader pulls from the stream
                // until every sheet has been read.
                return asDataSet(reader);
            }
        }

        /// <summary>
        /// One table per sheet, named after the sheet, with one object column per cell and every
        /// sheet row kept (no header row is taken), so row 0 is the sheet's first row. Empty cells
        /// hold DBNull.
        /// </summary>
        static DataSet asDataSet(IExcelDataReader reader)
        {
            DataSet data = new DataSet();
            // A do-while, so the first sheet is read before NextResult moves on to the next one.
            do
            {
                DataTable table = new DataTable(reader.Name);
                while (reader.Read())
                {
                    // A row wider than the earlier ones adds columns, and the earlier rows hold
                    // DBNull in them. Columns added with a null name get default names until
                    // setColumnNames replaces them.
                    while (table.Columns.Count < reader.FieldCount)
                    {
                        table.Columns.Add(null, typeof(object));
                    }
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    }
                    table.Rows.Add(row);
                }
                data.Tables.Add(table);
            } while (reader.NextResult());
            return data;
        }

        /// <summary>
        /// Every sheet named here must exist: a missing name makes the Tables indexer return null,
        /// and parsing that sheet throws. DefaultData is parsed many times. After the first pass,
        /// trimming and renaming it again changes nothing, and each call reads its own rows, so the
        /// order of these calls does not matter for it.
        /// </summary>
        ConfigData toDictionary(DataSet data)
        {
            var cupDivision = toDictionary<int, CupDivision>(data.Tables["CupDivision"]);
            var equipment = toDictionary<int, Equipment>(data.Tables["Equipment"]);
            var halo = toDictionary<int, Halo>(data.Tables["Halo"]);
            var heros = toDictionary<int, Heros>(data.Tables["Heros"]);
            var herosLevel = toList<HerosLevel>(data.Tables["HerosLevel"]);
            var attackRadius = toDictionary<int, AttackRadius>(data.Tables["AttackRadius"]);
            var skill = toDictionary<int, Skill>(data.Tables["Skill"]);
            var buff = toDictionary<int, Buff>(data.Tables["Buff"]);
            var material = toDictionary<int, ItemMaterial>(data.Tables["Material"]);
            var chest = toDictionary<int, Chest>(data.Tables["Chest"]);
            var forge = toDictionary<int, Forge>(data.Tables["Forge"]);
            var shop = toDictionary<int, Shop>(data.Tables["Shop"]);
            var medal = toDictionary<int, Medal>(data.Tables["Medal"]);
            // Rows read from DefaultData are 2 for the default hero, 5 for the default out-skill,
            // and the ranges given to NormalPropertyParse, which reach row 40. Any row up to 40
            // with an empty first cell causes every later row to be trimmed away.
            var defaultHero = DefaultHero<int, DefaultHero>(data.Tables["DefaultData"]);
            var defaultMaterial = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 3, 4);
            var defaultoutSkill = ParseDefaultOutSkill<int, DefaultOutSkill>(data.Tables["DefaultData"]);
            var battleConfig = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 6, 15);
            var towerConfig = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 15, 17);
            var gifttower = NormalPropertyParse<int, DefaultOutSkill>(data.Tables["DefaultData"], 4, 5);
            var normaltower = NormalPropertyParse<int, DefaultOutSkill>(data.Tables["DefaultData"], 17, 18);
            var consume1 = NormalPropertyParse<int, BattleRewardGold>(data.Tables["DefaultData"], 18, 19);
            var consume2 = NormalPropertyParse<int, BattleRewardGold>(data.Tables["DefaultData"], 19, 20);
            var battleConfig1 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 20, 21);
            var battleConfig2 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 21, 22);
            var normalrewards = NormalPropertyParse<int, BattleRewardGold>(data.Tables["DefaultData"], 23, 24);
            var eliterewards = NormalPropertyParse<int, BattleRewardGold>(data.Tables["DefaultData"], 24, 25);
            var battleConfig4 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 22, 23);
            var gifttower2 = NormalPropertyParse<int, DefaultOutSkill>(data.Tables["DefaultData"], 25, 26);
            var battleConfig5 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 27, 28);
            var gifttower3 = NormalPropertyParse<int, DefaultOutSkill>(data.Tables["DefaultData"], 28, 29);
            var towerheros = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 29, 30);
            var towerheros2 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 30, 31);
            var towerPerkPanelGeneralSetting = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 31, 32);
            var shoppool = toDictionary<int, ShopPool>(data.Tables["ShopPool"]);
            var gold = toDictionary<int, Gold>(data.Tables["Gold"]);
            var diamond = toDictionary<int, Diamond>(data.Tables["Diamond"]);
            var outsidekill = toDictionary<int, OutSideSkill>(data.Tables["OutsideSkill"]);
            var task = toDictionary<int, Task>(data.Tables["Task"]);
            var rewardPool = toDictionary<int, RewardPool>(data.Tables["RewardPool"]);
            var unlockPool = toDictionary<int, UnlockPool>(data.Tables["UnlockPool"]);
            var eloS = toDictionary<int, EloS>(data.Tables["EloS"]);
            var eloK = toDictionary<int, EloK>(data.Tables["EloK"]);
            var eloReward = toDictionary<int, EloReward>(data.Tables["EloReward"]);
            var rankUnlock = toDictionary<int, RankUnlock>(data.Tables["RankUnlock"]);
            var msgList = toDictionary<int, MessageList>(data.Tables["MessageList"]);
            var mail = toDictionary<int, Mail>(data.Tables["Mail"]);
            var defaultoutSkill3 = NormalPropertyParse<int, DefaultOutSkill>(data.Tables["DefaultData"], 32, 33);
            var defaultMaterial1 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 33, 34);

            var defaultMaterial2 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 34, 35);

            var defaultMaterial3 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 35, 36);

            var defaultMaterial4 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 36, 37);

            var defaultMaterial5 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 37, 38);

            var defaultMaterial6 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 38, 39);
            var defaultMaterial7 = NormalPropertyParse<int, DefaultOutSkill>(data.Tables["DefaultData"], 39, 40);
            var defaultMaterial8 = NormalPropertyParse<int, DefaultProperty>(data.Tables["DefaultData"], 40, 41);
            var activitySetting = toDictionary<int, Activity>(data.Tables["Activity"]);
            var shop2 = toDictionary<int, Product>(data.Tables["Product"]);
            var tipsList = toDictionary<int, Tips>(data.Tables["Tips"]);
            var apiList = toDictionary<int, API>(data.Tables["API"]);


            ConfigData config = new ConfigData();

            // Validation runs before InitForTool, so the first broken cross-sheet reference throws
            // and no JSON is produced.
            checkData(heros, herosLevel, attackRadius, skill, buff, equipment, material, chest, forge, shop, defaultHero, defaultMaterial, defaultoutSkill, battleConfig, medal, shoppool, gold, diamond, outsidekill, task);

            config.InitForTool(cupDivision, heros, herosLevel, attackRadius, skill, buff, equipment, halo, material, chest, forge, shop, defaultHero, defaultMaterial, defaultoutSkill, battleConfig, towerConfig, gifttower, normaltower, gifttower2, medal, shoppool, gold, diamond, outsidekill, task, rewardPool, unlockPool, consume1, consume2, battleConfig1, normalrewards, eliterewards, battleConfig2, battleConfig4, eloS, eloK, eloReward, rankUnlock, msgList, battleConfig5, gifttower3, towerheros, towerheros2, towerPerkPanelGeneralSetting,
                defaultoutSkill3, mail, defaultMaterial1, defaultMaterial2, defaultMaterial3, defaultMaterial4, defaultMaterial5, defaultMaterial6, defaultMaterial7, defaultMaterial8, activitySetting, shop2, tipsList, apiList);

            return config;
        }


        /// <summary>
        /// Checks that each hero's Skill is a key in skill and that each HerosLevel.HerosId is a
        /// key in heros. It also checks that each skill's Radius and SkillBuff exist in
        /// attackRadius and buff, throwing on the first miss.
        /// </summary>
        void checkData(Dictionary<int, Heros> heros, List<HerosLevel> herosLevel, Dictionary<int, AttackRadius> attackRadius, Dictionary<int, Skill> skill, Dictionary<int, Buff> buff, Dictionary<int, Equipment > equipment, Dictionary<int, ItemMaterial > material, Dictionary<int, Chest > chest, Dictionary<int, Forge> forge, Dictionary<int, Shop > shop, Dictionary<int, DefaultHero > defaultHero, Dictionary<int, DefaultProperty > defaultMater, Dictionary<int, DefaultOutSkill> defaultoutskill, Dictionary<int, DefaultProperty> battleConfig, Dictionary<int, Medal > medal, Dictionary<int, ShopPool > shoppoll, Dictionary<int, Gold > gold, Dictionary<int, Diamond > dimond, Dictionary<int, OutSideSkill > outskill, Dictionary<int, Task > task)
        {
            //heros 表里面的技能ID检查是否在 skill 里面
            foreach (var h in heros)
            {
                var hero = h.Value;
                var s = hero.Skill;
                if (!skill.ContainsKey(s))
                {
                    throw new Exception("英雄技能id不存在 heroid=" + h.Key);
                }
            }
            //检查等级是否在 heros里面
            for (int i = 0; i < herosLevel.Count; i++)
            {
                if (!heros.ContainsKey(herosLevel[i].HerosId))
                {
                    throw new Exception("英雄等级id不存在 heroid=" + herosLevel[i].HerosId);
                }
            }

            foreach(var s in skill)
            {
                
                // Only positive values are looked up, so 0 or a negative value stands for none and
                // is never rejected.
                if (s.Value.Radius > 0 && !attackRadius.ContainsKey(s.Value.Radius))
                {
                    throw new Exception("技能攻击范围不存在 skillid=" + s.Key);
                }

                if (s.Value.SkillBuff > 0 && !buff.ContainsKey(s.Value.SkillBuff))
                {
                    throw new Exception("技能效果不存在 skillid=" + s.Key);
                }
            }
        }

        /// <summary>
        /// Reads the workbook at fileName and returns the ConfigData serialized with Json.NET's
        /// default settings. Validation or conversion failures propagate as exceptions. A null
        /// DataSet from readXLS makes toDictionary throw when it indexes Tables.
        /// </summary>
        public string toJsonConfig(string fileName)
        {
            DataSet data = readXLS(fileName);

            return JsonConvert.SerializeObject(toDictionary(data));

        }
    }
}
