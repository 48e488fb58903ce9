namespace TDPC
{
	/**
	 * Describe an item, that is, a pod-cast
	 * 
	 * SemanticGap: Title is made manifest in view
	 * SemanticGap: URL is the value for "//item/enclosure/@url" in XML RSS schema
	 * SemanticGap: "item" is the XML RSS schema equivalent of a podcast
	 */
	public class PodcastItem : IPodcastItem
	{

		/// <summary>
		/// Both values are set only here and never change afterwards.
		/// </summary>
		public PodcastItem(string title, string url)
		{
            title_ = title;
            url_ = url;
		}

		public string Title
		{
			get { return title_; }
		}

		public string URL
		{
			get { return url_; }
		}

        private string title_;
        private string url_;
	}
}
