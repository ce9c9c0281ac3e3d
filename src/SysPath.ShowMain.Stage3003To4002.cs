public static partial class SysPath
{
    public static partial class Prefab
    {
        public static partial class _3D
        {
            public static partial class ShowMain
            {
                public static partial class Stage
                {
                    /// <summary>
                    /// Groups the prefab asset paths for the Stage3003 folder. Each constant's
                    /// value is the shared prefix "Prefab/3D/ShowMain/Stage/", then the folder name
                    /// matching the class name, then the file stem and ".prefab". Each constant's
                    /// name is "Path_" followed by that stem. The class is not partial, so every
                    /// member is declared in this block: 35 path constants and the Paths collection
                    /// that repeats them.
                    /// </summary>
                    public static class Stage3003
                    {
                        /// <summary>
                        /// Every value is a relative path: forward slashes, no leading slash,
                        /// extension included. The string is used exactly as written. A C# const is
                        /// substituted into the code that uses it when that code is built, so if
                        /// this text changes, assemblies that reference it keep the old value until
                        /// they are rebuilt.
                        /// </summary>
                        public const string Path_BgFilter3003 = "Prefab/3D/ShowMain/Stage/Stage3003/BgFilter3003.prefab";
                        /// <summary>
                        /// Constants are sorted by file name. The Paths list below keeps the same
                        /// order, so a constant added here without a matching list entry is easy to
                        /// see by comparing the two sequences.
                        /// </summary>
                        public const string Path_Eff_Pistolcrash = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Pistolcrash.prefab";
                        /// <summary>
                        /// The numeric suffix keeps this name apart from Stage3005's
                        /// Path_Eff_Punch3005. That matters if both classes are brought into scope
                        /// with using static.
                        /// </summary>
                        public const string Path_Eff_Punch3003 = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Punch3003.prefab";
                        public const string Path_Eff_Rain = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Rain.prefab";
                        public const string Path_Eff_Rain2 = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Rain2.prefab";
                        public const string Path_Eff_Traces = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Traces.prefab";
                        public const string Path_Eff_Traces2 = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Traces2.prefab";
                        public const string Path_Eff_Traces2R = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Traces2R.prefab";
                        public const string Path_Eff_Traces3 = "Prefab/3D/ShowMain/Stage/Stage3003/Eff_Traces3.prefab";
                        /// <summary>
                        /// The Mob2_, Mob3_ and Mob4_ entries sort ahead of the Mob_ entries
                        /// because a digit orders before an underscore. The list below follows the
                        /// same order.
                        /// </summary>
                        public const string Path_Mob2_Anger = "Prefab/3D/ShowMain/Stage/Stage3003/Mob2_Anger.prefab";
                        public const string Path_Mob2_Death = "Prefab/3D/ShowMain/Stage/Stage3003/Mob2_Death.prefab";
                        public const string Path_Mob2_Smile = "Prefab/3D/ShowMain/Stage/Stage3003/Mob2_Smile.prefab";
                        public const string Path_Mob3_Death = "Prefab/3D/ShowMain/Stage/Stage3003/Mob3_Death.prefab";
                        public const string Path_Mob4_Death = "Prefab/3D/ShowMain/Stage/Stage3003/Mob4_Death.prefab";
                        public const string Path_Mob_Anger = "Prefab/3D/ShowMain/Stage/Stage3003/Mob_Anger.prefab";
                        public const string Path_Mob_Death = "Prefab/3D/ShowMain/Stage/Stage3003/Mob_Death.prefab";
                        public const string Path_Mob_Minions = "Prefab/3D/ShowMain/Stage/Stage3003/Mob_Minions.prefab";
                        public const string Path_Mob_Minions2 = "Prefab/3D/ShowMain/Stage/Stage3003/Mob_Minions2.prefab";
                        public const string Path_Mob_Smile = "Prefab/3D/ShowMain/Stage/Stage3003/Mob_Smile.prefab";
                        /// <summary>
                        /// The four numbered stage pieces sit at Paths indexes 19 through 22.
                        /// Counting from Path_BgFilter3003 at index 0, the nine Eff and ten Mob
                        /// entries take indexes 1 to 18, so Paths[19] is Path_Stage3003_01.
                        /// </summary>
                        public const string Path_Stage3003_01 = "Prefab/3D/ShowMain/Stage/Stage3003/Stage3003_01.prefab";
                        public const string Path_Stage3003_02 = "Prefab/3D/ShowMain/Stage/Stage3003/Stage3003_02.prefab";
                        public const string Path_Stage3003_03 = "Prefab/3D/ShowMain/Stage/Stage3003/Stage3003_03.prefab";
                        public const string Path_Stage3003_04 = "Prefab/3D/ShowMain/Stage/Stage3003/Stage3003_04.prefab";
                        public const string Path_Tool_Blood = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Blood.prefab";
                        public const string Path_Tool_Bruises = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Bruises.prefab";
                        public const string Path_Tool_Dagger = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Dagger.prefab";
                        /// <summary>
                        /// The _All, _Damage and _Sheath variants are separate files next to the
                        /// plain Tool_Dagger. Each has its own constant and its own slot in Paths.
                        /// </summary>
                        public const string Path_Tool_Dagger_All = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Dagger_All.prefab";
                        public const string Path_Tool_Dagger_Damage = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Dagger_Damage.prefab";
                        public const string Path_Tool_Dagger_Sheath = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Dagger_Sheath.prefab";
                        /// <summary>
                        /// This differs from Stage3004's Path_Tool_Gun3004 in both folder and file
                        /// name. The two never resolve to the same asset.
                        /// </summary>
                        public const string Path_Tool_Gun = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Gun.prefab";
                        public const string Path_Tool_Gun_Damage = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Gun_Damage.prefab";
                        public const string Path_Tool_Longdagger = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Longdagger.prefab";
                        public const string Path_Tool_Longdagger_All = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Longdagger_All.prefab";
                        public const string Path_Tool_Longdagger_Sheath = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Longdagger_Sheath.prefab";
                        public const string Path_Tool_Umbrella = "Prefab/3D/ShowMain/Stage/Stage3003/Tool_Umbrella.prefab";
                        /// <summary>
                        /// Built once, when the class's static fields are first initialized.
                        /// Reading only a const does not trigger that, because the value is already
                        /// substituted at the use site. The wrapper exposes the array as
                        /// IList&lt;string&gt;. Add, Remove or indexer set through that interface
                        /// throw NotSupportedException, and readonly stops the field from being
                        /// reassigned. It holds 35 entries, indexes 0 to 34, ending with
                        /// Path_Tool_Umbrella. A new constant appears here only if it is also added
                        /// to this initializer.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new[]
                        {
                            Path_BgFilter3003,
                            Path_Eff_Pistolcrash,
                            Path_Eff_Punch3003,
                            Path_Eff_Rain,
                            Path_Eff_Rain2,
                            Path_Eff_Traces,
                            Path_Eff_Traces2,
                            Path_Eff_Traces2R,
                            Path_Eff_Traces3,
                            Path_Mob2_Anger,
                            Path_Mob2_Death,
                            Path_Mob2_Smile,
                            Path_Mob3_Death,
                            Path_Mob4_Death,
                            Path_Mob_Anger,
                            Path_Mob_Death,
                            Path_Mob_Minions,
                            Path_Mob_Minions2,
                            Path_Mob_Smile,
                            Path_Stage3003_01,
                            Path_Stage3003_02,
                            Path_Stage3003_03,
                            Path_Stage3003_04,
                            Path_Tool_Blood,
                            Path_Tool_Bruises,
                            Path_Tool_Dagger,
                            Path_Tool_Dagger_All,
                            Path_Tool_Dagger_Damage,
                            Path_Tool_Dagger_Sheath,
                            Path_Tool_Gun,
                            Path_Tool_Gun_Damage,
                            Path_Tool_Longdagger,
                            Path_Tool_Longdagger_All,
                            Path_Tool_Longdagger_Sheath,
                            Path_Tool_Umbrella,
                        });
                    }
                    /// <summary>
                    /// Holds the paths for the Stage3004 folder, built the same way as Stage3003:
                    /// 28 constants plus a Paths collection in the same order. Several names here
                    /// also appear in other stage classes with a different folder segment, so a
                    /// constant must be qualified by its class to pick the right file.
                    /// </summary>
                    public static class Stage3004
                    {
                        /// <summary>
                        /// Eff_Attack1 to Eff_Attack3 are three distinct files. They occupy Paths
                        /// indexes 0, 1 and 2.
                        /// </summary>
                        public const string Path_Eff_Attack1 = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Attack1.prefab";
                        public const string Path_Eff_Attack2 = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Attack2.prefab";
                        public const string Path_Eff_Attack3 = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Attack3.prefab";
                        public const string Path_Eff_Bullet = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Bullet.prefab";
                        public const string Path_Eff_Fire3004 = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Fire3004.prefab";
                        public const string Path_Eff_GunHit = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_GunHit.prefab";
                        public const string Path_Eff_HighSpeed = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_HighSpeed.prefab";
                        public const string Path_Eff_Hit = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Hit.prefab";
                        public const string Path_Eff_Impact = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Impact.prefab";
                        public const string Path_Eff_Tread = "Prefab/3D/ShowMain/Stage/Stage3004/Eff_Tread.prefab";
                        /// <summary>
                        /// The four Mob constants are at Paths indexes 10 through 13, right after
                        /// the ten Eff entries.
                        /// </summary>
                        public const string Path_Mob_Chihuahua = "Prefab/3D/ShowMain/Stage/Stage3004/Mob_Chihuahua.prefab";
                        public const string Path_Mob_Pitbull = "Prefab/3D/ShowMain/Stage/Stage3004/Mob_Pitbull.prefab";
                        public const string Path_Mob_Zombie = "Prefab/3D/ShowMain/Stage/Stage3004/Mob_Zombie.prefab";
                        public const string Path_Mob_Zombie2 = "Prefab/3D/ShowMain/Stage/Stage3004/Mob_Zombie2.prefab";
                        public const string Path_Obj_BackMonitor = "Prefab/3D/ShowMain/Stage/Stage3004/Obj_BackMonitor.prefab";
                        /// <summary>
                        /// The name keeps the all-capitals "OBJ" of its file name. In the list it
                        /// sits between Obj_BackMonitor and Obj_FrontMonitor, so the sort ignores
                        /// case. String.Equals and dictionary keys are case-sensitive by default,
                        /// so "OBJ_Bar" and "Obj_Bar" would not match each other.
                        /// </summary>
                        public const string Path_OBJ_Bar = "Prefab/3D/ShowMain/Stage/Stage3004/OBJ_Bar.prefab";
                        public const string Path_Obj_FrontMonitor = "Prefab/3D/ShowMain/Stage/Stage3004/Obj_FrontMonitor.prefab";
                        public const string Path_Obj_MiniMonitor = "Prefab/3D/ShowMain/Stage/Stage3004/Obj_MiniMonitor.prefab";
                        public const string Path_Obj_Trap = "Prefab/3D/ShowMain/Stage/Stage3004/Obj_Trap.prefab";
                        /// <summary>
                        /// Stage3005 and Stage4002 also declare Path_ShowLabel. Their values point
                        /// into their own folders, so the three constants name three different
                        /// files.
                        /// </summary>
                        public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage3004/ShowLabel.prefab";
                        /// <summary>
                        /// Four numbered pieces, 01 to 04, at Paths indexes 20 to 23.
                        /// </summary>
                        public const string Path_Stage3004_01 = "Prefab/3D/ShowMain/Stage/Stage3004/Stage3004_01.prefab";
                        public const string Path_Stage3004_02 = "Prefab/3D/ShowMain/Stage/Stage3004/Stage3004_02.prefab";
                        public const string Path_Stage3004_03 = "Prefab/3D/ShowMain/Stage/Stage3004/Stage3004_03.prefab";
                        public const string Path_Stage3004_04 = "Prefab/3D/ShowMain/Stage/Stage3004/Stage3004_04.prefab";
                        public const string Path_Tool_Bag = "Prefab/3D/ShowMain/Stage/Stage3004/Tool_Bag.prefab";
                        /// <summary>
                        /// The suffix keeps this file name distinct from Stage3003's Tool_Gun, even
                        /// though the folders already differ.
                        /// </summary>
                        public const string Path_Tool_Gun3004 = "Prefab/3D/ShowMain/Stage/Stage3004/Tool_Gun3004.prefab";
                        public const string Path_Tool_Microchip = "Prefab/3D/ShowMain/Stage/Stage3004/Tool_Microchip.prefab";
                        public const string Path_Tool_Transfer = "Prefab/3D/ShowMain/Stage/Stage3004/Tool_Transfer.prefab";
                        /// <summary>
                        /// 28 entries, from Paths[0] = Path_Eff_Attack1 to Paths[27] =
                        /// Path_Tool_Transfer. Like the other Paths fields it is a read-only
                        /// wrapper, fixed once the class is initialized. It lists each constant
                        /// above exactly once.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new[]
                        {
                            Path_Eff_Attack1,
                            Path_Eff_Attack2,
                            Path_Eff_Attack3,
                            Path_Eff_Bullet,
                            Path_Eff_Fire3004,
                            Path_Eff_GunHit,
                            Path_Eff_HighSpeed,
                            Path_Eff_Hit,
                            Path_Eff_Impact,
                            Path_Eff_Tread,
                            Path_Mob_Chihuahua,
                            Path_Mob_Pitbull,
                            Path_Mob_Zombie,
                            Path_Mob_Zombie2,
                            Path_Obj_BackMonitor,
                            Path_OBJ_Bar,
                            Path_Obj_FrontMonitor,
                            Path_Obj_MiniMonitor,
                            Path_Obj_Trap,
                            Path_ShowLabel,
                            Path_Stage3004_01,
                            Path_Stage3004_02,
                            Path_Stage3004_03,
                            Path_Stage3004_04,
                            Path_Tool_Bag,
                            Path_Tool_Gun3004,
                            Path_Tool_Microchip,
                            Path_Tool_Transfer,
                        });
                    }
                    /// <summary>
                    /// Holds the paths for the Stage3005 folder, with 35 constants in the same
                    /// prefix, folder, stem and extension pattern. It includes two ShowLabel files
                    /// and a Stage3005_MessagePanel file alongside the numbered stage pieces.
                    /// </summary>
                    public static class Stage3005
                    {
                        /// <summary>
                        /// The attack-effect files come first. Eleven Eff constants fill Paths
                        /// indexes 0 to 10.
                        /// </summary>
                        public const string Path_Eff_AttackKick1 = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_AttackKick1.prefab";
                        public const string Path_Eff_AttackKick2 = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_AttackKick2.prefab";
                        public const string Path_Eff_AttackPunch = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_AttackPunch.prefab";
                        public const string Path_Eff_AttackSoup = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_AttackSoup.prefab";
                        public const string Path_Eff_AttackYugiri1 = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_AttackYugiri1.prefab";
                        public const string Path_Eff_AttackYugiri2 = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_AttackYugiri2.prefab";
                        /// <summary>
                        /// The suffix separates this name from Stage3003's Path_Eff_Punch3003. Each
                        /// points into its own folder.
                        /// </summary>
                        public const string Path_Eff_Punch3005 = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_Punch3005.prefab";
                        public const string Path_Eff_Soup = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_Soup.prefab";
                        public const string Path_Eff_Splash = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_Splash.prefab";
                        public const string Path_Eff_Splash2 = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_Splash2.prefab";
                        public const string Path_Eff_Splash3 = "Prefab/3D/ShowMain/Stage/Stage3005/Eff_Splash3.prefab";
                        /// <summary>
                        /// Customer and Man each come as a plain file and a "2" file. The four Mob
                        /// entries take Paths indexes 11 to 14.
                        /// </summary>
                        public const string Path_Mob_Customer = "Prefab/3D/ShowMain/Stage/Stage3005/Mob_Customer.prefab";
                        public const string Path_Mob_Customer2 = "Prefab/3D/ShowMain/Stage/Stage3005/Mob_Customer2.prefab";
                        public const string Path_Mob_Man = "Prefab/3D/ShowMain/Stage/Stage3005/Mob_Man.prefab";
                        public const string Path_Mob_Man2 = "Prefab/3D/ShowMain/Stage/Stage3005/Mob_Man2.prefab";
                        /// <summary>
                        /// Movename and Movename2 are separate files at Paths indexes 15 and 16.
                        /// </summary>
                        public const string Path_Movename = "Prefab/3D/ShowMain/Stage/Stage3005/Movename.prefab";
                        public const string Path_Movename2 = "Prefab/3D/ShowMain/Stage/Stage3005/Movename2.prefab";
                        /// <summary>
                        /// Path_ShowLabel_Recipe follows this entry because "ShowLabel" is a prefix
                        /// of "ShowLabel_Recipe", and the shorter name sorts first.
                        /// </summary>
                        public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage3005/ShowLabel.prefab";
                        public const string Path_ShowLabel_Recipe = "Prefab/3D/ShowMain/Stage/Stage3005/ShowLabel_Recipe.prefab";
                        /// <summary>
                        /// Stage pieces 01 to 04 are at Paths indexes 19 to 22. MessagePanel
                        /// follows at index 23, since "M" sorts after the digits.
                        /// </summary>
                        public const string Path_Stage3005_01 = "Prefab/3D/ShowMain/Stage/Stage3005/Stage3005_01.prefab";
                        public const string Path_Stage3005_02 = "Prefab/3D/ShowMain/Stage/Stage3005/Stage3005_02.prefab";
                        public const string Path_Stage3005_03 = "Prefab/3D/ShowMain/Stage/Stage3005/Stage3005_03.prefab";
                        public const string Path_Stage3005_04 = "Prefab/3D/ShowMain/Stage/Stage3005/Stage3005_04.prefab";
                        public const string Path_Stage3005_MessagePanel = "Prefab/3D/ShowMain/Stage/Stage3005/Stage3005_MessagePanel.prefab";
                        public const string Path_Tool_Black = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Black.prefab";
                        public const string Path_Tool_Bun = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Bun.prefab";
                        public const string Path_Tool_Chopsticks = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Chopsticks.prefab";
                        public const string Path_Tool_HeadBun = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_HeadBun.prefab";
                        public const string Path_Tool_Hotwatercut = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Hotwatercut.prefab";
                        public const string Path_Tool_Noodles = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Noodles.prefab";
                        /// <summary>
                        /// Otama is used as the file stem stands. Only the string value determines
                        /// which file is loaded.
                        /// </summary>
                        public const string Path_Tool_Otama = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Otama.prefab";
                        public const string Path_Tool_Ramen = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Ramen.prefab";
                        /// <summary>
                        /// Scrolls, ScrollsCI and ScrollsOpen are three separate files. Each has
                        /// its own entry in Paths, at indexes 32 to 34.
                        /// </summary>
                        public const string Path_Tool_Scrolls = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_Scrolls.prefab";
                        public const string Path_Tool_ScrollsCI = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_ScrollsCI.prefab";
                        public const string Path_Tool_ScrollsOpen = "Prefab/3D/ShowMain/Stage/Stage3005/Tool_ScrollsOpen.prefab";
                        /// <summary>
                        /// 35 entries, indexes 0 to 34, in the same order as the constants above.
                        /// The collection cannot be modified through the wrapper, and no entry is
                        /// repeated.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new[]
                        {
                            Path_Eff_AttackKick1,
                            Path_Eff_AttackKick2,
                            Path_Eff_AttackPunch,
                            Path_Eff_AttackSoup,
                            Path_Eff_AttackYugiri1,
                            Path_Eff_AttackYugiri2,
                            Path_Eff_Punch3005,
                            Path_Eff_Soup,
                            Path_Eff_Splash,
                            Path_Eff_Splash2,
                            Path_Eff_Splash3,
                            Path_Mob_Customer,
                            Path_Mob_Customer2,
                            Path_Mob_Man,
                            Path_Mob_Man2,
                            Path_Movename,
                            Path_Movename2,
                            Path_ShowLabel,
                            Path_ShowLabel_Recipe,
                            Path_Stage3005_01,
                            Path_Stage3005_02,
                            Path_Stage3005_03,
                            Path_Stage3005_04,
                            Path_Stage3005_MessagePanel,
                            Path_Tool_Black,
                            Path_Tool_Bun,
                            Path_Tool_Chopsticks,
                            Path_Tool_HeadBun,
                            Path_Tool_Hotwatercut,
                            Path_Tool_Noodles,
                            Path_Tool_Otama,
                            Path_Tool_Ramen,
                            Path_Tool_Scrolls,
                            Path_Tool_ScrollsCI,
                            Path_Tool_ScrollsOpen,
                        });
                    }
                    /// <summary>
                    /// Holds the paths for the Stage4001 folder: 17 constants and a matching Paths
                    /// list. This folder has three numbered stage pieces, 01 to 03, where the other
                    /// classes here have four. It declares no ShowLabel constant.
                    /// </summary>
                    public static class Stage4001
                    {
                        /// <summary>
                        /// Named without a stage suffix, unlike Stage3003's Path_BgFilter3003. The
                        /// folder segment still makes the value unique to Stage4001.
                        /// </summary>
                        public const string Path_BgFilter = "Prefab/3D/ShowMain/Stage/Stage4001/BgFilter.prefab";
                        public const string Path_Deco_Ring = "Prefab/3D/ShowMain/Stage/Stage4001/Deco_Ring.prefab";
                        public const string Path_Eff_Hane = "Prefab/3D/ShowMain/Stage/Stage4001/Eff_Hane.prefab";
                        /// <summary>
                        /// The lowercase "kemuri" matches the file name and is kept as written.
                        /// Casing in these strings is part of the value.
                        /// </summary>
                        public const string Path_Eff_kemuri = "Prefab/3D/ShowMain/Stage/Stage4001/Eff_kemuri.prefab";
                        public const string Path_Eff_Tracking = "Prefab/3D/ShowMain/Stage/Stage4001/Eff_Tracking.prefab";
                        public const string Path_Flare = "Prefab/3D/ShowMain/Stage/Stage4001/Flare.prefab";
                        public const string Path_Fog = "Prefab/3D/ShowMain/Stage/Stage4001/Fog.prefab";
                        /// <summary>
                        /// Mob_Girl and Mob_Girl1 are two files. Stage4002 also declares a
                        /// Path_Mob_Girl, but its value points into the Stage4002 folder.
                        /// </summary>
                        public const string Path_Mob_Girl = "Prefab/3D/ShowMain/Stage/Stage4001/Mob_Girl.prefab";
                        public const string Path_Mob_Girl1 = "Prefab/3D/ShowMain/Stage/Stage4001/Mob_Girl1.prefab";
                        public const string Path_Stage4001_01 = "Prefab/3D/ShowMain/Stage/Stage4001/Stage4001_01.prefab";
                        public const string Path_Stage4001_02 = "Prefab/3D/ShowMain/Stage/Stage4001/Stage4001_02.prefab";
                        public const string Path_Stage4001_03 = "Prefab/3D/ShowMain/Stage/Stage4001/Stage4001_03.prefab";
                        public const string Path_Tool_Book = "Prefab/3D/ShowMain/Stage/Stage4001/Tool_Book.prefab";
                        /// <summary>
                        /// These two letter files use an underscore and two digits, 01 and 02.
                        /// Stage4002 instead has Tool_Letter, Tool_LetterBig and Tool_LetterDesk.
                        /// </summary>
                        public const string Path_Tool_Letter_01 = "Prefab/3D/ShowMain/Stage/Stage4001/Tool_Letter_01.prefab";
                        public const string Path_Tool_Letter_02 = "Prefab/3D/ShowMain/Stage/Stage4001/Tool_Letter_02.prefab";
                        public const string Path_Tool_Stationery = "Prefab/3D/ShowMain/Stage/Stage4001/Tool_Stationery.prefab";
                        public const string Path_Tool_Well = "Prefab/3D/ShowMain/Stage/Stage4001/Tool_Well.prefab";
                        /// <summary>
                        /// 17 entries, from Paths[0] = Path_BgFilter to Paths[16] = Path_Tool_Well.
                        /// It is built on first static initialization and cannot be changed
                        /// afterwards.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new[]
                        {
                            Path_BgFilter,
                            Path_Deco_Ring,
                            Path_Eff_Hane,
                            Path_Eff_kemuri,
                            Path_Eff_Tracking,
                            Path_Flare,
                            Path_Fog,
                            Path_Mob_Girl,
                            Path_Mob_Girl1,
                            Path_Stage4001_01,
                            Path_Stage4001_02,
                            Path_Stage4001_03,
                            Path_Tool_Book,
                            Path_Tool_Letter_01,
                            Path_Tool_Letter_02,
                            Path_Tool_Stationery,
                            Path_Tool_Well,
                        });
                    }
                    /// <summary>
                    /// Holds the paths for the Stage4002 folder: 17 constants and a Paths list in
                    /// declaration order. It follows the same pattern as the other stage classes,
                    /// except for the first constant's file name.
                    /// </summary>
                    public static class Stage4002
                    {
                        /// <summary>
                        /// The file name in this value has a space after "Eff_" that the constant's
                        /// name does not. The string, not the name, is what callers receive, so
                        /// renaming the constant leaves the path unchanged.
                        /// </summary>
                        public const string Path_Eff_WindLeaf = "Prefab/3D/ShowMain/Stage/Stage4002/Eff_ WindLeaf.prefab";
                        public const string Path_Mob_Girl = "Prefab/3D/ShowMain/Stage/Stage4002/Mob_Girl.prefab";
                        public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage4002/ShowLabel.prefab";
                        /// <summary>
                        /// Four numbered pieces at Paths indexes 3 to 6. They are followed by
                        /// Stage4002_MessagePanel at index 7.
                        /// </summary>
                        public const string Path_Stage4002_01 = "Prefab/3D/ShowMain/Stage/Stage4002/Stage4002_01.prefab";
                        public const string Path_Stage4002_02 = "Prefab/3D/ShowMain/Stage/Stage4002/Stage4002_02.prefab";
                        public const string Path_Stage4002_03 = "Prefab/3D/ShowMain/Stage/Stage4002/Stage4002_03.prefab";
                        public const string Path_Stage4002_04 = "Prefab/3D/ShowMain/Stage/Stage4002/Stage4002_04.prefab";
                        public const string Path_Stage4002_MessagePanel = "Prefab/3D/ShowMain/Stage/Stage4002/Stage4002_MessagePanel.prefab";
                        /// <summary>
                        /// Tool_1 and Tool_2 sort before Tool_Book because digits order before
                        /// letters. That places them at Paths indexes 8 and 9.
                        /// </summary>
                        public const string Path_Tool_1 = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_1.prefab";
                        public const string Path_Tool_2 = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_2.prefab";
                        /// <summary>
                        /// Stage4001 also has a Path_Tool_Book. The folder segment in each value
                        /// makes them different files.
                        /// </summary>
                        public const string Path_Tool_Book = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_Book.prefab";
                        public const string Path_Tool_CupSet = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_CupSet.prefab";
                        public const string Path_Tool_Letter = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_Letter.prefab";
                        public const string Path_Tool_LetterBig = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_LetterBig.prefab";
                        public const string Path_Tool_LetterDesk = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_LetterDesk.prefab";
                        public const string Path_Tool_Pot = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_Pot.prefab";
                        public const string Path_Tool_Rope = "Prefab/3D/ShowMain/Stage/Stage4002/Tool_Rope.prefab";
                        /// <summary>
                        /// 17 entries, from Paths[0] = Path_Eff_WindLeaf, whose value contains the
                        /// space, to Paths[16] = Path_Tool_Rope. Each constant above appears once,
                        /// in the same order.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new[]
                        {
                            Path_Eff_WindLeaf,
                            Path_Mob_Girl,
                            Path_ShowLabel,
                            Path_Stage4002_01,
                            Path_Stage4002_02,
                            Path_Stage4002_03,
                            Path_Stage4002_04,
                            Path_Stage4002_MessagePanel,
                            Path_Tool_1,
                            Path_Tool_2,
                            Path_Tool_Book,
                            Path_Tool_CupSet,
                            Path_Tool_Letter,
                            Path_Tool_LetterBig,
                            Path_Tool_LetterDesk,
                            Path_Tool_Pot,
                            Path_Tool_Rope,
                        });
                    }
                }
            }
        }
    }
}
