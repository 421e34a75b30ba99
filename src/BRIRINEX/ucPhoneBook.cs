using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using TTT.database;

namespace BRIRINEX
{
    public partial class ucPhoneBook : UserControl
    {
        /// <summary>
        /// Sub-item index of the number. Contact rows have four sub-items and the too-much row two,
        /// so a count above this index tells them apart.
        /// </summary>
        private const int SuggestColumnPhonenumber = 2;
        private int _selectedIndex;
        private dlgGetContacts m_GetContactsDelegate;

        #region Public events

        public event PhonenumberSetEventHandler PhonenumberSet;

        public event PhonenumberSuggestionSizeChangedEventHandler PhonenumberSuggestionSizeChanged;

        public delegate void PhonenumberSetEventHandler(object sender, PhonebookClickEventArgs e);

        public delegate void PhonenumberSuggestionSizeChangedEventHandler(object sender, PhonebookViewListChangeEventArgs e);

        #endregion Public events

        #region public. Functions & Subs

        public ucPhoneBook()
        {
            m_GetContactsDelegate = null;

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            Initialize();

            // Mouse event handling
            lvSuggest.MouseClick += new MouseEventHandler(lvSuggest_MouseClick);

            // Finished initialisation of the control
        }

        private void Initialize()
        {
            lvSuggest.SmallImageList = ilSuggestImages;

            // Starts with zero height; DoSuggest raises PhonenumberSuggestionSizeChanged after
            // each refill so a size can be applied.
            Height = 0;

            lvSuggest.ForeColor = Color.DimGray;
        }

        public void DoSuggest(string filterstring = "")
        {
            // SetContactFunction must be called before the first suggestion.
            if (m_GetContactsDelegate == null)
            {
                throw new Exception("Resource unavailable");
            }

            lvSuggest.BeginUpdate();

            lvSuggest.Items.Clear();
            // Sorting is off while rows are added and turned back on afterwards, sorting the list
            // once by its first column, the name.
            lvSuggest.Sorting = SortOrder.None;

            DataTable contactsList = m_GetContactsDelegate.Invoke(filterstring);

            if (contactsList != null)
            {
                // Only fill window when the number of records is not too big
                if (contactsList.Rows.Count < 100)
                {
                    // Fewer than 100 rows are listed; 100 or more gives a single row showing the
                    // count instead.
                    var itemArr = new ListViewItem[contactsList.Rows.Count];

                    for (int i = 0; i < contactsList.Rows.Count; i++)
                    {
                        // Sub item order MUST match the column order
                        DataRow row = contactsList.Rows[i];

                        // Each row's Numbers must be a non-empty NumberInfo array; the first entry
                        // is shown and the whole array goes to Tag for suggest_tab. ImageIndex is
                        // the number type cast to int, so image list order must follow that type.
                        itemArr[i] = new ListViewItem(new string[] { Generic.dStr((row["Name"]), "", "", false), Generic.dStr((row["Company"]), "", "", false), ((NumberInfo[])row["Numbers"])[0].Number, ((NumberInfo[])row["Numbers"]).Length.ToString() }) { ImageIndex = (int)((NumberInfo[])row["Numbers"])[0].Type, Tag = row["Numbers"] };
                    }

                    lvSuggest.Items.AddRange(itemArr);
                }

                // Too much
                else
                {
                    lvSuggest.Items.Add(new ListViewItem(new string[] { "(" + My.Resources.Resources.TooMuchData + ")", "(" + contactsList.Rows.Count.ToString() + ")" }));
                }
            }

            lvSuggest.Sorting = SortOrder.Ascending;

            // A refill always clears the selection.
            _selectedIndex = -1;
            lvSuggest.EndUpdate();

            // Resize
            if (PhonenumberSuggestionSizeChanged != null)
                PhonenumberSuggestionSizeChanged(this, new PhonebookViewListChangeEventArgs(lvSuggest));
        }

        public void SetContactFunction(dlgGetContacts contactFunction)
        {
            m_GetContactsDelegate = contactFunction;
        }

        public delegate System.Data.DataTable dlgGetContacts(string filter);

        #endregion public. Functions & Subs

        #region private. Functions & Subs

        // Tab through following phone numbers
        public void suggest_up()
        {
            if (lvSuggest.Items.Count == 0)
                return;

            // Nothing selected, so select the first if available
            if (_selectedIndex == -1)
                _selectedIndex = 0;

            // From no selection the first press selects item 0 without moving; at item 0 it stays
            // there.
            if (_selectedIndex > 0)
            {
                _selectedIndex -= 1;
            }

            lvSuggest.Items[_selectedIndex].Selected = true;
            int newTopOfViewIndex = GetCurrentTopOfViewIndex();

            if (!IsItemInView(_selectedIndex, newTopOfViewIndex))
            {
                // Going up scrolls so the selected item becomes the top row.
                lvSuggest.TopItem = lvSuggest.Items[_selectedIndex];
            }
        }

        public void suggest_down()
        {
            if (lvSuggest.Items.Count == 0)
                return;

            // From no selection (-1) this selects item 0; at the last item it stays.
            if (_selectedIndex < lvSuggest.Items.Count - 1)
                _selectedIndex += 1;

            lvSuggest.Items[_selectedIndex].Selected = true;
            int newTopOfViewIndex = GetCurrentTopOfViewIndex();

            if (!IsItemInView(_selectedIndex, newTopOfViewIndex))
            {
                // Going down scrolls by one row, keeping the selection at the bottom.
                lvSuggest.TopItem = lvSuggest.Items[newTopOfViewIndex + 1];
            }
        }

        /// <summary>
        /// Tab through the phone types in a phone number ladder
        /// </summary>
        /// <param name="back">Tab forward by default. If true then back</param>
        public void suggest_tab(bool back = false)
        {
            // A failure, such as nothing selected or the too-much row without a Tag, is swallowed
            // and leaves the item as is.
            try
            {
                var item = GetSelectedItem();

                NumberInfo[] numbers = (NumberInfo[])item.Tag;

                // Search for current phone number index
                bool found = false;

                int i;
                for (i = 0; i <= numbers.Length - 1; i++)
                {
                    // The shown number locates the current position; if none matches, nothing
                    // changes.
                    if ((numbers[i].Number ?? "") == (item.SubItems[SuggestColumnPhonenumber].Text ?? ""))
                    {
                        found = true;
                        break;
                    }
                }

                // Change item
                if (found)
                {
                    if (back == true)
                    {
                        i -= 1;
                    }
                    else
                    {
                        i += 1;
                    }

                    // Wraps around: with three numbers, forward from index 2 goes to 0 and back
                    // from 0 goes to 2.
                    if (i < 0)
                        i = numbers.Length - 1;
                    if (i == numbers.Length)
                        i = 0;

                    var numberInfo = numbers[i];

                    // Setting suggest text

                    item.SubItems[SuggestColumnPhonenumber].Text = numberInfo.Number;

                    // Set image type
                    item.ImageIndex = (int)numberInfo.Type;
                }
            }
            catch (Exception)
            {
            }
        }

        public int GetCurrentTopOfViewIndex()
        {
            return lvSuggest.Items.IndexOf(lvSuggest.TopItem);
        }

        public bool IsItemInView(int itemIndex, int topOfView)
        {
            // SuggestItemCount is taken as the number of visible rows. Example: top 5 and count 8
            // put items 5 to 12 in view.
            return (itemIndex >= topOfView) && (itemIndex < topOfView + My.MySettingsProperty.Settings.SuggestItemCount);
        }

        public ListViewItem GetSelectedItem()
        {
            // Null when the control is hidden, nothing is selected or the list is empty.
            ListViewItem o;

            // Is the list visible and something has been selected
            if (this.Visible)
            {
                if (_selectedIndex >= 0)
                {
                    // Precautions for running when there are no items and it's accidentally told to go up and down
                    if (lvSuggest.Items.Count > 0)
                        o = lvSuggest.Items[_selectedIndex];
                    else
                        o = null;
                }
                else
                    o = null;
            }
            else
                o = null;

            return o;
        }

        public string GetSelectedValue()
        {
            ListViewItem o = GetSelectedItem();

            if (o != null)
            {
                if (o.SubItems.Count > SuggestColumnPhonenumber)
                    return o.SubItems[SuggestColumnPhonenumber].Text;  // Phone number in this column
                else
                    return null;
            }
            else
                return null;
        }

        #region Event handling

        private void lvSuggest_MouseClick(object sender, MouseEventArgs e)
        {
            var clickedItem = (lvSuggest.HitTest(e.Location)).Item;
            if (clickedItem == null)
                return;
            clickedItem.Selected = true;
            // Keeps keyboard navigation continuing from the clicked item.
            _selectedIndex = lvSuggest.Items.IndexOf(clickedItem);

            if (clickedItem.SubItems.Count > SuggestColumnPhonenumber)  // Is not a 'too much data items selected message'
            {
                if (PhonenumberSet != null)
                    PhonenumberSet(this, new PhonebookClickEventArgs(clickedItem.SubItems[SuggestColumnPhonenumber].Text, clickedItem, e));  // Phonenumber column
            }
        }

        #endregion Event handling

        #endregion private. Functions & Subs
    }
}
