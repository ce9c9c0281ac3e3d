/*
 * Holds master tables as a Unity asset: spot sheets that nest appear-time entries, which nest
 * per-line details, plus lane positions, spot rates, flux rates and flux paths. Each class that
 * owns an array has Clear, which makes a one-slot array holding null, and Add, which fills that
 * slot first and then grows the array by one on each later call. Add does nothing when its array
 * is null, so Clear must run on each object, nested ones included, before anything is added to it.
 */
using System;

using UnityEngine;

// アルバイタマスター

// 全体
public class ArbeitDataScriptableObject : ScriptableObject
{
	// スポットシートデータ
	[SerializeField] public ArbeitSpotSheetData[] sheetList;

	// レーンデータ
	[SerializeField] public ArbeitLaneData[] laneList;

	// スポットレートデータ
	[SerializeField] public ArbeitSpotRateData[] rateList;

    // フラッシュレートデータ
    [SerializeField] public ArbeitFluxRateData[] fluxRateList;

    // フラッシュパスデータ
    [SerializeField] public ArbeitFluxPathData[] fluxPathList;

    // シートデータ追加
    public void SheetAdd(ArbeitSpotSheetData data_)
	{
		// With a null list the entry is dropped without any error, so Clear must have run first.
		if (sheetList == null)
		{
			return;
		}

		// Only the last slot is checked, so the list must hold at least one slot, as Clear leaves
		// it. For example, after Clear the list is [null]; adding A gives [A], and adding B then
		// resizes it to [A, B].
		int num = sheetList.Length;
		if (sheetList[num - 1] != null)
		{
			// Array.Resize puts a new array in the field, so a reference taken to the old array
			// does not see entries added after it.
			Array.Resize(ref sheetList, num + 1);
			sheetList[num] = data_;
		}
		else
		{
			// This fills the null placeholder slot that Clear left.
			sheetList[num - 1] = data_;
		}
	}

	// レーンデータ追加
	public void LaneAdd(ArbeitLaneData data_)
	{
		if (laneList == null)
		{
			return;
		}

		int num = laneList.Length;
		if (laneList[num - 1] != null)
		{
			Array.Resize(ref laneList, num + 1);
			laneList[num] = data_;
		}
		else
		{
			laneList[num - 1] = data_;
		}
	}

	// レートデータ追加
	public void RateAdd(ArbeitSpotRateData data_)
	{
		if (rateList == null)
		{
			return;
		}

		int num = rateList.Length;
		if (rateList[num - 1] != null)
		{
			Array.Resize(ref rateList, num + 1);
			rateList[num] = data_;
		}
		else
		{
			rateList[num - 1] = data_;
		}
	}

	// フラッシュレートデータ追加
	public void FluxRateAdd(ArbeitFluxRateData data_)
	{
		if (fluxRateList == null)
		{
			return;
		}

		int num = fluxRateList.Length;
		if (fluxRateList[num - 1] != null)
		{
			Array.Resize(ref fluxRateList, num + 1);
			fluxRateList[num] = data_;
		}
		else
		{
			fluxRateList[num - 1] = data_;
		}
	}

    // フラッシュパスデータ追加
    public void FluxPathAdd(ArbeitFluxPathData data_)
    {
        if (fluxPathList == null)
        {
            return;
        }

        int num = fluxPathList.Length;
        if (fluxPathList[num - 1] != null)
        {
            Array.Resize(ref fluxPathList, num + 1);
            fluxPathList[num] = data_;
        }
        else
        {
            fluxPathList[num - 1] = data_;
        }
    }

    // 初期化
    public void Clear()
	{
		// All five lists restart as one null placeholder each, and any earlier entries are dropped
		// along with their nested arrays.
		sheetList	= new ArbeitSpotSheetData[1];
		laneList	= new ArbeitLaneData[1];
		rateList	= new ArbeitSpotRateData[1];
        fluxRateList= new ArbeitFluxRateData[1];
        fluxPathList = new ArbeitFluxPathData[1];
    }
}

// スポットシートデータ
[System.Serializable]
public class ArbeitSpotSheetData
{
	// スポットID
	public int	spotId;

	// スポットの種類
	public int	kindId;

	// 詳細データ
	public ArbeitAppearTimeDetailData[] sheetData;

	// 詳細追加
	public void Add(ArbeitAppearTimeDetailData data_)
	{
		// A new sheet starts with sheetData null, so its Clear must run before details can be
		// added.
		if (sheetData == null)
		{
			return;
		}

		int num = sheetData.Length;
		if (sheetData[num - 1] != null)
		{
			Array.Resize(ref sheetData, num + 1);
			sheetData[num] = data_;
		}
		else
		{
			// The first detail added after Clear lands in the placeholder slot.
			sheetData[num - 1] = data_;
		}
	}

	// 初期化
	public void Clear()
	{
		// One null slot, which the first Add fills in place.
		sheetData = new ArbeitAppearTimeDetailData[1];
	}
}

// 出現時間詳細データ
[System.Serializable]
public class ArbeitAppearTimeDetailData
{
	// 出現時間
	public float appearTime;

	// 出現時間ごとの行データ
	public ArbeitDetailData[] lineData;

	// 行データ追加
	public void Add(ArbeitDetailData data_)
	{
		// Each appear-time entry needs its own Clear before its lines can be added.
		if (lineData == null)
		{
			return;
		}

		int num = lineData.Length;
		if (lineData[num - 1] != null)
		{
			Array.Resize(ref lineData, num + 1);
			// Every line after the first grows the array by one element, so building n lines
			// allocates n arrays in turn.
			lineData[num] = data_;
		}
		else
		{
			lineData[num - 1] = data_;
		}
	}

	// 初期化
	public void Clear()
	{
		// This resets lineData to a single placeholder and drops the lines held before.
		lineData = new ArbeitDetailData[1];
	}
}

// 行ごとの詳細データ
[System.Serializable]
public class ArbeitDetailData
{
	// レーンID
	public int laneId;

	// サイズ
	public float scale;

	// 速度
	public float speed;

	// 移動パターン
	public int patternId;

	// 半径
	public float radius;

	// 周回数
	public float laps;

	// 色
	public int colorId;

	// コイン数
	public int coinNum;

	// アイテム数
	public int itemCount;

	// コイン出現確率
	public float coinRate;

	// アイテム出現確率
	public float itemRate;
}

// レーンデータ
[System.Serializable]
public class ArbeitLaneData
{
	// レーンID
	public int		laneId;

	// レーンの座標
	public Vector2	pos;
}

// スポットレートデータ
[System.Serializable]
public class ArbeitSpotRateData
{
	// スポットID
	public int		spotId;

	// レートデータ
	public ArbeitRateData[]	rateData;

	// レートデータ追加
	public void Add(ArbeitRateData data_)
	{
		// Rate entries follow the same rule: Clear first, or Add drops the data.
		if (rateData == null)
		{
			return;
		}

		int num = rateData.Length;
		if (rateData[num - 1] != null)
		{
			Array.Resize(ref rateData, num + 1);
			rateData[num] = data_;
		}
		else
		{
			rateData[num - 1] = data_;
		}
	}

	// 初期化
	public void Clear()
	{
		// One null placeholder slot for the first rate.
		rateData = new ArbeitRateData[1];
	}
}

// フラッシュレートデータ
[System.Serializable]
public class ArbeitFluxRateData
{
    // スポットID
    public int  spotId;

    // レートデータ
    public ArbeitFluxSequenceRateData[] rateData;

    // レートデータ追加
    public void Add(ArbeitFluxSequenceRateData data_)
    {
        // The flux rate list also needs Clear before Add, or the entry is dropped.
        if (rateData == null)
        {
            return;
        }

        int num = rateData.Length;
        if (rateData[num - 1] != null)
        {
            Array.Resize(ref rateData, num + 1);
            rateData[num] = data_;
        }
        else
        {
            rateData[num - 1] = data_;
        }
    }

    // 初期化
    public void Clear()
    {
        // This resets to one placeholder slot and drops any sequence rates held before.
        rateData = new ArbeitFluxSequenceRateData[1];
    }
}

// レートデータ
[System.Serializable]
public class ArbeitRateData : ArbeitRateDataBase
{
	// 種類
	public int	kindId;
}

// フラッシュレートデータ
[System.Serializable]
public class ArbeitFluxSequenceRateData : ArbeitRateDataBase
{
    // フラッシュ回数
    public int  sequenceId;
}
