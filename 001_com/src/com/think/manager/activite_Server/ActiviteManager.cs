/*
 * Keeps the server's skip-hint entries in one list ordered by descending Level and pushes every
 * change to registered IActiviteUpdater listeners. Server messages arrive through the Response
 * setter, which removes an entry for Type 2, refreshes an entry with the same Id, or inserts a new
 * one by Level. Each entry records when its Time was last brought up to date, so
 * GetLastSkipHintItem can count it down lazily and drop expired entries from the front.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.manager;
using com.think.data.cache.player;
using com.think.messages;

namespace com.think.manager.activite_Server
{
    /// <summary>
    /// Pairs a server response with the realtimeSinceStartup moment its Time was last aged.
    /// </summary>
    public class SkipHintItem
    {
        public SkipHintResponse Response { get; set; }
        public float ActiviteTime { get; set; }
    }

    public class ActiviteManager
    {
        public static readonly ActiviteManager instance = new ActiviteManager();

        private List<IActiviteUpdater> updaters = new List<IActiviteUpdater>();
        private List<SkipHintItem> sLis = new List<SkipHintItem>();

        private ActiviteManager()
        {

        }


        /// <summary>
        /// Adds a listener only once; with getValueNow it is sent every current entry as Add, in
        /// list order.
        /// </summary>
        public void regist(IActiviteUpdater _updater, bool getValueNow)
        {
            if (!updaters.Contains(_updater))
            {
                updaters.Add(_updater);

                if (getValueNow)
                {
                    foreach (var v in sLis)
                    {
                        _updater.UpdateActiviteUpdate(v, ActiviteType.Add);
                    }
                }

            }
        }

        /// <summary>
        /// Only the front entry is aged. Whole seconds since ActiviteTime come off Response.Time,
        /// and ActiviteTime advances by the same amount so fractions carry over. E.g. Time 10,
        /// ActiviteTime 100, now 103.7 gives Time 7 and ActiviteTime 103. An expired front entry is
        /// removed and the next one is checked. A front entry whose Time is already zero or below
        /// is returned unchanged.
        /// </summary>
        public SkipHintItem GetLastSkipHintItem()
        {
            if (sLis.Count > 0)
            {
                var v = sLis[0];
                if (v.Response.Time > 0)
                {

                    int elapsed = (int)(Time.realtimeSinceStartup - v.ActiviteTime);
                    v.Response.Time -= elapsed;
                    v.ActiviteTime += elapsed;

                    if (v.Response.Time > 0)
                    {
                        return v;
                    }
                    else
                    {
                        sLis.RemoveAt(0);
                        return GetLastSkipHintItem();
                    }
                }
                else
                {
                    return sLis[0];
                }
            }
            return null;
        }

        public void unregist(IActiviteUpdater _updater)
        {
            if (updaters.Contains(_updater))
            {
                updaters.Remove(_updater);
            }
        }



        /// <summary>
        /// Removes the entry with this Id without telling listeners, then re-sends the new front
        /// entry, if any, to all of them as Add.
        /// </summary>
        public void RemoveSkipHintItem(int id)
        {
            foreach (var v in sLis)
            {
                if (v.Response.Id == id)
                {
                    sLis.Remove(v);
                    break;
                }
            }

            var item = GetLastSkipHintItem();

            if (item != null)
            {
                foreach (var v in updaters)
                {
                    v.UpdateActiviteUpdate(item, ActiviteType.Add);
                }
            }
        }

        /// <summary>
        /// Empties the list without notifying listeners.
        /// </summary>
        public void clear()
        {

            sLis.Clear();

        }




        public SkipHintResponse Response
        {
            set
            {
                // Listeners get Del while the entry is still in the list; an unknown Id does
                // nothing.
                if (value.Type == 2)//移除动态面板
                {
                    foreach (var v in sLis)
                    {
                        if (v.Response.Id == value.Id)
                        {
                            foreach (IActiviteUpdater updater in updaters)
                            {
                                updater.UpdateActiviteUpdate(v, ActiviteType.Del);
                            }
                            sLis.Remove(v);
                            break;
                        }
                    }

                }
                else
                {

                    SkipHintResponse sr = value;

                    // A known Id replaces the response and restarts its clock, keeping its
                    // position even if Level changed.
                    for (int i = 0; i < sLis.Count; i++)
                    {
                        if (sr.Id == sLis[i].Response.Id)
                        {
                            sLis[i].Response = sr;
                            sLis[i].ActiviteTime = Time.realtimeSinceStartup;

                            foreach (IActiviteUpdater updater in updaters)
                            {
                                updater.UpdateActiviteUpdate(sLis[i], ActiviteType.Add);
                            }

                            return;
                        }
                    }

                    int deleteLevel = -1;
                    SkipHintItem item = new SkipHintItem();
                    item.Response = sr;
                    item.ActiviteTime = Time.realtimeSinceStartup;

                    // Inserts before the first entry with a lower Level, keeping descending order
                    // with ties after older entries; e.g. levels 5, 3, 1 plus a new 3 give 5, 3,
                    // 3, 1.
                    for (int i = 0; i < sLis.Count; i++)
                    {
                        if (sr.Level > sLis[i].Response.Level)
                        {
                            deleteLevel = i;
                            break;
                        }
                    }

                    if (deleteLevel == -1)
                    {
                        sLis.Add(item);
                    }
                    else
                    {
                        sLis.Insert(deleteLevel, item);
                    }


                    foreach (IActiviteUpdater updater in updaters)
                    {
                        updater.UpdateActiviteUpdate(item, ActiviteType.Add);
                    }
                }
            }
        }
    }
}
