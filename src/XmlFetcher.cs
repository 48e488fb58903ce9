/*
 * Fetches an XML document over HTTP synchronously whenever Source is set. On success it stores the
 * document as Response and raises Retrieved; if any step throws, it raises FailedToRetrieve
 * instead.
 */
using System;
using System.Net;
using System.Xml;
using System.Xml.XPath;

namespace TDPC
{
	public class XmlFetcher : IXmlFetcher
	{
		// IXmlFetcher interface requirements
		public event EventHandler Retrieved;
		public event EventHandler FailedToRetrieve;
		
		public XmlFetcher()
		{
			response_ = null;
        }

		// properties
		
		string IXmlFetcher.Source
		{
			set
			{
                try
                {
                    HttpWebRequest request = WebRequest.Create(value) as HttpWebRequest;
                    // GetResponse throws WebException for error status codes such as 404, which
                    // sends a missing resource to FailedToRetrieve.
                    WebResponse httpResponse = request.GetResponse();
                    // specifics of XmlDocument may be mote
                    // since an XPathNavigator can be built from any XmlDocument-like resource.
                    XmlDocument response = new XmlDocument();
                    // A null resolver keeps Load from fetching external resources, such as a DTD,
                    // that the document refers to.
                    response.XmlResolver = null;
                    response.Load(httpResponse.GetResponseStream());
                    // Set before Retrieved fires so that handlers reading Response see the new
                    // document; a failed fetch leaves the previous value in place.
                    response_ = response;
                    // Because this call sits inside the try, an exception thrown by a Retrieved
                    // handler also ends in FailedToRetrieve.
                    Retrieved(this, null);
                }
                catch (Exception)
                {
                    FailedToRetrieve(this, null);
                }
			}
		}

		IXPathNavigable IXmlFetcher.Response
		{
			get { return response_; }
		}
        
        private IXPathNavigable response_;
	}
}
