/*
 * Shows one card image in a horizontal row and positions it by its order number; the texture is
 * loaded under a tag that the caller supplies.
 */
using Comm.Core.Api.GenericObjects.User.UCard;
using UnityEngine;

public class MemberConnectCardItem : MonoBehaviour
{
	[SerializeField]
	private UITexture m_texture;

	public int WidgetWidse
	{
		get
		{
			return m_texture.width;
		}
	}

	public int WidgetHeight
	{
		get
		{
			return m_texture.height;
		}
	}

	public void SetTexture(long? cardNum, string tagName)
	{
		UCardObject uCardObject = ((!cardNum.HasValue) ? null : SysUser.GetCardObject(cardNum.Value));
		// If the number is missing or no card is found, the image falls back to GetCard04(0).
		string assetPath = ((uCardObject == null) ? SysPath.GetCard04(0) : SysPath.GetCard04(uCardObject.card_id));
		m_texture.mainTexture = AppResourceManager.Load<Texture>(assetPath, tagName);
	}

	public void SetPositionX(int orderNum)
	{
		// Offsets the card by its order minus 2.5 widths, so orders 0 to 5 sit evenly around zero.
		// With a width of 100, order 0 lands at -250 and order 5 at 250.
		float x = (float)WidgetWidse * ((float)orderNum - 3f + 0.5f);
		base.transform.localPosition = new Vector3(x, 0f, 0f);
	}
}
