/*
 * Creates, inspects and removes a shell handler for the callto URL scheme under
 * SOFTWARE\Classes\callto, in the current-user or local-machine hive chosen by a bool on each
 * call. Install calls Remove first, then writes an icon entry and a shell\open\command line
 * pointing at the given executable. IsSet, IsSetByMe and SetInfo only read the keys. All members
 * are static and the constructor is private.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;

namespace BRIRINEX.UrlAssociations
{
	public sealed class CallTo
	{
		private const string SubKey = "SOFTWARE\\Classes\\callto";

		private CallTo()
		{
		}

		public static bool Install(string path, bool forCurrentUser = true)
		{
			try
			{
				// Remove's result is ignored, so the writes below still run if clearing fails.
				CallTo.Remove(forCurrentUser);
				RegistryKey registryKey = (forCurrentUser ? Registry.CurrentUser.CreateSubKey(SubKey) : Registry.LocalMachine.CreateSubKey(SubKey));
				RegistryKey childKey = registryKey.CreateSubKey("DefaultIcon", RegistryKeyPermissionCheck.ReadWriteSubTree);
				if (childKey == null)
				{
					return false;
				}
				// The icon value is the quoted path plus ",1", e.g. C:\App\p.exe becomes
				// "C:\App\p.exe",1, selecting icon index 1 in that file.
				childKey.SetValue("", string.Concat("\"", path, "\",1"));
				childKey = registryKey.CreateSubKey("shell", RegistryKeyPermissionCheck.ReadWriteSubTree);
				if (childKey == null)
				{
					return false;
				}
				childKey = childKey.CreateSubKey("open");
				if (childKey == null)
				{
					return false;
				}
				childKey = childKey.CreateSubKey("command");
				if (childKey == null)
				{
					return false;
				}
				// The executable and "%1" are both quoted; the shell replaces %1 with the clicked
				// URL, e.g. "C:\App\p.exe" "callto:123".
				childKey.SetValue("", string.Concat("\"", path, "\" \"%1\""));
			}
			catch (Exception exception)
			{
				// Any registry error, such as lacking rights to write the local-machine hive, is
				// shown in a message box and reported as false.
				System.Windows.Forms.MessageBox.Show(exception.Message);
				return false;
			}
			return true;
		}

		public static bool IsSet(bool checkCurrentUser = true)
		{
			RegistryKey registryKey = (checkCurrentUser ? Registry.CurrentUser.OpenSubKey(SubKey) : Registry.LocalMachine.OpenSubKey(SubKey));
			// Only the root and shell keys are checked, so a shell key lacking open\command still
			// counts as set.
			return registryKey != null && registryKey.OpenSubKey("shell") != null;
		}

		/// <summary>
		/// Returns Unchecked when the key, DefaultIcon or its value is missing or empty, Different
		/// when the icon value does not contain the location of RegistryEdit's assembly, and
		/// Checked otherwise.
		/// </summary>
		public static TallaLor.RegistryState IsSetByMe(bool checkCurrentUser = true)
		{
			RegistryKey registryKey = (checkCurrentUser ? Registry.CurrentUser.OpenSubKey(SubKey) : Registry.LocalMachine.OpenSubKey(SubKey));
			if (registryKey == null)
			{
				return TallaLor.RegistryState.Unchecked;
			}
			else
			{
				RegistryKey childKey = registryKey.OpenSubKey("DefaultIcon");
				if (childKey == null)
				{
					return TallaLor.RegistryState.Unchecked;
				}
				else
				{
					string subKeyValue = "";
					try
					{
						subKeyValue = Conversions.ToString(childKey.GetValue("", ""));
					}
					catch (Exception)
					{
						subKeyValue = "";
					}
					if (subKeyValue.Equals(string.Empty))
					{
						return TallaLor.RegistryState.Unchecked;
					}
					else if (!subKeyValue.ToUpper().Contains(typeof(BRIRINEX.RegistryEdit).Assembly.Location.ToUpper()))
					{
						// Both sides are upper-cased, so c:\app\p.exe matches C:\App\P.EXE, and a
						// substring test lets the trailing ",1" pass.
						return TallaLor.RegistryState.Different;
					}
					else
					{
						return TallaLor.RegistryState.Checked;
					}
				}
			}
		}

		public static bool Remove(bool forCurrentUser = true)
		{
			try
			{
				if (CallTo.IsSet(forCurrentUser))
				{
					RegistryKey registryKey = (forCurrentUser ? Registry.CurrentUser.OpenSubKey(SubKey, true) : Registry.LocalMachine.OpenSubKey(SubKey, true));
					// The false flag avoids an error when DefaultIcon is absent; shell needs no
					// flag because IsSet has just confirmed it exists.
					registryKey.DeleteSubKeyTree("DefaultIcon", false);
					// The root key and its default description value stay in place.
					registryKey.DeleteSubKeyTree("shell");
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the root default value as the description, the shell\open\command default as the
		/// URL and the DefaultIcon default as the icon; each missing key or failed read gives an
		/// empty string.
		/// </summary>
		public static bool SetInfo(ref string callToDescription, ref string callToURL, ref string callToIcon, bool checkCurrentUser = true)
		{
			RegistryKey registryKey = (checkCurrentUser ? Registry.CurrentUser.OpenSubKey(SubKey) : Registry.LocalMachine.OpenSubKey(SubKey));
			if (registryKey == null)
			{
				callToDescription = string.Empty;
				callToURL = string.Empty;
				callToIcon = string.Empty;
				return false;
			}
			else
			{
				try
				{
					callToDescription = Conversions.ToString(registryKey.GetValue("", ""));
				}
				catch (Exception)
				{
					callToDescription = "";
				}
				RegistryKey childKey = registryKey.OpenSubKey("shell");
				if (childKey == null)
				{
					callToURL = "";
				}
				else
				{
					childKey = childKey.OpenSubKey("open");
					if (childKey == null)
					{
						callToURL = "";
					}
					else
					{
						childKey = childKey.OpenSubKey("command");
						if (childKey == null)
						{
							callToURL = "";
						}
						else
						{
							try
							{
								callToURL = Conversions.ToString(childKey.GetValue("", ""));
							}
							catch (Exception)
							{
								callToURL = "";
							}
						}
					}
				}
				childKey = registryKey.OpenSubKey("DefaultIcon");
				if (childKey == null)
				{
					callToIcon = "";
				}
				else
				{
					try
					{
						callToIcon = Conversions.ToString(childKey.GetValue("", ""));
					}
					catch (Exception)
					{
						callToIcon = "";
					}
				}
				// True if at least one string is non-empty, so a root key with no values or
				// subkeys returns false.
				return !string.IsNullOrEmpty(callToDescription) || !string.IsNullOrEmpty(callToURL) || !string.IsNullOrEmpty(callToIcon);
			}
		}
	}
}
