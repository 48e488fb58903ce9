/*
 * Mediates between the view, the XML fetcher and the audio player, purely through event handlers
 * attached in the constructor. NewSource copies the view's Source into the fetcher. Retrieved
 * parses the fetcher's Response into items and pushes them to the view. FailedToRetrieve writes an
 * error status, and SelectItem plays the selected item's URL. The parsed list lives in items_ and
 * is exposed through Items.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Collections;
using System.Windows.Forms;

namespace TDPC
{
    /// <summary>
    /// Description of PodcastSubscription.
    /// </summary>
    public class PodcastSubscription
    {
        private IPodcastSubscriptionView view_;
        private IXmlFetcher fetcher_;
        private IAudioPlayer audio_;
        private List<IPodcastItem> items_;

        public PodcastSubscription(IPodcastSubscriptionView view, IXmlFetcher fetcher, IAudioPlayer audio)
        {
            // register event handlers
            view_ = view;
            view_.NewSource += delegate(object sender, EventArgs unused) {
                // The delegate reads fetcher_ when it runs, so the assignment just below is in
                // place by the time the event fires.
                fetcher_.Source = view_.Source;
            };
            fetcher_ = fetcher;
            fetcher_.Retrieved += delegate(object sender, EventArgs unused) {
                ParseXMLResponseIntoItemList(fetcher_.Response);
                view_.Items = items_;
            };
            fetcher_.FailedToRetrieve += delegate(object sender, EventArgs unused) {
                view_.Status = "Failed to retrieve podcast at " + view_.Source;
            };
            audio_ = audio;
            view_.SelectItem += delegate(object sender, EventArgs unused) {
                audio_.Play(view_.SelectedItem.URL);
            };
        }

        public void ParseXMLResponseIntoItemList(IXPathNavigable response)
        {
            items_ = new List<IPodcastItem>();
            // Each item element anywhere in the document becomes one PodcastItem, in document
            // order; a feed with no items yields an empty list.
            foreach (XPathNavigator nav in response.CreateNavigator().Select("//item"))
	        {
                // Both paths are relative to the current item, so each item needs a title child
                // and an enclosure element carrying a url attribute.
                items_.Add(new PodcastItem(nav.SelectSingleNode("title").Value, nav.SelectSingleNode("enclosure/@url").Value));
	        }
        }

        public IList<IPodcastItem> Items
        {
            // Null until the first response has been parsed.
            get { return items_; }
        }
    }
}
