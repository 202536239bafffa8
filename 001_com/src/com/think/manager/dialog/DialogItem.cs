/*
 * Describes one dialog or message request: its dialog type, text, icon, button settings and where
 * button events go. ComponentId maps the dialog type and flags to a component number and caches
 * it. Equals treats two requests as the same when their request type, dialog type, confirm type
 * and content match.
 */
using System.Text;
using UnityEngine;
using Thrift.Protocol;

namespace com.think.manager.dialog
{
	
	public class DialogItem {
	    public DialogItem(){}
		/** 应用场景*/
		public DialogType dialogType{get;set;}
		public bool CallbackSelection{get;set;}
		/** 请求类型*/
		public byte requestType{get;set;}
		/** 确认按钮类型  优先*/
		public byte confirmType{get;set;}
		/** 提示内容*/
		public string content{get;set;}
		/** 图标*/
		public string icon{get;set;}
		/** 是否勾选*/
		public bool isChecked{get;set;}
		
	    public int uid{get;set;}
		public GameObject eventReceiver{get;set;}
		public string applyFunctionName{get;set;}
		public string cancelFunctionName{get;set;}
		public bool isNoCancel{get;set;}
		public object eventValue{get;set;}
		public bool isAutoClose{get;set;}
		public TBase response{get;set;}
		/** 是否服务器返回的系统公告*/
		public bool IsSystemMessage{get;set;}
        
	    /// <summary>
	    /// 0 means not yet chosen. Once a nonzero id is stored, later changes to dialogType,
	    /// isChecked, isNoCancel or icon no longer change ComponentId.
	    /// </summary>
	    private int componentId=0;

	    /// <summary>
	    /// A Dialog picks by its flags, and isChecked wins: isChecked true gives 7101 whatever
	    /// isNoCancel is, while isChecked false with isNoCancel true gives 7103. Types without a
	    /// case leave the id at 0, so it is worked out again on every read.
	    /// </summary>
	    public  int ComponentId{
	        get{
                if (componentId == 0)
                {
                    switch (dialogType)
                    {
                        case DialogType.Dialog:
                            componentId = isChecked ? 7101 : (isNoCancel ? 7103 : 7102);
                            break;
                        case DialogType.Message:
                            // A null or empty icon gives 7104; any other icon gives 7105.
                            componentId = string.IsNullOrEmpty(icon) ? 7104 : 7105;
                            break;
                        case DialogType.Notice:
                            componentId = 7106;
                            break;
                        case DialogType.Trumpet:
                            componentId =7118;
                            break;
                        case DialogType.TrumpetCountry:
                            componentId =7119;
                            break;
                        case DialogType.PlayerLevelUp:
                            componentId = 7107;
                            break;
                        case DialogType.SSS:
                            componentId = 7115;
                            break;
                    }
                }
                return componentId;
            }
        }

        /// <summary>
        /// Icon, uid, receiver, function names, eventValue and the flags play no part; content is
        /// compared by string value.
        /// </summary>
        public override bool Equals(object obj)
        {
			DialogItem item = obj as DialogItem;
            if (item == null)
            {
                return false;
            }
            if(requestType==item.requestType
				&& dialogType==item.dialogType
				&& confirmType==item.confirmType
				&& content==item.content
				){
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Debug text listing most fields; isNoCancel, isAutoClose, CallbackSelection and response
        /// are left out.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("DialogItem[");
            builder.Append("dialogType=" + dialogType);
            builder.Append(",requestType=" + requestType);
            builder.Append(",confirmType=" + confirmType);
            builder.Append(",content=" + content);
            builder.Append(",icon=" + icon);
            builder.Append(",isChecked=" + isChecked);
            builder.Append(",uid=" + uid);
            builder.Append(",eventReceiver=" + eventReceiver);
            builder.Append(",applyFunctionName=" + applyFunctionName);
            builder.Append(",cancelFunctionName=" + cancelFunctionName);
            builder.Append(",eventValue=" + eventValue);
            builder.Append(",IsSystemMessage=" + IsSystemMessage);
            builder.Append("]");
            return builder.ToString();
        }
	}
}
