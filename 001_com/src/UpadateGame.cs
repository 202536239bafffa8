/*
 * Holds the data for an update prompt: two tip texts, a version string, a mandatory flag, and
 * callbacks for updating now or later.
 */
using UnityEngine;
using System;

public class UpadateGame  {
	
	/// <summary>
	/// Private, so outside code must supply every field through the full constructor.
	/// </summary>
	private UpadateGame()
	{
		
	}
	
	public UpadateGame(string importTip,string otherTip,string version,bool isMust,UpdateGameDelegate upadateGameNow,UpdateGameDelegateNext updateGameNext)
	{
		ImportTip=importTip;
		OtherTip=otherTip;
		Version=version;
		IsMust=isMust;
		UpadateGameNow=upadateGameNow;
		UpdateGameNext=updateGameNext;
	}
	
	
	
	public string ImportTip{get;set;}
		
	public string OtherTip{get;set;}
	
	public string Version {get;set;}
	
	public bool IsMust {get;set;}
	
	public UpdateGameDelegate UpadateGameNow {get;set;}
	
	public UpdateGameDelegateNext UpdateGameNext{get;set;}
	
	
	
	
}
