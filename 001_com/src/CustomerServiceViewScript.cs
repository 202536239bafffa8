/*
 * Customer-service page that lists the player's questions and the GM replies in one label, with
 * new text prepended. On start it requests the list with type 1, and the Response setter replaces
 * the label with every entry. sResponse prepends a single entry, and OnAccept prepends the
 * player's new question with the pending-reply tip and submits it with type 0.
 */
using UnityEngine;
using System;
using System.Text;
using com.think.messages;
using com.think.data.cache.player;
using com.think.io;

/// <summary>
/// 客服中心
/// </summary>
public class CustomerServiceViewScript : SceneViewer {
	
	public UIInput inputInfo;
	
	public UILabel labelInfo;
	
	private byte probleIndex=0;
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		//开始自动获取索引,查看记录
		
		RequestFactory.SendServiceProblemRequest(1,probleIndex,null);
	}
	
	private string tips="您的信息已提交成功，请耐心等待游戏客服回复";
	
	/// <summary>
	/// Placeholders are # for the player name, $ for the question, % for the GM name and &amp; for
	/// the reply. templete2 has no % line and is used while there is no reply, with the tip text in
	/// the reply slot.
	/// </summary>
	private string templete="[00b7d9]#：[-]\n[ffffff]$\n[ffa03b]%[-]\n[ffef80]&[-]\n[9c9c9c]----------------------------\n";

	private string templete2="[00b7d9]#：[-]\n[ffffff]$[-]\n[ffef80]&[-]\n[9c9c9c]----------------------------\n";
	
	private void OnAccept(){
		
		// Empty or null input is ignored: nothing is shown or sent.
		if(inputInfo.text ==null||inputInfo.text.Length==0)return ;
		
		StringBuilder sb=new StringBuilder();
		GetGmInfo(templete2,sb,Convert.ToString(PlayerManager.instance.GetProperty(Property.userName)),inputInfo.text,tips);
		
		labelInfo.text=sb.ToString()+labelInfo.text;
		
		RequestFactory.SendServiceProblemRequest(0,probleIndex,inputInfo.text);
		
		// The collider is refitted after the label text grows.
		NGUITools.AddWidgetCollider(labelInfo.gameObject);
		
		inputInfo.text=string.Empty;
	}
	private void OnIndex(int index){
		// Values above 255 wrap when cast to byte.
		probleIndex=(byte)index;
	}
	
	public ServiceProblemResponse sResponse{set{
		
		StringBuilder sb=new StringBuilder();
		
		GetGmInfo(templete,sb,value.NickName,value.Problem_desc,value.Problem_reply);
		
		labelInfo.text=sb.ToString()+labelInfo.text;
		
		
		
	}}
	
	public ServiceProblemListResponse Response{set{
		StringBuilder sb=new StringBuilder();
		foreach(ServiceProblemResponse sr in value.ServiceProblemList){
			
			if(sr.Problem_reply ==null||sr.Problem_reply==string.Empty){
				GetGmInfo(templete2,sb,sr.NickName,sr.Problem_desc,tips);
			}else{
				GetGmInfo(templete,sb,sr.NickName,sr.Problem_desc,sr.Problem_reply);
			}
			
			
		}
		labelInfo.text=sb.ToString();
		
		NGUITools.AddWidgetCollider(labelInfo.gameObject);
	}}
	
	
	
	/// <summary>
	/// Replacements run in sequence over the whole string, so a name or question that itself
	/// contains $, % or &amp; is substituted too.
	/// </summary>
	private void GetGmInfo(string temps,StringBuilder sb,string playerName,string playerDesc,string gmReply){
		
		string GMName="游戏客服(GM)：";
		
		string tempStr=temps.Replace("#",playerName);
		
		tempStr=tempStr.Replace("$",playerDesc);
		
		tempStr=tempStr.Replace("%",GMName);
		
		tempStr=tempStr.Replace("&",gmReply);
		
		sb.Append(tempStr);
		
	}
	

	
	
	
}
