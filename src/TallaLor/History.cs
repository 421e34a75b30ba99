/*
 * Keeps call history items in memory in insertion order. It supports lookup and removal by
 * CallUniqueID, filtering by CallType, and replacing the whole list. Every array it returns is
 * newly built, so changing that array does not change the history.
 */
using System.Collections.Generic;
using System.Linq;


namespace TallaLor
{
    public class History
    {
        readonly List<AsteriskHistoryItem> historyCollection = new List<AsteriskHistoryItem>();

        public void Add(AsteriskHistoryItem item)
        {
            this.historyCollection.Add(item);
        }

        /// <summary>
        /// Removes only the first item with the given ID and reports whether one was found.
        /// Returning right after RemoveAt matters, because continuing the foreach over the changed
        /// list would throw InvalidOperationException.
        /// </summary>
        public bool Remove(string historyItemID)
        {
            var itemIndex = 0;

            foreach (AsteriskHistoryItem item in historyCollection)
            {
                if (item.CallUniqueID == historyItemID)
                {
                    historyCollection.RemoveAt(itemIndex);
                    return true;
                }
                itemIndex++;
            }
            return false;
        }

        public AsteriskHistoryItem[] GetArray()
        {
            return historyCollection.ToArray();
        }

        public AsteriskHistoryItem[] GetArray(HistoryType filterOnType)
        {
            return (from ahi in this.historyCollection where ahi.CallType == filterOnType select ahi).ToArray();
        }

        public AsteriskHistoryItem GetItem(string filterOnID)
        {
            // Returns the first item with the ID, or the type's default value when none matches.
            return this.historyCollection.FirstOrDefault(item => item.CallUniqueID == filterOnID);
        }

        public string[] GetStringArray()
        {
            List<string> retVal = new List<string>();
            foreach (AsteriskHistoryItem item in this.historyCollection)
            {
                retVal.Add(item.ToString());
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// A null argument throws before Clear, so the existing history stays intact. Duplicate
        /// items in the input are kept.
        /// </summary>
        public void SetArray(IEnumerable<AsteriskHistoryItem> preloadedHistory)
        {
            if (preloadedHistory == null)
            {
                throw new System.ArgumentNullException("preloadedHistory");
            }

            this.historyCollection.Clear();
            this.historyCollection.AddRange(preloadedHistory);
        }
    }
}
