/*
 * Pairs a display name with an extension number as a serializable value; both are plain read/write
 * properties with no checks.
 */
namespace BRIRINEX.Settings
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class SettingsMonitoringExtension
	{
		private string @extension;
		private string name;

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		public string Extension
		{
			get
			{
				return this.@extension;
			}
			set
			{
				this.@extension = value;
			}
		}
	}
}
