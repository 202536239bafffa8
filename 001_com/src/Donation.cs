/*
 * JSON model for donation tiers: money and gold lists, each tier pairing Money_Num amounts with
 * Money_Info texts by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class Donation {
	public string S_Version{get;set;}
	public List<DonationItem> Money{get;set;}
	public List<DonationItem> Gold{get;set;}

	public class DonationItem{
		public byte Money_Type{get;set;}
		public int[] Money_Num{get;set;}
		public string[] Money_Info{get;set;}
		public int Money_Level{get;set;}
	}
}
