using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class AppAssetManager {

    [HideInInspector]
    public const string StorageName = "Asset/";
    [HideInInspector]
    public const string PathResource = "resource/";

    [HideInInspector]
    public const string PlatformNameAndroid = "Android";
    [HideInInspector]
    public const string PlatformNameIOS = "iOS";
    [HideInInspector]
    public const string PlatformNameWindows = "Windows";

#if UNITY_ANDROID
    [HideInInspector]
    public const string PlatformName = AppAssetManager.PlatformNameAndroid;
#elif UNITY_IOS
    [HideInInspector]
    public const string PlatformName = AppAssetManager.PlatformNameIOS;
#else
    [HideInInspector]
    public const string PlatformName = AppAssetManager.PlatformNameWindows;
#endif
    [HideInInspector]
    public const string StorageMaster = "master";
    [HideInInspector]
    public const string StorageAssetName = "System/storage";
    [HideInInspector]
    public const string StorageAsset = AppAssetManager.StorageAssetName + ".asset";
    [HideInInspector]
    public const string StoragePath = AppAssetManager.StorageMaster;

    public const string SaveKeyChecksum = "ManifestChecksum";
    public const string SaveKeyVersion = "ManifestVersion";

    // for manifest
    public readonly static string PathLocal = AppPath.Local + "Asset/";
    public readonly static string PathPrivate = AppPath.Private + "Asset/";
    public readonly static string PathCache = AppPath.Cache + "Asset/";
    public readonly static string PathManifest = AppAssetManager.PathPrivate + AppAssetManager.ManifestName;
    public readonly static string PathManifestTemp = AppAssetManager.PathPrivate + AppAssetManager.ManifestTempName;
    public const string ManifestName = "manifest";
    public const string ManifestTempName = "manifest.temp";

    // for download
    public static string ResourceUrl {
        get {
            return Comm.ApiCommManager.Instance.DataStoreReader.InfoConfig.body.base_url_resource;
        }
    }
    public string ServerUrl {
        get {
            return AppAssetManager.ResourceUrl + AppAssetManager.StorageMaster + "/";
        }
    }
    public string UrlRoot {
        get {
            return this.ServerUrl + AppAssetManager.PlatformName + "/";
        }
    }
    public string Url {
        get {
            return this.ServerUrl + AppAssetManager.PlatformName + "/" + AppAssetManager.PathResource;
        }
    }

    // for asset
    public const string EncodeWord = "LiberA3";
    public const string DecodeWord = "UnityFS";

    public readonly static byte[] EncodeBuf = Encoding.UTF8.GetBytes(AppAssetManager.EncodeWord);
    public readonly static byte[] DecodeBuf = Encoding.UTF8.GetBytes(AppAssetManager.DecodeWord);

    private const int OrderCountMax = 3;    // ダウンロードの同時処理数最大

    List<AppAssetOrder.Order> m_orders = new List<AppAssetOrder.Order>();

    Dictionary<string, AppAsset> m_assets;
    Dictionary<string, AppAssetBundle> m_bundles;
    AppAssetBundleManager m_bundleManager;
    AppManifestData m_manifest;

    public AppAssetManager() {
        this.IsLocalOnly = true;
    }

    public bool IsDownload { get { return m_orders.Count > 0; } }

    public bool IsLocalOnly { get; set; }
    public bool IsCacheClear { get; set; }
    public bool IsDownloadLocalAsset { get; set; }
    public Dictionary<string, AppAssetBundle> Bundles { get { return m_bundles; } }

    public uint Version {
        get {
            if( m_manifest != null) {
                return m_manifest.version;
            }
            return 0;
        }
    }

    public static bool IsStorageSize( ulong size ) {
        long empty = PluginManager.GetStorageEmpty();
        if (empty < 0) return true;
        if ((ulong)empty <= size) return false;
        return true;
    }
    
    public void Update() {
        this.updateOrder();
        if ( m_bundleManager != null) {
            m_bundleManager.Update();
        }
    }

    public AppAssetOrder.Info GetOrderInfo() {
        AppAssetOrder.Info info = new AppAssetOrder.Info();
        info.totalCount = m_orders.Count;
        if (info.totalCount == 0) return info;

        AppAssetOrder.Order order;
        AppAssetOrder.Order noUIOrder = null;
        for (int i = 0; i < info.totalCount; i++) {
            order = m_orders[i];

            if (order.IsDone) {
                info.finishCount++;
            } else {
                if (noUIOrder == null) noUIOrder = order;

                if (!order.IsNoUI) {
                    info.uiCount++;
                }
            }
            info.totalProgress += order.Progress;

            info.totalSize += order.Size;
            info.totalSizeMax += order.SizeMax;
        }

        if (info.totalSizeMax < 0.001f) {
            info.totalProgress = info.totalProgress / info.totalCount;
        }else { 
            info.totalProgress = (float)((double)info.totalSize / (double)info.totalSizeMax);
        }

        if (noUIOrder == null) noUIOrder = m_orders[info.totalCount - 1];

        info.nowProgress = noUIOrder.Progress;
        info.nowSize = noUIOrder.Size;
        info.nowSizeMax = noUIOrder.SizeMax;

        return info;
    }

    private void abortOrder(string tagName) {
        int max = m_orders.Count;
        for (int i = 0; i < max; i++) {
            m_orders[i].AbortTag(tagName);
        }
    }

    private void abortOrderAll() {
        int max = m_orders.Count;
        for (int i = 0; i < max; i++) {
            m_orders[i].Abort();
        }
    }

    private void abortOrderNoUIAll() {
        int max = m_orders.Count;
        for (int i = 0; i < max; i++) {
            AppAssetOrder.Order order = m_orders[i];
            if (order != null && order.IsNoUI) {
                order.Abort();
            }
        }
    }

    public void FreezeOrder() {
        int max = m_orders.Count;
        for (int i = 0; i < max; i++) {
            m_orders[i].Freeze();
        }
    }

    public void CancelOrder() {
        int max = m_orders.Count;
        for (int i = 0; i < max; i++) {
            m_orders[i].Cancel();
        }
    }

    public void RetryOrder() {
        int max = m_orders.Count;
        for (int i = 0; i < max; i++) {
            m_orders[i].Retry();
        }
    }

    public void AddOrder(AppAssetOrder.Order order) {
        if (order != null) {
            m_orders.Add(order);
        }
    }

    private void updateOrder() {
        int maxOrder = m_orders.Count;
        if (maxOrder == 0) return;

        bool isFinishAll = true;
        int orderCount = 0;
        AppAssetOrder.Order order;

        for (int i = 0; i < maxOrder; i++) {
            order = m_orders[i];
            if (!order.IsDone && order.IsSend) {
                orderCount++;
                order.Update();

                if (order.IsDone) {
                    orderCount--;
                }
            }
        }

        maxOrder = m_orders.Count;
        for (int i = 0; i < maxOrder; i++) {
            order = m_orders[i];
            if (!order.IsDone) {
                if (!order.IsSend) {
                    if (orderCount < AppAssetManager.OrderCountMax) {
                        order.Send();
                        orderCount++;
                    }
                }

                isFinishAll = false;
            }
        }

        if (isFinishAll) {
            m_orders.Clear();
            AppDownloadProgress.Off();
        } else {
            AppAssetOrder.Info info = this.GetOrderInfo();
            if (info.uiCount > 0) {
                if (!AppDownloadProgress.IsOn) {
                    AppDownloadProgress.OnShort();
                }

                AppDownloadProgress.SetProgress(info);
            } else {
                AppDownloadProgress.Off();
            }
        }
    }

    public void DeleteSaveData() {
        AppSaveDataManager.DeleteString(AppAssetManager.SaveKeyChecksum);
        AppSaveDataManager.DeleteInt(AppAssetManager.SaveKeyVersion);
        AppSaveDataManager.Save();
        this.IsLocalOnly = true;
    }

    private void saveChecksum(ulong checksum, uint version) {
        AppSaveDataManager.SetString(AppAssetManager.SaveKeyChecksum, checksum.ToString());
        AppSaveDataManager.SetInt(AppAssetManager.SaveKeyVersion, (int)version);
        AppSaveDataManager.Save();
    }

    private bool getChecksum( out ulong checksum, out int version ) {
        checksum = 0;
        version = 0;

        if(
            AppSaveDataManager.IsString( AppAssetManager.SaveKeyChecksum ) == false ||
            AppSaveDataManager.IsInt( AppAssetManager.SaveKeyVersion ) == false
        ){
            return false;
        }

        string defalut = "None";
        string workChecksum = AppSaveDataManager.GetString( AppAssetManager.SaveKeyChecksum, defalut );
        if (workChecksum == defalut) {
            this.DeleteSaveData();
            return false;
        }

        if (ulong.TryParse(workChecksum, out checksum) == false) {
            checksum = 0;
            this.DeleteSaveData();
            return false;
        }

        version = AppSaveDataManager.GetInt( AppAssetManager.SaveKeyVersion, 0 );
        return true;
    }

    public bool IsManifestChecksum {
        get {
            ulong checksum;
            int version;

            return this.getChecksum( out checksum, out version );
        }
    }

    private void createAssets(AppManifestData data) {
        m_assets = new Dictionary<string, AppAsset>();
        m_bundles = new Dictionary<string, AppAssetBundle>();
        m_bundleManager = new AppAssetBundleManager(this);

        int maxCount = data.dirs.Length;
        AppAssetDir[] dirs = new AppAssetDir[maxCount];
        for (int i = 0; i < maxCount; i++) {
            dirs[i] = new AppAssetDir(data.dirs[i] + "/");
        }

        maxCount = data.binarys.Length;
        AppManifestData.Info info;
        AppAsset asset;
        AppAssetDir dir;
        string path;

        for (int i = 0; i < maxCount; i++) {
            info = data.binarys[i];
            dir = dirs[info.dirId];
            path = dir.name + info.name;
            asset = new AppAsset(this, path, dir, info.checksum, info.size);
            m_assets.Add(path, asset);
        }

        AppManifestData.Asset manifestAsset;
        AppAssetBundle assetBundle;
        List<AppAssetBundle> bundleList = new List<AppAssetBundle>();

        maxCount = data.assets.Length;
        for (int i = 0; i < maxCount; i++) {
            manifestAsset = data.assets[i];
            dir = dirs[manifestAsset.dirId];
            path = dir.name + manifestAsset.name;
            assetBundle = new AppAssetBundle(this, path, dir, manifestAsset.checksum, manifestAsset.size, manifestAsset.isProtect);
            m_assets.Add(path, assetBundle);
            m_bundles.Add(path, assetBundle);
            bundleList.Add( assetBundle );
        }

        int maxDependence;

        for (int i = 0; i < maxCount; i++) {
            manifestAsset = data.assets[i];
            assetBundle = bundleList[i];

            maxDependence = manifestAsset.dependencies.Length;
            if( maxDependence > 0 ){
                AppAssetBundle[] dependencies = new AppAssetBundle[maxDependence];
                for (int j = 0, index; j < maxDependence; j++){
                    index = (int)manifestAsset.dependencies[j];
                    dependencies[j] = bundleList[index];
                }

                assetBundle.Dependencies = dependencies;
            }
        }
    }

    private void mergeAssets(AppManifestData data) {
        m_bundleManager.ReleaseAll();

        foreach (AppAsset entry in m_assets.Values) {
            entry.IsDestroyEntry = true;
        }

        int maxCount = data.dirs.Length;
        AppAssetDir[] dirs = new AppAssetDir[maxCount];
        for (int i = 0; i < maxCount; i++) {
            dirs[i] = new AppAssetDir(data.dirs[i] + "/");
        }

        maxCount = data.binarys.Length;
        AppManifestData.Info info;
        AppAsset asset;
        AppAssetDir dir;
        string path;

        for (int i = 0; i < maxCount; i++) {
            info = data.binarys[i];
            dir = dirs[info.dirId];
            path = dir.name + info.name;

            if (m_assets.TryGetValue(path, out asset)) {
                if (!asset.IsDiff(info.size, info.checksum)) {
                    asset.Destroy();
                    asset = new AppAsset( this, path, dir, info.checksum, info.size );
                    m_assets[path] = asset;
                } else {
                    asset.Release();
                    asset.IsDestroyEntry = false;
                }
            } else {
                asset = new AppAsset(this, path, dir, info.checksum, info.size);
                m_assets.Add(path, asset);
            }
        }

        AppManifestData.Asset manifestAsset;
        AppAssetBundle assetBundle;
        List<AppAssetBundle> bundleList = new List<AppAssetBundle>();

        maxCount = data.assets.Length;
        for (int i = 0; i < maxCount; i++) {
            manifestAsset = data.assets[i];
            dir = dirs[manifestAsset.dirId];
            path = dir.name + manifestAsset.name;

            if (m_bundles.TryGetValue(path, out assetBundle)) {
                if (!assetBundle.IsDiff(manifestAsset.size, manifestAsset.checksum)) {
                    assetBundle.Destroy();
                    assetBundle = new AppAssetBundle(this, path, dir, manifestAsset.checksum, manifestAsset.size, manifestAsset.isProtect);
                    m_assets[path] = assetBundle;
                    m_bundles[path] = assetBundle;
                } else {
                    assetBundle.Release();
                    assetBundle.IsDestroyEntry = false;
                }
                
            } else {
                assetBundle = new AppAssetBundle(this, path, dir, manifestAsset.checksum, manifestAsset.size, manifestAsset.isProtect);
                m_assets.Add(path, assetBundle);
                m_bundles.Add(path, assetBundle);
            }

            bundleList.Add( assetBundle );
        }

        int maxDependence;
        for (int i = 0; i < maxCount; i++) {
            manifestAsset = data.assets[i];
            assetBundle = bundleList[i];

            maxDependence = manifestAsset.dependencies.Length;
            if (maxDependence > 0) {
                AppAssetBundle[] dependencies = new AppAssetBundle[maxDependence];
                for (int j = 0, index; j < maxDependence; j++) {
                    index = (int)manifestAsset.dependencies[j];
                    dependencies[j] = bundleList[index];
                }

                assetBundle.Dependencies = dependencies;
            }
        }

        List<string> removePaths = new List<string>();
        foreach ( KeyValuePair<string, AppAsset> pair in m_assets) {
            if (pair.Value.IsDestroyEntry) {
                pair.Value.Destroy();
                removePaths.Add(pair.Key);
            }
        }

        maxCount = removePaths.Count;
        for (int i = 0; i < maxCount; i++) {
            m_assets.Remove(removePaths[i]);
        }
    }

    public FileInfo getManifestFile( string path, out ulong checksum) {
        FileInfo info = new FileInfo(path);

        if( info.Exists == false){
            checksum = 0;
            return null;
        }
        
        using (FileStream stream = info.OpenRead()) {
            long fileSize = stream.Length;
            byte[] buf = new byte[fileSize];
            stream.Read(buf, 0, (int)fileSize);

            checksum = AppAsset.GetFnv64(buf);
        }

        return info;
    }

    public void LoadStorageManifest() {
        string path = AppAssetManager.PathManifest;
        FileInfo stdInfo = new FileInfo(path);

        if (stdInfo.Exists == false) {
            this.DeleteSaveData();
            return;
        }

        ulong checksum = 0;
        using (FileStream stream = stdInfo.OpenRead()) {
            long fileSize = stream.Length;
            byte[] buf = new byte[fileSize];
            stream.Read(buf, 0, (int)fileSize);

            checksum = AppAsset.GetFnv64(buf);
        }

        ulong manifestChecksum;
        int manifestVersion;
        if (this.getChecksum(out manifestChecksum, out manifestVersion) == false) {
            stdInfo.Delete();
            this.DeleteSaveData();
            return;
        }

        if (checksum != manifestChecksum) {
            stdInfo.Delete();
            this.DeleteSaveData();
            return;
        }

        if ((long)(ulong)App.ManifestSupportVersion > manifestVersion) {
            stdInfo.Delete();
            this.DeleteSaveData();
            return;
        }

        m_manifest = this.loadManifest(path);
        if (m_manifest == null) {
            stdInfo.Delete();
            this.DeleteSaveData();
            return;
        }

        this.createAssets(m_manifest);
    }

    private AppManifestData loadManifest(string path) {
        UnityEngine.AssetBundle bundle = UnityEngine.AssetBundle.LoadFromFile(path);
        if (bundle == null){
            return null;
        }

        Object[] assets = bundle.LoadAllAssets();
        if (assets == null || assets.Length == 0) {
            bundle.Unload(true);
            return null;
        }

        AppManifestData asset = assets[0] as AppManifestData;
        if (asset == null) {
            bundle.Unload(true);
            return null;
        }

        AppManifestData data = new AppManifestData();
        data.Copy(asset);

        bundle.Unload(true);

        return data;
    }

    public void DownloadManifest() {
        this.IsLocalOnly = false;
        if (this.IsManifestChecksum) return;

        this.IsLocalOnly = true;
        this.DownloadUrl(this.UrlRoot + AppAssetManager.ManifestName, AppAssetManager.PathManifestTemp,
            "TagSingleton", (string path) => {
                this.setupManifest(path);
            });
    }

    private void setupManifest(string path) {
        FileInfo tmpInfo = new FileInfo(path);

        if( tmpInfo.Exists == false) {
            AppResource.OpenErrorDialog(AppResource.ErrorType.FileNotFound, path);
            return;
        }

        ulong checksum = 0;
        using (FileStream stream = tmpInfo.OpenRead()) {
            long fileSize = stream.Length;
            byte[] buf = new byte[fileSize];
            stream.Read(buf, 0, (int)fileSize);

            checksum = AppAsset.GetFnv64(buf);
        }

        AppManifestData data = this.loadManifest(path);
        if (data == null) {
            tmpInfo.Delete();
            AppResource.OpenErrorDialog(AppResource.ErrorType.NoAssetBundle, path);
            return;
        }

        if ( m_manifest != null) {
            this.mergeAssets( data );
        } else {
            this.createAssets(data);
        }

        m_manifest = data;

        FileInfo dstInfo = new FileInfo(AppAssetManager.PathManifest);
        if (dstInfo.Exists) {
            dstInfo.Delete();
        }

        tmpInfo.MoveTo(AppAssetManager.PathManifest);
        if( tmpInfo.Exists == false) {
            AppResource.OpenErrorDialog(AppResource.ErrorType.FileNotFound, path);
            return;
        }

        this.saveChecksum(checksum, data.version);
        this.IsLocalOnly = false;
    }

    private void deleteStorage() {
        DirectoryInfo info = new DirectoryInfo(AppAssetManager.PathPrivate);
        if (info.Exists) {
            info.Delete(true);
        }

        info = new DirectoryInfo(AppAssetManager.PathCache);
        if (info.Exists) {
            info.Delete(true);
        }
    }

    private AppAsset getAsset(string path) {
        path = path.ToLower();

        if ( m_assets == null ) {
            return null;
        }

        AppAsset asset;
        if ( m_assets.TryGetValue(path, out asset) == false) return null;

        return asset;
    }

    private AppAssetBundle getAssetBundle(string path) {
        AppAsset asset = this.getAsset( path );
        AppAssetBundle bundle = asset as AppAssetBundle;

        return bundle;
    }

    public void CacheClear(string tagName) {
        if (IsCacheClear == false) return;
        IsCacheClear = false;

        AppDirectoryInfo defaultInfo = new AppDirectoryInfo(AppAssetManager.StorageName + AppAssetManager.PathResource);

        CacheClearScriptableObject scriptable = this.Load<CacheClearScriptableObject>("ScriptableObject/CacheClear/CacheClear.asset", tagName);
        int max = scriptable.paths.Count;
        for (int i = 0; i < max; i++) {
            AppDirectoryInfo info = new AppDirectoryInfo(AppAssetManager.StorageName + AppAssetManager.PathResource + scriptable.paths[i].ToLower());
            if (info.Exists) {
                this.setClearVerify(info.Info, defaultInfo);
                info.Delete(true);
            }
        }
    }

    private void setClearVerify(DirectoryInfo dirInfo, AppDirectoryInfo current) {
        FileInfo[] files = dirInfo.GetFiles();
        foreach (FileInfo info in files) {
            string path = info.FullName.Replace( current.FullName, string.Empty ).Replace( "\\", "/");
            AppAsset asset = this.getAsset( path );
            if( asset != null) {
                asset.ClearVerify();
            }
        }

        DirectoryInfo[] dirs = dirInfo.GetDirectories();
        foreach (DirectoryInfo info in dirs) {
            this.setClearVerify(info, current);
        }
    }

    public bool IsDownloaded(string path) {
        AppAsset asset = this.getAsset(path);
        if (asset != null) {
            return asset.IsDownloaded();
        }

        return false;
    }

    public bool IsNeedVerify(string path) {
        AppAsset asset = this.getAsset(path);
        if (asset != null) {
            if (asset.IsFile) return false;

            AppFileInfo info = new AppFileInfo(AppAssetManager.StorageName + AppAssetManager.PathResource + path.ToLower());
            if (info.Exists == false) return false;

            return true;
        }

        return false;
    }

    public AppResourceManager.Request Download(string path, string tagName, System.Action<string> del) {
        AppAsset asset = this.getAsset(path);
        if (asset != null) {
            if ( m_bundleManager != null) {
                AppAssetBundle bundle = asset as AppAssetBundle;
                if( bundle != null ) {
                    return m_bundleManager.Download( tagName, bundle, del );
                }
            }

            return asset.Download( tagName, del );
        }

        return null;
    }

    public AppResourceManager.Request DownloadUrl(string url, string pathStorage, string tagName, System.Action<string> del) {
        return this.downloadUrl(url, pathStorage, tagName, false, del);
    }

    public AppResourceManager.Request DownloadUrlNoUI(string url, string pathStorage, string tagName, System.Action<string> del) {
        return this.downloadUrl(url, pathStorage, tagName, true, del);
    }

    private AppResourceManager.Request downloadUrl(string url, string pathStorage, string tagName, bool isNoUI, System.Action<string> del) {
        AppAssetOrder.Download order = new AppAssetOrder.Download(url, pathStorage, isNoUI);
        AppResourceManager.Request req = order.Add(tagName, del);

        if (req.IsDone == false) {
            this.AddOrder(order);
        }

        return req;
    }

    public void AbortAll() {
        if ( m_bundleManager != null) {
            m_bundleManager.AbortAll();
        }
        this.abortOrderAll();
        m_orders.Clear();
        AppDownloadProgress.Off();
    }

    public void AbortNoUIAll() {
        this.abortOrderNoUIAll();
    }

    public void ReleaseTags(string tagName) {
        if( m_bundleManager != null) {
            m_bundleManager.ReleaseTags( tagName );
        }
        this.abortOrder( tagName );
    }

    public void Release( Object obj, string tagName ) {
        if( m_bundleManager != null) {
            m_bundleManager.Release( obj, tagName );
        }
    }

    public void ReleaseAll() {
        if( m_bundleManager != null ) {
            m_bundleManager.ReleaseAll();
        }
    }

    public T Load<T>( string path, string tagName ) where T : Object {
        AppAssetBundle assetBundle = this.getAssetBundle( path );
        if (assetBundle != null && m_bundleManager != null) {
            return m_bundleManager.Load<T>(tagName, assetBundle);
        }

        return default(T);
    }

    public AppResourceManager.Request LoadAsync<T>( string path, string tagName, System.Action<T> del ) where T : Object {
        AppAssetBundle assetBundle = this.getAssetBundle(path);
        if (assetBundle != null && m_bundleManager != null) {
            return m_bundleManager.LoadAsync<T>(tagName, assetBundle, del);
        }

        return null;
    }

    public AppResourceManager.Request LoadRequest<T>(string path, string tagName, System.Action<T> del) where T : Object {
        AppAssetBundle assetBundle = this.getAssetBundle(path);
        if (assetBundle != null && m_bundleManager != null) {
            return m_bundleManager.LoadQueue<T>( tagName, assetBundle, del );
        }

        return null;
    }

    public void Unload() {
        if( m_bundleManager != null ) {
            m_bundleManager.Unload();
        }
    }
}
