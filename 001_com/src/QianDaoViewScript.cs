/*
 * Runs the sign-in screen. On start it sends request (0, 0), and each response is routed by Type.
 * Type 0 refreshes the count, every box and every day cell. Types 1 and 2 stamp one day. Types 3
 * and 4 set one box's state to opened or ready.
 */
using System;
using com.think.messages;
using UnityEngine;

public class QianDaoViewScript : SceneViewer {

    public UILabel labelQianDanDate;
    public QianDaoBoxScript[] boxs;
    public QianDaoDataScript[] datas;


    private com.think.messages.QianDaoResponse response;
    public com.think.messages.QianDaoResponse Response {
        get { return response; }
        set {
            response = value;
            Init();
        }
    }

    public UnityEngine.GameObject[] mParntBoxTips;
    protected override void _OnStart() {
        base._OnStart();
        RequestFactory.SendQianDaoRequest(0, 0);
    }

    private void Init() {

        switch (response.Type) {
            case 0: {
                    labelQianDanDate.text = response.Times + "次";
                    if (response.QianDaoAwardMap != null) {
                        for (byte i = 0; i < boxs.Length; i++) {
                            // Box i matches map key i plus 8, so boxs[0] pairs with key 8. Keys
                            // missing from the map show as opened.
                            byte key = (byte)(i + 8);
                            if (response.QianDaoAwardMap.ContainsKey(key)) {
                                boxs[i].Response = response.QianDaoAwardMap[key];
                            } else {
                                boxs[i].OldBox();
                            }
                        }
                    }
                    if (response.DayStateMap != null) {
                        foreach (byte d in response.DayStateMap.Keys) {
                            // Day keys are 1-based, so day d fills datas[d-1], and datas needs as
                            // many cells as the largest day.
                            datas[d - 1].Type = response.DayStateMap[d];
                            datas[d - 1].Data = d;
                            // Only the cell of CurrentDay is offered for signing.
                            datas[d - 1].CanQianDao = response.CurrentDay == d;
                            Utils.SetActive(datas[d - 1].gameObject, true);
                        }
                    }

                }
                break;
            case 1:
            case 2: {
                    labelQianDanDate.text = response.Times + "次";
                    datas[response.Number - 1].Type = 1;
                }
                break;
            case 3: {
                    // Number carries the box key, so 8 is subtracted to index boxs. Type 3 marks
                    // the box opened, and type 4 makes it ready.
                    boxs[response.Number - 8].BoxState = 2;
                }
                break;
            case 4: {
                    boxs[response.Number - 8].BoxState = 1;
                }
                break;
        }
    }

    void OnGetAdviser() {
        SceneManager.Instance.loadScene(60224);
        OnBack();
    }
}
