/*
 * Looks up the arbeit campaign list from master data and turns a coin or item bonus into display
 * text, or an empty string when no campaign of that type exists. Both public getters go through
 * getCampaignBonus, which returns the first entry whose campaign_type matches the requested type.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCampaign;

// キャンペーンデータ保持
public class ArbeitDataCampaign {
  // シーンアルバイトキャンペーン種別
  public enum CampaignType {
    CoinUp = 1,
    ItemUp,
  };
  // コンストラクタ
  public ArbeitDataCampaign() {
  }

  // コイン
  public string GetStringBonusCoin() {
    // キャンペーン情報
    MCampaignObject campaign = getCampaignBonus( (int)CampaignType.CoinUp );
    if( campaign == null ) {
      return string.Empty;
    }
    // The coin text is a format string with campaign_effect filled in as its {0} argument.
    return string.Format( SysString.GetCommon( FixedStringAppStringCmn.ID.Campaign012 ), campaign.campaign_effect );
  }

  // アイテム
  public string GetStringBonusItem() {
    // キャンペーン情報
    MCampaignObject campaign = getCampaignBonus( (int)CampaignType.ItemUp );
    if( campaign == null ) {
      return string.Empty;
    }
    return PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 3520 );
  }

  // キャンペーン情報取得
  private MCampaignObject getCampaignBonus( int type_ ) {
    List<MCampaignObject> campaignList = SysMaster.GetCampaignInfoArbeit();
    int max = campaignList.Count;
    if( max < 1 ) {
      return null;
    }
    for( int i = 0; i < max; i++ ) {
      if( campaignList[i].campaign_type == type_ ) {
        return campaignList[i];
      }
    }
    return null;
  }
};
