/*
 * Extends CommonButton so that greying out also sets a color index on an optional label color
 * container and on each widget color container: 1 when greyed out, 0 otherwise. Reset fills both
 * fields from the hierarchy, and a null field or null array entry is skipped.
 */
using UnityEngine;
using UnityEngine.Serialization;
using PrideRia;

/// <summary>
/// 公演ユニット選択で使う、グレーアウト時に色を切り替えるボタン。
/// </summary>
	public class PerformanceUnitSelCommonButton : CommonButton
	{
		[FormerlySerializedAs("m_labelCM"), SerializeField]
		protected UILabelColorContainerMaster m_labelCM = null;

		[FormerlySerializedAs("m_widgetCM"), SerializeField]
		protected WidgetColorContainerMaster[] m_widgetCM = null;

		#region UnityEngine.MonoBehaviour

		protected override void Reset()
		{
			base.Reset();
			setHierarchy(out m_labelCM);
			setHierarchyArray(out m_widgetCM);
		}

		#endregion

		#region public メソッド

		public override void SetGreyedOut(bool isGreyedOut)
		{
			base.SetGreyedOut(isGreyedOut);

			int i = isGreyedOut ? 1 : 0;
			if (m_labelCM != null)
			{
				m_labelCM.ApplyColorIndex = i;
			}

			if (m_widgetCM != null)
			{
				for (int j = m_widgetCM.Length, k = 0; k < j; k++)
				{
					var wcm = m_widgetCM[k];
					if (wcm != null)
					{
						wcm.ApplyColorIndex = i;
					}
				}
			}
		}
		
		#endregion
	}
