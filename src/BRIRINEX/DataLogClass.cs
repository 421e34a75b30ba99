using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BRIRINEX.My.Resources;

namespace BRIRINEX
{
	public class DataLogClass
	{
		private cDatabase dataLayer;
		public DataLogClass()
		{
			this.dataLayer = null;
			this.SelectIncomming = false;
			this.SelectOutgoing = false;
		}
		public DataLogClass(cDatabase aDataConnection)
		{
			this.dataLayer = null;
			this.SelectIncomming = false;
			this.SelectOutgoing = false;
			this.DataLayer = aDataConnection;
		}

		#region Properties

		public cDatabase DataLayer
		{
			get { return this.dataLayer; }
			set { this.dataLayer = value; }
		}
		public bool SelectIncomming { get; set; }
		public bool SelectOutgoing { get; set; }
		#endregion
		/// <summary>
		/// Returns an empty string when neither direction is selected, which GetData treats as "run
		/// no query". Selecting both leaves the resource query's WHERE placeholder untouched, so
		/// every record is returned.
		/// </summary>
		private string BuildQuery()
		{
			string strQuery = BRIRINEX.My.Resources.Resources.SQL_SELECT_GetCallLog;
			int i = 0;
			// The array is sized for three filters; the used part is trimmed to i entries before
			// joining so unused slots add no empty AND terms.
			string[] filterArray = new string[3];//the number hard codes the maximum amount of filter fields

			if (this.SelectIncomming & this.SelectOutgoing)
			{
				//we don't need a where, keep all the records
			}
			else if (this.SelectIncomming)
			{
				// Direction 1 marks incoming calls and 0 outgoing, substituted into the resource
				// filter text.
				filterArray[i] = BRIRINEX.My.Resources.Resources.SQL_FILTER_GetCallLog_DirectionFilter.Replace("%%CallDirection%%", "1");
				i = i + 1;
			}
			else if (this.SelectOutgoing)
			{
				filterArray[i] = BRIRINEX.My.Resources.Resources.SQL_FILTER_GetCallLog_DirectionFilter.Replace("%%CallDirection%%", "0");
				i = i + 1;
			}
			else
			{
				//No filters selected, we don't need to get logs at all!
				return "";
			}

			//If anything has been filutered, add the generates WHERE statement
			if (i > 0)
			{
				//We ahve to shrink the string arry down
				filterArray = (string[])Utils.CopyArray(filterArray, new string[i]);
				//And replace the load where statement with the dynamic one
				strQuery = strQuery.Replace("/*WHERE STATEMENT*/", BuildQueryWhere(filterArray));
			}

			return strQuery;
		}
		/// <summary>
		/// Joins the filters with AND on separate lines. Example: ["a=1","b=2"] gives
		/// "WHERE\r\na=1\r\nAND b=2\r\n".
		/// </summary>
		private string BuildQueryWhere(string[] filterArray)
		{
			string strQueryDynamic = "WHERE\r\n" + String.Join("\r\nAND ", filterArray) + "\r\n";
			return strQueryDynamic;
		}
		/// <summary>
		/// Always returns a BindingSource; it has no DataSource when nothing is selected or the
		/// query gives no rows. Calls dataLayer directly, so a DataLayer must have been set
		/// beforehand.
		/// </summary>
		public BindingSource GetData()
		{
			BindingSource bindingSource = new BindingSource();
			string strQueryDynamic = BuildQuery();
			//Load the result
			if (!string.IsNullOrEmpty(strQueryDynamic))
			{

				DataSet ds = this.dataLayer.ExecuteQuery(strQueryDynamic, false);
				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					bindingSource.DataSource = ds.Tables[0];
				}
			}

			return bindingSource;
		}
	}
}
