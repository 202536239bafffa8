// The game's own rule table (missing from the first commit), written from its callers: the fixed
// rules the screens read, loaded once (LitJson) from Resources/Config/Rule.json.
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using com.think.data.cache.package;

namespace com.think.data.rule
{
    public class RuleManager
    {
        public static readonly RuleManager instance = new RuleManager();

        /// <summary>What an empty equipment slot offers to buy, by slot (100: the weapon of
        /// soldier types 5 and 6).</summary>
        public Dictionary<int, AutoBuyItem> autoBuyItemMap = new Dictionary<int, AutoBuyItem>();
        /// <summary>Ascending plunder_inspire thresholds of the banner fire grades.</summary>
        public int[] bannerFireGrade = new int[0];
        public string generalOndnanceTip;
        /// <summary>The general type from which the exclusive ordnance slot opens.</summary>
        public int generalOrdnanceTrait;
        /// <summary>Maps below this id are not plunder targets.</summary>
        public int minPlunderMapId;
        /// <summary>From player level (ascending): [lowest general type, lowest stars] that a
        /// recruit needs to shine.</summary>
        public SortedDictionary<int, List<int>> RecruiteGeneralTypeMap = new SortedDictionary<int, List<int>>();

        private List<MiJiItem> miJi = new List<MiJiItem>();
        private string recruitNextGeneralTip = string.Empty;

        /// <summary>The file's shape.</summary>
        private class RuleFile
        {
            public AutoBuyRule[] autoBuy;
            public int[] bannerFireGrade;
            public string generalOndnanceTip;
            public int generalOrdnanceTrait;
            public int minPlunderMapId;
            /// <summary>[player level, lowest general type, lowest stars] rows.</summary>
            public int[][] recruitGeneralType;
            /// <summary>"&amp;" stands for the number of the general.</summary>
            public string recruitNextGeneralTip;
            public List<MiJiItem> miJi;
        }

        private class AutoBuyRule
        {
            public int slot;
            public AutoBuyItem item;
        }

        private RuleManager()
        {
            TextAsset text = Resources.Load("Config/Rule", typeof(TextAsset)) as TextAsset;
            if (text == null)
            {
                Debug.LogError("missing table Config/Rule");
                return;
            }
            RuleFile file = JsonMapper.ToObject<RuleFile>(text.text);
            foreach (AutoBuyRule rule in file.autoBuy)
            {
                autoBuyItemMap[rule.slot] = rule.item;
            }
            bannerFireGrade = file.bannerFireGrade;
            generalOndnanceTip = file.generalOndnanceTip;
            generalOrdnanceTrait = file.generalOrdnanceTrait;
            minPlunderMapId = file.minPlunderMapId;
            foreach (int[] row in file.recruitGeneralType)
            {
                RecruiteGeneralTypeMap[row[0]] = new List<int> { row[1], row[2] };
            }
            recruitNextGeneralTip = file.recruitNextGeneralTip;
            miJi = file.miJi;
        }

        /// <summary>The secret skills of each specialty, in Specialty order.</summary>
        public List<MiJiItem> GetMiJiList()
        {
            return miJi;
        }

        /// <summary>The tip shown when the general limit stops recruiting the count-th general.</summary>
        public string getRecruitNextGeneralTip(int count)
        {
            return recruitNextGeneralTip.Replace("&", count.ToString());
        }
    }
}
