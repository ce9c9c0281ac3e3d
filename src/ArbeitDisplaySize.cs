/*
 * Stores UI width, height and a half-height limit in a lazily created shared instance, read from
 * the NGUI UIRoot above the given object, using a fixed 1136:640 ratio or AppView.AspectFull
 * depending on AppView.IsAspectOver.
 */
using UnityEngine;

class ArbeitDisplaySize
{

	protected static ArbeitDisplaySize _instance;

    public float width;

    public float height;

	public float limitHeight;

    public ArbeitDisplaySize()
	{

	}
	

	public static ArbeitDisplaySize Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ArbeitDisplaySize();
			}
			return _instance;
		}
	}


	/// <summary>
	///  UIRootを使用して、UIのサイズを取得する
	/// UIWidget等ではなく、UIRootを走らせている理由としては、
	/// 仕事UIのトップのGameObjectが３Dである場合、取得できなかったため。
	/// 是非、引数objは３D用のGameObjectを使用してください。
	/// </summary>
	/// <param name="obj_">Object.</param>
	public void CalculateSize(GameObject obj_)
	{
		UIRoot ui_root 	 = NGUITools.FindInParents<UIRoot> (obj_);
		
		// ユニバーサル向け.
		if (AppView.IsAspectOver == false)
		{
			width = ui_root.manualWidth;
			// Height follows width at 640/1136, so a manualWidth of 1136 gives height 640 and
			// limitHeight 320.
			height = width * 640f / 1136f;
			limitHeight = height / 2f;
		}
		
		// iPad系
		else
		{
			height = ui_root.manualHeight;
			
			
			limitHeight = height / 2f;
			// Here height is taken as given and width is derived from it.
			width = height * AppView.AspectFull;
		}
	}

}
