// The game's own building function button (missing from the first commit), one row of the building
// table: the button slot it takes on BuildInfoViewScript, where and how big, its key and name.
using UnityEngine;

namespace com.think.data.building
{
    public class FunctionItem
    {
        /// <summary>The slot in BuildInfoViewScript.functions and functionsName.</summary>
        public int Index { get; set; }
        public Vector3 Position { get; set; }
        /// <summary>The size of the button's BoxCollider.</summary>
        public Vector3 Scale { get; set; }
        /// <summary>The key OnFunction gets (BuildingFunctionEnum, ArmyEnum, or any other).</summary>
        public int Event { get; set; }
        public string Name { get; set; }
        /// <summary>The FunctionNotify id of the button, 0 for none.</summary>
        public int Notify { get; set; }
        /// <summary>The scene the button opens, 0 for none.</summary>
        public int SceneId { get; set; }
    }
}
