/*
 * Pop-up menu for one stronghold, with up to three function buttons and a go button. The
 * stronghold sets its flags and then PointResponse, whose setter decides which buttons appear.
 * Button presses arrive in OnInspire with a key that dispatches to the map viewer, a detail scene
 * or a server request, and then closes the menu through the map.
 */
using UnityEngine;

/// <summary>
/// 战略点的按钮
/// </summary>
public class CountryStrongholdMenu : MonoBehaviour {

    /// <summary>
    /// 场景
    /// </summary>
    public CountryFightMapViewer MParnt { get; set; }
    /// <summary>
    /// 功能的按钮
    /// </summary>
    public UIButtonEventScript[] functionButtons;
    /// <summary>
    /// 战略点的index
    /// </summary>
    public int CountryStrongholdIndex { get; set; }
    /// <summary>
    /// 是自己的战略点
    /// </summary>
    public bool IsSelfPoint { get; set; }
    /// <summary>
    /// 是站在这个战略点上
    /// </summary>
    public bool IsInPoint { get; set; }
    /// <summary>
    /// 按钮向哪个方向走
    /// </summary>
    public int MenuDir
    {
        set
        {
            for (int i = 0, max = functionButtons.Length; i < max; i++)
            {
                Vector3 v3 = functionButtons[i].transform.localPosition;
                // Value 0 puts every button and the background at positive x and turns the
                // background 180 degrees around Y. Any other value mirrors them to negative x with
                // no rotation. Abs keeps repeated sets from flipping twice.
                v3.x = Mathf.Abs(v3.x) * (value == 0 ? 1 : -1);
                functionButtons[i].transform.localPosition = v3;
            }
            Vector3 v31 = spriteBack.transform.localPosition;
            v31.x = Mathf.Abs(v31.x) * (value == 0 ? 1 : -1);
            spriteBack.transform.localPosition = v31;
            spriteBack.transform.localEulerAngles = new Vector3(0, (value == 0 ? 180 : 0), 0);
        }
    }
    /// <summary>
    /// 战略点的类型
    /// </summary>
    public byte pointFunctionType { get; set; }
    /// <summary>
    /// 战略点的建造背景
    /// </summary>
    public UISprite spriteBack;
    /// <summary>
    /// 按钮
    /// </summary>
    public GameObject buttonGo;
    /// <summary>
    /// 战略点的人头
    /// </summary>
    public int BodyMaterialNum { get; set; }
    /// <summary>
    /// 是不是当前点
    /// </summary>
    public bool IsCurrentPoint { get; set; }
    /// <summary>
    /// 是否可以建造
    /// </summary>
    private bool isCanBuild;
    /// <summary>
    /// 战略点的数据
    /// </summary>
    private com.think.messages.ClanFightPointResponse pointResponse;
    /// <summary>
    /// 战略点的数据类型
    /// </summary>
    public com.think.messages.ClanFightPointResponse PointResponse
    {
        get { return pointResponse; }
        set
        {
            pointResponse = value;
            // The build button needs an upgradable point, the player's own point, BodyMaterialNum
            // above 0 and the player standing here. The detail button shows unless FunctionTypte
            // is 5. Button 2 shows for types 1 or 3 when SelfPlayerCamp is 1, and for types 2 or 4
            // when it is 2.
            isCanBuild = pointResponse.CanUpgrade && IsSelfPoint && BodyMaterialNum > 0 && IsCurrentPoint;
            Utils.SetActive(functionButtons[0].gameObject, isCanBuild);
            bool isJun = IsSelfPoint && pointResponse.FunctionTypte != 5;
            Utils.SetActive(functionButtons[1].gameObject, pointResponse.FunctionTypte != 5);
            Utils.SetActive(functionButtons[2].gameObject, ((pointResponse.FunctionTypte == 1 || pointResponse.FunctionTypte == 3) && MParnt.SelfPlayerCamp == 1) || ((pointResponse.FunctionTypte == 2 || pointResponse.FunctionTypte == 4) && MParnt.SelfPlayerCamp == 2));
            // The go button shows only for points other than the current one, and the background
            // only when at least one function button is visible.
            Utils.SetActive(buttonGo, !IsCurrentPoint);
            Utils.SetActive(spriteBack.gameObject, Utils.IsActive(functionButtons[0].gameObject) || Utils.IsActive(functionButtons[1].gameObject) || Utils.IsActive(functionButtons[2].gameObject));
        }
    }
    void Start()
    {
        UnLockView();
    }
    /// <summary>
    /// 锁住视图
    /// </summary>
    bool lockView;
    /// <summary>
    /// 解锁视图
    /// </summary>
    void UnLockView()
    {
        // lockView true enables OnInspire, so presses that arrive before Start are ignored.
        lockView = true;
    }
    /// <summary>
    /// 鼓舞
    /// </summary>
    /// <param name="keyEvent"></param>
    void OnInspire(int keyEvent)
    {
        if (lockView)
        {
            // Key 1 starts an upgrade, 2 opens the detail scene with the build flag, and 3 sends
            // request 4 for function types 1 to 4 only. Key 4 forwards to the map and returns
            // without OnBack. Every other key, including unmatched ones, ends in OnBack, which
            // closes the menu.
            switch (keyEvent)
            {
                case 1:
                    MParnt.StartPointUpgrade(pointResponse.Id, this.CountryStrongholdIndex);
                    break;
                case 2:
                    CountryPointDetailViewer cpd = SceneManager.Instance.loadScene<CountryPointDetailViewer>(60906);
                    cpd.IsCanBuild = isCanBuild;
                    cpd.PointResponse = pointResponse;
                    break;
                case 3:
                    switch (pointResponse.FunctionTypte)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            RequestFactory.SendClanFightRequest((byte)4, pointResponse.Id);
                            break;
                    }
                    break;
                case 4:
                    MParnt.OnInspire(keyEvent, this);
                    MParnt.DelMenu2();
                    return;
            }
            OnBack();
        }
    }
    /// <summary>
    /// 退回
    /// </summary>
    void OnBack()
    {
        MParnt.DelMenu();
    }
}
