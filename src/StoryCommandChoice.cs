/*
 * Adds one choice button per command by cloning the hidden template under choiceBase and labelling
 * it with mText. On its first click the button jumps to the scenario label in arg1 and clears the
 * choice state.
 */
using System;
using UnityEngine;

public class StoryCommandChoice : StoryCommandBase
{
	private StoryChoiceMain m_choiceMain;

	private GameObject m_go;

	public StoryCommandChoice(StoryScenarioData data)
		: base(data)
	{
	}

	public override void DoCommand()
	{
		m_engine.choiceManager.setSelectionStatusWaitInupt();
		m_engine.storyMain.choiceBtn.SetActive(false);
		m_go = UnityEngine.Object.Instantiate(m_engine.storyMain.choiceBtn);
		m_go.transform.parent = m_engine.storyMain.choiceBase.transform;
		m_go.transform.localScale = Vector3.one;
		m_go.SetActive(true);
		m_go.name = m_dataScenario.mText;
		m_choiceMain = m_go.GetComponent<StoryChoiceMain>();
		m_engine.choiceList.Add(m_choiceMain);
		StoryLayerData value;
		// Layer arg3 sets the position if it exists; otherwise arg5 and arg6 are parsed as x and
		// y, with z 0.
		if (m_engine.dataLoader.layerDatas.TryGetValue(m_dataScenario.mArg3, out value))
		{
			m_go.transform.localPosition = new Vector3(float.Parse(value.mX, System.Globalization.CultureInfo.InvariantCulture), float.Parse(value.mY, System.Globalization.CultureInfo.InvariantCulture), float.Parse(value.mZ, System.Globalization.CultureInfo.InvariantCulture));
		}
		else
		{
			m_go.transform.localPosition = new Vector3(float.Parse(m_dataScenario.mArg5, System.Globalization.CultureInfo.InvariantCulture), float.Parse(m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture));
		}
		m_choiceMain.choiesUILabel.text = m_dataScenario.mText;
		if (m_dataScenario.mArg7 != string.Empty)
		{
			// arg7, when given, is parsed as an integer font size.
			m_choiceMain.choiesUILabel.fontSize = int.Parse(m_dataScenario.mArg7);
		}
		// flag belongs to this button alone, so repeated clicks run the jump only once.
		bool flag = false;
		AppClickSoundEventClick.Get(m_choiceMain.choies).onClick += delegate
		{
			if (!flag)
			{
				flag = true;
				// Drops the first character of arg1, so "#A" becomes "A".
				m_engine.scenarioPlayer.JumpScenarioLabel(m_dataScenario.mArg1.Substring(1));
				m_engine.choiceManager.setChoiceStatusClear();
			}
		};
	}
}
