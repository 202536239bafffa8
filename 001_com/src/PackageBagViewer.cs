/*
 * Scene viewer whose OnPackage handler switches on key events 1 to 4; no branch takes any action.
 */
using UnityEngine;
using com.think.messages;
public class PackageBagViewer : SceneViewer
{   
    public PackageBagViewer()
    {    
    }
    private void OnPackage(int keyEvent)
    {
        switch (keyEvent)
        { 
            case 1://装备
                break;           
            case 2://物品
                break;
            case 3://武将
                break;
            case 4://战术技能
                break;
        }
    }
}
