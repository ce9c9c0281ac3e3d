/*
 * Holds an optional Action; Update calls it when set, and assigning FuncUpdate stores it and calls
 * it at once.
 */
using UnityEngine;

/// <summary>
/// 任意のタイミングで任意の関数を呼べる便利クラス
/// </summary>
public class Procedure
{
    public Procedure() {}

    public Procedure( System.Action act ) {
        Func = act;
    }

	public System.Action Func
	{
		get;
		set;
	}

	public System.Action FuncUpdate {
		set {
			Func = value;
			Update();
		}
	}

	public void Update()
	{
		if ( Func != null ) {
			Func();
		}
	}
}
