// The game's own names of some response type numbers (missing from the first commit), as the test
// robot (robot/RobotScript.cs, which imports this namespace) compares them with
// ResponseWrapper.responseType; the numbers are Protocol's.
using com.think.io;

namespace com.think.messages
{
	public enum MessageTypes
	{
		/// <summary>A type no response has.</summary>
		HI = 0,
		EQUIPMENT_INTENSIFY_RESPONSE = Protocol.ResType_EquIntensify,
		CREATE_BAG_ITEM = Protocol.ResType_BagUpdate,
		GENERAL_ATTRIBUTE_UPDATE_RESPONSE = Protocol.ResType_UpdateGeneralAttribute,
		ADD_EQUIPMENT_RESPONSE = Protocol.ResType_AddOrdnanceBag,
		DELETE_BAG_ORDNANCE_RESPONSE = Protocol.ResType_DelPlayerOrdnance,
		GENERAL_PROPERTIES_SET = Protocol.ResType_UpdateGeneralProperty,
	}
}
