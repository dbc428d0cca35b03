using System;
using Microsoft.Win32;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Reads the application's settings from the registry.
	/// </summary>
	public class LRegManager
	{
		public struct RegValue
		{
			public string sz;
		}

		public enum RegEnum
		{
			HKLM_GeneralKey_SearchPath,
			HKCU_AppKey_SearchPath
		}

		public enum RegOpEnum
		{
			GetValue
		}

		private const string GeneralKey = @"Software\Calbelia\Pen\General";
		private const string AppKey = @"Software\Calbelia\Pen\Search";

		/// <summary>
		/// Reads the setting into value.sz. A missing key or value leaves value unchanged.
		/// </summary>
		public static void GetSetValue(RegEnum reg, RegOpEnum op, ref RegValue value)
		{
			string sz = null;
			switch (reg)
			{
				case RegEnum.HKLM_GeneralKey_SearchPath:
					sz = ReadString(Registry.LocalMachine, GeneralKey, "SearchPath");
					break;
				case RegEnum.HKCU_AppKey_SearchPath:
					sz = ReadString(Registry.CurrentUser, AppKey, "SearchPath");
					break;
			}
			if (sz != null)
				value.sz = sz;
		}

		/// <summary>
		/// The user's pen documents folder, or string.Empty when none is set.
		/// </summary>
		public static string GetMyPenDocPath()
		{
			string sz = ReadString(Registry.CurrentUser, GeneralKey, "MyPenDocPath");
			return sz == null ? string.Empty : sz;
		}

		internal static string ReadString(RegistryKey root, string keyName, string valueName)
		{
			using (RegistryKey key = root.OpenSubKey(keyName))
			{
				if (key == null)
					return null;
				object value = key.GetValue(valueName);
				return value == null ? null : value.ToString();
			}
		}
	}
}
