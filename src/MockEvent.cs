using System;
using System.IO;
using NMock2;
using NMock2.Monitoring;

namespace TDPC
{
    /// <summary>
    /// Captures the handler that code under test subscribes to a mock's event, so a test can raise
    /// that event later.
    /// </summary>
    public class MockEvent
    {
        private EventHandler handler;

        public void Initialize(EventHandler handler)
        {
            // Keeps only the latest handler; a second subscription replaces the first.
            this.handler = handler;
        }

        /// <summary>
        /// Does nothing until a handler is captured; sender and args are always null.
        /// </summary>
        public void Raise()
        {
            if (handler != null)
                handler(null, null);
        }

        // can't directly register to mock event handlers, so relying on requirements from the test fixture
        public static IAction Hookup(MockEvent mockEvent)
        {
            return new MockEventHookup(mockEvent);
        }
    }

    // implementation of an NMock2 IAction that registers the MockEvent
    // by receving the registration through the NMock2 invocation monitoring while setting expectations
    public class MockEventHookup : IAction
    {
        private readonly MockEvent mockEvent;

        public MockEventHookup(MockEvent mockEvent)
        {
            this.mockEvent = mockEvent;
        }

        /// <summary>
        /// NMock2 calls this when the event's add accessor runs; the handler is that accessor's
        /// only argument.
        /// </summary>
        public void Invoke(Invocation invocation)
        {
            // which event handler?
            EventHandler handler = invocation.Parameters[0] as EventHandler;
            if (handler == null) // could not find any event handler
                throw new Exception("Unknown event handler type."); // runtime fail fast

            // register on the mock object, so it can later be used to raise that event
            mockEvent.Initialize(handler);
        }

        public void DescribeTo(TextWriter writer)
        {
            // sucessfully empty :)
        }
    }
}
