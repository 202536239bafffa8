/*
 * Recharge screen that loads pay methods from a versioned JSON config, lets the player pick a
 * method and an amount, and starts a payment. On start, Init builds one radio button per method
 * and checks the default one. OnSelectionPayMethod then rebuilds the amount buttons, picks which
 * inputs to show and toggles the help button. Choosing an amount or submitting a typed price
 * updates the exchange text and currentPrice, which OnPay sends through the SDK or a card request.
 * The loader's cached list is released when the screen is destroyed, so the next open parses the
 * config again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class PayViewer : SceneViewer
{

    public GameObject prefabMenuItem;           //充值菜单预设
    public GameObject prefabFeeItem;            //费用预设

    public UIGrid grid;                         //表格    
    public UITable table;                       //表格
    public UIInput inputCardNo;                 //卡号
    public UIInput inputPassword;               //密码
    public UIInput inputPrice;                  //价格
    public UILabel labelMethod;                 //充值方式
    public UILabel labelRate;                   //充值比率
    public UIButtonEventScript buttonHelp;      //帮助按钮

    /// <summary>
    /// Set only in OnSelectionPayMethod; replaceRateText, OnPayHelp and OnPay all read it and
    /// assume a method has been chosen.
    /// </summary>
    private PayMethod current;                  //当前支付方式    
    /// <summary>
    /// The amount OnPay sends; stays 0 until an amount is picked or typed.
    /// </summary>
    private int currentPrice = 0;               //当前价格

    /// <summary>
    /// Checkboxes of the current method's amount buttons, kept so that a typed amount can uncheck
    /// them all.
    /// </summary>
    private List<UICheckbox> fees = new List<UICheckbox>();        //当前金额集合

    /// <summary>
    /// Type of the last selected method; selecting the same type again returns early, so
    /// re-checking a method does not rebuild its amounts.
    /// </summary>
    private int lastPmType;
    #region 常量
    /// <summary>
    /// The % is replaced by the method name.
    /// </summary>
    private readonly String METHOD = "当前选择方式：[000000]%";
    /// <summary>
    /// The % becomes the price and the # becomes price times the method rate, e.g. price 10 with
    /// rate 10 puts 100 in place of the #.
    /// </summary>
    private readonly String RATE = "%元可兑换[ff2400]#[-]个元宝";
    #endregion  

    /**
	 * 充值方式
	 */
    public class PayMethod
    {
        /**
		 * 类型
		 */
        public int Type
        {
            get;set;
        }	

        /**
		 * 名称
		 */
        public String Name
        {
            get;set;
        }

        /**
		 * 帮助
		 */
        public String Help
        {
            get;set;
        }	

        /**
		 * 比率
		 */
        public float Rate
        {
            // Multiplier from amount to the converted count shown by replaceRateText.
            get;set;
        }

        /**
		 * 是否默认选项
		 */
        public bool IsDefault
        {
            get;set;
        }	

        /**
         * 金额集合
         */
        public List<PayFee> fees
        {
            // Entries with Type 1 become amount buttons; an entry with Type 2 only switches on the
            // typed price input.
            get;
            set;
        }
    }

    /**
     * 充值金额
     */
    public class PayFee
    {
        /**
		 * 类型
		 */
        public byte Type
        {
            get;set;
        }

        /**
		 * 金额
		 */
        public int Price
        {
            get;set;
        }

        /**
		 * 是否默认选项
		 */
        public bool IsDefault
        {
            get;set;
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        Init();
    }
	/**
	 * 销毁View
	 */
	protected override void _OnDestroy()
    {
        // For SDK type 1065 the SDK is told the pay screen is closing before cleanup.
        if(GameInfo.instance.SdkType == 1065)
        {
            AndroidGameSdk.enterUI(502, null, null);//退出充值界面
        }
        //释放
        PayMethodLoader.instance.PayMethodList = null;
        base._OnDestroy();
    }
    /**
     * 初始化
     */
    private void Init()
    {	
	    // The first access after a release triggers loadJson.
	    List<PayMethod> pms = PayMethodLoader.instance.PayMethodList;
	    if (grid != null)
	    {
		    UICheckbox defaultCheckBox = null;

		    //充值类型
		    foreach (PayMethod pm in pms)
		    {
			    GameObject go = Utils.getInst(grid.gameObject,prefabMenuItem);
			    UICheckbox uc = go.GetComponent<UICheckbox>();
			    // The grid is the radio group, so only one method stays checked.
			    uc.radioButtonRoot = grid.transform;
			    PayMenuItem pmi = go.GetComponent<PayMenuItem>();
			    pmi.ParentViewer = this;
			    pmi.PayMethod = pm;
			    // If several methods are marked default, the last one wins; checking its box is
			    // how the default method gets selected.
			    if (pm.IsDefault)
			    {
			        defaultCheckBox = uc;
			    }
		    }
		    grid.Reposition();
		    if (defaultCheckBox != null)
		    {
			    defaultCheckBox.isChecked = true;
		    }
	    }else
	    {
		    // Without a grid no buttons exist, so the first method is selected directly; an empty
		    // method list would throw here.
		    if(this.grid == null)
			    OnSelectionPayMethod(pms[0]);
	    }

    }

    /**
     * 选择充值方式
     */
    public void OnSelectionPayMethod(PayMethod pm)
    {
	    // Stops repeat selections of the same type from clearing the rate text and rebuilding the
	    // amount buttons.
	    if(lastPmType == pm.Type)
		    return;
	    lastPmType = pm.Type;
        current = pm;
        String tempStr = METHOD.Replace("%", pm.Name);
        if (labelMethod != null)    //当前方式
        labelMethod.text = tempStr;

        labelRate.text = string.Empty; //当前比率      

        //移除之前的金额
        bool isVoucher = false;
	    // Old amount buttons are hidden at once as well as destroyed, because Unity's Destroy
	    // takes effect only at the end of the frame.
	    int count = this.table.transform.GetChildCount();
	    if(count >0)//清除
	    {
		    for(int i = 0;i < count ; i++)
		    {
			    Utils.SetActive(this.table.transform.GetChild(i).gameObject,false);
			    GameObject.Destroy(this.table.transform.GetChild(i).gameObject);
		    }
	    }
        fees.Clear();
        UICheckbox defaultCheckBox = null;
        //填充金额
        foreach (PayFee pf in pm.fees)
        {
	        // Type 1 fees become amount buttons grouped under the table; type 2 marks the method
	        // as taking a typed amount; other types are ignored.
	        if(pf.Type ==1)
	        {
                GameObject go = Utils.getInst(table.gameObject, prefabFeeItem);
                UICheckbox uc = go.GetComponent<UICheckbox>();
                uc.radioButtonRoot = table.transform;
                fees.Add(uc);
                PayFeeItem pfi = go.GetComponent<PayFeeItem>();
                pfi.ParentViewer = this;
                pfi.PayFee = pf;
                if (pf.IsDefault)
                {
                    defaultCheckBox = uc;
                }
	        }
	        else if(pf.Type == 2)
	        {
				isVoucher = true;
	        }
		}

        table.Reposition();
        if (defaultCheckBox != null)
        {
            defaultCheckBox.isChecked = true;
        }

        // With card inputs present, a method that has a type 2 fee shows only the price input, and
        // other methods show card number and password. With no card inputs, only the price input
        // is toggled.
        if(this.inputCardNo != null)
        {
		    if(isVoucher)
		    {
			    Utils.SetActive(inputCardNo.gameObject,false);
			    Utils.SetActive(inputPassword.gameObject,false);
			    Utils.SetActive(inputPrice.gameObject,true);

		    }else{
			    Utils.SetActive(inputCardNo.gameObject,true);
			    Utils.SetActive(inputPassword.gameObject,true);
			    Utils.SetActive(inputPrice.gameObject,false);
		    }
	    }else if(this.inputCardNo == null && this.inputPrice != null)
	    {
		    if(isVoucher)
		    {
			    Utils.SetActive(inputPrice.gameObject,true);

		    }else{
			    Utils.SetActive(inputPrice.gameObject,false);
		    }
	    }

        // The help button appears only when the method has help text.
        Utils.SetActive(buttonHelp.gameObject, !string.IsNullOrEmpty(pm.Help));
    }
	
    /**
     * 选择金额
     */
    public void OnSelectionPayFee(PayFee pf)
    {       
        replaceRateText(pf.Price);
    }

    /**
	 * 替换比率文本
	 */
    private void replaceRateText(int price)
    {
        // Stored here so that OnPay pays the amount shown in the rate text.
        currentPrice = price;
        string value = RATE.Replace("%", "" + price);
        value = value.Replace("#", "" + (price * current.Rate));
        labelRate.text = value;
    }

    /**
	 * 点击提交后
	 */
    private void OnSubmit(string inputString)
    {
        // The typed text must be an integer; int.Parse throws on empty or non-numeric input.
        // PayFeeItem ignores unchecks, so unchecking the buttons leaves the typed price in effect.
        int price = int.Parse(inputString);
        replaceRateText(price);
		foreach (UICheckbox uc in this.fees)
		{
		    uc.isChecked = false;
		}
    }

    /**
	 * 帮助
	 */
    private void OnPayHelp()
    {
        if (!string.IsNullOrEmpty(current.Help))
        {
            PayHelpViewer phv = SceneManager.Instance.loadScene<PayHelpViewer>(60081);
            phv.PayMethod = this.current;            
        }
    }

    /**
	 * 充值记录
	 */
    private void OnPayLog()
    {
        SceneManager.Instance.loadScene(60082);
    }

    /**
	 * 充值
	 */
    private void OnPay()
    {	
	    // With SDK type 0, method types 4 and 5 pay through the SDK with a third argument of 1 or
	    // 2. Types 1 and 2 send a card request once card number and password are both filled.
	    // Other types do nothing. Any other SDK type pays through the SDK with third argument 0,
	    // except SDK 1088 with a zero amount, which returns.
	    if(GameInfo.instance.SdkType == 0)
	    {
		    switch (current.Type)
		    {
				case 4:
			    	AndroidGameSdk.pay(currentPrice, Utils.createTradeNo(),1);
			    	break;
		        case 5:
			    	AndroidGameSdk.pay(currentPrice, Utils.createTradeNo(),2);
			    	break;
				case 1:
				case 2:
				    String cardNo = inputCardNo.text;
				    String password = inputPassword.text;
				    if (String.IsNullOrEmpty(cardNo) || string.IsNullOrEmpty(password))
				    {
				        appendTip("充值卡卡号和密码不能为空", 1);
				        return;
				    }
				    // Request code 0 with the method type as a byte and the selected amount.
				    RequestFactory.sendYeePayRequest(0, (byte)current.Type, currentPrice, cardNo, password);
				    break;
		    }
	    }else
	    {
			if (currentPrice == 0 &&GameInfo.instance.SdkType == 1088)
			{
			    return;
			}
			AndroidGameSdk.pay(currentPrice, Utils.createTradeNo(),0);
	    }
    }
    /**
	 * 充值方式
	 */
    private class PayMethodLoader
    {
        #region 标签
        private class Tag
        {
            public const string VERSION_CONFIG_NAME = "pay";//对应版本配置名称

            public const string JSON_FILE_NAME = "json/pay";    //json文件名

            public const string BUILDING = "pay";       //根
            public const string TYPE = "type";          //类型
            public const string NAME = "name";          //名称
            public const string HELP = "help";          //帮助
            public const string RATE = "rate";          //比率
            public const string FEES = "fees";          //金额集合
            public const string FEE = "fee";            //金额
            public const string PRICE = "price";        //价格
            public const string IS_DEFAULT = "isDefault";   //默认
        }
        #endregion

        public static readonly PayMethodLoader instance = new PayMethodLoader();


        private PayMethodLoader() { }

        /// <summary>
        /// False until loadJson runs and again after a release; PayMethodList reloads whenever it
        /// is false.
        /// </summary>
        private bool isLoad;    //是否已加载
        private List<PayMethod> pms;    //统一充值列表

        public List<PayMethod> PayMethodList
        {
            get
            {
                if (!isLoad)
                {
                    loadJson();          //先加载
                }
                return pms;
            }
            set
            {
                // Only null is acted on; any other assigned value is ignored.
                if (null == value)
                {
                    pms.Clear();
                    pms = null;
                    isLoad = false;
                }
            }
        }

        /**
		 * 加载Json
		 */
        private void loadJson()
        {
            // Starts a fresh list on each load; if the config text is null the list stays empty
            // but still counts as loaded.
            pms = new List<PayMethod>();
            String jsonStr = SceneManager.Instance.versionController.loadText(Tag.VERSION_CONFIG_NAME);
            if (jsonStr != null)
            {
                JsonData root = JsonMapper.ToObject(jsonStr);//pay
                JsonData listFF = root[Tag.BUILDING];//pay

                for (int i = 0, iLen = listFF.Count; i < iLen; i++)
                {
                    PayMethod pm = parsePayMethodItem(listFF[i]);
					// With SDK type 0, every method below type 1000 is kept; with any other SDK
					// type, only methods whose type equals it are kept.
					if(GameInfo.instance.SdkType == 0 && pm.Type < 1000)
					{
						pms.Add(pm);
					}else if(GameInfo.instance.SdkType != 0 && pm.Type == GameInfo.instance.SdkType)
					{
						pms.Add(pm);
					}
                }
				
				
				// When a non-zero SDK type matched nothing, the first method of type 1001 is used
				// instead, if there is one.
				if(GameInfo.instance.SdkType != 0 && pms.Count == 0)//第三方 sdk但是又找不到相应平台则去本地找91的数据
				{
					for (int i = 0, iLen = listFF.Count; i < iLen; i++)
					{
						PayMethod pm = parsePayMethodItem(listFF[i]);
						if(pm.Type == 1001)
						{
							pms.Add(pm);
							break;
						}
					}
				}
            }
            isLoad = true;
        }

        /// <summary>
        /// Every field is parsed from its string form, so a malformed number or boolean throws and
        /// aborts the whole load.
        /// </summary>
        private PayMethod parsePayMethodItem(JsonData element)
        {
            PayMethod pm = new PayMethod();
            int type = int.Parse(element[Tag.TYPE].ToString());
            string name = element[Tag.NAME].ToString();
            string help = element[Tag.HELP].ToString();
            float rate = float.Parse(element[Tag.RATE].ToString());
            bool isDefault = bool.Parse(element[Tag.IS_DEFAULT].ToString());
            pm.Type = type;
            pm.Name = name;
            pm.Rate = rate;
            pm.Help = help;
            pm.IsDefault = isDefault;
            //集合fees
            List<PayFee> pfs = new List<PayFee>();
            // Amounts sit under fees and then fee, each with its own type, price and isDefault.
            JsonData fees = element[Tag.FEES][Tag.FEE];    //fees->fee
            for (int j = 0, jLen = fees.Count; j < jLen; j++)
            {
                PayFee pf = new PayFee();
                pf.Type = byte.Parse(fees[j][Tag.TYPE].ToString());
                pf.Price = int.Parse(fees[j][Tag.PRICE].ToString());
                pf.IsDefault = bool.Parse(fees[j][Tag.IS_DEFAULT].ToString());
                pfs.Add(pf);
            }
            pm.fees = pfs;

            return pm;
        }        
    }
}
