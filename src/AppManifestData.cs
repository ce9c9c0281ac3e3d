/*
 * Holds a versioned manifest as a Unity asset: a list of directory names, plus binary and asset
 * entries that each carry a name, a directory id, a checksum and a size. Assets also carry
 * dependency ids and a protect flag. Copy rebuilds all of this from another manifest, so the two
 * share no arrays or entries.
 */
using System;
using UnityEngine;

public class AppManifestData : ScriptableObject
{
    [Serializable]
    public class File
    {
        public string name;
        public ushort dirId;
    }

    [Serializable]
    public class Info : File
    {
        public ulong checksum;
        public uint size;
    }

	[Serializable]
    public class Asset : Info
    {
        public uint[] dependencies;
        public bool isProtect;
    }

    public uint version;
    public string[] dirs;
    public Info[] binarys;
    public Asset[] assets;

    /// <summary>
    /// Every array and entry is newly allocated, and only the immutable strings are shared. d, its
    /// three arrays and each asset's dependencies must be non-null, or the copy throws partway and
    /// leaves the fields before that point already replaced.
    /// </summary>
    public void Copy(AppManifestData d)
    {
        version = d.version;
        int len = d.dirs.Length;
        dirs = new string[len];
        for (int i = 0; i < len; ++i)
        {
            dirs[i] = d.dirs[i];
        }

        len = d.binarys.Length;
        binarys = new Info[len];
        for (int i = 0; i < len; ++i)
        {
            Info origin = d.binarys[i];
            Info val = new Info();
            binarys[i] = val;

            val.checksum = origin.checksum;
            val.size = origin.size;
            val.name = origin.name;
            val.dirId = origin.dirId;
        }

        len = d.assets.Length;
        assets = new Asset[len];
        for (int i = 0; i < len; ++i)
        {
            Asset origin = d.assets[i];
            Asset val = new Asset();
            assets[i] = val;

            val.checksum = origin.checksum;
            val.size = origin.size;
            val.name = origin.name;
            val.dirId = origin.dirId;
            val.isProtect = origin.isProtect;

            int depLen = origin.dependencies.Length;
            val.dependencies = new uint[depLen];
            for (int j = 0; j < depLen; ++j)
            {
                val.dependencies[j] = origin.dependencies[j];
            }
        }
    }
}
