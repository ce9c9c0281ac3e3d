/*
 * Holds the outing map's resource paths in two groups, prefab paths and per-spot image paths,
 * which are set through the constructors and are read-only afterwards. GetAllPaths flattens both
 * groups into one list in a fixed order: the five prefab paths first, then each image path in
 * array order.
 */
using System.Collections.Generic;

/// <summary>
/// パスが収まったクラス
/// </summary>
public class OutingMapResourcePathData
{
	/// <summary>
	/// プレハブクラス
	/// </summary>
	public class Prefab
	{
		public Prefab(
			string path_OutingSpotSel,
			string path_OutingSpotSel_Map,
			string path_OutingSpotSel_Spot,
			string path_OutingSpotSel_ReleaseCutin,
			string path_Acting_ModeSel_Item
		)
		{
			this.Path_OutingSpotSel = path_OutingSpotSel;
			this.Path_OutingSpotSel_Map = path_OutingSpotSel_Map;
			this.Path_OutingSpotSel_Spot = path_OutingSpotSel_Spot;
			this.Path_OutingSpotSel_ReleaseCutin = path_OutingSpotSel_ReleaseCutin;
			this.Path_Acting_ModeSel_Item = path_Acting_ModeSel_Item;
		}
		public string Path_OutingSpotSel{get;private set;}
		public string Path_OutingSpotSel_Map{get;private set;}
		public string Path_OutingSpotSel_Spot{get;private set;}
		public string Path_OutingSpotSel_ReleaseCutin{get;private set;}
		public string Path_Acting_ModeSel_Item{get;private set;}
	}

	/// <summary>
	/// 画像クラス
	/// </summary>
	public class Img
	{
		/// <summary>
		/// OutingMapSpot.init indexes this array by spot index, so the array's order and length
		/// must match the spots created on the map.
		/// </summary>
		public Img(string[] path_OutingSpot_OutingSpot)
		{
			this.Path_OutingSpot_OutingSpot = path_OutingSpot_OutingSpot;
		}
		public string[] Path_OutingSpot_OutingSpot{get;private set;}
	}

	public OutingMapResourcePathData(Prefab prefabPath, Img imgPath)
	{
		this.PrefabPath = prefabPath;
		this.ImgPath = imgPath;
	}

	public Prefab PrefabPath{get;private set;}
	public Img ImgPath{get;private set;}

	/// <summary>
	/// すべてのパスをリストにして取得する。ただし、動的パスは除外。
	/// </summary>
	/// <returns></returns>
	public List<string> GetAllPaths()
	{
		// For example, three image paths give a list of eight: five prefab paths followed by the
		// three images. A null image array would throw here, because its Length is read.
		List<string> resultList = new List<string>();

		// Prefab
		resultList.Add(PrefabPath.Path_OutingSpotSel);
		resultList.Add(PrefabPath.Path_OutingSpotSel_Map);
		resultList.Add(PrefabPath.Path_OutingSpotSel_Spot);
		resultList.Add(PrefabPath.Path_OutingSpotSel_ReleaseCutin);
		resultList.Add(PrefabPath.Path_Acting_ModeSel_Item);

		// Img
		for (int ii = 0, iiLength = ImgPath.Path_OutingSpot_OutingSpot.Length; ii < iiLength; ++ii)
		{
			resultList.Add(ImgPath.Path_OutingSpot_OutingSpot[ii]);
		}

		return resultList;
	}
}
