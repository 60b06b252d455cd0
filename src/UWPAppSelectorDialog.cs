/*
 * Modal picker that lists the current user's apps by display name with checkboxes and lets one be
 * chosen. On construction it loads the shared app list and pre-checks the app whose ID starts
 * SelectAppText. Save writes the choice back into SelectAppText as "ID|display name". Rows are
 * added in AppList order, one per entry, and Save depends on that to map a row index back to an
 * app.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UWPAppSelector
{
    public partial class UWPAppSelectorDialog : Form
    {
        /// <summary>
        /// Holds "ID|display name" after Save, or empty if no row was checked. On load, only the
        /// part before '|' is used for matching.
        /// </summary>
        private string selectAppText = string.Empty;

        public UWPAppSelectorDialog()
        {
            InitializeComponent();

            // Not awaited, so the constructor returns before the list is filled. The rows are
            // added later on the UI thread, once the loader finishes.
            UpdateList();

            SetDlgFont();
        }

        public string SelectAppText
        {
            get { return selectAppText;}
            set{ selectAppText = value; }
        }

        private void SetDlgFont()
        {
            string dlgfontfamily = UWPAppSelector.Properties.Resources.DialogFontFamliy;

            int fontsize = 9;
            int.TryParse(Properties.Resources.DialogFontSize, out fontsize);

            this.Font = new System.Drawing.Font(dlgfontfamily, fontsize, System.Drawing.FontStyle.Regular);
        }

        private async void UpdateList()
        {
            ColumnHeader header = new ColumnHeader();
            header.Text = "UWP Name";
            header.Width = 120;
            header.TextAlign = HorizontalAlignment.Left;
            LIST_VIEW_UWP.Columns.Add(header);

            LIST_VIEW_UWP.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // Rebuilds the shared list, so the rows added below mirror AppList in order.
            await  AppSelector.UWPAPPLoader.Instance.GetUWPAppList();

            List<string> nameList = new List<string>();
            string selectAppName = "";
            string selectAppId = selectAppText;
            // For "Pkg_x!App|My App" the ID becomes "Pkg_x!App"; text without '|' is used whole.
            if(selectAppText.IndexOf('|') >= 0)
            {
                selectAppId = selectAppText.Substring(0, selectAppText.IndexOf('|'));
            }
            foreach (var appdata in AppSelector.UWPAPPLoader.Instance.AppList)
            {
                nameList.Add(appdata.DisplayName);
                if(appdata.AppUserModelId.CompareTo(selectAppId) == 0)
                {
                    selectAppName = appdata.DisplayName;
                }
            }

            int maxtextsize = 0;
            foreach (string name in nameList)
            {
                ListViewItem item = new ListViewItem();
                if(name.Length > maxtextsize)
                {
                    maxtextsize = name.Length;
                }
                item.Text = name;
                LIST_VIEW_UWP.Items.Add(item);

                // Rows are matched by display name, not by ID, using the name found for the
                // selected ID above.
                if(name.CompareTo(selectAppName) == 0)
                {
                    LIST_VIEW_UWP.Items[LIST_VIEW_UWP.Items.Count - 1].Checked = true;
                }
            }
            
            // Gives about 10 pixels per character of the longest name, e.g. an 18-character name
            // makes the column 180 wide.
            LIST_VIEW_UWP.Columns[0].Width = maxtextsize * 10;
     
        }

        private void LIST_VIEW_UWP_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so a row that is unchecked here is about
            // to be checked. Clearing the others keeps at most one row checked. Unchecking them
            // raises ItemCheck again, but those rows still read as checked at that point, so
            // nothing more is cleared.
            if (LIST_VIEW_UWP.Items[e.Index].Checked == false)
            {
                foreach (ListViewItem item in LIST_VIEW_UWP.Items)
                {
                    if (item.Checked == true)
                    {
                        item.Checked = false;
                    }
                }
            }
        }
        private void BUTTON_SAVE_Click(object sender, EventArgs e)
        {
            string appuser = "";
            foreach (ListViewItem item in LIST_VIEW_UWP.CheckedItems)
            {
                // The row index is used as an AppList index, which holds only because rows were
                // added in AppList order.
                appuser = AppSelector.UWPAPPLoader.Instance.AppList[item.Index].AppUserModelId;
                appuser += '|';
                appuser += AppSelector.UWPAPPLoader.Instance.AppList[item.Index].DisplayName;
            }
            // If no row is checked, the text becomes empty.
            selectAppText = appuser;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void UWPAppSelectorDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog without touching SelectAppText or setting DialogResult to
            // OK.
            if(e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
