/*
 * Keeps, for each category (heroes, blueprints, friends, shop, mail, tasks), a set of ids flagged
 * for a prompt. The whole dictionary is stored as one JSON string in PlayerPrefs under
 * "PromptData". Every call deserializes it afresh through Data, changes it and serializes it back,
 * so nothing is cached between calls.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace View
{
    public class PromptManager : MonoBehaviour
    {
        public enum DataType
        {
            HERO,//英雄
            BLUEPRINT,//图纸
            FRIEND,//好友
            SHOP,//商店
            MAIL,//邮件
            TASK //任务
        }

        public string PromptData
        {
            get
            {
                return PlayerPrefs.GetString("PromptData", string.Empty);
            }
            set
            {
                PlayerPrefs.SetString("PromptData", value);
            }
        }

        Dictionary<DataType, List<int>> Data
        {
            get
            {
                string dataStr = PromptData;
                if (!string.IsNullOrEmpty(dataStr))
                    return JsonConvert.DeserializeObject<Dictionary<DataType, List<int>>>(dataStr);
                // Returns null rather than an empty dictionary when nothing is stored, and each
                // caller checks for that.
                return null;
            }
        }

        void Start()
        {

        }

        public void RemoveData(DataType dataType, int id)
        {
            Dictionary<DataType, List<int>> rDic = Data;
            if (rDic == null || !rDic.ContainsKey(dataType))
                return;
            // Removes one occurrence of id and stops there. The dictionary is saved again even
            // when id was absent.
            foreach (var item in rDic[dataType])
            {
                if (item == id)
                {
                    rDic[dataType].Remove(id);
                    break;
                }
            }

            PromptData = JsonConvert.SerializeObject(rDic);
        }

        public bool GetPrompt(DataType dataType)
        {
            // -1 stands for any id: the result is true when the category holds at least one entry.
            return GetPrompt(dataType, -1);
        }

        public bool GetPrompt(DataType dataType, int id)
        {
            Dictionary<DataType, List<int>> rDic = Data;
            if (rDic == null)
                return false;
            if (rDic.ContainsKey(dataType))
            {
                // For example, with the list [3, 7], GetPrompt(type) and GetPrompt(type, 3) are
                // true, and GetPrompt(type, 5) is false.
                if (id == -1)
                {
                    return rDic[dataType].Count > 0;
                }
                else
                {
                    return rDic[dataType].Contains(id);
                }
            }
            return false;
        }

        public void SetPrompt(DataType dataType, int id)
        {
            Dictionary<DataType, List<int>> rDic = Data;
            if (rDic == null)
                rDic = new Dictionary<DataType, List<int>>();
            if (rDic.ContainsKey(dataType))
            {
                // Ids are kept unique per category, so setting the same id twice stores it once.
                if (!rDic[dataType].Contains(id))
                    rDic[dataType].Add(id);

            }
            else
            {
                List<int> ids = new List<int>();
                ids.Add(id);
                rDic.Add(dataType, ids);
            }

            PromptData = JsonConvert.SerializeObject(rDic);
        }
    }
}
