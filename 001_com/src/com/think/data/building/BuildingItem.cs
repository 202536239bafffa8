// The game's own building entry (missing from the first commit), from the building table: its type,
// name, picture (under Resources/Ui) and function buttons.
using System.Collections.Generic;

namespace com.think.data.building
{
    public class BuildingItem
    {
        public byte Type { get; set; }
        public string Name { get; set; }
        public string Texture { get; set; }
        public List<FunctionItem> Functions { get; private set; }

        public BuildingItem()
        {
            Functions = new List<FunctionItem>();
        }

        /// <summary>The function with that key, or null.</summary>
        public FunctionItem GetFunctionItem(int eventKey)
        {
            return Functions.Find(f => f.Event == eventKey);
        }
    }
}
