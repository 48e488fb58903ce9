// Small replacement for NMock2, the mock object library, which NuGet does not serve here.
// Only what TDPC's tests call: interface mocks, stubs and Expect.Once, checked for real.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using NMock2.Monitoring;

namespace NMock2.Monitoring
{
    public class Invocation
    {
        public Invocation(object receiver, string methodName, object[] parameters)
        {
            Receiver = receiver;
            MethodName = methodName;
            Parameters = parameters;
        }

        public readonly object Receiver;
        public readonly string MethodName;
        public readonly object[] Parameters;
        public object Result;
    }
}

namespace NMock2
{
    public interface IAction
    {
        void Invoke(Invocation invocation);
        void DescribeTo(TextWriter writer);
    }

    public class Matcher
    {
        private readonly Predicate<object> predicate_;

        public Matcher(Predicate<object> predicate)
        {
            predicate_ = predicate;
        }

        public bool Matches(object value)
        {
            return predicate_(value);
        }
    }

    public static class Is
    {
        public static readonly Matcher Anything = new Matcher(delegate(object value) { return true; });
        public static readonly Matcher NotNull = new Matcher(delegate(object value) { return value != null; });
    }

    public static class Return
    {
        public static IAction Value(object result)
        {
            return new ReturnAction(result);
        }

        private class ReturnAction : IAction
        {
            private readonly object result_;

            public ReturnAction(object result)
            {
                result_ = result;
            }

            public void Invoke(Invocation invocation)
            {
                invocation.Result = result_;
            }

            public void DescribeTo(TextWriter writer)
            {
                writer.Write("return " + result_);
            }
        }
    }

    public class Mockery
    {
        private readonly List<Expectation> expectations_ = new List<Expectation>();

        public T NewMock<T>()
        {
            return (T)new MockObject(typeof(T), this).GetTransparentProxy();
        }

        /// <summary>
        /// In this stub, unmet expectations throw InvalidOperationException, whereas NMock2 throws
        /// its own ExpectationException.
        /// </summary>
        public void VerifyAllExpectationsHaveBeenMet()
        {
            foreach (Expectation expectation in expectations_)
                if (expectation.Remaining > 0)
                    throw new InvalidOperationException("not all expected invocations were performed: " + expectation);
        }

        internal void Add(Expectation expectation)
        {
            expectations_.Add(expectation);
        }

        internal void Dispatch(Invocation invocation)
        {
            foreach (Expectation expectation in expectations_)
                if (expectation.Matches(invocation))
                {
                    expectation.Perform(invocation);
                    return;
                }
            // In this stub, an unexpected call raises InvalidOperationException rather than the
            // ExpectationException that NMock2 throws.
            throw new InvalidOperationException("unexpected invocation of " + invocation.MethodName);
        }

        private class MockObject : RealProxy
        {
            internal readonly Mockery mockery_;

            public MockObject(Type type, Mockery mockery) : base(type)
            {
                mockery_ = mockery;
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                Invocation invocation = new Invocation(GetTransparentProxy(), call.MethodName, call.Args);
                try
                {
                    mockery_.Dispatch(invocation);
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, call);
                }
                return new ReturnMessage(invocation.Result, null, 0, call.LogicalCallContext, call);
            }
        }

        internal static Mockery Of(object mock)
        {
            return ((MockObject)RemotingServices.GetRealProxy(mock)).mockery_;
        }
    }

    // one stub or expectation, built by Stub.On(mock) or Expect.Once.On(mock)
    public class Expectation
    {
        internal const int Always = -1;
        private object receiver_;
        private string methodName_;
        private object[] arguments_; // null: any arguments
        private IAction action_;

        internal Expectation(int count)
        {
            Remaining = count;
        }

        internal int Remaining;

        public Expectation On(object mock)
        {
            receiver_ = mock;
            Mockery.Of(mock).Add(this);
            return this;
        }

        public Expectation EventAdd(string eventName, object matcher)
        {
            return Method("add_" + eventName).With(matcher);
        }

        public Expectation GetProperty(string propertyName)
        {
            return Method("get_" + propertyName).With();
        }

        public Expectation SetProperty(string propertyName)
        {
            return Method("set_" + propertyName);
        }

        public Expectation To(object value)
        {
            return With(value);
        }

        public Expectation Method(string methodName)
        {
            methodName_ = methodName;
            return this;
        }

        public Expectation With(params object[] arguments)
        {
            arguments_ = arguments;
            return this;
        }

        public Expectation Will(IAction action)
        {
            action_ = action;
            return this;
        }

        internal bool Matches(Invocation invocation)
        {
            if (Remaining == 0 || !ReferenceEquals(receiver_, invocation.Receiver) || methodName_ != invocation.MethodName)
                return false;
            if (arguments_ == null)
                return true;
            if (arguments_.Length != invocation.Parameters.Length)
                return false;
            for (int i = 0; i < arguments_.Length; i++)
            {
                Matcher matcher = arguments_[i] as Matcher;
                if (matcher != null ? !matcher.Matches(invocation.Parameters[i]) : !Equals(arguments_[i], invocation.Parameters[i]))
                    return false;
            }
            return true;
        }

        internal void Perform(Invocation invocation)
        {
            if (Remaining != Always)
                Remaining--;
            if (action_ != null)
                action_.Invoke(invocation);
        }

        public override string ToString()
        {
            return methodName_;
        }
    }

    public static class Stub
    {
        public static Expectation On(object mock)
        {
            return new Expectation(Expectation.Always).On(mock);
        }
    }

    public static class Expect
    {
        public static Expectation Once
        {
            get { return new Expectation(1); }
        }
    }
}
