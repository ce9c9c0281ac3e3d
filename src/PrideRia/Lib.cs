using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace PrideRia
{
	public class StringManager : MonoBehaviour
	{
		private const int U16_STRING_BUF_SIZE = 1024;
		private const int U8_STRING_BUF_SIZE = 32;

		private byte[] m_cBinaryBuf;
		private bool m_bStaticGroup;
		private List<StCategory> m_pCategoryList;
		private List<StCategoryHeader> m_stCategoryHeaderArray;
		private List<int> m_sRequestList;
		private bool m_bLoad;
		private bool m_bLoadStatic;

		private int m_categoryMax;

		private static string ERROR_STRING = null;

		public TextAsset StringDatabaseForInit;

		private static StringManager m_instance;

		public bool IsAvailable { get; private set; }

		public StringManager()
		{

		}

		void Awake()
		{
			Sys.Assert(m_instance == null, "StringManager.Awake(), m_instance != null");
			if (m_instance == null) m_instance = this;
			IsAvailable = false;
		}

		// Use this for initialization
		void Start()
		{
			m_bStaticGroup = false;
			m_bLoadStatic = false;
			m_bLoad = false;
			m_categoryMax = 0;
			m_sRequestList = new List<int>();
			m_pCategoryList = new List<StCategory>();
			m_stCategoryHeaderArray = new List<StCategoryHeader>();

			// 静的データを読む
			loadSyncStaticGroup();

			Sys.Assert(StringDatabaseForInit != null, "StringManagerの文字列データベースが未設定です。");
			setFile(StringDatabaseForInit.bytes, StringDatabaseForInit.bytes.Length);
			// 動的データに切り替える
			setStaticGroup(false);
			
			StringDatabaseForInit = null;
			IsAvailable = true;
		}

		void OnDestroy()
		{
			release();
			IsAvailable = false;
			m_instance = null;
		}

		public void LoadCategory(int category, TextAsset stringDatabase)
		{
			addCategory(category);
			setFile(stringDatabase.bytes, stringDatabase.bytes.Length);
		}

		public void ClearCategoryAt(int category)
		{
			clear(category);
		}

		public void ClearCategoryAll()
		{
			clear();
		}

		public void release()
		{
			if (m_pCategoryList != null) m_pCategoryList.Clear();
			if (m_sRequestList != null) m_sRequestList.Clear();
			if (m_stCategoryHeaderArray != null) m_stCategoryHeaderArray.Clear();
			
			m_pCategoryList = null;
			m_sRequestList = null;
			m_stCategoryHeaderArray = null;

			StringDatabaseForInit = null;
		}

		private void addCategory(int _enCategory)
		{
			Sys.Assert(m_sRequestList != null, "StringManagerに文字列データベースが設定されていません");
			foreach (var category in m_sRequestList)
			{
				if (category == _enCategory) return;
			}
			m_sRequestList.Add(_enCategory);
		}

		private void loadSyncStaticGroup()
		{
			if (!m_bLoadStatic)
			{
				m_bLoadStatic = true;
				setStaticGroup(true);
			}
		}
		private void loadStatic(byte[] pData, int uDataSize)
		{
			if (pData == null || uDataSize <= 0) return;
			DataReader pReader = new DataReader(pData, uDataSize, 0);
			string pStringSignature = string.Empty;
			uint uSignatureSize = 0;
			int uVersion = 0;
			uSignatureSize = 4;
			pReader.getString(pStringSignature, uSignatureSize);
			uVersion = pReader.get32();
			uVersion = pReader.get32();
			m_categoryMax = uVersion;
			for (int i = 0; i < uVersion; i++)
			{
				StCategoryHeader pCategoryHeader = new StCategoryHeader();
				m_stCategoryHeaderArray.Add(pCategoryHeader);
			}
			uint uTotalAddress = pReader.getAddress();
			uTotalAddress += (uint)(m_categoryMax * 2 * 4);
			StCategoryHeader pStCategoryHeader2 = null;
			for (int j = 0; j < m_categoryMax; j++)
			{
				pStCategoryHeader2 = m_stCategoryHeaderArray[j];
				uSignatureSize = pReader.getU32();
				uVersion = pReader.get32();
				pStCategoryHeader2.set(uTotalAddress, uVersion != 0);
				uTotalAddress += uSignatureSize;
			}
			for (int k = 0; k < m_categoryMax; k++)
			{
				pStCategoryHeader2 = m_stCategoryHeaderArray[k];
				if (!pStCategoryHeader2.isStatic())
				{
					continue;
				}
				loadCategory(k, pReader);
			}
			pReader = null;
		}
		private void loadCategory(int enCategory, DataReader pReader)
		{
			if (pReader == null) return;
			int iData = 0;
			StCategoryHeader pCategoyHeader = null;
			uint uStr = 0;
			StString pStr;
			pCategoyHeader = m_stCategoryHeaderArray[enCategory];
			pReader.setAddress(pCategoyHeader.getAddress());
			StCategory pCategory = new StCategory(enCategory);
			iData = pReader.get32();
			pCategory.setStartID(iData);
			iData = pReader.get32();
			pCategory.setEndID(iData);
			iData = pReader.get32();
			pCategory.setCount(iData);
			for (int i = 0; i < pCategory.getCount(); i++)
			{
				pStr = pCategory.getString(i);
				uStr = pReader.getU32();
				pStr.setID(uStr);
				uStr = pReader.getU32();
				string stString = string.Empty;
				stString = pReader.getString(stString, uStr);
				pStr.setString(stString);
			}
			StCategory pCmpCategory = null;
			int count = 0;
			foreach (var category in m_pCategoryList)
			{
				pCmpCategory = category;
				if (pCategory.getEndID() < pCmpCategory.getStartID())
				{
					m_pCategoryList.Insert(count, pCategory);
					return;
				}
				count++;
			}
			m_pCategoryList.Add(pCategory);
		}
		private void loadDynamic(byte[] pData, int uDataSize)
		{
			if (pData == null || uDataSize <= 0 || m_sRequestList.Count == 0) return;

			DataReader pReader = new DataReader(pData, uDataSize, 0);

			m_sRequestList.Sort();

			foreach (var category in m_sRequestList)
			{
				if (isCategory(category))
				{
					continue;	// すでにあるので読み飛ばす
				}
				loadCategory(category, pReader);
			}
			m_sRequestList.Clear();
			pReader = null;
		}
		void setFile(byte[] buf, int size)
		{
			m_cBinaryBuf = buf;
			if (isStaticGroup())
			{
				loadStatic(m_cBinaryBuf, size);
			}
			else
			{
				loadDynamic(m_cBinaryBuf, size);
			}
			releaseData();
		}
		void clear()
		{
			for (int i = 0; i < m_pCategoryList.Count; i++)
			{

				if (!m_stCategoryHeaderArray[m_pCategoryList[i].getID()].isStatic())
				{
					m_pCategoryList.RemoveAt(i);
					i--;
				}
			}
		}
		void clear(int enCategory)
		{
			StCategoryHeader pHeader = null;
			pHeader = m_stCategoryHeaderArray[enCategory];
			if (pHeader.isStatic()) return;
			for (int i = 0; i < m_pCategoryList.Count; i++)
			{
				if (m_pCategoryList[i].getID() == enCategory)
				{
					m_pCategoryList.RemoveAt(i);
					return;
				}
			}
		}
		private bool isCategory(int enCategory)
		{
			StCategory pCategory = null;
			foreach (var category in m_pCategoryList)
			{
				pCategory = category;
				if (pCategory.getID() == enCategory) return true;
			}
			return false;
		}
		public string getString(uint enStr)
		{
			StCategory pCategory = null;
			int enCategory = -1;
			foreach (var category in m_pCategoryList)
			{
				pCategory = category;
				if (pCategory.getStartID() <= enStr && enStr <= pCategory.getEndID())
				{
					enCategory = pCategory.getID();
					break;
				}
			}
			if (enCategory < 0)
			{
				setErrorString(enStr);
				return ERROR_STRING;
			}
			int left = 0;
			int right = pCategory.getCount() - 1;
			int iData = 0;
			int harf = 0;
			StString pString = null;
			while (right - left > 0)
			{
				harf = (left + right) / 2;
				pString = pCategory.getString(harf);
				iData = (int)(pString.getID() - enStr);
				if (iData == 0)
				{
					return pString.getStringConst();
				}
				else if (iData < 0)
				{
					left = harf + 1;
				}
				else
				{
					right = harf - 1;
				}
			}
			if ((right - left < 0) || pCategory.getString(left).getID() != enStr)
			{
				setErrorString(enStr);
				return ERROR_STRING;
			}
			return pCategory.getString(left).getStringConst();
		}
		public bool IsExistCategory(uint enStr)
		{
			StCategory pCategory = null;
			int enCategory = -1;
			if (m_pCategoryList == null) return false;
			foreach (var category in m_pCategoryList)
			{
				pCategory = category;
				if (pCategory.getStartID() <= enStr && enStr <= pCategory.getEndID())
				{
					enCategory = pCategory.getID();
					break;
				}
			}
			return (enCategory >= 0);
		}
		void releaseData()
		{
			if (m_bLoad)
			{
				m_cBinaryBuf = null;
				m_bLoad = false;
			}
		}
		void setErrorString(uint enStr)
		{
			string str = "LSE Error: " + enStr;
			ERROR_STRING = str;
		}
		public void setStaticGroup(bool _set)
		{
			m_bStaticGroup = _set;
		}
		public bool isStaticGroup()
		{
			bool group = true;
			if (m_bStaticGroup == group)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public static StringManager GetInstance()
		{
			return m_instance;
		}

		private class StString
		{
			uint m_enStr;
			string m_str;

			public StString()
			{
				setID(0);
				m_str = string.Empty;
			}
			public void setID(uint enStr)
			{
				m_enStr = enStr;
			}

			public uint getID()
			{
				return m_enStr;
			}

			public string getString()
			{
				return m_str;
			}

			public string getStringConst()
			{
				return m_str;
			}

			public void setString(string str)
			{
				m_str = str;
			}
		}

		private class StCategory
		{

			int m_enCategory;
			int m_uStartID;
			int m_uEndID;
			int m_uCount;
			List<StString> m_stStringArray;

			public StCategory(int enCategory)
			{
				m_enCategory = enCategory;
				m_uStartID = 0;
				m_uEndID = 0;
				m_uCount = 0;
				m_stStringArray = new List<StString>();
			}
			public void setStartID(int uID)
			{
				m_uStartID = uID;
			}
			public void setEndID(int uID)
			{
				m_uEndID = uID;
			}
			public void setCount(int uCount)
			{
				m_uCount = uCount; 
				for (int i = 0; i < uCount; i++)
				{
					StString pStString = new StString();
					m_stStringArray.Add(pStString);
				}
			}

			public int getID()
			{
				return m_enCategory;
			}

			public int getStartID()
			{
				return m_uStartID;
			}

			public int getEndID()
			{
				return m_uEndID;
			}

			public int getCount()
			{
				return m_uCount;
			}

			public StString getString(int uIndex)
			{
				return m_stStringArray[uIndex];
			}

			public StString getStringConst(int uIndex)
			{
				return m_stStringArray[uIndex];
			}
		}

		private class StCategoryHeader
		{
			bool m_bStatic;
			uint m_uAddress;
			public StCategoryHeader()
			{
				set(0, false);
			}
			public void set(uint uAddress, bool bStatic)
			{
				m_uAddress = uAddress;
				m_bStatic = bStatic;
			}
			public uint getAddress()
			{
				return m_uAddress;
			}
			public bool isStatic()
			{
				return m_bStatic;
			}
		}

		private class DataReader
		{
			byte[] m_uBuf;
			int m_uBufSize;
			uint m_uAddress;
			ushort[] m_ushortStringArray;

			public DataReader(byte[] uBuf, int uBufSize, uint uAddress)
			{
				m_ushortStringArray = new ushort[U16_STRING_BUF_SIZE];
				setData(uBuf, uBufSize, uAddress);
			}
			public void setData(byte[] uBuf, int uBufSize, uint uAddress)
			{
				m_uBuf = uBuf;
				m_uBufSize = uBufSize;
				m_uAddress = uAddress;
			}
			public uint getAddress()
			{
				return m_uAddress;
			}

			public void setAddress(uint uAddress)
			{
				m_uAddress = uAddress;
			}

			public sbyte get8()
			{
				return (sbyte)getByte(1);
			}

			public short get16()
			{
				return (short)getByte(2);
			}

			public int get32()
			{
				return getByte(4);
			}

			public byte getU8()
			{
				return (byte)getUByte(1);
			}

			public ushort getU16()
			{
				return (ushort)getUByte(2);
			}

			public uint getU32()
			{
				return getUByte(4);
			}

			public string getString(string pStr, uint uSize)
			{
				if (pStr == null || uSize >= U16_STRING_BUF_SIZE) return null;

				string stResult = string.Empty;
				for (int i = 0; i < m_ushortStringArray.Length; i++)
				{
					m_ushortStringArray[i] = 0;
				}
				for (uint uIndex = 0; uIndex < uSize; uIndex++)
				{
					ushort tmpUShort = getU16();
					Encoding utf16	= Encoding.GetEncoding("utf-16");
					Encoding utf8	= Encoding.UTF8;
					byte[] bytes16	= BitConverter.GetBytes(tmpUShort);
					byte[] bytes8	= Encoding.Convert(utf16, utf8, bytes16);
					stResult		+= Encoding.UTF8.GetString(bytes8);
				}
				pStr += stResult;
				return pStr;
			}

			private int getByte(int uSize)
			{
				int uResult = 0;
				if (m_uAddress >= m_uBufSize)
				{
					return uResult;
				}
				if (m_uAddress + uSize > m_uBufSize)
				{
					m_uAddress = (uint)m_uBufSize;
					return uResult;
				}
				switch (uSize)
				{
					case 1:
						uResult = m_uBuf[m_uAddress];
						break;
					case 2:
						uResult = ((m_uBuf[m_uAddress + 1] << 8) & 0xff00) + (m_uBuf[m_uAddress + 0] & 0xff);
						break;
					case 4:
						uResult = (int)(((m_uBuf[m_uAddress + 3] << 24) & 0xff000000) + ((m_uBuf[m_uAddress + 2] << 16) & 0x00ff0000) + ((m_uBuf[m_uAddress + 1] << 8) & 0x0000ff00) + (m_uBuf[m_uAddress + 0] & 0x000000ff));
						break;
					default:
						return uResult;
				}
				m_uAddress += (uint)uSize;
				return uResult;
			}

			private uint getUByte(int uSize)
			{
				uint uResult = 0;
				if (m_uAddress >= m_uBufSize)
				{
					return uResult;
				}
				if (m_uAddress + uSize > m_uBufSize)
				{
					m_uAddress = (uint)m_uBufSize;
					return uResult;
				}
				switch (uSize)
				{
					case 1:
						uResult = m_uBuf[m_uAddress];
						break;
					case 2:
						uResult = ((((uint)m_uBuf[m_uAddress + 1] << 8) & 0xff00u) + (m_uBuf[m_uAddress + 0] & 0xffu));
						break;
					case 4:
						uResult = (uint)(((m_uBuf[m_uAddress + 3] << 24) & 0xff000000) + ((m_uBuf[m_uAddress + 2] << 16) & 0x00ff0000) + ((m_uBuf[m_uAddress + 1] << 8) & 0x0000ff00) + (m_uBuf[m_uAddress + 0] & 0x000000ff));
						break;
					default:
						return uResult;
				}
				m_uAddress += (uint)uSize;
				return uResult;
			}
		}
	}

	public class Sys
	{

		public Sys()
		{
			
		}
		
		public static void Assert(bool exp, string message)
		{
			#if UNITY_ASSERTIONS
			UnityEngine.Assertions.Assert.IsTrue(exp, message);
			#endif
		}

		public static void Log(object message)
		{
			#if UNITY_ASSERTIONS
			Debug.Log(message);
			#endif
		}

		public static void Log(object message, UnityEngine.Object context)
		{
			#if UNITY_ASSERTIONS
			Debug.Log(message, context);
			#endif
		}

		public static void LogError(object message)
		{
			#if UNITY_ASSERTIONS
			Debug.LogError(message);
			#endif
		}

		public static void LogError(object message, UnityEngine.Object context)
		{
			#if UNITY_ASSERTIONS
			Debug.LogError(message, context);
			#endif
		}

		public static void LogWarning(object message)
		{
			#if UNITY_ASSERTIONS
			Debug.LogWarning(message);
			#endif
		}

		public static void LogWarning(object message, UnityEngine.Object context)
		{
			#if UNITY_ASSERTIONS
			Debug.LogWarning(message, context);
			#endif
		}
	}
}
