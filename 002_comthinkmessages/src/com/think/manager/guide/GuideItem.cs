/*
 * Holds one guide entry as plain settable properties. ToString joins id, OperationId, Type, Uid,
 * condition and Message into one text line.
 */
using System;
using System.Text;

namespace com.think.manager.guide
{
	public class GuideItem
	{
		public int Id{set;get;}
		public int OperationId{set;get;}
		public byte Type { set; get; }
		public String Message{set;get;}
		public int Icon{set;get;}
		public byte Postion{set;get;}
		public String Uid { set; get; }
		public int PreOperationId { set; get; }
		public int FinishOperationid { set; get; }
		public int Delay { set; get; }
		/// <summary>
		/// 是否保存消息状态（如同消息没有）
		/// </summary>
		public byte IsSave { set; get; }

		public Condition condition{set;get;}
		/// <summary>
		/// The condition property must be set before this is called, since its ToString is called
		/// directly and a null condition throws. Icon, Postion, Delay and IsSave are left out of
		/// the text.
		/// </summary>
		public override String ToString(){
			StringBuilder builder = new StringBuilder ();
			builder.Append("GuideItem::(id=").Append(Id).Append(", OperationId=").Append(OperationId)
				.Append(", Type=").Append(Type).Append(", Uid=").Append(Uid)
				.Append(", Condition=").Append(condition.ToString()).Append(", msg=").Append(Message).Append(")");
			return builder.ToString ();
		}
	}
}
