/*
 * Animates the cloud layer over the conquer map in response to guide steps. On wake it registers
 * with the guide manager, hides the first clouds if the latest guide id has reached that step, and
 * starts the other clouds drifting to one side and back. The first-cloud guide id fades those
 * clouds out. The all-cloud id sends each other cloud toward the nearer screen edge while it fades
 * and grows, then clears up after a delay.
 */
namespace com.think.game.map
{
    using UnityEngine;
    using manager.guide;
    using data.cache.general;

    public class ConquerClound : MonoBehaviour, HandleGuideListener
    {
        public UISprite[] spriteCloundFirst;
        public UISprite[] spriteCloundOthers;

        /// <summary>
        /// Upper bound of the random start delay, base flight time and drift distance used by the
        /// cloud tweens.
        /// </summary>
        public float cloudMoveDelay = 0.8f;
        public float cloudMoveDuration = 2f;
        public float cloudPingPongPosition = 10f;

        void Awake()
        {
            GuideManager.instance.registHandle(this);

            // A latest guide id at or past the fade step means that step is over, so these clouds
            // start invisible instead of fading.
            if (GameCache.lastestGuideId >= GeneralManager.instance.SixSecGeneralList.guideIdDisableFirstCloud)
            {
                for (int i = 0, l = spriteCloundFirst.Length; i < l; i++)
                {
                    spriteCloundFirst[i].alpha = 0f;
                }
            }

            for (int i = 0, l = spriteCloundOthers.Length; i < l; i++)
            {
                Vector3 originPosition = spriteCloundOthers[i].transform.localPosition;

                TweenPosition tpOther = spriteCloundOthers[i].GetComponent<TweenPosition>();
                if (tpOther == null)
                {
                    tpOther = spriteCloundOthers[i].gameObject.AddComponent<TweenPosition>();
                }

                tpOther.from = originPosition;
                Vector3 temp = originPosition;
				// Picks the drift side at random: a value below 5 shifts right by
				// cloudPingPongPosition, otherwise left. For example, with 10, a cloud at x 100
				// swings between 100 and 110, or between 100 and 90.
				temp.x += (Utils.GetRand(0,10) < 5 ? 1 : -1) * cloudPingPongPosition;
                tpOther.to = temp;
                tpOther.style = UITweener.Style.PingPong;
                // The drift starts after a fixed 3-second delay, which is separate from
                // cloudMoveDelay.
                tpOther.delay = 3f;
                tpOther.Play(true);
            }
        }

        void OnDestroy() 
        {
            // Unregisters so the guide manager no longer calls into this destroyed object.
            GuideManager.instance.unregistHandle(this);
        }

        public void handleGuide(int guideId)
        {
            if (guideId == GeneralManager.instance.SixSecGeneralList.guideIdDisableFirstCloud)
            {
                for (int i = 0, l = spriteCloundFirst.Length; i < l; i++)
                {
                    // Skips array slots that hold no sprite.
                    if (spriteCloundFirst[i] != null)
                    {
                        TweenAlpha ta = spriteCloundFirst[i].GetComponent<TweenAlpha>();
                        if (ta == null)
                        {
                            ta = spriteCloundFirst[i].gameObject.AddComponent<TweenAlpha>();
                        }

                        ta.from = 1;
                        ta.to = 0;
                        ta.duration = 0.5f;
                        ta.Play(true);
                    }
                }
            }
            else if (guideId == GeneralManager.instance.SixSecGeneralList.guideIdDisableAllCloud)
            {
                Camera cam = NGUITools.FindCameraForLayer(this.gameObject.layer);

                for (int i = 0, l = spriteCloundOthers.Length; i < l; i++)
                {
                    if (spriteCloundOthers[i] != null)
                    {
                        Vector3 originPosition = spriteCloundOthers[i].transform.localPosition;

                        TweenPosition tpOtherOld = spriteCloundOthers[i].GetComponent<TweenPosition>();
                        if (tpOtherOld != null)
                        {
                            // The drift tween is removed with DestroyImmediate rather than at
                            // frame end. This way the fresh tween added next is the only position
                            // tween on the cloud.
                            GameObject.DestroyImmediate(tpOtherOld);
                        }
                        TweenPosition tpOther = spriteCloundOthers[i].gameObject.
                            AddComponent<TweenPosition>();

                        // The exit side depends on screen position: a cloud at or left of the
                        // horizontal centre goes to local x -900, otherwise to +900. Its y and z
                        // stay the same.
                        Vector3 viewPosition = cam.WorldToScreenPoint(tpOther.transform.position);
                        bool left = viewPosition.x <= Screen.width / 2;
                        bool up = viewPosition.y >= Screen.height / 2;

                        Vector3 desPosition = new Vector3(0,tpOther.transform.localPosition.y,
                            tpOther.transform.localPosition.z);

                        if (left)
                        {
                            desPosition.x = -900f;
                        }
                        else
                        {
                            desPosition.x = 900f;
                        }
			
                        // Each cloud gets its own delay between 0 and cloudMoveDelay and a
                        // duration of one to two times cloudMoveDuration. With the defaults 0.8
                        // and 2, that is up to 0.8 s of delay and 2 to 4 s of flight.
                        float delay = Random.value * cloudMoveDelay;
                        float thisDuration = cloudMoveDuration * (1f + Random.value);
                        tpOther.from = originPosition;
                        tpOther.to = desPosition;
                        tpOther.delay = delay;
                        tpOther.duration = thisDuration;
                        tpOther.style = UITweener.Style.Once;
                        tpOther.Play(true);

                        TweenAlpha ta = spriteCloundOthers[i].GetComponent<TweenAlpha>();
                        if (ta == null)
                        {
                            ta = spriteCloundOthers[i].gameObject.AddComponent<TweenAlpha>();
                        }

                        ta.from = 1;
                        ta.to = 0;
                        ta.delay = delay;
                        // The fade ends at 60% of the flight, so a cloud on a 3 s flight is fully
                        // transparent after 1.8 s of movement.
                        ta.duration = thisDuration * 0.6f;
                        ta.Play(true);

                        TweenScale ts = spriteCloundOthers[i].GetComponent<TweenScale>();
                        if (ts == null)
                        {
                            ts = spriteCloundOthers[i].gameObject.AddComponent<TweenScale>();
                        }
                        Vector3 originScale = spriteCloundOthers[i].transform.localScale;
                        ts.from = originScale;
                        // The target scale is 1.3 to 2.3 times the start scale, with z held at 1.
                        Vector3 temp = originScale * (1.3f + Random.value);
                        temp.z = 1;
                        ts.to = temp;
                        ts.delay = delay;
                        ts.duration = thisDuration;
                        ts.Play(true);
                    }
                }

                // Cleanup waits three base durations, 6 s with the default 2. That covers the
                // longest default flight of 0.8 s delay plus 4 s.
                Invoke("destroyThis",cloudMoveDuration * 3f);
            }
        }

        /// <summary>
        /// Looks up an ancestor map view with a depth argument of 5. If one is found, its draggable
        /// panel is re-enabled and its map name shown before this cloud object is destroyed.
        /// </summary>
        void destroyThis()
        {
            ConquerMapViewScript cm = Utils.findParent<ConquerMapViewScript>(transform, 5);
            if (cm != null)
            {
                cm.draggablePanel.enabled = true;
                cm.showMapName();
            }
            GameObject.Destroy(this.gameObject);
        }
    }

}
