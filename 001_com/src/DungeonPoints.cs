/*
 * Places a set of dot sprites from map point data and runs a highlight that moves along the dots.
 * Setting Points switches on and positions one sprite per point and records how many points there
 * are. startAnimation starts a half-second repeating step that enlarges one dot at a time,
 * wrapping after the last point. stopAnimation cancels it and resets every sprite's scale.
 */
using UnityEngine;

using maps = com.think.game.map;

public class DungeonPoints : MonoBehaviour{
    public UISprite[] points;

    public int from { get; set; }
    public int to { get; set; }
    /// <summary>
    /// size holds the point count of the last group set and is where the highlight wraps around.
    /// </summary>
    private int size;
    private readonly Vector3 staticScale = new Vector3(12,11,1);
    /// <summary>
    /// The highlighted dot is drawn at twice the resting scale.
    /// </summary>
    private readonly Vector3 biggerScale = new Vector3(24,22,1);
    private int index;
    public maps.MapItem.PointGroup Points {
        set{
            maps.MapItem.PointGroup group = value;
            size = group.points.Count;
            foreach(maps.MapItem.Point p in group.points){
                // Point indexes are 1-based; index 1 maps to points[0].
                UISprite s = points[p.index-1];
                Utils.SetActive(s.gameObject,true);
                Vector3 v = s.transform.localPosition;
                v.x = p.position_x;
                v.y = p.position_y;
                v.z = p.position_z;
                s.transform.localPosition = v;
            }
        }
    }

    public void startAnimation(){
        index = 0;
        InvokeRepeating("processAnimation", 0, 0.5f);
    }

    public void stopAnimation(){
        // Cancels the repeating invoke and restores every dot's scale.
        CancelInvoke("processAnimation");
        foreach(UISprite s in points){            
            s.transform.localScale = staticScale;
        }
    }

    /// <summary>
    /// Each step shrinks the current dot and enlarges the next one. With size 3 the highlight runs
    /// through 0, 1, 2 and then back to 0.
    /// </summary>
    private void processAnimation(){
        points[index].transform.localScale = staticScale;
        int nextIndex = index + 1;
        if(nextIndex >= size){
            nextIndex = 0;
        }
        points[nextIndex].transform.localScale = biggerScale;
        index = nextIndex;
    }
}
