using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;

namespace TDPC
{
	public class WebServer
	{
	    private event EventHandler IsUpEvent;
		private HttpListener listener_;
        private String definition_; 
		private Dictionary<string, ResourceProvider> resources_;
        private Thread thread_;
        
        // as the test is of a network nature, there is risk of a race condition between the test
        // main thread and the server thread; therefore, we want to implement a notification
        // of successfull completion
		public event EventHandler IsUp
		{
			// as we support multiple subscribers, adding/remove from them must be synchronized, 
			// which is the reason why we  explicitly define the event accessor here, rather than 
			// just using the definition "public event EventHandler IsUp;"
			add
			{
				lock (this)
				{
					IsUpEvent += value;
				}
			}

			remove
			{
				lock (this)
				{
					IsUpEvent -= value;
				}
			}
		}

		public WebServer(string definition)
		{
			listener_ = new HttpListener();
			listener_.Prefixes.Add(definition);
            definition_ = definition; // need for AddResource
			resources_ = new Dictionary<string, ResourceProvider>();
		}


		/// <summary>
		/// Called once per request, so content can be produced fresh each time.
		/// </summary>
		public delegate byte[] ResourceProvider();
		
		public void AddResource(string path, ResourceProvider provider)
		{
			resources_[definition_ + path] = provider;
		}
		
		public void Start()
		{
            // delegate to private thread body
            // and do not wait for it to end
            listener_.Start();
            thread_ = new Thread(new ThreadStart(ServerMain));
           
            thread_.Start();

            // Raised on the caller's thread right after the server thread starts; the listener is
            // already started at this point.
            if (IsUpEvent != null)
                IsUpEvent(this, null);
		}
		
		public void Stop()
		{
            if (thread_ != null)
                thread_.Abort();

			listener_.Stop();
		}
		
        private void ServerMain()
        {
            // server's main loop

            while (true) {
				// Blocks until a request arrives.
				HttpListenerContext context = listener_.GetContext();
				HttpListenerRequest request = context.Request;
				HttpListenerResponse response = context.Response;
                byte[] data;
                try {
				    // Matched against the full original request URL, so it must equal the prefix
				    // plus path exactly, or the request gets a 404.
				    data = resources_[request.Url.OriginalString]();
                }
                catch (KeyNotFoundException)
                {
                    // Unknown paths get 404 with a short UTF-8 body.
                    response.StatusCode = (int)HttpStatusCode.NotFound;
                    data = Encoding.UTF8.GetBytes("Resource not found");
                }
				
				// The length is set before writing, because headers are sent ahead of the body.
				response.ContentLength64 = data.Length;
				Stream output = response.OutputStream;
				output.Write(data, 0, data.Length);
				// you must close the output stream to get the response to come through
				output.Close();
			}
        }
	}
}
