/*
 * Exercises PodcastSubscription's fetch path using NMock2 mocks for the view and the fetcher.
 * SetUp stubs every event subscription the constructor makes. It captures the NewSource, Retrieved
 * and FailedToRetrieve handlers in MockEvent objects, and gives Source and Response fixed values.
 * The subscription is built last, because its constructor performs the EventAdd calls those stubs
 * answer. Each test sets its expectations, raises the captured events in the order real components
 * would, then verifies.
 */
using System;
using NMock2;
using Is = NMock2.Is;
using NUnit.Framework;
using System.Xml;

namespace TDPC.Tests
{
    [TestFixture]
    public class TestSelectSourceAndRetrieveContent
    {
        // mocks
        private Mockery mocks;
        private IPodcastSubscriptionView mockView;
        private IXmlFetcher mockFetcher;

        // event mocks
        private MockEvent newSourceEvent;
        private MockEvent retrievedEvent;
        private MockEvent failedToRetrieveEvent;

        // object under test
        private PodcastSubscription subscription;
        // test scenario: +--- view <- Subscription +-- fetcher

        [SetUp]
        public void SetUp()
        {
            mocks = new Mockery();
            
            //
            // Initialize all mocks to expected stub behavior of MainScenario test
            // except for event-raising behavior, which is to be set precisely per-test
            //
            mockView = mocks.NewMock<IPodcastSubscriptionView>();
            newSourceEvent = new MockEvent();
            // SourceProperty
            Stub.On(mockView).EventAdd("NewSource", Is.Anything).Will(MockEvent.Hookup(newSourceEvent));
            // This exact string is what the tests expect to be copied into the fetcher's Source
            // and to appear in the failure status.
            Stub.On(mockView).GetProperty("Source").Will(Return.Value("http://someserver/podcast.content.xml"));
            // SelectItem
            Stub.On(mockView).EventAdd("SelectItem", Is.Anything); // TestSelectItemAndPlay defines an expectation on MockEvent

            mockFetcher = mocks.NewMock<IXmlFetcher>();
            // RetrievedEvent
            retrievedEvent = new MockEvent();
            // Hookup stores the handler PodcastSubscription registers, so retrievedEvent.Raise()
            // later invokes it as if a fetch had completed.
            Stub.On(mockFetcher).EventAdd("Retrieved", Is.Anything).Will(MockEvent.Hookup(retrievedEvent));
            // FailedToRetrieveEvent
            failedToRetrieveEvent = new MockEvent();
            Stub.On(mockFetcher).EventAdd("FailedToRetrieve", Is.Anything).Will(MockEvent.Hookup(failedToRetrieveEvent));
            // ResponseProperty
            XmlDocument xmlInitialDocument = new XmlDocument();
            // Two items with known titles and enclosure urls give the parser fixed values to
            // assert; the channel title lies outside any item and is not collected.
            xmlInitialDocument.LoadXml
            (
@"<?xml version='1.0' encoding='utf-8'?>
				<rss version='2.0'>
					<channel>
					<title>Test1 Channel</title>
					<pubDate>Sun, 22 Jul 2007 08:06:06 +0200</pubDate>
					<item>
						<title>Test1 Item 1</title>
						<pubDate>Sun, 22 Jul 2007 06:06:06 +0200</pubDate>
						<enclosure length='222' url='http://podcasts.example/TDPC/Test1-Item1.mp3' type='audio/mpeg'/>
					</item>
					<item>
						<title>Test1 Item 2</title>
						<pubDate>Sun, 22 Jul 2007 04:06:06 +0200</pubDate>
						<enclosure length='333' url='http://podcasts.example/TDPC/Test1-Item2.mp3' type='audio/mpeg'/>
					</item>
					</channel>
				</rss>"
            );
            Stub.On(mockFetcher).GetProperty("Response").Will(Return.Value(xmlInitialDocument));

            // The audio mock gets no expectations, so any Play call would fail these tests.
            subscription = new PodcastSubscription(mockView, mockFetcher, mocks.NewMock<IAudioPlayer>()); // creation triggers Subscribe to mock events
        }

        [Test]
        public void MainScenario()
        {

            // mock behavior
            Expect.Once.On(mockFetcher).SetProperty("Source").To("http://someserver/podcast.content.xml");
            // Is.NotNull only checks that a list was pushed to the view; its contents are checked
            // through subscription.Items below.
            Expect.Once.On(mockView).SetProperty("Items").To(Is.NotNull);

            // test actions
            newSourceEvent.Raise();
            // Raised after NewSource, as a real fetch would be; the handler reads the stubbed
            // Response and sets the view's Items.
            retrievedEvent.Raise();

            // test assertions
            mocks.VerifyAllExpectationsHaveBeenMet();

            // Two items in the XML give a count of 2, and document order puts Item 1 at index 0
            // and Item 2 at index 1.
            Assert.AreEqual(2, subscription.Items.Count, "wrong subscription.Items.Count");
            Assert.AreEqual("Test1 Item 1", subscription.Items[0].Title);
            Assert.AreEqual("http://podcasts.example/TDPC/Test1-Item1.mp3", subscription.Items[0].URL);
            Assert.AreEqual("Test1 Item 2", subscription.Items[1].Title);
            Assert.AreEqual("http://podcasts.example/TDPC/Test1-Item2.mp3", subscription.Items[1].URL);
        }

        [Test]
        public void FailedToRetrieve()
        {
            // mock behavior
            Expect.Once.On(mockFetcher).SetProperty("Source").To("http://someserver/podcast.content.xml");
            // The fixed prefix joined with the stubbed Source yields exactly this string.
            Expect.Once.On(mockView).SetProperty("Status").To("Failed to retrieve podcast at http://someserver/podcast.content.xml");

            // test actions
            newSourceEvent.Raise();
            // No expectation exists for Items here, so any Items assignment on this path would
            // fail the test as unexpected.
            failedToRetrieveEvent.Raise(); // NOT retrievedEvent

            // test assertions
            mocks.VerifyAllExpectationsHaveBeenMet();
        }
    }
}
