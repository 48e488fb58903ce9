using System;
using System.Xml.XPath;
using NUnit.Framework;

namespace TDPC.Tests
{
	/// <summary>
	/// Unit tests for XmlFetcher
	/// </summary>
	[TestFixture]
	public class TestXmlFetcher
	{	
		/// <summary>
		/// Do we fetch XMLdata from http? 
		/// Yes, we do. Assert this.
		/// </summary>
		[Test]
		public void MainScenario()
		{
			// Set up local web-server (in lieu of a mock)
			// with a "podcast.xml" document resource 
			WebServer server = new WebServer("http://localhost:8086/");
			// These items have no enclosure; the test only counts the item nodes.
			server.AddResource("podcast.xml", delegate() { return System.Text.Encoding.UTF8.GetBytes(
				@"<?xml version='1.0' encoding='utf-8'?>
						<rss version='2.0'>
							<channel>
							<title>Test1 Channel</title>
							<item>
								<title>Test1 Item 1</title>
							</item>
							<item>
								<title>Test1 Item 2</title>
							</item>
							</channel>
						</rss>"); });
			// The listener is started inside Start, so a request sent right afterwards is held
			// until the server thread accepts it.
			server.Start();
			bool responseReceived; // shared access by unnamed delegate and this thread

			// set up XmlFetcher
			IXmlFetcher fetcher = new XmlFetcher();
			// the XmlFetcher.Retrieved event can not be mocked, 
			// except by hand-written mocks, which have been found to 
			// have quite repetitive implementation overhead
			// Hence, register after-the-fact unit-test assertions with a simple delegate.
			responseReceived = false; // because we can't trust the state of the OS
			fetcher.Retrieved += delegate
			{
				// are we good?
				Assert.IsNotNull(fetcher.Response, "response is null");
				// Two item elements in the served document give a count of 2.
				Assert.AreEqual(2, fetcher.Response.CreateNavigator().Select("//item").Count, "wrong number of items");
				// all good
				responseReceived = true;
			};
			// trigger retrieving
			fetcher.Source = "http://localhost:8086/podcast.xml";

			// less assertions of the same kind (not very DRY...)
			Assert.IsTrue(responseReceived, "response not received");

			// Stopped so later tests can bind port 8086 again.
			server.Stop();
		}

		/// <summary>
		/// How do we fail to fetch XMLdata from a non-existing http source? 
		/// By triggering the FailedToRetrieve event.
		/// </summary>
		[Test]
		public void NetworkFailureOnNoServer()
		{
			// Set up XmlFetcher
			IXmlFetcher fetcher = new XmlFetcher();

			bool failedToRetrieve;
			failedToRetrieve = false; // because we can't trust state of the OS
			fetcher.FailedToRetrieve += delegate
			{
				// network failure as expected
				failedToRetrieve = true;
			};

			// trigger retrieving
			fetcher.Source = "http://localhost:8086/podcast.xml"; // local wes-server yet to be setup

			// Holds only while nothing is listening on port 8086.
			Assert.IsTrue(failedToRetrieve, "retrieve should have failed");
		}

		/// <summary>
		/// How do we fail to fetch XMLdata that a running server does not have?
		/// By triggering the FailedToRetrieve event, not the Retrieved one.
		/// </summary>
		[Test]
		public void ResourceNotFound()
		{
			WebServer server = new WebServer("http://localhost:8086/");
			server.Start();

			IXmlFetcher fetcher = new XmlFetcher();
			bool retrieved = false;
			bool failedToRetrieve = false;
			fetcher.Retrieved += delegate { retrieved = true; };
			fetcher.FailedToRetrieve += delegate { failedToRetrieve = true; };

			// The server answers 404, which GetResponse turns into a WebException, so
			// FailedToRetrieve fires.
			fetcher.Source = "http://localhost:8086/missing.xml";

			// Stopped before the assertions, so a failing assertion does not leave the port bound.
			server.Stop();
			Assert.IsFalse(retrieved, "nothing should have been retrieved");
			Assert.IsTrue(failedToRetrieve, "retrieve should have failed");
		}
	}
}
