/*
 * Reports screen size, display area and aspect ratios against a 1136 by 640 design size, and gives
 * the scales used when the screen is wider than that. The display area spans the whole screen with
 * zero margins. onAwake caches it, plus a copy in design units, on the singleton, and the static
 * getters compute fresh values when no instance exists. Ratios are rounded to two decimals, and
 * both scales are 1 unless the full-screen ratio exceeds the design ratio.
 */
using UnityEngine;

/// <summary>
/// 解像度管理クラス.
/// </summary>
public class AppView : MonoSingleton<AppView>
{
    /// <summary>
    /// 基準の画面サイズ幅.
    /// </summary>
    public const float DefaultScreenX = 1136f;
    /// <summary>
    /// 基準の画面サイズ高さ.
    /// </summary>
    public const float DefaultScreenY = 640f;
    private const float IphoneXX = 2436f;
    private const float IphoneXY = 1125f;

    /// <summary>
    /// 画面サイズ幅.
    /// </summary>
    public static int widthFull
    {
        get { return UnityEngine.Screen.width; }
    }
    /// <summary>
    /// 画面サイズ高さ.
    /// </summary>
    public static int heightFull
    {
        get { return UnityEngine.Screen.height; }
    }

    /// <summary>
    /// 画面サイズ幅.
    /// </summary>
    public static int width
    {
        get { return (int)SafeArea.w; }
    }
    /// <summary>
    /// 画面サイズ高さ.
    /// </summary>
    public static int height
    {
        get { return (int)SafeArea.h; }
    }

    /// <summary>
    /// アプリケーションが想定するアスペクト比.
    /// </summary>
    public static float DefaultAspect
    {
        get { return aspect( DefaultScreenX, DefaultScreenY ); }
    }

    /// <summary>
    /// 現在のアスペクト比.
    /// </summary>
    public static float Aspect
    {
        get { return aspect( width, height ); }
    }

	/// <summary>
	/// フルのアスペクト比
	/// </summary>
	public static float AspectFull
	{
		get { return aspect(widthFull, heightFull); }
	}

    /// <summary>
    /// 想定アスペクト比を超えているか.
    /// </summary>
    public static bool IsAspectOver
    {
        // Uses the full screen, not the area: 2436 × 1125 at 2.17 is over.
        get { return AspectFull > DefaultAspect; }
    }

    /// <summary>
    /// 画面表示エリア.
    /// </summary>
    public static Area SafeArea
    {
        // The instance copy is taken once in onAwake and not refreshed afterwards.
        get { return (MonoSingleton<AppView>.Instance != null ? MonoSingleton<AppView>.Instance.safeArea : getSafeArea()); }
    }
    private Area safeArea;

    /// <summary>
    /// 画面表示エリアをデフォルトスケールで換算したもの.
    /// </summary>
    public static Area LocalSafeArea
    {
        get { return (MonoSingleton<AppView>.Instance != null ? MonoSingleton<AppView>.Instance.localSafeArea : getLocalSafeArea(getSafeArea())); }
    }
    private Area localSafeArea;

    /// <summary>
    /// フルスクリーンランプ時のスケール.
    /// </summary>
    public static float FullScale
    {
        get { return getAspectFullScale(); }
    }
    /// <summary>
    /// SafeZoneランプ時のスケール.
    /// </summary>
    public static float SafeZoneScale
    {
        get { return getAspectSafeScale(); }
    }

    /// <summary>
    /// アスペクト比の計算関数.
    /// </summary>
    private static float aspect( float width_, float height_ )
    {
        // Rounded to two decimals: 2436 / 1125 is 2.1653, times 100 rounds to 217, giving 2.17.
        return Mathf.Round( width_ / height_ * 100f ) / 100f;
    }

    /// <summary>
    /// 表示可能エリアの取得.
    /// </summary>
    private void setSafeArea()
    {
        safeArea = getSafeArea();
        localSafeArea = getLocalSafeArea( safeArea );
    }
    /// <summary>
    /// 画面表示エリアを取得.
    /// </summary>
    private static Area getSafeArea()
    {
        float l = 0;
        float b = 0;
        float width_ = UnityEngine.Screen.width;
        float height_ = UnityEngine.Screen.height;
        // With l and b at 0 and the area equal to the screen, r and t come out 0.
        return new Area {
            w = width_,
            h = height_,
            l = l,
            r = widthFull - (l + width_),
            t = heightFull - (b + height_),
            b = b
        };
    }
    /// <summary>
    /// 画面表示エリアをデフォルトの値に換算したものを取得.
    /// </summary>

    private static Area getLocalSafeArea( Area safeArea_ )
    {
        Area area;

        // 拡張部
        area = new Area();

        // 高さ系の換算用
        float bai = DefaultScreenY / safeArea_.h;
        // Vertical values scale by 640 / area height, so h always becomes 640.
        area.h = safeArea_.h * bai;
        area.t = safeArea_.t * bai;
        area.b = safeArea_.b * bai;

        // 横幅系の換算用
        bai = DefaultScreenX / widthFull;
        // Horizontal values scale by 1136 / full width, so a full-width area gets w 1136.
        area.w = safeArea_.w * bai;
        area.l = safeArea_.l * bai;
        area.r = safeArea_.r * bai;

        return area;
    }
    /// <summary>
    /// フルスクリーンランプ時のスケールを確認.
    /// </summary>
    private static float getAspectFullScale()
    {
        // Within the design ratio the scale is 1; otherwise the aspect ratio is multiplied by (640
        // + t + b) / 640, which is 1 while margins are 0.
        if (!IsAspectOver)
        {
            return 1f;
        }

        // アプリが描写している実際の高さ
        float current = (DefaultScreenY + LocalSafeArea.t + LocalSafeArea.b) / DefaultScreenY;

        // カメラのスケールと合わせます.
        return (AspectFull / DefaultAspect) * current;
    }
    /// <summary>
    /// SafeZoneランプ時のスケールを確認.
    /// </summary>
    private static float getAspectSafeScale()
    {
        if (!IsAspectOver)
        {
            return 1f;
        }

        // Uses the area's aspect, equal to AspectFull while the area covers the screen.
        return Aspect / DefaultAspect;
    }

    /// <summary>
    /// モノビヘビから呼ばれる.
    /// </summary>
    protected override void onAwake()
    {
        // Fills the cached areas that SafeArea and LocalSafeArea return for the instance.
        setSafeArea();
    }

    /// <summary>
    /// 画面表示エリア情報.
    /// </summary>
    public struct Area
    {
        /// <summary>左.</summary>
        public float l;
        /// <summary>右.</summary>
        public float r;
        /// <summary>上.</summary>
        public float t;
        /// <summary>下.</summary>
        public float b;
        /// <summary>幅.</summary>
        public float w;
        /// <summary>高さ.</summary>
        public float h;
    }
}
