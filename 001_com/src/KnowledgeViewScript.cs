using System.Collections.Generic;
using com.think.io;
using com.think.messages;

/// <summary>
/// The player's knowledge (technologies), one row each: name, level and effect. It asks for the
/// list when it opens (request 14); the upgrade button of row i (key i + 1) asks to upgrade that
/// knowledge (request 15), and the answer updates its row.
/// </summary>
public class KnowledgeViewScript : SceneViewer
{
	public UILabel[] labelNames;
	public UILabel[] labelLevels;
	public UILabel[] labelIntros;
	private List<ClanKnowledgeResponse> knowledges;

	protected override void _OnStart ()
	{
		base._OnStart ();
		RequestWrapper rw;
		RequestFactory.GetPlayerKnowledgeRequest(out rw);
		QueueCache.instance.sendRequest(rw);
	}

	public PlayerKnowledgeResponse Knowledges
	{
		set
		{
			knowledges = value.KnowledgeList ?? new List<ClanKnowledgeResponse>();
			for (int i = 0; i < labelNames.Length; i++)
			{
				ShowRow(i);
			}
		}
	}

	public PlayerKnowledgeUpgradeResponse Knowledge
	{
		set
		{
			for (int i = 0; knowledges != null && i < knowledges.Count; i++)
			{
				if (knowledges[i].Id == value.Knowledge.Id)
				{
					knowledges[i] = value.Knowledge;
					if (i < labelNames.Length)
					{
						ShowRow(i);
					}
				}
			}
		}
	}

	private void ShowRow(int i)
	{
		ClanKnowledgeResponse k = i < knowledges.Count ? knowledges[i] : null;
		labelNames[i].text = k == null ? "" : k.Name;
		labelLevels[i].text = k == null ? "" : "Lv." + k.Lvl + "/" + k.MaxLvl;
		labelIntros[i].text = k == null ? "" : k.PropertyIntro;
	}

	private void OnUpgrade(int keyEvent)
	{
		if (knowledges != null && keyEvent <= knowledges.Count)
		{
			RequestWrapper rw;
			RequestFactory.GetPlayerKnowledgeUpgradeRequest(out rw, knowledges[keyEvent - 1].Id);
			QueueCache.instance.sendRequest(rw);
		}
	}
}
