/*
 * Looks up the highest bloom value the user owns for a card bloom group, from a dictionary built
 * lazily from the user's card album and the master card data. Each album entry is mapped to its
 * master card, and the highest bloom per bloom_group_id is kept. BeforeRequest and AfterRequest
 * bracket a request: the first records the album length, and the second rebuilds the dictionary
 * only if that length changed.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UCardAlbum;

public class CardBloomManager : MonoSingleton<CardBloomManager>
{
    /// <summary>
    /// Maps bloom_group_id to the highest bloom found; stays null until the first GetBloomNum call
    /// with user and master data present.
    /// </summary>
    private Dictionary<int, int> m_bloomDict;
    public int GetBloomNum(int bloom_group_id)
    {
        if (SysUser.Instance == null || SysUser.Instance.u_card_album == null || SysMaster.Instance == null)
        {
            return 0;
        }
        // The guard above ensures createData gets past its own identical guard here, so the
        // dictionary is non-null when it is read below.
        if (MonoSingleton<CardBloomManager>.Instance.m_bloomDict == null)
        {
            createData();
        }
        if (MonoSingleton<CardBloomManager>.Instance.m_bloomDict.ContainsKey(bloom_group_id))
        {
            return MonoSingleton<CardBloomManager>.Instance.m_bloomDict[bloom_group_id];
        }
        // Groups with no owned card report 0, the same as when user or master data is missing.
        return 0;
    }
    private void createData()
    {
        if (SysUser.Instance == null || SysUser.Instance.u_card_album == null || SysMaster.Instance == null)
        {
            return;
        }
        MonoSingleton<CardBloomManager>.Instance.m_bloomDict = new Dictionary<int, int>();
        var uLen = SysUser.Instance.u_card_album.Length;
        for (int i = 0; i < uLen; i++)
        {
            var uCard   = SysUser.Instance.u_card_album[i];
            // Album entries with get_type 2 are left out of the maximum.
            if (uCard.get_type == 2)
            {
                continue;
            }
            var mCard   = SysMaster.GetCardObject(uCard.card_id);
            if (mCard == null)
            {
                continue;
            }
            var groupId = mCard.bloom_group_id;
            // The larger bloom wins per group: cards in group 5 with bloom 1 and then 3 leave 3
            // stored, whichever order they arrive in.
            if (MonoSingleton<CardBloomManager>.Instance.m_bloomDict.ContainsKey(groupId))
            {
                var bloom   = MonoSingleton<CardBloomManager>.Instance.m_bloomDict[groupId];
                if (bloom < mCard.bloom)
                {
                    MonoSingleton<CardBloomManager>.Instance.m_bloomDict[groupId] = mCard.bloom;
                }
            }
            else
            {
                MonoSingleton<CardBloomManager>.Instance.m_bloomDict.Add(groupId, mCard.bloom);
            }
        }
    }
    private int m_uCardAlbumLength;
    public void BeforeRequest()
    {
        if (SysUser.Instance == null || SysUser.Instance.u_card_album == null || SysMaster.Instance == null)
        {
            return;
        }
        m_uCardAlbumLength      = SysUser.Instance.u_card_album.Length;
    }
    public void AfterRequest()
    {
        if (SysUser.Instance == null || SysUser.Instance.u_card_album == null || SysMaster.Instance == null)
        {
            return;
        }
        // Only a change in album count triggers a rebuild; changes that keep the same count leave
        // the old values.
        if (m_uCardAlbumLength != SysUser.Instance.u_card_album.Length)
        {
            createData();
        }
    }
}
