/// <summary>
/// Creates one instance of each present dialog in its constructor and exposes each through a
/// read-only property, so callers share the same dialog objects for the manager's lifetime instead
/// of building new ones each time. The properties never return null, because every field is set in
/// the constructor and never reassigned. Dialogs that carry body text, such as
/// PresentDialogRewardGet, keep the last text set on them, because the instance is reused.
/// </summary>
public class PresentDialogManager {
	public PresentDialogLimitAll LimitAll {
		get {
			return m_limitAll;
		}
	}

	public PresentDialogLimitDiamond LimitDiamond {
		get {
			return m_limitDiamond;
		}
	}

	public PresentDialogLimitFriendPoint LimitFriendPoint {
		get {
			return m_limitFriendPoint;
		}
	}

	public PresentDialogLimitCard LimitCard {
		get {
			return m_limitCard;
		}
	}

	public PresentDialogLimitCardStock LimitCardStock {
		get {
			return m_limitCardStock;
		}
	}

	public PresentDialogExpired Expired {
		get {
			return m_expired;
		}
	}

	public PresentDialogRewardGet RewardGet {
		get {
			return m_rewardGet;
		}
	}

	public PresentDialogRewardAll RewardAll {
		get {
			return m_rewardAll;
		}
	}

	private PresentDialogLimitAll m_limitAll;
	private PresentDialogLimitDiamond m_limitDiamond;
	private PresentDialogLimitFriendPoint m_limitFriendPoint;
	private PresentDialogLimitCard m_limitCard;
	private PresentDialogLimitCardStock m_limitCardStock;
	private PresentDialogExpired m_expired;
	private PresentDialogRewardGet m_rewardGet;
	private PresentDialogRewardAll m_rewardAll;


	public PresentDialogManager() {
		m_limitAll = new PresentDialogLimitAll ();
		m_limitDiamond = new PresentDialogLimitDiamond ();
		m_limitFriendPoint = new PresentDialogLimitFriendPoint ();
		m_limitCard = new PresentDialogLimitCard ();
		m_limitCardStock = new PresentDialogLimitCardStock ();
		m_expired = new PresentDialogExpired ();
		m_rewardGet = new PresentDialogRewardGet ();
		m_rewardAll = new PresentDialogRewardAll ();
	}
}
