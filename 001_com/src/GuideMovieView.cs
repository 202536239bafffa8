/*
 * Plays a guide movie as a chain of iTweenSequence objects. Assigning GuideItem starts the first
 * one, and each sequence calls OnNext when done so the next is shown and the previous hidden.
 * After the last one, or on OnSkip, the guide item is reported to GuideManager and the view
 * closes. IsSkipDialog is set true on start and false on destroy.
 */
using com.think.data.cache.player;
using com.think.manager.guide;
using UnityEngine;

public class GuideMovieView : SceneViewer
{
	public iTweenSequence[] sequences;

	private int seqIndex;

	private GuideItem mGuideItem;

	public GuideItem GuideItem
	{
		set
		{
			mGuideItem = value;
			playMovice();
			SceneManager.Instance.PlaySound(2, false);
		}
	}

	protected override void _OnStart()
	{
		base._OnStart();
		SceneManager.Instance.IsSkipDialog = true;
	}

	protected override void _OnDestroy()
	{
		base._OnDestroy();
		SceneManager.Instance.IsSkipDialog = false;
	}

	private void playMovice()
	{
		// With no sequences nothing plays.
		if (sequences.Length > seqIndex)
		{
			iTweenSequence iTweenSequence = sequences[seqIndex];
			iTweenSequence.eventReceiver = base.gameObject;
			iTweenSequence.functionName = "OnNext";
			Utils.SetActive(iTweenSequence.gameObject, true);
			iTweenSequence.OnStart();
		}
	}

	private void OnNext()
	{
		// With three sequences: at index 0 OnNext starts sequence 1, at index 1 it starts 2, and
		// at index 2 the check fails and the movie finishes.
		if (seqIndex + 1 < sequences.Length)
		{
			iTweenSequence iTweenSequence = sequences[seqIndex];
			iTweenSequence iTweenSequence2 = sequences[seqIndex + 1];
			iTweenSequence2.eventReceiver = base.gameObject;
			iTweenSequence2.functionName = "OnNext";
			Utils.SetActive(iTweenSequence2.gameObject, true);
			Utils.SetActive(iTweenSequence.gameObject, false);
			iTweenSequence2.OnStart();
			seqIndex++;
		}
		else
		{
			// A Uid that is empty or "0" requests no task guide.
			if (!string.IsNullOrEmpty(mGuideItem.Uid) && mGuideItem.Uid != "0")
			{
				SceneManager.Instance.GetTaskGuide(mGuideItem.Uid);
			}
			GuideManager.instance.handleGuide(mGuideItem);
			OnBack();
		}
	}

	/// <summary>
	/// Advances like OnNext but does not wire the next sequence's callback, and expects an entry at
	/// seqIndex + 1.
	/// </summary>
	private void afterAlpha()
	{
		Utils.SetActive(sequences[seqIndex].gameObject, false);
		iTweenSequence iTweenSequence = sequences[seqIndex + 1];
		iTweenSequence.OnStart();
		seqIndex++;
	}

	/// <summary>
	/// Skipping performs the same finish steps as reaching the last sequence.
	/// </summary>
	private void OnSkip()
	{
		if (!string.IsNullOrEmpty(mGuideItem.Uid) && mGuideItem.Uid != "0")
		{
			SceneManager.Instance.GetTaskGuide(mGuideItem.Uid);
		}
		GuideManager.instance.handleGuide(mGuideItem);
		OnBack();
	}
}
