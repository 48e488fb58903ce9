using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TDPC
{
    public partial class PodcastSubscriptionView : UserControl, IPodcastSubscriptionView
    {
		/// <summary>
		/// False only while Items is being rebound, so grid selection changes are ignored then.
		/// </summary>
		private bool selectionIsActive_;

        public PodcastSubscriptionView()
        {
            InitializeComponent();

			// no selection programmatically done at this point
			selectionIsActive_ = true;
        }

        private void GoButtonClick(object sender, EventArgs e)
        {
            // Args are null; the presenter reads Source from the view itself.
            NewSource(this, null);
        }

        private void ItemsGridViewSelectionChanged(object sender, EventArgs e)
        {
            // the 'if' is required because some actions (e.g. clickingGoButton)
            // perform operations on the selection, that should be ignored here
            if (selectionIsActive_ && ItemsGridView.SelectedRows.Count > 0)
                SelectItem(this, null);
        }

        // IPodcastSubscriptionView interface (see DbC).

        string IPodcastSubscriptionView.Source
        {
            get { return SourceTextBox.Text; }
        }

        IList<IPodcastItem> IPodcastSubscriptionView.Items
        {
            set
            {
                // Suppresses SelectItem while the grid rebinds, so loading a feed does not start
                // playback.
                selectionIsActive_ = false;
                ItemsGridView.DataSource = value;
				// when using GridView.DataSource, there will be a SelectionChange event fired automatically,
				// but, we want manual control over events
				ItemsGridView.ClearSelection();
				// Restored only after ClearSelection, so the clearing itself raises no SelectItem.
				selectionIsActive_ = true;
            }
        }

        string IPodcastSubscriptionView.Status
        {
            set { StatusLabel.Text = value; }
        }

        IPodcastItem IPodcastSubscriptionView.SelectedItem
        {
            get {
					// must return selected podcast item
					IList<IPodcastItem> itemList = ItemsGridView.DataSource as IList<IPodcastItem>;
					// Relies on grid row order matching the order of the bound list.
					return itemList[ItemsGridView.SelectedRows[0].Index];
				}
        }

        // required elements for implementation of IPodcastSubscriptionView events

        public event EventHandler NewSource;
        public event EventHandler SelectItem; // see BaseClass OnSelectionChanged rather than OnClick!
    }
}
