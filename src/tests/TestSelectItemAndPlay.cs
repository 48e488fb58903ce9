using NMock2;
using Is = NMock2.Is;
using NUnit.Framework;

namespace TDPC.Tests
{
    [TestFixture]
    public class TestSelectItemAndPlay
    {
        // mocks
        private Mockery mocks;

        private IPodcastSubscriptionView mockView;
        private IXmlFetcher mockFetcher;
        private IAudioPlayer mockAudio;

        // event mocks
        private MockEvent selectItemEvent;

        // object under test
        private PodcastSubscription subscription;
        // test scenario: PodcastSubscription raises event to IAudioPlayer.Play()

        [SetUp]
        public void SetUp()
        {
            mocks = new Mockery();

            //
            // Initialize all mocks to expected stub behavior of MainScenario test
            // except for event-raising behavior, which is to be set precisely per-test
            //
            mockView = mocks.NewMock<IPodcastSubscriptionView>();
            // Filled in when the constructor subscribes to SelectItem, so it has to exist before
            // PodcastSubscription is created.
            selectItemEvent = new MockEvent();
            // view
            // view.NewSourceEvent
            Stub.On(mockView).EventAdd("NewSource", Is.Anything);
            // SelectItemEvent
            Stub.On(mockView).EventAdd("SelectItem", Is.Anything).Will(MockEvent.Hookup(selectItemEvent));
            // SelectedItem
            PodcastItem item2 = new PodcastItem("title2", "http://someserver/podcast2.mp3");
            // Each SelectItem raise plays this item's URL, which the test expects.
            Stub.On(mockView).GetProperty("SelectedItem").Will(Return.Value(item2));

            // fetcher
            mockFetcher = mocks.NewMock<IXmlFetcher>();
            // RetrievedEvent
            Stub.On(mockFetcher).EventAdd("Retrieved", Is.Anything);
            // FailedToRetrieveEvent
            Stub.On(mockFetcher).EventAdd("FailedToRetrieve", Is.Anything); // TestSelectSourceAndRetrieveContent defines event handlers

            // No stubs, so any call on the audio mock other than the expected Play fails the test.
            mockAudio = mocks.NewMock<IAudioPlayer>();

            subscription = new PodcastSubscription(mockView, mockFetcher, mockAudio); // creation triggers Subscribe to mock events
        }

        [Test]
        public void SelectItemAndPlayAudio()
        {
            // mock behavior
            Expect.Once.On(mockAudio).Method("Play").With("http://someserver/podcast2.mp3");

            // test actions
            selectItemEvent.Raise();

            // Fails unless Play was called exactly once with item2's URL.
            mocks.VerifyAllExpectationsHaveBeenMet();
        }
    }
}
