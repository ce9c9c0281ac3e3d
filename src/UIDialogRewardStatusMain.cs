/*
 * Fills a reward status dialog for one event's training card from user and master data. Setup
 * loads the user's training card and event progress, plus the master event and card for event_id.
 * It then derives the join state and fills the name, icon, points, level, special training and
 * skill sections in that order. Each section method reads fields that Setup has already filled, so
 * those assignments must come before the matching call. Reset binds every serialized widget
 * through setHierarchy by pairing a group name with a child name.
 */
#pragma warning disable 0219
using System;

using UnityEngine;

using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using Comm.Core.Api.GenericObjects.User.UEvent;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MCard;


public class UIDialogRewardStatusMain : MonoAutoHierarchy
{
	
	// Inspector で設定するフィールド.

	[SerializeField] CommonSpriteObject m_name_sprite_type;
	
	[SerializeField] CommonLabelObject m_name_label_act;
	
	[SerializeField] CommonLabelObject m_name_label_name;
	
	[SerializeField] CommonLabelObject m_name_label_caution;
	
	
	
	[Space(16)]
	[SerializeField] CommonLinkIcon m_linkIcon;
	
	
	[Space(16)]
	[SerializeField] CommonLabelObject m_get_label_num;
	
	[SerializeField] CommonLabelObject m_get_label_text;
	
	
	[Space(16)]
	[SerializeField] CommonLabelObject m_level_label_num;

	[SerializeField] CommonLabelObject m_level_label_text;
	
	[SerializeField] CommonSpriteObject m_level_sprite_gauge;
	
	
	[Space(16)]
	[SerializeField] CommonLabelObject m_training_label_num;

	[SerializeField] CommonCardGauges m_training_gauges;

	[SerializeField] CommonLabelObject m_training_label_text;
	
	
	[Space(16)]
	[SerializeField] CommonLabelObject m_skill_label_lv;
	
	[SerializeField] CommonLabelObject m_skill_label_name;
	
	[SerializeField] CommonLabelObject m_skill_label_text;
	
	
	protected override void Reset()
	{
		base.Reset();
		setHierarchy("Ctrl_Name", out m_name_sprite_type, "Type");
		setHierarchy("Ctrl_Name", out m_name_label_act, "Ctrl_Act");
		setHierarchy("Ctrl_Name", out m_name_label_name, "Label_Name");
		setHierarchy("Ctrl_Name", out m_name_label_caution, "Label_Caution");
		
		setHierarchy(out m_linkIcon, "Link_Icon");
		
		setHierarchy("Ctrl_Get", out m_get_label_num, "Label_GetNum");
		setHierarchy("Ctrl_Get", out m_get_label_text, "Label_GetText");
		
		setHierarchy("Ctrl_Level", out m_level_label_num, "Label_LevelNum");
		setHierarchy("Ctrl_Level", out m_level_label_text, "Label_LevelText");
		setHierarchy("Ctrl_Level", out m_level_sprite_gauge, "Ctrl_Gauge");
		
		setHierarchy("Ctrl_Training", out m_training_label_num, "Label_TrainingNum");
		setHierarchy("Ctrl_Training", out m_training_gauges, "Ctrl_Gauge");
		setHierarchy("Ctrl_Training", out m_training_label_text, "Label_TrainingText");
		
		setHierarchy("Ctrl_Skill", out m_skill_label_lv, "Label_Skill_LvNum");
		setHierarchy("Ctrl_Skill", out m_skill_label_name, "Label_Skill_Name");
		setHierarchy("Ctrl_Skill", out m_skill_label_text, "Label_SkillText");
	}

	
	
	/// <summary>
	/// Setup stores its arguments here so the section methods can read them without parameters.
	/// </summary>
	int m_event_id = 0;
	string m_tagName = null;
	
	/// <summary>
	/// Null means no attribute was given, and setup_Ctrl_Skill then leaves out the link skill
	/// effect line.
	/// </summary>
	Sys.AttrType? m_atty_type = null;
	
	UICardIcon.JoinType m_joinType = UICardIcon.JoinType.NotJoin;
	
	UEventTrainingCardObject u_traininig_card;
	UEventObject u_event;

	
	MEventObject m_event;
	MCardObject m_card;
	
	int m_max_level = 0;
	
	int m_now_level = 0;
	
	int m_specialtraining = 0;
	
	bool m_is_specialtraining_max = false;

	int m_star_level = 0;
	
	bool m_is_star_level_max = false;
	
	
	public void Setup( int event_id, Sys.AttrType? atty_type, string tagName )
	{
		m_event_id = event_id;
		m_atty_type = atty_type;
		m_tagName = tagName;
		
		u_traininig_card = SysUser.GetEventTrainingCardObject( event_id );
		u_event = SysUser.GetEventObject( event_id );
		
		m_event = SysMaster.GetEventObjectPassEventId( event_id );
		// Needs the user training card loaded above for its card_id, so these calls cannot be
		// reordered.
		m_card = SysMaster.GetCardObject( u_traininig_card.card_id );
		
		// Joined only when get_flag is exactly 1; any other value gives NotJoin.
		m_joinType = u_traininig_card.get_flag == 1 ? UICardIcon.JoinType.Joined : UICardIcon.JoinType.NotJoin;

		setup_Ctrl_Name();

		setup_LinkIcon();

		setup_Ctrl_Get();


		m_max_level = SysMaster.GetEventCardMaxLevel( m_event_id );
		m_now_level = u_traininig_card.card_level;

		setup_Ctrl_Level();

		m_specialtraining = u_traininig_card.specialtraining;
		setup_Ctrl_Training();

		m_star_level = u_traininig_card.star_level;
		setup_Ctrl_Skill();
	}
	

	
	void setup_Ctrl_Name()
	{
		// 属性.
		m_name_sprite_type.SetSpriteInt( m_card.attr_type );
		
		// 章.
		m_name_label_act.SetFixedString( m_card.section_id );
		
		// 名前.
		m_name_label_name.SetLabel( SysString.GetCardNameFull_oneLine( m_card.card_id ) );
		
		
		
		// The caution text follows the join state, so m_joinType must be set before this runs, as
		// Setup does.
		switch ( m_joinType )
		{
			case UICardIcon.JoinType.Joined:
				m_name_label_caution.SetLabel( SysString.GetDialog( FixedStringAppStringDialog.ID.Di_JoinedText01 ) );
				break;
			case UICardIcon.JoinType.NotJoin: 
				m_name_label_caution.SetLabel( SysString.GetDialog( FixedStringAppStringDialog.ID.Di_JoinedText02 ) );
				break;
		}
	}

	void setup_LinkIcon()
	{

		UICardIcon icon_card = m_linkIcon.GetIcon( m_tagName );

		icon_card.SetTexture( m_card.card_id, true, m_tagName );

		icon_card.SetJoin( m_joinType );

		icon_card.EnableJoin( true );

		Sys.Rarity rarity = (Sys.Rarity)m_card.rarity;
		int bloom = m_card.bloom;
		icon_card.SetRarity( rarity, bloom );
		icon_card.EnableRarity( true );
	}

	void setup_Ctrl_Get()
	{
		/// 所持数.
		
		long num_max = (long)m_event.training_card_reward_point;
		
		// Without user event data the count stays 0; otherwise it is capped at the reward point
		// target. For example, a target of 500 with 320 points shows 320/500, and 700 points shows
		// 500/500.
		long num = 0;

		if ( u_event != null )
		{
			num = (long)u_event.event_point;

			if ( num > num_max )
			{
				num = num_max;
			}
		}
		
		// ラベル.
		m_get_label_num.SetLabel( num + "/" + num_max );


		
		// The hint is hidden once the target is reached. Otherwise it shows the remaining points,
		// which is 180 in the 320 of 500 example.
		if ( num >= num_max )
		{
			// テキストを表示しない.
			m_get_label_text.gameObject.SetActive( false );
		}
		else
		{
			m_get_label_text.gameObject.SetActive( true );

			// テキスト.
			long sa = num_max - num;
			
			string text_format = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_GainText01 );
			
			m_get_label_text.SetLabel( string.Format( text_format, sa ) );
		}
	}
	
	/// <summary>
	/// Needs m_now_level and m_max_level set by Setup first. The label reads them directly, while
	/// the gauge fill and text come from SysUser helpers given the same values plus the event id
	/// and user card.
	/// </summary>
	void setup_Ctrl_Level()
	{
		/// ラベル.
		m_level_label_num.SetLabel( m_now_level + "/" + m_max_level );



		/// ゲージ.
		float fillAmount = SysUser.Get_TRA_Level_fillAmount( m_now_level, m_max_level, m_event_id, u_traininig_card );
		
		m_level_sprite_gauge.SetFillAmount( fillAmount );


		
		/// テキスト.
		string text = SysUser.Get_TRA_Level_string( m_now_level, m_max_level, m_event_id, u_traininig_card );
		
		m_level_label_text.SetLabel( text );
	}


	
	/// <summary>
	/// The label denominator is fixed at 3, so a count of 2 shows 2/3. The gauge gets both the
	/// count and a fill amount taken from the user card.
	/// </summary>
	void setup_Ctrl_Training()
	{
		/// ラベル.
		m_training_label_num.SetLabel( m_specialtraining + "/" + 3 );


		/// ゲージ.
		float fillAmount = SysUser.Get_TRA_SpecialTra_fillAmount( u_traininig_card );
		
		m_training_gauges.SetTraining( m_specialtraining, fillAmount );



		/// テキスト.
		string text = SysUser.Get_TRA_SpecialTra_string( u_traininig_card );

		m_training_label_text.SetLabel( text );
	}
	
	void setup_Ctrl_Skill()
	{
		/// ラベル.
		m_skill_label_lv.SetFixedString( SysString.Level, m_star_level );


		// Cards without a star skill get empty name and text labels, but the level label above is
		// still set from m_star_level.
		if ( m_card.skill_star_id == null )
		{
			m_skill_label_name.SetLabel( String.Empty );

			m_skill_label_text.SetLabel( String.Empty );

			return;
		}

		var skillstar = SysMaster.GetSkillStarObject( (int)m_card.skill_star_id );

		// スキル名.
		string skill_name = SysString.GetD_LeadSkill( skillstar.skill_star_name_id );

		// When an attribute is given, the link skill effect for this card, star level and tag is
		// appended on a new line under the skill name.
		if ( m_atty_type != null )
		{
			// リンクスキル説明.
			string star_effect_string = SysMaster.GetStarSkillEffectString( m_atty_type.Value, m_card.card_id, m_star_level, m_tagName );
			
			skill_name += "\n" + star_effect_string;
		}
		
		m_skill_label_name.SetLabel( skill_name );

		
		/// テキスト.
		string text = SysUser.Get_TRA_Star_string( u_traininig_card );
		
		m_skill_label_text.SetLabel( text );
	}
}
