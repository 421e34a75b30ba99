/*
 * Gathers helpers for a desktop phone client: Win32 entry points, a text box that keeps Tab keys,
 * phone number records, an observer registry, an Outlook contact import, phonebook event arguments
 * and an Asterisk manager action for presence. On the Outlook path, GetContacts opens the default
 * Contacts folder and calls GetNumberData for each item. That result fills the Numbers column, and
 * through NumberInfo.GetJoinedString also fills the Keywords column of the caller's table.
 * ObservableImpl keeps its observers as Hashtable keys and passes the same object to each one in
 * NotifyObservers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using TallaLor;

namespace BRIRINEX
{
	/// <summary>
	/// Holds the P/Invoke declarations for user32, Kernel32 and Shell32; the two profile-string
	/// calls are the ANSI variants.
	/// </summary>
	internal sealed class NativeMethods
	{
		/// <summary>
		/// The private constructor keeps this holder of static externs from being instantiated.
		/// </summary>
		private NativeMethods()
		{
		}

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		internal static extern bool GetCursorPos([In][Out] ref BRIRINEX.WindowsIntegration.POINT pt);

		[DllImport("Kernel32.dll", SetLastError=true)]
		internal static extern int GetPrivateProfileStringA(string section, string key, string def, StringBuilder retVal, int size, string fileName);

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

		[DllImport("Shell32.dll", CallingConvention=CallingConvention.StdCall)]
		internal static extern int SHAppBarMessage(int swMessage, ref BRIRINEX.WindowsIntegration.APPBARDATA pData);

		[DllImport("Kernel32.dll", CharSet=CharSet.Ansi)]
		internal static extern int WritePrivateProfileStringA(string section, string key, string val, string fileName);
	}

	public class NoTabTextBox : TextBox
	{
		public NoTabTextBox() : base()
		{
		}

		/// <summary>
		/// Returning true for Tab and Shift+Tab makes the box receive those keys itself instead of
		/// letting the form move focus to the next control.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if (keyData == Keys.Tab || keyData == (Keys.Shift | Keys.Tab))
			{
				return true;
			}
			return base.IsInputKey(keyData);
		}
	}

	/// <summary>
	/// Pairs a phone number string with its category; a new instance defaults to NumberType.Other.
	/// </summary>
	[Serializable]
	public class NumberInfo
	{
		public string Number;

		public BRIRINEX.Enums.NumberType Type;

		public NumberInfo()
		{
			this.Type = BRIRINEX.Enums.NumberType.Other;
		}

		public NumberInfo(string number, BRIRINEX.Enums.NumberType type = BRIRINEX.Enums.NumberType.Other)
		{
			this.Type = BRIRINEX.Enums.NumberType.Other;
			this.Number = number;
			this.Type = type;
		}

		/// <summary>
		/// Appends each number followed by the separator, then hands the result and the separator
		/// to TTT.StringHelper.TrimEnd; for numbers "100" and "200" the built string is "100; 200;
		/// ". A null array throws, and an empty array passes an empty string on.
		/// </summary>
		public static string GetJoinedString(NumberInfo[] numbers, string separator = "; ")
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < numbers.Length; i++)
			{
				NumberInfo number = numbers[i];
				sb.Append(number.Number);
				sb.Append(separator);
			}
			return TTT.StringHelper.TrimEnd(sb.ToString(), separator);
		}
	}

	/// <summary>
	/// Observers are the keys of a Hashtable, so notification order is not fixed and each observer
	/// can appear only once.
	/// </summary>
	public class ObservableImpl : IObservable
	{
		private readonly Hashtable observerContainer;

		public ObservableImpl()
		{
			this.observerContainer = new Hashtable();
		}

		/// <summary>
		/// Observers must not register or unregister during this call, because changing a Hashtable
		/// while enumerating it makes MoveNext throw InvalidOperationException.
		/// </summary>
		public void NotifyObservers(object anObject)
		{
			IEnumerator enumerator = this.observerContainer.Keys.GetEnumerator();
			while (enumerator.MoveNext())
			{
				object key = RuntimeHelpers.GetObjectValue(enumerator.Current);
				((IObserver)key).Notify(RuntimeHelpers.GetObjectValue(anObject));
			}
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException if the same observer is registered twice.
		/// </summary>
		public void Register(IObserver anObserver)
		{
			this.observerContainer.Add(anObserver, anObserver);
		}

		public void UnRegister(IObserver anObserver)
		{
			this.observerContainer.Remove(anObserver);
		}
	}

	public class OutlookIntegration
	{
		public OutlookIntegration()
		{
		}

		/// <summary>
		/// Collects the contact's seven phone fields in a dictionary keyed by the fixed number, so
		/// a duplicate keeps the type of its first field. Returns null when no field yields a
		/// non-empty string.
		/// </summary>
		private static BRIRINEX.NumberInfo[] GetNumberData(ref Microsoft.Office.Interop.Outlook.ContactItem contact)
		{
			Dictionary<string, BRIRINEX.NumberInfo> numbers = new Dictionary<string, BRIRINEX.NumberInfo>();
			string fixedNumber = BRIRINEX.Contacts.FixPhoneNumber(contact.HomeTelephoneNumber);
			if (Operators.CompareString(fixedNumber, "", false) != 0 && !numbers.ContainsKey(fixedNumber))
			{
				numbers.Add(fixedNumber, new BRIRINEX.NumberInfo(fixedNumber, BRIRINEX.Enums.NumberType.Home));
			}
			fixedNumber = BRIRINEX.Contacts.FixPhoneNumber(contact.BusinessTelephoneNumber);
			if (Operators.CompareString(fixedNumber, "", false) != 0 && !numbers.ContainsKey(fixedNumber))
			{
				numbers.Add(fixedNumber, new BRIRINEX.NumberInfo(fixedNumber, BRIRINEX.Enums.NumberType.Business));
			}
			fixedNumber = BRIRINEX.Contacts.FixPhoneNumber(contact.MobileTelephoneNumber);
			if (Operators.CompareString(fixedNumber, "", false) != 0 && !numbers.ContainsKey(fixedNumber))
			{
				numbers.Add(fixedNumber, new BRIRINEX.NumberInfo(fixedNumber, BRIRINEX.Enums.NumberType.Mobile));
			}
			fixedNumber = BRIRINEX.Contacts.FixPhoneNumber(contact.Home2TelephoneNumber);
			if (Operators.CompareString(fixedNumber, "", false) != 0 && !numbers.ContainsKey(fixedNumber))
			{
				numbers.Add(fixedNumber, new BRIRINEX.NumberInfo(fixedNumber, BRIRINEX.Enums.NumberType.Home));
			}
			fixedNumber = BRIRINEX.Contacts.FixPhoneNumber(contact.Business2TelephoneNumber);
			if (Operators.CompareString(fixedNumber, "", false) != 0 && !numbers.ContainsKey(fixedNumber))
			{
				numbers.Add(fixedNumber, new BRIRINEX.NumberInfo(fixedNumber, BRIRINEX.Enums.NumberType.Business));
			}
			fixedNumber = BRIRINEX.Contacts.FixPhoneNumber(contact.OtherTelephoneNumber);
			if (Operators.CompareString(fixedNumber, "", false) != 0 && !numbers.ContainsKey(fixedNumber))
			{
				numbers.Add(fixedNumber, new BRIRINEX.NumberInfo(fixedNumber, BRIRINEX.Enums.NumberType.Other));
			}
			fixedNumber = BRIRINEX.Contacts.FixPhoneNumber(contact.PrimaryTelephoneNumber);
			if (Operators.CompareString(fixedNumber, "", false) != 0 && !numbers.ContainsKey(fixedNumber))
			{
				numbers.Add(fixedNumber, new BRIRINEX.NumberInfo(fixedNumber, BRIRINEX.Enums.NumberType.Other));
			}
			// After the last step, fixedNumber holds the fixed primary number. If that is
			// non-empty, its entry, which may be an earlier field with the same number, goes
			// first.
			if (numbers.Count > 0)
			{
				BRIRINEX.NumberInfo[] joinedNumbers = new BRIRINEX.NumberInfo[numbers.Count];
				if (Operators.CompareString(fixedNumber, "", false) != 0)
				{
					joinedNumbers[0] = numbers[fixedNumber];
					int idx = 1;
					foreach (string key in numbers.Keys)
					{
						BRIRINEX.NumberInfo number = numbers[key];
						// Reference comparison skips the entry already placed at index 0, so the
						// remaining Count - 1 entries exactly fill indexes 1 onward.
						if (number != joinedNumbers[0])
						{
							joinedNumbers[idx] = number;
							idx = checked(idx + 1);
						}
					}
				}
				else
				{
					int idx = 0;
					foreach (string key in numbers.Keys)
					{
						joinedNumbers[idx] = numbers[key];
						idx = checked(idx + 1);
					}
				}
				return joinedNumbers;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The caller's table must already have Name, Company, Numbers and Keywords columns.
		/// Contacts with no usable number are left out.
		/// </summary>
		public static void GetContacts(ref DataTable contactsTable)
		{
			Guid outlookClassId = new Guid("0006F03A-0000-0000-C000-000000000046");
			Type outlookType = Type.GetTypeFromCLSID(outlookClassId);
			// Creates the COM object from the class id and casts it to the Outlook Application
			// interface. A failure here or at logon is not caught and reaches the caller.
			Microsoft.Office.Interop.Outlook.Application outlookApplication = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(outlookType);
			Microsoft.Office.Interop.Outlook._NameSpace NS = outlookApplication.GetNamespace("MAPI");
			// Logs on to MAPI with the default profile, no logon dialog and a new session.
			NS.Logon(string.Empty, Missing.Value, false, true);
			Microsoft.Office.Interop.Outlook.Items contacts = NS.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts).Items;
			int contactsCount = contacts.Count;
			// Outlook Items collections are indexed from 1, so the loop runs from 1 up to Count
			// inclusive.
			for (int i = 1; i <= contactsCount; i = checked(i + 1))
			{
				try
				{
					// An item in the folder that is not a ContactItem makes this cast throw; the
					// catch below then skips it.
					Microsoft.Office.Interop.Outlook.ContactItem contact = (Microsoft.Office.Interop.Outlook.ContactItem)contacts[i];
					BRIRINEX.NumberInfo[] numbers = OutlookIntegration.GetNumberData(ref contact);
					if (!(numbers == null))
					{
						DataRow row = contactsTable.NewRow();
						// VB string comparison treats a null nickname as empty. "Jane Doe" with
						// nickname "JD" becomes "Jane Doe (JD) ", including the trailing space.
						row["Name"] = contact.FullName + ((Operators.CompareString(contact.NickName, "", false) != 0) ? " (" + contact.NickName + ") " : "");
						row["Company"] = contact.CompanyName;
						row["Numbers"] = numbers;
						row["Keywords"] = BRIRINEX.NumberInfo.GetJoinedString(numbers, "; ");
						contactsTable.Rows.Add(row);
					}
				}
				catch (Exception exception)
				{
					// Records and then clears the VB project error, so a failing item is dropped
					// silently and the loop continues.
					ProjectData.SetProjectError(exception);
					ProjectData.ClearProjectError();
				}
			}
		}
	}

	/// <summary>
	/// Carries the value and ListViewItem picked in the phonebook, plus the optional UI event that
	/// caused the pick.
	/// </summary>
	public class PhonebookClickEventArgs : EventArgs
	{
		private string selectedValue;

		private ListViewItem selectedItem;

		private EventArgs inner;

		public EventArgs InnerEvent
		{
			get
			{
				return this.inner;
			}
			set
			{
				this.inner = value;
			}
		}

		public ListViewItem SelectedItem
		{
			get
			{
				return this.selectedItem;
			}
			set
			{
				this.selectedItem = value;
			}
		}

		public string SelectedValue
		{
			get
			{
				return this.selectedValue;
			}
			set
			{
				this.selectedValue = value;
			}
		}

		public PhonebookClickEventArgs(string selectedValue, ListViewItem selectedListViewItem)
		{
			this.SelectedValue = selectedValue;
			this.SelectedItem = selectedListViewItem;
		}

		/// <summary>
		/// The inner event is stored in the field directly; the two-argument overload leaves it
		/// null.
		/// </summary>
		public PhonebookClickEventArgs(string selectedValue, ListViewItem selectedListViewItem, EventArgs innerEvent)
		{
			this.SelectedValue = selectedValue;
			this.SelectedItem = selectedListViewItem;
			this.inner = innerEvent;
		}
	}

	/// <summary>
	/// Carries the list view now shown in the phonebook, plus the optional originating event.
	/// </summary>
	public class PhonebookViewListChangeEventArgs : EventArgs
	{
		private ListView currentList;

		private EventArgs inner;

		public ListView CurrentList
		{
			get
			{
				return this.currentList;
			}
			set
			{
				this.currentList = value;
			}
		}

		public EventArgs InnerEvent
		{
			get
			{
				return this.inner;
			}
			set
			{
				this.inner = value;
			}
		}

		public PhonebookViewListChangeEventArgs(ListView newList)
		{
			this.currentList = newList;
		}

		public PhonebookViewListChangeEventArgs(ListView newList, EventArgs innerEvent)
		{
			this.currentList = newList;
			this.inner = innerEvent;
		}
	}

	/// <summary>
	/// Manager action named "PresenceState" whose Provider is built from an extension.
	/// </summary>
	public class PresenceStateAction : AsterNET.Manager.Action.ManagerAction
	{
		private string providerValue;

		public override string Action
		{
			get;
		} = "PresenceState";

		/// <summary>
		/// The getter adds the prefix to the stored value, so extension "201" reads back as
		/// "CustomPresence:201"; the setter stores the value without the prefix.
		/// </summary>
		public string Provider
		{
			get
			{
				return string.Concat("CustomPresence:", this.providerValue);
			}
			set
			{
				this.providerValue = value;
			}
		}

		public PresenceStateAction(string extension) : base()
		{
			this.Provider = extension;
		}
	}
}
