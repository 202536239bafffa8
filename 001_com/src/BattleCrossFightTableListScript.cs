/*
 * Hands bracket entries, in order, to the row components already placed in battlePlayers, up to
 * the shorter of the two counts. With 3 entries and 2 rows, only 2 rows are filled; unmatched rows
 * are left untouched.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;

public class BattleCrossFightTableListScript : MonoBehaviour {
	public List<BattleCrossFightTableItemScript> battlePlayers;
	public BattleCrossFightTableViewScript MParnt {get;set;}
	public List<NewCrossServerKingsFightTableResponse> FightTableList {
		set {
			List<NewCrossServerKingsFightTableResponse> ltfr=value;
					if(ltfr!=null)
					{
						int i=0,j=0;
						int ltfrCount=ltfr.Count;
						int ltbCount=battlePlayers.Count;
						for(;i<ltfrCount&&j<ltbCount;i++,j++)
						{
							battlePlayers[i].Response=ltfr[i];
							battlePlayers[i].MParent=MParnt;
						}
					}
				}
		}
	}
