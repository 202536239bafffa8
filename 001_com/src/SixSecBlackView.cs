/*
 * Scene viewer that adds nothing to SceneViewer.
 */
using com.think.manager.guide;
using com.think.messages;
using UnityEngine;

public class SixSecBlackView : SceneViewer {
}
