/*
 * Stores a search and replace text pair. The derived regex class adds a flag, and GetCleaningRows
 * in the account wrapper turns each row into an (IsRegex, Search, Replace) tuple.
 */
namespace BRIRINEX.Settings
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class SettingsNumberCleaning
	{
		private string search;
		private string replace;

		public string Search
		{
			get
			{
				return this.search;
			}

			set
			{
				this.search = value;
			}
		}
		public string Replace
		{
			get
			{
				return this.replace;
			}

			set
			{
				this.replace = value;
			}
		}
	}

	public class SettingsNumberCleaningRegex : SettingsNumberCleaning
	{
		private bool regex;

		public bool IsRegex
		{
			get
			{
				return this.regex;
			}

			set
			{
				this.regex = value;
			}
		}
	}
}
