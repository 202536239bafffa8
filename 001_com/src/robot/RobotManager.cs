using com.think.ui.package2;
using com.think.data.cache.player;
using com.think.data.cache.general;

namespace robot
{
    /// <summary>
    /// Implementers report which general they show and are updated when an automated operation
    /// changes that general.
    /// </summary>
    public interface IRobotUpdater
    {
        ///<summary>
        /// update for robot
        ///</summary>
        ///<param name="generalId">update general's id</param>
        void UpdateGeneral(RobotOperationType type,int generalId);
        ///<summary>
        /// gets the general's id
        ///</summary>
        ///<returns> the current general's id</returns>
        int getRobotGeneralId();
    }
    /// <summary>
    /// robot operation type
    /// </summary>
    public enum RobotOperationType : byte
    {
        /// <summary>
        /// in cell
        /// </summary>
        General_To_Cell = 1,
        /// <summary>
        /// un cell
        /// </summary>
        General_Un_Cell = 2,
        /// <summary>
        /// peiYang
        /// </summary>
        General_PeiYang = 3,
        /// <summary>
        /// add ordnance
        /// </summary>
        General_Add_Ordnance = 4,
        /// <summary>
        /// remove ordnance
        /// </summary>
        General_Remove_Ordnance = 5,
        /// <summary>
        /// add bag
        /// </summary>
        General_Add_Bag = 6,
        /// <summary>
        /// remove bag
        /// </summary>
        General_Remove_Bag = 7,
        /// <summary>
        /// bag equipment
        /// </summary>
        General_Bag_Equipment = 8,
        /// <summary>
        /// use MiJi
        /// </summary>
        General_Use_MiJi = 9,
        /// <summary>
        /// Has no description comment; it takes value 10.
        /// </summary>
        General_Train_T = 10,
        /// <summary>
        /// NULL
        /// </summary>
        NULL = 0

    }

}
