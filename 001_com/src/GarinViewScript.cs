/*
 * Drives a food trading panel with three rows, each holding a slider, a text line and a pending
 * quantity in goodNum. Row 0 buys at the market rate, row 1 sells, and row 2 buys at double the
 * rate. Server state arrives through initInfo, and the food and storage cap arrive through the
 * PlayerPropertyUpdater callback registered in _OnStart. Sliders and the percent buttons update
 * goodNum and the text, and the plain operation buttons send goodNum[type-1] through Send, which
 * queues a food request. Cost is quantity times multiple divided by 100, truncated.
 */
using UnityEngine;
using System;
using com.think.data.cache.player;
using com.think.io;

public class GarinViewScript : SceneViewer,PlayerPropertyUpdater {
	
	private const int OPERATION_BUY_GOOD=1;
	private const int OPERATION_SALE_GOOD=2;
	private const int OPERATION_BUY_FOOD=3;
	private const int OPERATION_BUY_GOOD_10PERCENT=10;
	private const int OPERATION_BUY_GOOD_100PERCENT=11;
	private const int OPERATION_SALE_GOOD_10PERCENT=20;
	private const int OPERATION_SALE_GOOD_100PERCENT=21;
	private const int OPERATION_BUY_FOOD_10PERCENT=30;
	private const int OPERATION_BUY_FOOD_100PERCENT=31;
	
	public UILabel[] GrainOpertionInfo;
	
	public UISlider[] GrainNum;
	
	
	/// <summary>
	/// Pending quantity per row. Operation types 1..3 map to rows 0..2 through type-1.
	/// </summary>
	private int[] goodNum=new int[3]{100,100,100};
	
	//当前状态视图数据层
	public UILabel[] viewInfo;
	
	//当前市场的倍数
	private float multiple;
	
	//当前交易的次数
	private int tradeVolume;
	
	//当前交易的上限
	private int maxTradeVolume;
	
	private int applanet;
	
	private byte market;	//升降情况
	
	private int cacheFood;
	
	private int cacheMaxFood;
	
	private string MONEY="%";
	private string FOOD="&";
	

	
	private string TEMPLET_BUY="购买[71c800]&[-]粮草,花费[e2e2e2]%[-]铜钱";
	
	private string TEMPLET_SELL="卖掉[71c800]&[-]粮草,获得[e2e2e2]%[-]铜钱";
	
	//交易量已满
	private string FoodTip1="当前交易量已满";
	
	//无粮食可出售
	private string FoodTip2="没有粮食怎么卖";
	
	//无法购买
	private string FoodTip3="粮仓已满，无法购买";
	
	protected override void _OnStart() {
		base._OnStart();
		
		foreach(UISlider ui in GrainNum){
			ui.eventReceiver=gameObject;
		}
		
		PlayerManager.instance.Regist(Property.food,this,true);
		
		PlayerManager.instance.Regist(Property.maxFood,this,true);
		Send(0,0);
		
		
	}
	/// <summary>
	/// Set by Send. Until it is set, Update keeps sending the initial (0,0) query.
	/// </summary>
	private bool isLoad;
	
	/// <summary>
	/// 初始化一些值
	/// </summary>
	public void initInfo(float _multiple,int _tradeVolume,int _maxTradeVolume,int _applanet,byte _market){
		
		multiple=  _multiple;
		tradeVolume=_tradeVolume;
		maxTradeVolume=_maxTradeVolume;
		market =_market;
		applanet=_applanet;
		
		string[] txt={"即将下降","即将上升","持平"};
		
		// market indexes the three trend strings, so it must be 0..2. For example, multiple 150
		// with market 1 shows 1.5 followed by the second string.
		viewInfo[0].text=(multiple/100f)+"("+txt[market]+")";
		
		viewInfo[1].text=tradeVolume+" / "+maxTradeVolume;
		
		string food="100";
		
		if(cacheFood==cacheMaxFood)
		{
			GrainOpertionInfo[2].text=FoodTip3;
		}else{
			// Row 2 quotes 100 units at twice the rate, so multiple 150 gives 300.
			GrainOpertionInfo[2].text=Utils.replace(TEMPLET_BUY,new string[2]{FOOD,MONEY},new string[2]{food,Convert.ToString((int)(multiple*2))});
		}
		if(tradeVolume==maxTradeVolume){
			
			GrainOpertionInfo[1].text= GrainOpertionInfo[0].text=FoodTip1;
			
		}else{
			GrainOpertionInfo[0].text=Utils.replace(TEMPLET_BUY,new string[2]{FOOD,MONEY},new string[2]{food,Convert.ToString((int)(multiple))});
			
			if(cacheFood>0){
				GrainOpertionInfo[1].text=Utils.replace(TEMPLET_SELL,new string[2]{FOOD,MONEY},new string[2]{food,Convert.ToString((int)multiple)});
			}else{
				GrainOpertionInfo[1].text=FoodTip2;
			}
			
		}
		
		goodNum[0]=goodNum[1]=goodNum[2]=100;
		
		//根据当前游戏控制修改交易量
		int coin=_maxTradeVolume-_tradeVolume;
		if(coin<100){
			
			GrainNum[0].sliderValue=1;
			GrainNum[1].sliderValue=1;
			goodNum[0]=goodNum[1]=coin;//初始化当前量
			if(cacheFood<coin){
				goodNum[1]=cacheFood;
			}
			
		}else{
			GrainNum[0].sliderValue=0;
			GrainNum[1].sliderValue=0;

		}
		
		
	}
	
	private void OnPressGarin(int type){
		
		int coin=maxTradeVolume-tradeVolume;//当前可交易的量
		
		switch(type){
		case OPERATION_BUY_GOOD:
		case OPERATION_SALE_GOOD:
		case OPERATION_BUY_FOOD:
			// Buy and sell need remaining trade volume, while row 2 is sent regardless of it. The
			// slider is reset, but goodNum keeps the sent amount.
			if(coin>0||type==OPERATION_BUY_FOOD){
				Send((byte)type,goodNum[type-1]);
				GrainNum[type-1].sliderValue=0;
			}
			
			break;
		case OPERATION_BUY_GOOD_10PERCENT:
		case OPERATION_BUY_GOOD_100PERCENT:
			// Type minus the base picks the slider value: 10 gives 0 and 11 gives 1. A full slider
			// takes all remaining volume; otherwise the quantity is the smaller of that volume and
			// 100.
			GrainNum[0].sliderValue=type-OPERATION_BUY_GOOD_10PERCENT;
			
			goodNum[0]=(int)GrainNum[0].sliderValue==1?coin:coin<100?coin:100;
			
			//检查是否超过粮仓
			if(goodNum[0]>cacheMaxFood-cacheFood)
				goodNum[0]=cacheMaxFood-cacheFood;
			
			break;
		case OPERATION_SALE_GOOD_10PERCENT:
		case OPERATION_SALE_GOOD_100PERCENT:
			GrainNum[1].sliderValue=type-OPERATION_SALE_GOOD_10PERCENT;
			
			goodNum[1]=(int)GrainNum[1].sliderValue==1?coin:coin<100?coin:100;
			//检查是否低于粮草量
			if(goodNum[1]>cacheFood)
				goodNum[1]=cacheFood;
			break;
			
		case OPERATION_BUY_FOOD_10PERCENT:
		case OPERATION_BUY_FOOD_100PERCENT:
			
			//根据拖动来修改
			GrainNum[2].sliderValue=type-OPERATION_BUY_FOOD_10PERCENT;
			
			goodNum[2]=(int)GrainNum[2].sliderValue==1?applanet:applanet<100?applanet:100;
			
			break;
		}	
		
	}
	
	void Update(){
		
		if(!isLoad){
			Send(0,0);
		}
		
	}
	
	private void Send(byte type,int num){
		isLoad=true;
		RequestWrapper rw;
		
		RequestFactory.GetFoodRequest(out rw,type,num);
		
		QueueCache.instance.sendRequest(rw);
	}
	
	
	private void OnSliderChangeBuy(float mStepValue){
		
		int coin=maxTradeVolume-tradeVolume;
		
		if(coin>cacheMaxFood-cacheFood){
			coin=cacheMaxFood-cacheFood;
		}
		
		// The remaining volume, capped by free storage, is scaled by the slider step and
		// truncated. Zero becomes the default 100, and under 100 the whole remainder is used with
		// the slider forced full. For example, 800 with step 0.25 gives 200, step 0 gives 100, and
		// a remainder of 60 gives 60.
		int value=(int)(coin*mStepValue);
		
		if(value==0)value=100;
		
		if(coin<100){
			
			value=coin;
			GrainNum[0].sliderValue=1;
		}
		
		
		if(value!=0){
			if(applanet!=0){
				GrainOpertionInfo[0].text=Utils.replace(TEMPLET_BUY,new string[2]{FOOD,MONEY},new string[2]{Convert.ToString(value),Convert.ToString((int)(value*multiple/100f))});
			}else{
				GrainOpertionInfo[0].text=FoodTip3;
			}
		}else{
			GrainOpertionInfo[0].text=FoodTip1;
		}
		goodNum[0]=value;
	}
	
	
	
	private void OnSliderChangeSell(float mStepValue){
		
		
		int coin=maxTradeVolume-tradeVolume;
		
		if(coin>cacheFood){
			coin=cacheFood;
		}
		
		int value=(int)(coin*mStepValue);
		
		if(value==0)value=100;
		
		if(coin<100){
			
			value=coin;
			GrainNum[1].sliderValue=1;
		}
		
		
		
		// When value is 0 and neither of the two conditions below holds, the previous text stays.
		if(value!=0){
			GrainOpertionInfo[1].text=Utils.replace(TEMPLET_SELL,new string[2]{FOOD,MONEY},new string[2]{Convert.ToString(value),Convert.ToString((int)(value*multiple/100f))});
		}else if(maxTradeVolume-tradeVolume==0)
		{
			GrainOpertionInfo[1].text=FoodTip1;
		}else if(cacheFood==0){
			GrainOpertionInfo[1].text=FoodTip2;
		}
		goodNum[1]=value;
	}
	
	private void OnSliderChangeHSell(float mStepValue){
		
		// Row 2 is limited only by free storage, not by trade volume.
		int coin=cacheMaxFood-cacheFood;

		int value=(int)(coin*mStepValue);
		
		if(value==0)value=100;
		
		if(coin<100){
			
			value=coin;
			GrainNum[2].sliderValue=1;
		}
		

		
		if(coin!=0){
			GrainOpertionInfo[2].text=Utils.replace(TEMPLET_BUY,new string[2]{FOOD,MONEY},new string[2]{Convert.ToString(value),Convert.ToString((int)(value*multiple*2/100f))});
		}else{
			GrainOpertionInfo[2].text=FoodTip3;
		}
		goodNum[2]=value;
	}
	
	
	
	
	
	public void UpdatePlayerProperty (Property p, object value)
	{
		if(p==Property.food){
			cacheFood=Convert.ToInt32(value);
			//设置=0的情况下，判断粮草数量
			if(cacheFood==0&&maxTradeVolume-tradeVolume>0){
				GrainOpertionInfo[1].text=FoodTip2;
			}
		}else if(p==Property.maxFood){
			
			cacheMaxFood=Convert.ToInt32(value);
			
		}
		
		viewInfo[2].text=cacheFood+"/"+cacheMaxFood;
	}
}
