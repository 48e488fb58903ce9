/*
 * Contract for the view: it raises NewSource and SelectItem, exposes Source and SelectedItem for
 * reading, and accepts Status text and Items.
 */
using System;
using System.Collections.Generic;

namespace TDPC
{
    public interface IPodcastSubscriptionView
    {
        // events
        event EventHandler NewSource;
        event EventHandler SelectItem;
        
        // properties
        string Source   { get; }
        string Status   { set; }
        IList<IPodcastItem> Items { set; }

        IPodcastItem SelectedItem   { get; }
    }
}
