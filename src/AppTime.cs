using UnityEngine;

/// <summary>
/// Static pass-throughs to UnityEngine.Time, so game code reads and sets frame timing through one
/// class. Every getter returns the engine value unchanged, and every setter writes straight to
/// Time.
/// </summary>
public class AppTime : MonoSingleton<AppTime>
{

	//
	// static プロパティ
	//
    // time captureFramerate
    public static int captureFramerate
    {
        get { return Time.captureFramerate; }
        // Setting this writes the engine value directly, so it affects all frame timing that Unity
        // derives from it.
        set { Time.captureFramerate = value; }
    }

	// 物理シミュレーションと、FixedUpdateイベントの実行間隔を秒単位で定義します。
	// timeScaleに比例して変化します。
	// time fixedDeltaTime
	public static float fixedDeltaTime
	{
		get { return Time.fixedDeltaTime; }
		set { Time.fixedDeltaTime = value; }
	}

	// 指定されたゲームの時間を秒単位で取得します。
	// これは、ゲーム時間スケールが適用されたFixedUpdateメッセージの呼び出し開始からの秒数です。
	// Time.inFixedTimeStepを参照してください。
	// time fixedTime
	public static float fixedTime
	{
		get { return Time.fixedTime; }
	}

	// 時間スケールの変更を無視して最後のFixedUpdate()から経過した時間を秒単位で返します。
	// time fixedUnscaledDeltaTime
	public static float fixedUnscaledDeltaTime
	{
		get { return Time.fixedUnscaledDeltaTime; }
	}

	// 指定されたゲームの時間を秒単位で取得します。
	// これは、ゲーム時間スケールが適応されていない、FixedUpdateメッセージの呼び出し開始からの秒数です。
	// time fixedUnscaledTime
	public static float fixedUnscaledTime
	{
		get { return Time.fixedUnscaledTime; }
	}

	// 現在のフレームの数。 （読み取り専用）
	// 変更不可能な値で、読み取り専用です。
	// (Read Only)
	// time frameCount
	public static int frameCount
	{
		get { return Time.frameCount; }
	}

	// FixedUpdate の中から呼ばれている場合に true を返します。
	// time inFixedTimeStep
	public static bool inFixedTimeStep
	{
		get { return Time.inFixedTimeStep; }
	}

	// フレームの経過時間を取得することを意図して、Delta時間に許容される最大は、上限値を定義します。
	// これは、低FPSに対するゲームの応答を決定します。
	// time maximumDeltaTime
	public static float maximumDeltaTime
	{
		get { return Time.maximumDeltaTime; }
		set { Time.maximumDeltaTime = value; }
	}

	// パーティクルシステムの更新で、delta-timeに許可される最大の時間量を定義します。
	// time maximumParticleDeltaTime
	public static float maximumParticleDeltaTime
	{
		get { return Time.maximumParticleDeltaTime; }
		set { Time.maximumParticleDeltaTime = value; }
	}

	// 最後のフレーム（読み取り専用）でレンダリングされたフレームの数。
	// time renderedFrameCount
	public static int renderedFrameCount
	{
		get { return Time.renderedFrameCount; }
	}

	// 等しい重み係数を使用して計算された、時間変動を最も良く評価する、滑らかなdeltaTime（読み取り専用）。
	// time smoothDeltaTime
	public static float smoothDeltaTime
	{
		get { return Time.smoothDeltaTime; }
	}

	// 物理シミュレーションや、アニメーション、頻繁に発生する関数呼び出しや、その他のタイム依存メジャーのスケールは、ゲーム時間に追加しました。
	// 但し、有効な値は0.0以上になります。
	// 値は、ゲーム時間の再スケーリングで、物理、ゲーム、世界の動きの相対的なスピードに変化をもたらします。
	// time timeScale
	public static float timeScale
	{
		// Writing timeScale changes the global engine clock. That scales deltaTime, time and the
		// fixed step for every caller in the game, not only for users of this class.
		get { return Time.timeScale; }
		set { Time.timeScale = value; }
	}

	// 読み取り専用の、このゲームが今回のレベルを読み込むことからの時間を秒単位で取得する値。
	// time timeSinceLevelLoad
	public static float timeSinceLevelLoad
	{
		get { return Time.timeSinceLevelLoad; }
	}

	// 読み取り専用の、最初のゲームが起動してから実行される時間を秒単位で取得する値。
	// 但し、有効な値は0.0以上になります。
	// Returns Read only.
	// time realtimeSinceStartup
	public static float realtimeSinceStartup
	{
		// realtimeSinceStartup, time and unscaledTime go through getPositiveFloat, and the two
		// delta values go through getDeltaTime. Both helpers return their input as given, so the
		// name argument never affects the result.
		get { return getPositiveFloat(Time.realtimeSinceStartup, "realtimeSinceStartup"); }
	}

	// 読み取り専用の、ゲームの最初のフレームの起動が始まる、ゲーム時間を秒単位で取得する値。
	// ゲームが一時停止している間は、ゲームの時間は凍結される。
	//（timeScaleも参照）
	// 注記: このプロパティは、FixedUpdateが実行中の間、呼び出しが可能です。
	// しかし、物理フレームに応じて、（FixedUpdateコールバックで）複数の呼び出しの中で一定になります。
	// time time
	public static float time
	{
		get { return getPositiveFloat(Time.time, "time"); }
	}

	// timeScaleの影響を受けない、ゲーム開始からの時間（秒）（読み取り専用）。
	// Returns Read only.
	// time unscaledTime
	public static float unscaledTime
	{
		get { return getPositiveFloat(Time.unscaledTime, "unscaledTime"); }
	}

	// 最後のフレームの完了からの時間（秒）（読み取り専用）。
	// time deltaTime
	public static float deltaTime
	{
		get { return getDeltaTime(Time.deltaTime, "deltaTime"); }
	}

	// timeScaleの影響を受けない最後のフレームの後の秒での時間（読み取り専用）。
	// time unscaledDeltaTime
	public static float unscaledDeltaTime
	{
		get { return getDeltaTime(Time.unscaledDeltaTime, "unscaledDeltaTime"); }
	}

	//
	// サブルーチン
	//

	// float 値をそのまま返す関数
	static float getPositiveFloat(float value, string valueName)
	{
		// Shared by the three elapsed-time getters, so any change here applies to all of them at
		// once.
		return value;
	}

	// delta time の値をそのまま返す関数
	static float getDeltaTime(float unity_value, string valueName)
	{
		return unity_value;
	}
}
