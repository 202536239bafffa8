/*
 * Singleton cache of the player's generals, held as GeneralItem entries in the items collection of
 * the IManager base. Server data enters through InitGeneralList, AddGeneral, RemoveGeneral, the
 * UpdateGeneral overloads and updateGeneralCell, and these end by calling updateGeneralsAtlas
 * (RemoveGeneral only when it finds the id). That call recomputes the player's initiative from
 * generals in cells 0–8 and releases atlas ids used only by the other generals. Attribute changes
 * arrive as a byte id plus a value, are mapped to GeneralAttributeType, and are written into the
 * stored GeneralResponse by UpdateGeneralProperty. They are then reported through CallUpdate, with
 * change text from GetGeneralAttributeDifferenceValue. Separately, a binary file in persistent
 * storage and the "SixSecond" JSON text supply stored general data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.manager.solider;
using com.think.messages;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace com.think.data.cache.general
{
	public class GeneralManager : IManager
	{
		public static readonly GeneralManager instance = new GeneralManager ();
		private const string DATA_FILE_NAME = "g.dat";
		
		private GeneralManager ()
		{
		}

		private SSGemeralList mSixSecGeneralList;

		/// <summary>
		/// Parsed with LitJson on the first read. If the text is null or empty, the field stays
		/// null and the load is attempted again on the next read.
		/// </summary>
		public SSGemeralList SixSecGeneralList {
			get {
				if (mSixSecGeneralList == null)
				{
					string text = SceneManager.Instance.versionController.loadText ("SixSecond");
					if (!string.IsNullOrEmpty (text))
					{
						mSixSecGeneralList = JsonMapper.ToObject<SSGemeralList> (text);
					}
				}
				return mSixSecGeneralList;
			}
		}

		/// <summary>
		/// Linear search that returns the first entry whose generalId matches, or null.
		/// SixSecGeneralList must be non-null, since generals is read from it directly.
		/// </summary>
		public SSGeneralItem GetGeneralByIdFromSixSecond(int generalId)
		{
			List<SSGeneralItem> generals = SixSecGeneralList.generals;
			foreach (var item in generals) {
				if (item.generalId == generalId)
				{
					return item;
				}
			}
			return null;
		}

		private short mGeneralVersionId;
		public short GeneralVersionId {
			get {
				return mGeneralVersionId;
			}
		}

		/// <summary>
		/// File layout: an Int16 version, an Int16 record count, then for each record an Int32 byte
		/// length followed by that many bytes of a Thrift binary-encoded GeneralResponse. This is
		/// the layout writeLocalData produces.
		/// </summary>
		public void loadLocalData ()
		{
			// Reset first, so a missing or unreadable file leaves the cached version at 0. The
			// version is raised only after every record has been read.
			GameCache.generalVersion = 0;
			string desFile = Application.persistentDataPath + "//" + DATA_FILE_NAME;
			if (File.Exists (desFile)) {
				try {
					FileStream fs = new FileStream (desFile, FileMode.Open, FileAccess.Read);
					BinaryReader br = new BinaryReader (fs);
					mGeneralVersionId = br.ReadInt16 ();
					short count = br.ReadInt16 ();
					List<GeneralResponse> generals = new List<GeneralResponse> ();
					for (int i = 0; i < count; i++) {
						int length = br.ReadInt32 ();
						byte[] buff = new byte[length];
						br.Read (buff, 0, length);
						MemoryStream ms = new MemoryStream (buff);
						TProtocol inProtocol = new TBinaryProtocol (new TStreamTransport (ms, ms));
						// Each record is decoded through the TBase interface, reading its fields
						// from the memory stream with Thrift's binary protocol.
						var type = Type.GetType ("com.think.messages.GeneralResponse");
						var gResponseBounded = (TBase)Activator.CreateInstance (type);
						gResponseBounded.Read (inProtocol);
						generals.Add (gResponseBounded as GeneralResponse);
					}
					br.Close ();
					fs.Close ();

					GameCache.generalVersion = mGeneralVersionId;
				} catch (Exception ex) {
					Logger.Exception (ex);
				}
			}
		}
		
		/// <summary>
		/// Writes the format that loadLocalData reads. Any old file is deleted first, because
		/// FileMode.CreateNew throws IOException when the file already exists.
		/// </summary>
		public void writeLocalData (short generalVersion, List<GeneralResponse> generals)
		{
			string desFile = Application.persistentDataPath + "//" + DATA_FILE_NAME;
			if (File.Exists (desFile)) {
				File.Delete (desFile);
			}
			try {
				FileStream fs = new FileStream (desFile, FileMode.CreateNew);
				BinaryWriter bw = new BinaryWriter (fs);
				bw.Write (generalVersion);
				// Cast to short to match the Int16 header the reader expects. The loop bound uses
				// the same cast value, so the number of records written equals the header.
				short count = (short)generals.Count;
				bw.Write (count);
				for (int i = 0; i < count; i++) {
					GeneralResponse general = generals [i];
					MemoryStream ms = new MemoryStream ();
					// Thrift serializes the record into the memory stream. Its bytes are then
					// framed with an Int32 length so the reader knows where each record ends.
					TProtocol inProtocol = new TBinaryProtocol (new TStreamTransport (ms, ms));
					general.Write (inProtocol);
					byte[] buff = ms.ToArray ();
					bw.Write (buff.Length);
					bw.Write (buff, 0, buff.Length);
				}
				bw.Flush ();
				bw.Close ();
				fs.Close ();
			} catch (Exception ex) {
				Logger.Error (ex.Message);
			}
		}
		
		/// <summary>
		/// The atlas refresh follows the add because the new general may sit in a front cell and
		/// change initiative and atlas use.
		/// </summary>
		public void AddGeneral (GeneralResponse general)
		{
			GeneralItem gItem = new GeneralItem { Response = general };
			this.Add (gItem);
			updateGeneralsAtlas ();
		}

		/// <summary>
		/// Stops at the first general with this id, and the atlas refresh runs only when one was
		/// removed. Every entry is cast with as, so an entry that is not a GeneralItem would give
		/// null and throw on the next line.
		/// </summary>
		public void RemoveGeneral (int generalId)
		{
			foreach (IUpdateItem item in items) {
				GeneralItem gItem = item as GeneralItem;
				if (gItem.Response.General_id == generalId) {
					this.Remove (gItem);
					updateGeneralsAtlas ();
					break;
				}
			}
		}

		/// <summary>
		/// Front-line generals are those whose Cell is 0 through 8. The value 255, which
		/// UpdateGeneralProperty stores for -1, falls outside that range. Example: cells 0, 4 and
		/// 255 yield the first two generals.
		/// </summary>
		public List<GeneralItem> GeneralsByFront ()
		{
			List<GeneralItem> generals = new List<GeneralItem> ();
			foreach (IUpdateItem item in items) {
				GeneralItem gItem = item as GeneralItem;
				if (gItem.Response.Cell >= 0 && gItem.Response.Cell < 9) {
					generals.Add (gItem);
				}
			}
			return generals;
		}

		/// <summary>
		/// Returns a new list, so callers can reorder or trim it without touching the cache. The
		/// GeneralItem objects themselves are shared with the cache.
		/// </summary>
		public List<GeneralItem> AllGeneralList ()
		{
			List<GeneralItem> generals = new List<GeneralItem> ();
			foreach (IUpdateItem item in items) {
				generals.Add (item as GeneralItem);
			}
			return generals;
		}

		/// <summary>
		/// Hands a fresh wrapper to the base Update, then recomputes initiative and atlases.
		/// </summary>
		public void UpdateGeneral (GeneralResponse general)
		{
			GeneralItem gItem = new GeneralItem { Response = general };
			this.Update (gItem);
			updateGeneralsAtlas ();
		}

		/// <summary>
		/// Same mapping as in GeneralAttribute: an unmatched byte becomes power, so an unknown
		/// attribute id from the server is applied as a power change.
		/// </summary>
		public GeneralAttributeType GetGeneralAttributeType (byte type)
		{
			byte[] types = (byte[])Enum.GetValues (typeof(GeneralAttributeType));
			foreach (byte t in types) {
				if (t == type) {
					return (GeneralAttributeType)Enum.Parse (typeof(GeneralAttributeType), Enum.GetName (typeof(GeneralAttributeType), type), true);
				}
			}
			return GeneralAttributeType.power;
		}
		/// <summary>
		/// Builds change text for one attribute from newValue minus the stored field: a hex colour
		/// prefix, a label, a sign and the absolute difference. Equal values, or a type without a
		/// case here, return null. Example: stored Power 50 and newValue 57 give the [00ff00]
		/// prefix with "+ 7", while newValue 45 gives the [ff0000] prefix with "- 5". A rise in
		/// fighting capacity uses [ffff00] instead.
		/// </summary>
		public string GetGeneralAttributeDifferenceValue (GeneralResponse general, GeneralAttributeType gat, int newValue)
		{
			int chaValue = 0;
			switch (gat) {
			case GeneralAttributeType.power:
				chaValue = newValue - general.BaseProp.Power;
				if (chaValue > 0) {
					return "[00ff00]武力 + " + chaValue;
				} else if (chaValue < 0) {
					return "[ff0000]武力 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.magic:
				chaValue = newValue - general.BaseProp.Magic;
				if (chaValue > 0) {
					return "[00ff00]智谋 + " + chaValue;
				} else if (chaValue < 0) {
					return "[ff0000]智谋 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.skill:
				chaValue = newValue - general.BaseProp.Skill;
				if (chaValue > 0) {
					return "[00ff00]绝技 + " + chaValue;
				} else if (chaValue < 0) {
					return "[ff0000]绝技 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.maxHp:
				chaValue = newValue - general.AdvProp.MaxHp;
				if (chaValue > 0) {
					return "[00ff00]兵力 + " + chaValue;
				} else if (chaValue < 0) {
					return "[ff0000]兵力 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.initiative:
				chaValue = newValue - general.AdvProp.Initiative;
				if (chaValue > 0) {
					return "[00ff00]先攻 + " + chaValue;
				} else if (chaValue < 0) {
					return "[ff0000]先攻 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.physicsAttack:
				chaValue = newValue - general.AdvProp.PhysicsAttack;
				if (chaValue > 0)
				{
					return "[00ff00]普攻 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]普攻 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.physicsDefense:
				chaValue = newValue - general.AdvProp.PhysicsDefense;
				if (chaValue > 0)
				{
					return "[00ff00]普防 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]普防 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.magicAttack:
				chaValue = newValue - general.AdvProp.MagicAttack;
				if (chaValue > 0)
				{
					return "[00ff00]策功 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]策功 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.magicDefense:
				chaValue = newValue - general.AdvProp.MagicDefense;
				if (chaValue > 0)
				{
					return "[00ff00]策防 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]策防 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.skillAttack:
				chaValue = newValue - general.AdvProp.SkillAttack;
				if (chaValue > 0)
				{
					return "[00ff00]战攻 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]战攻 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.skillDefense:
				chaValue = newValue - general.AdvProp.SkillDefense;
				if (chaValue > 0)
				{
					return "[00ff00]战防 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]战防 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.eviteRate:
				chaValue = newValue - general.AdvProp.EviteRate;
				if (chaValue > 0)
				{
					return "[00ff00]闪避 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]闪避 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.criticalHitRate:
				chaValue = newValue - general.AdvProp.CriticalHitRate;
				if (chaValue > 0)
				{
					return "[00ff00]暴击 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]暴击 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.turnBackRate:
				chaValue = newValue - general.AdvProp.TurnBackRate;
				if (chaValue > 0)
				{
					return "[00ff00]格挡 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]格挡 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.level:
				chaValue = newValue - general.Level;
				if (chaValue > 0)
				{
					return "[00ff00]等级 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]等级 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.star_lvl:
				chaValue = newValue - general.Star_lvl;
				if (chaValue > 0)
				{
					return "[00ff00]星级 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]星级 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.general_fighting_capacity:
				chaValue = newValue - general.General_fighting_capacity;
				if (chaValue > 0)
				{
					return "[ffff00]战力 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]战力 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.hitRate:
				chaValue = newValue - general.AdvProp.HitRate;
				if (chaValue > 0)
				{
					return "[00ff00]命中 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]命中 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.tenacityRate:
				chaValue = newValue - general.AdvProp.TenacityRate;
				if (chaValue > 0)
				{
					return "[00ff00]韧性 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]韧性 - " + Mathf.Abs (chaValue);
				}
				break;
			case GeneralAttributeType.destroyRate:
				chaValue = newValue - general.AdvProp.DestroyRate;
				if (chaValue > 0)
				{
					return "[00ff00]破击 + " + chaValue;
				}
				else if (chaValue < 0)
				{
					return "[ff0000]破击 - " + Mathf.Abs (chaValue);
				}
				break;
			default:
				break;
			}
			return null;
		}

		/// <summary>
		/// Writes one attribute into the stored GeneralResponse, taking Attribute_value,
		/// Attribute_str or Attribute_value_long by the field's type and ignoring the other two
		/// arguments. Only the cell case refreshes the atlases itself.
		/// </summary>
		public void UpdateGeneralProperty (GeneralItem general, GeneralAttributeType gat, int Attribute_value, string Attribute_str, long Attribute_value_long)
		{
			switch (gat) {
				case GeneralAttributeType.power:
					general.Response.BaseProp.Power = Attribute_value;
					break;
				case GeneralAttributeType.magic:
					general.Response.BaseProp.Magic = Attribute_value;
					break;
				case GeneralAttributeType.skill:
					general.Response.BaseProp.Skill = Attribute_value;
					break;
				case GeneralAttributeType.maxHp:
					general.Response.AdvProp.MaxHp = Attribute_value;
					break;
				case GeneralAttributeType.initiative:
					general.Response.AdvProp.Initiative = Attribute_value;
					break;
				case GeneralAttributeType.physicsAttack:
					general.Response.AdvProp.PhysicsAttack = Attribute_value;
					break;
				case GeneralAttributeType.physicsDefense:
					general.Response.AdvProp.PhysicsDefense = Attribute_value;
					break;
				case GeneralAttributeType.magicAttack:
					general.Response.AdvProp.MagicAttack = Attribute_value;
					break;
				case GeneralAttributeType.magicDefense:
					general.Response.AdvProp.MagicDefense = Attribute_value;
					break;
				case GeneralAttributeType.skillAttack:
					general.Response.AdvProp.SkillAttack = Attribute_value;
					break;
				case GeneralAttributeType.skillDefense:
					general.Response.AdvProp.SkillDefense = Attribute_value;
					break;
				case GeneralAttributeType.eviteRate:
					general.Response.AdvProp.EviteRate = Attribute_value;
					break;
				case GeneralAttributeType.criticalHitRate:
					general.Response.AdvProp.CriticalHitRate = Attribute_value;
					break;
				case GeneralAttributeType.turnBackRate:
					general.Response.AdvProp.TurnBackRate = Attribute_value;
					break;
				case GeneralAttributeType.name:
					general.Response.Name = Attribute_str;
					break;
				case GeneralAttributeType.level:
					// Convert.ToInt16 throws OverflowException for values outside the short range.
					general.Response.Level = Convert.ToInt16 (Attribute_value);
					break;
				case GeneralAttributeType.category:
					general.Response.Category = Attribute_str;
					break;
				case GeneralAttributeType.exp:
					general.Response.Exp = Attribute_value_long;
					break;
				case GeneralAttributeType.upgradeNeedExp:
					general.Response.UpgradeNeedExp = Attribute_value_long;
					break;
				case GeneralAttributeType.cell:
					// -1 is stored as 255, a cell outside the 0–8 front range. Any other value
					// outside 0–255 makes Convert.ToByte throw OverflowException.
					if (Attribute_value == -1)
					{
						general.Response.Cell = 255;
					}
					else
					{
						general.Response.Cell = Convert.ToByte (Attribute_value);
					}
					// Cell decides front-line membership, so initiative and atlases are recomputed
					// right away.
					updateGeneralsAtlas ();
					break;
				case GeneralAttributeType.star_lvl:
					general.Response.Star_lvl = Attribute_value;
					break;
				case GeneralAttributeType.attack_type:
					general.Response.Attack_type = Convert.ToByte (Attribute_value);
					break;
				case GeneralAttributeType.tacticsName:
					general.Response.TacticsName = Attribute_str;
					break;
				case GeneralAttributeType.general_intro:
					general.Response.General_intro = Attribute_str;
					break;
				case GeneralAttributeType.category_intro:
					general.Response.Category_intro = Attribute_str;
					break;
				case GeneralAttributeType.tactics_intro:
					general.Response.Tactics_intro = Attribute_str;
					break;
				case GeneralAttributeType.recruit_price:
					general.Response.Recruit_price = Attribute_value;
					break;
				case GeneralAttributeType.prestige:
					general.Response.Prestige = Attribute_value;
					break;
				case GeneralAttributeType.category_id:
					general.Response.Category_id = Attribute_value;
					break;
				case GeneralAttributeType.general_fighting_capacity:
					general.Response.General_fighting_capacity = Attribute_value;
					break;
				// The position of default among the cases has no effect in C#. This branch runs
				// only for enum members without a case of their own, because unknown ids were
				// already mapped to power. It updates the first AttributeList entry with the same
				// id, writing whichever field that entry already has set. Nothing is added when no
				// entry matches.
				default:
					if (general.Response.AttributeList != null && general.Response.AttributeList.Count > 0)
					{
						foreach (UpdateGeneralAttributeResponse gar in general.Response.AttributeList)
						{
							int id = Convert.ToInt32 (gat);
							if (id == gar.Attribute_id)
							{
								if (gar.__isset.attribute_value)
								{
									gar.Attribute_value = Attribute_value;
								}
								else if (gar.__isset.attribute_str)
								{
									gar.Attribute_str = Attribute_str;
								}
								else if (gar.__isset.attribute_value_long)
								{
									gar.Attribute_value_long = Attribute_value_long;
								}
								break;
							}
						}
					}
					break;
				case GeneralAttributeType.hitRate:
					general.Response.AdvProp.HitRate = Attribute_value;
					break;
				case GeneralAttributeType.tenacityRate:
					general.Response.AdvProp.TenacityRate = Attribute_value;
					break;
				case GeneralAttributeType.destroyRate:
					general.Response.AdvProp.DestroyRate = Attribute_value;
					break;
			}

		}
		/// <summary>
		/// Returns the matching AttributeList value boxed as int, string or long. It returns null
		/// when the list is null or empty or holds no such id. The scan does not stop at a match,
		/// so with duplicate ids the last entry wins.
		/// </summary>
		public object GetGeneralAttributeByAttributeId (GeneralResponse response, GeneralAttributeType g)
		{
			object ret = null;
			int id = Convert.ToInt32 (g);
			if (response.AttributeList != null && response.AttributeList.Count > 0)
			{
				foreach (UpdateGeneralAttributeResponse gar in response.AttributeList)
				{
					if (gar.Attribute_id == id)
					{
						if (gar.__isset.attribute_value)
						{
							ret = gar.Attribute_value;
						}
						else if (gar.__isset.attribute_str)
						{
							ret = gar.Attribute_str;
						}
						else if (gar.__isset.attribute_value_long)
						{
							ret = gar.Attribute_value_long;
						}
					}
				}
			}			
			return ret;
		}

		/// <summary>
		/// Applies one attribute change to the first general with a matching General_id, reports
		/// that item through CallUpdate, and stops. The atlas refresh runs whether or not a general
		/// matched.
		/// </summary>
		public void UpdateGeneral (UpdateGeneralAttributeResponse response)
		{
			foreach (IUpdateItem item in items) {
				if (item.GetUpdateItemType () == UpdateItemType.UPDATE_ITEM_GENERAL) {
					GeneralItem general = item as GeneralItem;
					if (general.Response.General_id == response.General_id) {
						GeneralAttributeType gat = this.GetGeneralAttributeType (response.Attribute_id);
						UpdateGeneralProperty (general, gat, response.Attribute_value, response.Attribute_str, response.Attribute_value_long);
						this.CallUpdate(item, UpdateType.UPDATE_ITEM);
						break;
					}
				}
			}
			updateGeneralsAtlas ();
		}

		/// <summary>
		/// Applies the per-general updates in list order, and each call does its own atlas refresh.
		/// </summary>
		public void UpdateGeneral (UpdateGeneralPropertyListResponse response)
		{
			foreach (UpdateGeneralPropertyResponse upr in response.GeneralList) {
				this.UpdateGeneral (upr);
			}
		}
		
		/// <summary>
		/// Exp and upgradeNeedExp are copied only when flagged as set. AttributeMap values are
		/// ints, so the string and long parameters are passed as null and 0.
		/// </summary>
		public void UpdateGeneral (UpdateGeneralPropertyResponse response)
		{
			foreach (IUpdateItem item in items) {
				if (item.GetUpdateItemType () == UpdateItemType.UPDATE_ITEM_GENERAL) {
					GeneralItem general = item as GeneralItem;
					if (general.Response.General_id == response.General_id) {
						if (response.__isset.exp) {
							general.Response.Exp = response.Exp;
						}
						if (response.__isset.upgradeNeedExp) {
							general.Response.UpgradeNeedExp = response.UpgradeNeedExp;
						}
						if (response.__isset.attributeMap && response.AttributeMap != null) {

							GeneralAttribItem gaItem = new GeneralAttribItem ();
							List<String> diffProperties = new List<String> ();

							foreach (byte key in response.AttributeMap.Keys) {
								GeneralAttributeType gat = this.GetGeneralAttributeType (key);
								// The change text must be built before the next line overwrites
								// the stored value; in the other order every difference would be 0
								// and come back null. Example: stored MaxHp 1000 and new value
								// 1200 give "+ 200".
								string tmp = GetGeneralAttributeDifferenceValue (general.Response, gat, response.AttributeMap [key]);
								this.UpdateGeneralProperty (general, gat, response.AttributeMap [key], null, 0);
								if (tmp != null) {	diffProperties.Add (tmp);	}
							}
							// A GeneralAttribItem is published only when at least one value
							// changed. The general item itself is published whenever the id
							// matched.
							if (diffProperties.Count > 0) {
								gaItem.GeneralId = general.Response.General_id;
								gaItem.propertyName = diffProperties;
								this.CallUpdate (gaItem, UpdateType.UPDATE_ITEM);
							}
						}
						this.CallUpdate(item, UpdateType.UPDATE_ITEM);
						break;
					}
				}
			}
			updateGeneralsAtlas ();

		}

		/// <summary>
		/// Splits atlas ids by front line. Generals in cells 0–8 add their Category_id and Image to
		/// the used list and their Initiative to a sum; the rest add theirs to the unused list,
		/// with duplicates skipped. The sum is written to the player, unused ids that also appear
		/// in the used list are dropped, and the remainder goes to SoliderManager. Example: a front
		/// general with category 3 and image 10 and a benched one with category 3 and image 12 give
		/// used {3, 10} and unused {3, 12}, so only 12 is passed on.
		/// </summary>
		public void updateGeneralsAtlas ()
		{
			List<short> generalAttackTypeList = new List<short> ();
			List<short> unuseAttackerAtlasIds = new List<short> ();
			var initiative = 0;
			// foreach casts each entry to GeneralItem, so an entry of another type throws
			// InvalidCastException.
			foreach (GeneralItem general in items) {
				GeneralResponse response = general.Response;
				if (response != null) {
					short category_id = (short)response.Category_id;
					short image = (short)response.Image;
					if (response.Cell >= 0 && response.Cell < 9) {
						if (!generalAttackTypeList.Contains (category_id)) {
							generalAttackTypeList.Add (category_id);
						}
						// Category ids and image ids share one list, so the same number taken from
						// either field counts as one atlas id.
						if (!generalAttackTypeList.Contains (image)) {
							generalAttackTypeList.Add (image);
						}
						initiative += response.AdvProp.Initiative;
					} else {
						if (!unuseAttackerAtlasIds.Contains (category_id)) {
							unuseAttackerAtlasIds.Add (category_id);
						}
						if (!unuseAttackerAtlasIds.Contains (image)) {
							unuseAttackerAtlasIds.Add (image);
						}
					}
				}
			}
			// Written before the atlas step, and written as 0 when no general sits in cells 0–8.
			PlayerManager.instance.SetProperty (Property.initiative, initiative);
			if (unuseAttackerAtlasIds.Count > 0 && generalAttackTypeList.Count > 0) {
				List<short> sameAtlasIds = new List<short> ();
				foreach (short unugeneralAttackType in unuseAttackerAtlasIds) {
					bool isSame = false;
					foreach (short generalAttackType in generalAttackTypeList) {
						if (unugeneralAttackType == generalAttackType) {
							isSame = true;
							break;
						}
					}
					if (isSame) {
						sameAtlasIds.Add (unugeneralAttackType);
					}
				}
				if (sameAtlasIds.Count > 0) {
					foreach (short sameAtlasId in sameAtlasIds) {
						unuseAttackerAtlasIds.Remove (sameAtlasId);
					}
					sameAtlasIds.Clear ();
				}
				sameAtlasIds = null;
			}
			// When every unused id is still needed by a front general, SoliderManager is not
			// called.
			if (unuseAttackerAtlasIds.Count > 0) {
				SoliderManager.instance.removeUnuseAttackerAtlas (unuseAttackerAtlasIds);

				unuseAttackerAtlasIds.Clear ();
			}
			generalAttackTypeList.Clear ();
			unuseAttackerAtlasIds = null;
			generalAttackTypeList = null;
		}
		
		/// <summary>
		/// Passes the wrappers, in server order, to the base Init, then recomputes initiative and
		/// atlases.
		/// </summary>
		public void InitGeneralList (GeneralListResponse generalList)
		{
			List<IUpdateItem> list = new List<IUpdateItem> ();
			foreach (GeneralResponse general in generalList.GeneralList) {
				GeneralItem gItem = new GeneralItem { Response = general };
				list.Add (gItem);
			}
			this.Init (list);
			updateGeneralsAtlas ();
		}

		/// <summary>
		/// Counts every entry in items, whatever its update type.
		/// </summary>
		public int GeneralSum ()
		{
			return items.Count;
		}
		
		/// <summary>
		/// Matches on General_id, while GetGeneralByInstanceId matches on General_instance_id. Both
		/// return the first hit or null.
		/// </summary>
		public GeneralResponse GetGeneralById (int generalId)
		{
			foreach (IUpdateItem item in items) {
				if (item.GetUpdateItemType () == UpdateItemType.UPDATE_ITEM_GENERAL) {
					GeneralItem gItem = item as GeneralItem;
					if (gItem.Response.General_id == generalId) {
						return gItem.Response;
					}
				}
			}
			return null;
		}
		
		public GeneralResponse GetGeneralByInstanceId (int generalId)
		{
			foreach (IUpdateItem item in items) {
				if (item.GetUpdateItemType () == UpdateItemType.UPDATE_ITEM_GENERAL) {
					GeneralItem gItem = item as GeneralItem;
					if (gItem.Response.General_instance_id == generalId) {
						return gItem.Response;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the response of the first general-type entry in list order, or null when there
		/// is none.
		/// </summary>
		public GeneralResponse GetFirstGeneral()
		{
			foreach(IUpdateItem item in items){
				if(item.GetUpdateItemType()==UpdateItemType.UPDATE_ITEM_GENERAL){
					return ((GeneralItem)item).Response;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Sets the cell directly, without the -1 to 255 mapping of UpdateGeneralProperty and
		/// without CallUpdate. The atlas refresh runs even when no general matched.
		/// </summary>
		public void updateGeneralCell (int generalId, byte cell)
		{
			foreach (IUpdateItem item in items) {
				if (item.GetUpdateItemType () == UpdateItemType.UPDATE_ITEM_GENERAL) {
					GeneralItem gItem = item as GeneralItem;
					if (gItem.Response.General_id == generalId) {
						gItem.Response.Cell = cell;
						break;
					}
				}
			}
			updateGeneralsAtlas ();
		}

		/// <summary>
		/// Builds a fresh list on each read and returns null, not an empty list, when there are no
		/// generals, so callers must check for null.
		/// </summary>
		public List<GeneralResponse> GeneralList {
			
			get {
				List<GeneralResponse> list = new List<GeneralResponse> ();
				for(int i=0,count=items.Count;i<count;i++){
					if (items[i].GetUpdateItemType()==UpdateItemType.UPDATE_ITEM_GENERAL){
						GeneralItem g = items[i] as GeneralItem;
						list.Add(g.Response);
					}
				}
				if(list.Count==0){
					list = null;
				}
				return list;
			}
		}
	}
}
