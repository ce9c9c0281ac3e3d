/*
 * Sets up the acting screen's tab bar: it greys out the event tab when needed, reports clicks by
 * tab type, and In opens the bar with one tab selected.
 */
using System;

public class ActingTab : CommonTab {
	public void OnAwake(Action<ActingUtil.TabType, CommonTabButton.State> onTabClick) {
		if (ActingUtil.IsEventClosed || ActingUtil.IsRookie) {
			SetGreyedOut(2, true); // 2はEvent
		}

		for (int i = 0, imax = Button.Length; i < imax; i++) {
			// The copy gives each closure its own index; capturing i would give every handler the
			// loop's final value.
			var index = i;
			SetDelegate(index, (state) => {
				// A press that leaves the tab in the On state is not reported.
				if (state != CommonTabButton.State.On) {
					onTabClick((ActingUtil.TabType)(index), state);
				}
			});
		}

		Reposition();
	}

	public void In(ActingUtil.TabType tabType, Action finishDel = null) {
		SelectOneButton((int)tabType);
		In(finishDel);
	}
}
