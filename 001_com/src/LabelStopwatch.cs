/*
 * Steps a UILabel through arrays of strings, one string every ts_duration seconds, and queues
 * arrays that are set while one is playing. When the queue runs dry it sends FunctionName to
 * MParntEvent. NumberTextByData turns a new integer into such an array, counting from the label's
 * current number.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Label计时器。
/// </summary>
public class LabelStopwatch : MonoBehaviour {
	public UILabel label;					// 显示的Label
	public float ts_duration = 0.08f;		// 每走一个数字.
	public bool isSkipOnce = true;			// 是否跳过一次

	public GameObject MParntEvent {get;set;}	//发送消息体
	public string FunctionName {get;set;}
	
	// 缓存的文本
	List<string[]> cachedTexts;
	// 设置要显示的文本
	// 如果在计时器运行过程中再对其设置值，会排队等该次结束后再运行
	public string[] Texts {
		set {
			// While an array is playing, the new one waits in cachedTexts and starts after the
			// current one finishes.
			if (isPlaying) {
				if (cachedTexts == null) {
					cachedTexts = new List<string[]>();
				}
				cachedTexts.Add(value);
			} else {
				texts = value;
				index = 0;
				setup ();
			}
		}
	}
	bool isPlaying;
	int index;
	string[] texts;
	void setup() {
		isPlaying = true;
		InvokeRepeating("OnStart",0,ts_duration);
	}
	void OnStart() {
		if (texts != null && index < texts.Length) {
			label.text = texts[index++];
		} else {
			if (cachedTexts != null && cachedTexts.Count > 0) {
				// 取下一条缓存的文本
				index = 0;
				// Loading the next queued array uses up one tick without changing the label.
				texts = cachedTexts[0];
				cachedTexts.RemoveAt(0);
			} else {
				// 不再播放
				isPlaying = false;
				
				CancelInvoke("OnStart");
				if(MParntEvent != null && !string.IsNullOrEmpty(FunctionName)){
					MParntEvent.SendMessage(FunctionName,this,SendMessageOptions.DontRequireReceiver);
				}
				// 清除紧缓
				cachedTexts = null;
			}
		}
	}
	public int NumberTextByData{
		set{
			// The first value is shown directly, and only later values are animated.
			if(isSkipOnce){
				isSkipOnce = false;
				label.text = Convert.ToString(value);				
			}else{
				try{
					//获得结果指
					if(string.IsNullOrEmpty(label.text)){
						label.text = Convert.ToString(value);
					}else{
						int text = int.Parse(label.text);
						int number = value;
						//计算增长2 减短,每数字效果.x个数
	                     int t = Mathf.Abs(number - text);
						if(t > 0){
							 //不要超过 max
							   if(t > max){
								   t = max;
							   }
	                     // The step uses integer division, and the last entry is always the exact
	                     // target. Example: label 0 and value 50 give t=50, capped to 20, step 2,
	                     // so the entries are 0,2,...,36 and then 50.
	                     int t1 = (number - text)/t;
	                     string[] textString = new string[t];
	                     for (int i = 0; i < t - 1; i++) {
	                         int integer = text + t1 * i;
	                         textString[i] = Convert.ToString( integer);
	                     }
						 
	                       //最后赋值
	                       textString[t - 1] = Convert.ToString(number);
	                       Texts = textString;
						}else{
							// An unchanged value is shown at once, and the receiver is notified
							// without playing anything.
							label.text = Convert.ToString(value);
							if(MParntEvent != null && !string.IsNullOrEmpty(FunctionName)){
								MParntEvent.SendMessage(FunctionName,this,SendMessageOptions.DontRequireReceiver);
							}
						}
					}					
					}catch(Exception e){
						// A label that does not parse as an int is overwritten with the value.
						Logger.Exception(e);
						label.text = Convert.ToString(value);
					}
			}
		}
	}
	public int max = 20;//默认20
}
