/*
 * Keeps the accounts in the application settings as a collection of XML strings and offers lookup,
 * default selection, and save or delete over them. Every read goes through GetAccounts, which
 * deserializes each stored string afresh, drops any that fail and marks the rest as not new.
 * Callers therefore get new objects on each call, and editing them has no effect until they are
 * passed to SaveAccount. SaveAccount matches stored entries by ID and edits the string collection
 * in place.
 */
namespace BRIRINEX.Settings
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Data.SQLite;
	using System.Linq;
	using BRIRINEX.My;
	using Microsoft.VisualBasic;

	public class SettingsAccountWrapper
	{
		public enum AppliedActionType
		{
			Added,
			Removed,
			Changed
		}

		public static Int32 GetAccountsCount()
		{
			if (Information.IsNothing(MySettingsProperty.Settings.Accounts))
				return 0;

			return MySettingsProperty.Settings.Accounts.Count;
		}

		/// <summary>
		/// Deserializes every stored account on each call and returns the first with a matching ID,
		/// or null.
		/// </summary>
		public static SettingsAccount GetAccountByID(int id)
		{
			if (!Information.IsNothing(MySettingsProperty.Settings.Accounts))
			{
				foreach (var acc in GetAccounts())
				{
					if (acc.ID == id)
					{
						return acc;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// The index counts only entries that deserialize, so with stored [A, unreadable, B] index
		/// 1 returns B; an index out of range throws ArgumentOutOfRangeException.
		/// </summary>
		public static SettingsAccount GetAccount(int index)
		{
			if (!Information.IsNothing(MySettingsProperty.Settings.Accounts))
			{
				return GetAccounts()[index];
			}

			return null;
		}

		public static SettingsAccount GetDefaultCalloutAccount()
		{
			// A stored ID of -1 or lower means no default and falls back to the first readable
			// account; a set ID that no longer matches any account returns null without that
			// fallback.
			if (MySettingsProperty.Settings.DefaultCalloutAccount > -1)
			{
				return GetAccountByID(MySettingsProperty.Settings.DefaultCalloutAccount);
			}
			else if (GetAccounts().Count > 0)
			{
				return GetAccount(0);
			}

			return null;
		}

		public static List<SettingsAccount> GetAccounts()
		{
			List<SettingsAccount> accList = new List<SettingsAccount>();

			if (MySettingsProperty.Settings.Accounts != null)
			{
				foreach (String accString in MySettingsProperty.Settings.Accounts)
				{
					SettingsAccount t_Account = SettingsAccount.DeSerializeString(accString);
					if (t_Account != null)
					{
						t_Account.IsNew = false;
						accList.Add(t_Account);
					}
				}
			}

			return accList;
		}

		public static SettingsAccountWrapper.AppliedActionType SaveAccount(SettingsAccount account, bool delete = false)
		{
			if (MySettingsProperty.Settings.Accounts == null)
				MySettingsProperty.Settings.Accounts = new StringCollection();

			// Only the first entry with the ID is removed; the default callout ID is cleared
			// whenever it equals this ID, and Removed is returned even when nothing matched.
			if (delete)
			{
				for (int i = 0; i <= MySettingsProperty.Settings.Accounts.Count - 1; i++)
				{
					// A stored entry that cannot be deserialized matches no account and is skipped.
					if (SettingsAccount.DeSerializeString(MySettingsProperty.Settings.Accounts[i])?.ID == account.ID)
					{
						MySettingsProperty.Settings.Accounts.RemoveAt(i);
						break;
					}
				}
				if (MySettingsProperty.Settings.DefaultCalloutAccount == account.ID)
					MySettingsProperty.Settings.DefaultCalloutAccount = -1;

				return SettingsAccountWrapper.AppliedActionType.Removed;
			}
			else
			{
				bool exists = false;

				// A matching entry is overwritten at its own position, so the order is kept; with
				// no match the account is appended.
				for (int i = 0; i <= MySettingsProperty.Settings.Accounts.Count - 1; i++)
				{
					if (SettingsAccount.DeSerializeString(MySettingsProperty.Settings.Accounts[i])?.ID == account.ID)
					{
						MySettingsProperty.Settings.Accounts[i] = account.Serialize();
						exists = true;
						break;
					}
				}

				if (exists)
				{
					return SettingsAccountWrapper.AppliedActionType.Changed;
				}
				else
				{
					MySettingsProperty.Settings.Accounts.Add(account.Serialize());
					return SettingsAccountWrapper.AppliedActionType.Added;
				}
			}
		}

		public static SettingsAccount GetAccountByConnection(string hostname, int port)
		{
			// Returns the first account with the same port and a case-insensitive host match; an
			// account with no server matches no host.
			foreach (var account in SettingsAccountWrapper.GetAccounts().Where(account => (account.Port == port) && string.Equals(account.Server, hostname, StringComparison.OrdinalIgnoreCase)))
			{
				return account;
			}

			return null;
		}

		public static SettingsAccount GetAccountByConnection(BRIRINEXConnection connection)
		{
			if (connection != null)
			{
				return SettingsAccountWrapper.GetAccountByConnection(connection.Server, connection.Port);
			}

			return null;
		}

		/// <summary>
		/// A null account gives an empty list, but an account whose CleaningRows is null gives
		/// null, so callers must handle both; null rows inside the array are skipped.
		/// </summary>
		public static List<Tuple<bool, String, String>> GetCleaningRows(SettingsAccount account)
		{
			List<Tuple<bool, String, String>> rows = new List<Tuple<bool, String, String>>();

			if (account != null)
			{
				if (account.CleaningRows == null)
					return null;

				foreach (var regexRow in account.CleaningRows)
				{
					if (regexRow != null)
					{
						rows.Add(new Tuple<bool, String, String>(regexRow.IsRegex, regexRow.Search, regexRow.Replace));
					}
				}
			}

			return rows;
		}
	}
}
