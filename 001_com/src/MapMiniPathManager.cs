/*
 * Computes the shortest route between every pair of map points and stores the result on the points
 * themselves. The constructor runs InitPath, which gets an n-by-n table from UpdatePointData:
 * direct path lengths relaxed into shortest totals, with the segments that make them up.
 * CreatePath then copies that table into each MapPoint's MiniPathList and MiniPointList, which
 * GetPathList and GetPointList read back. Points and paths must be linked through AddPath and
 * SetMapPoint before the manager is built.
 */
using System.Collections.Generic;
//历史攻城路径管理类
public class MapMiniPathManager {
    MapPoint[] pointListPlayer;
    MapPoint[] pointListEnemy;
    MapPath[] pathList;
    int attackId;
    int defenderID;

    //需要传进来的应该是 玩家当前据点id
    public MapMiniPathManager(MapPoint[] m_pointList, MapPath[] m_pathList,int attackId,int defenderID) {
        int len = m_pointList.Length;
        // The array is kept by reference, and CreatePath writes its results into these same
        // MapPoint objects; m_pointList must not be null because its Length is read first.
        pointListPlayer = m_pointList;

        pathList = m_pathList;

        this.attackId = attackId;
        this.defenderID = defenderID;

        // Routes are computed only here, so points or paths changed later are not seen until a new
        // manager is built.
        InitPath();
    }

    void InitPath() {
       //遍历添加玩家攻城路径
       //攻城者玩家点标id
       CreatePath(attackId, UpdatePointData(attackId), pointListPlayer);
    }

    public void UpdatePointData(int playerClanId,int pointIndex) {
    }

    //更新据点数据
    void UpdatePointVesting(int playerClanId,int pointIndex,MapPoint[] tempList) {
        // Only the first point whose Point_Index matches is changed; if none matches, nothing
        // changes.
        int len = tempList.Length;
        for (int i = 0; i < len; i++ ) {
            if (tempList[i].Point_Index == pointIndex) {
                tempList[i].VestingId = playerClanId;
                break;
            }
        }
    }




    //更新图的权值表
    LenghtV2[,] UpdatePointData(int playerCladId) {
        // Each cell holds the best known length from point i to point j (by array position), a
        // visited flag and the MapPath segments of that route; -1 means no route yet, and 0 marks
        // a point to itself.
        LenghtV2[,] V2 = new LenghtV2[pointListPlayer.Length,pointListPlayer.Length];

        //初始化自身权值为-1
        for (int i = 0; i < pointListPlayer.Length ;i++ ) {
            for (int j = 0;j < pointListPlayer.Length; j++)
            { 
                V2[i, j].m_Value = -1;
                V2[i, j].m_Check = false;
                V2[i, j].m_MapPath = new List<MapPath>();
            }
        }
        //添加权值
         for (int i = 0; i < pointListPlayer.Length; i++)
            {
                for (int j = 0; j < pointListPlayer.Length; j++)
                {
                    float temp = -1;
                    if (i == j) {
                        //自己到自己为0
                        temp = 0;
                    } else {
                        // GetLenghtToPoint returns -1 when no path joins the two points, which
                        // leaves the cell unreachable.
                        temp = pointListPlayer[i].GetLenghtToPoint(pointListPlayer[j], playerCladId);
                    }
                    // Every cell starts at -1, so any length found here, including 0 on the
                    // diagonal, is stored.
                    if (temp > V2[i, j].m_Value) {
                    V2[i, j].m_Value = temp;
                   }
                    //添加具体走的是哪条路径
                    if (temp != 0 && temp != -1) {
                        V2[i, j].m_MapPath.Clear();
                        V2[i, j].m_MapPath.Add(pointListPlayer[i].GetDirPathToPoint(pointListPlayer[j],playerCladId));
                    }
                }
            }
         //遍历并修正权值
         for (int i = 0; i < pointListPlayer.Length; i++) {
             // For each source row i, the loop keeps taking the nearest unvisited point, marks it,
             // and tries to shorten routes through it. Example: A-B 3, B-C 4 and A-C 10 give row A
             // = 0,3,10. B is taken first, and 3+4=7 replaces 10 with the segments [A-B, B-C]; C
             // is taken next and finds nothing shorter.
             bool isCheck = true;
             while (isCheck) {
                 //需要寻找权值最小的的值 并且已经进行检测过的 需要跳过
                 float minPoint = -1;
                 int minIndex = -1;
                 for (int j = 0; j < pointListPlayer.Length; j++) { 
                     //找到权值最小的点
                     float tempW = V2[i, j].m_Value;
                     // Cells holding 0 (the source) or -1 (not reached) are never picked.
                     if (tempW != 0 && tempW != -1 && V2[i, j].m_Check == false) {
                         if (minPoint == -1) {
                             minPoint = tempW;
                             minIndex = j;
                         } else if (minPoint > tempW) {
                             minPoint = tempW;
                             minIndex = j;
                         }
                     }
                 }
                 //到底了
                 if (minIndex != -1 && minPoint != 0 && minPoint != -1) {
                     isCheck = true;
                     V2[i, minIndex].m_Check = true;
                     float checkHight = V2[i, minIndex].m_Value;//权值最小的权值
                     //找出这个权值的后继节点 如果 值为0和-1 不是后续节点
                     for (int j = 0; j < pointListPlayer.Length; j++) {
                         //找到权值最小的点
                         if (V2[minIndex, j].m_Value != 0 && V2[minIndex, j].m_Value != -1) {
                             //找到当前权值的后继节点值
                             float updateW = checkHight + V2[minIndex, j].m_Value;//当前需要计算的权值
                             // A point not yet reached gets the total directly; its segments are
                             // the route to minIndex followed by the segments stored for minIndex
                             // to j.
                             if (V2[i, j].m_Value == -1) {
                                 V2[i, j].m_Value = updateW;
                                 V2[i, j].m_MapPath.Clear();
                                 V2[i, j].m_MapPath.AddRange(V2[i, minIndex].m_MapPath);
                                 V2[i, j].m_MapPath.AddRange(V2[minIndex, j].m_MapPath);
                             } else if (V2[i, j].m_Value != -1 && V2[i, j].m_Value > updateW) {
                                 V2[i, j].m_Value = updateW;
                                 V2[i, j].m_MapPath.Clear();
                                 V2[i, j].m_MapPath.AddRange(V2[i, minIndex].m_MapPath);
                                 V2[i, j].m_MapPath.AddRange(V2[minIndex, j].m_MapPath);
                             }
                         }
                     }
                 } else {
                     isCheck = false;
                 }
             }
             
         }
        return V2;
    }
    

    /// <summary>
    /// A value type, so cells are changed in place through V2[i, j]; every cell's list is created
    /// in UpdatePointData before it is read.
    /// </summary>
    struct LenghtV2 {
        public float m_Value;
        public bool m_Check;
        public List<MapPath> m_MapPath;//存储路径走向
    }

   

    //创建路径
    void CreatePath(int playerClanId, LenghtV2[,] tempList, MapPoint[] pointListPlayer) {
        // For every pair, the segment list goes into the source point's MiniPathList, with empty
        // lists for the point itself and for unreachable points. The segments are then walked from
        // the source to record each point reached.
        for (int i = 0; i < pointListPlayer.Length; i++) {
            for (int j = 0; j < pointListPlayer.Length; j++) {
                
                List<MapPath> pathListTemp = tempList[i,j].m_MapPath;
                if (pathListTemp != null) {
                    string pathList = "@@@@" + "据点:" + pointListPlayer[i].Point_Name + "增加到:" + pointListPlayer[j].Point_Name + "的最短路径 " + pathListTemp.Count + "段" + "@@@@:";
                    // The table's own List instance is stored, not a copy.
                    pointListPlayer[i].MiniPathList[pointListPlayer[j]] = pathListTemp;
                    if (pathListTemp != null && pathListTemp.Count != 0) {
                        pathList += "分别是:";
                        MapPoint mPoint = pointListPlayer[i];
                        for (int k = 0; k < pathListTemp.Count; k++) {
                            MapPath showPath = pathListTemp[k];
                            //极端情况 如果出现走了其他方向的情况
                            if (showPath != null) {
                                pathList += pathListTemp[k].Name + "  ";
                                //添加走的中途据点
                                MapPoint showPoint = showPath.GetAn0therPoint(mPoint, playerClanId);
                                // An entry is created only once a non-null segment is met, so
                                // pairs with no route get none, and GetPointList returns null for
                                // them.
                                if (!pointListPlayer[i].MiniPointList.ContainsKey(pointListPlayer[j])) {
                                    pointListPlayer[i].MiniPointList[pointListPlayer[j]] = new List<MapPoint>();
                                }
                                if (showPoint != null) {
                                    pointListPlayer[i].MiniPointList[pointListPlayer[j]].Add(showPoint);
                                    mPoint = showPoint;
                                    pathList += "(抵达路径点:" + mPoint.Point_Name + ")";
                                }
                            }
                            
                        }
                    } else {
                        pathList += "无路径";
                    }
                    pathList += " 路径总长度:" + tempList[i, j].m_Value;
                }
            }
        }
    }



    //查询玩家当前点到另外一个据点的所用时间权值
    //也就是两个点之间有多少条路径
    //获得
    //获取最短权值
    public List<MapPath> GetPathList(MapPoint m_point01, MapPoint m_point02,bool IsPlayer) {
        // Returns null when either point is null, when m_point01 is not in the array by reference,
        // or when it has no entry for m_point02. Otherwise it returns the stored list, which is
        // empty for unreachable pairs.
        if (m_point01 == null || m_point02 == null) {
            return null;
        }
        MapPoint[] tempList = pointListPlayer;
        if (tempList != null) {

            for (int i = 0; i < tempList.Length; i++) {
                if (tempList[i] == m_point01 && tempList[i].MiniPathList != null && tempList[i].MiniPathList.ContainsKey(m_point02)) {
                  return tempList[i].MiniPathList[m_point02];
                }
            }

        }
        return null;
    }

    public List<MapPoint> GetPointList(MapPoint m_point01, MapPoint m_point02, bool IsPlayer)
    {
        // The same lookup on MiniPointList; unreachable pairs and a point paired with itself give
        // null here rather than an empty list.
        if (m_point01 == null || m_point02 == null) {
            return null;
        }
        MapPoint[] tempList = pointListPlayer;
        if (tempList != null)
        {

            for (int i = 0; i < tempList.Length; i++)
            {
                if (tempList[i] == m_point01 && tempList[i].MiniPointList != null && tempList[i].MiniPointList.ContainsKey(m_point02))
                {
                    return tempList[i].MiniPointList[m_point02];
                }
            }

        }
        return null;
    }


    //---其他的类---
    //地图据点类
    public class MapPoint {
        /// <summary>
        /// The paths that touch this point, filled by AddPath and read by the length and direction
        /// lookups.
        /// </summary>
        private List<MapPath> m_PathList;

        private Dictionary<MapPoint, List<MapPath>> m_MiniPathList;//存储 当前点到 其他点最小权值列表
        private Dictionary<MapPoint, List<MapPoint>> m_MiniPointList;//存储 当前点到 其他点最小权值列表 走过的点列表

        public MapPoint(string m_name, int index, int vestingId,int pointId) {
            Point_Name = m_name;
            Point_Index = index;
            VestingId = vestingId;
            Point_Id = pointId;
            if (m_PathList == null) {
                m_PathList = new List<MapPath>();
            }

            if (m_MiniPathList == null) {
                m_MiniPathList = new Dictionary<MapPoint, List<MapPath>>();
            }

            if (m_MiniPointList == null) {
                m_MiniPointList = new Dictionary<MapPoint, List<MapPoint>>();
            }
        }

        public string Point_Name { get; set; }//点名称

        public int Point_Index { get; set; }//点标id(同一类型下 唯一标识)

        public int VestingId { get; set; }//状态

        public bool IsCanUse { get; set; }//当前点是否可用

        public int Point_Id { get; set; }//数据点Id

        public List<MapPath> PathList {//点携带的路径
            get {
                return m_PathList;
            }
            set {
                m_PathList = value;
            }
        }

        //存储 当前点到 其他点最小权值   路径列表
        public Dictionary<MapPoint, List<MapPath>> MiniPathList
        {
            get
            {
                return m_MiniPathList;
            }
            set
            {
                m_MiniPathList = value;
            }
        }

        //存储 当前点到 其他点最小权值   路径列表   队中包含据点
        public Dictionary<MapPoint, List<MapPoint>> MiniPointList
        {
            get
            {
                return m_MiniPointList;
            }
            set
            {
                m_MiniPointList = value;
            }
        }

        public void AddPath(MapPath m_path) {
            if (m_PathList == null) {
                m_PathList = new List<MapPath>();
            }
            if (m_path != null) {
                m_PathList.Add(m_path);
            }
        }

        //获取其他据点Index 到达该据点所用权值
        public float GetLenghtToPoint(MapPoint m_point, int playerClanId) {
            // Matches the far end by Point_Index, not by reference; if several paths reach the
            // same point, the last one in PathList sets the length, and -1 means none did.
            float lenght = -1;
            if (m_PathList != null) {
                for (int i = 0; i < m_PathList.Count; i++) {
                    MapPoint dirPoint = m_PathList[i].GetAn0therPoint(this, playerClanId);
                    if (dirPoint != null && dirPoint.Point_Index == m_point.Point_Index) {
                        lenght = m_PathList[i].Lenght;
                    }
                }
            }
            return lenght;
        }

        //获取到达另外一个据点所走的路径的路径
        public MapPath GetDirPathToPoint(MapPoint m_point, int playerClanId) {
            // Compares the far end by reference and returns the first matching path, or null.
            if (m_PathList != null) {
                for (int i = 0; i < m_PathList.Count; i++) {
                    if (m_PathList[i].GetAn0therPoint(this, playerClanId) == m_point) {
                        return m_PathList[i];
                    }
                }
            }
            return null;
        }
    }
    //寻路时走的路径据点
    public class MapPath {
        /// <summary>
        /// Both ends must be set through SetMapPoint before GetAn0therPoint is used, because it
        /// reads their Point_Index directly.
        /// </summary>
        public MapPoint m_Point01;
        public MapPoint m_Point02;
        private string m_Name = string.Empty;
        private float m_Lenght;

        public MapPath(string m_name, float m_lenght, int index) {
            // The unchecked narrowing to byte keeps only values 0 to 255 intact; 300 becomes 44.
            M_Path_Index = (byte)index;
            m_Name = m_name;
            m_Lenght = m_lenght;
        }

        public byte M_Path_Index { get; set; }//路径标识码,可能要用到该属性 其值等于剧情数据id

        public int M_Path_Dir { get; set; }//路径的走向

        public string Name {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public float Lenght { 
            get{return m_Lenght;}
            set { m_Lenght = value; }
        }

        //设置可以到达的据点
        public void SetMapPoint(MapPoint m_point01,MapPoint m_point02) {
            m_Point01 = m_point01;
            m_Point02 = m_point02;
        }

        //给出一个据点 返回另外一个据点
        public MapPoint GetAn0therPoint(MapPoint m_point, int playerClanId) {
            MapPoint reultPoint = null;
            // A point that matches neither end gives null, and a path whose two ends share an
            // index returns m_Point02.
            if (m_Point01.Point_Index == m_point.Point_Index) {
                reultPoint = m_Point02;
            } else if (m_Point02.Point_Index == m_point.Point_Index) {
                reultPoint = m_Point01;
            }
            if (reultPoint != null) {
                return reultPoint;
            } else {
                return null;
            }
        }
    }
}
