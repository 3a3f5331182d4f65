// Stands in for the CCR (Concurrency and Coordination Runtime) library: ports, receivers, Choice,
// Interleave and iterator handlers, run on the thread pool. Only what the project calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Ccr.Core
{
    /// <summary>
    /// Empty here, unlike the CCR's ITask, which declares the members a dispatcher uses to run a
    /// task; in this stub only a ReceiverTask does anything once activated.
    /// </summary>
    public interface ITask { }

    public interface IPort
    {
        void PostUnknownType(object item);
        bool TryPostUnknownType(object item);
    }

    public interface IPortSet : IPort
    {
        ICollection<IPort> Ports { get; }
    }

    public delegate void Handler<T>(T item);
    public delegate IEnumerator<ITask> IteratorHandler<T>(T item);

    // Runs a piece of work; the work calls the given callback when it has ended (an iterator: when it ends).
    internal delegate void Executor(Action<Action> work);

    public class Port<T> : IPort
    {
        private readonly object sync = new object();
        private readonly Queue<T> items = new Queue<T>();
        private readonly List<Receiver<T>> receivers = new List<Receiver<T>>();

        public void Post(T item)
        {
            lock (sync) items.Enqueue(item);
            Dispatch();
        }

        public void PostUnknownType(object item)
        {
            if (!TryPostUnknownType(item))
                throw new ArgumentException("The port does not take items of type " + (item == null ? "null" : item.GetType().FullName));
        }

        public bool TryPostUnknownType(object item)
        {
            if (item is T) { Post((T)item); return true; }
            if (item == null && !typeof(T).IsValueType) { Post(default(T)); return true; }
            return false;
        }

        internal void Attach(Receiver<T> receiver)
        {
            lock (sync) receivers.Add(receiver);
            Dispatch();
        }

        // Hands queued items to receivers. An item leaves the queue only together with a successful claim
        // (both under the lock), so no item is lost and a one-shot receiver or a Choice fires once.
        private void Dispatch()
        {
            while (true)
            {
                Receiver<T> taker = null;
                T item;
                lock (sync)
                {
                    if (items.Count == 0) return;
                    for (int i = 0; i < receivers.Count && taker == null; i++)
                    {
                        Receiver<T> r = receivers[i];
                        if (r.Claim()) taker = r;
                        if (taker == null || !r.Persist) receivers.RemoveAt(i--);
                    }
                    if (taker == null) return;
                    item = items.Dequeue();
                }
                taker.Fire(item);
            }
        }
    }

    internal static class PortSetHelper
    {
        public static bool TryPostUnknownType(ICollection<IPort> ports, object item)
        {
            foreach (IPort port in ports)
                if (port.TryPostUnknownType(item)) return true;
            return false;
        }

        public static void PostUnknownType(ICollection<IPort> ports, object item)
        {
            if (!TryPostUnknownType(ports, item))
                throw new ArgumentException("No port of the port set takes items of type " + (item == null ? "null" : item.GetType().FullName));
        }
    }

    public abstract class ReceiverTask : ITask
    {
        // Starts receiving; handlers run through exec; onFired (may be null) runs after the first firing's handler has ended.
        internal abstract void Start(Executor exec, Action onFired);
    }

    public class Receiver<T> : ReceiverTask
    {
        private readonly Port<T> port;
        private readonly Handler<T> handler;
        private readonly IteratorHandler<T> iterator;
        private readonly Choice choice;
        private Executor exec;
        private Action onFired;
        private int claimed;

        internal Receiver(bool persist, Port<T> port, Handler<T> handler, IteratorHandler<T> iterator, Choice choice)
        {
            if (port == null) throw new ArgumentNullException("port");
            Persist = persist && choice == null;
            this.port = port;
            this.handler = handler;
            this.iterator = iterator;
            this.choice = choice;
        }

        internal bool Persist { get; private set; }

        internal override void Start(Executor exec, Action onFired)
        {
            this.exec = exec;
            this.onFired = Arbiter.Once(onFired);
            port.Attach(this);
        }

        // Called under the port's lock: may this receiver take an item now?
        internal bool Claim()
        {
            if (choice != null) return choice.Claim();
            return Persist || Interlocked.Exchange(ref claimed, 1) == 0;
        }

        internal void Fire(T item)
        {
            exec(delegate(Action done)
            {
                Action end = delegate { done(); onFired(); };
                if (handler != null)
                {
                    Arbiter.Guard(delegate { handler(item); });
                    end();
                    return;
                }
                IEnumerator<ITask> steps = null;
                Arbiter.Guard(delegate { steps = iterator(item); });
                if (steps == null) end();
                else Arbiter.Step(steps, end);
            });
        }
    }

    public class Choice : ReceiverTask
    {
        private readonly ReceiverTask[] branches;
        private int claimed;

        internal Choice(Func<Choice, ReceiverTask[]> makeBranches)
        {
            branches = makeBranches(this);
        }

        internal bool Claim() { return Interlocked.Exchange(ref claimed, 1) == 0; }

        internal override void Start(Executor exec, Action onFired)
        {
            foreach (ReceiverTask branch in branches) branch.Start(exec, onFired);
        }
    }

    public class TeardownReceiverGroup
    {
        internal readonly ReceiverTask[] Receivers;
        public TeardownReceiverGroup(params ReceiverTask[] receivers) { Receivers = receivers ?? new ReceiverTask[0]; }
    }

    public class ExclusiveReceiverGroup
    {
        internal readonly ReceiverTask[] Receivers;
        public ExclusiveReceiverGroup(params ReceiverTask[] receivers) { Receivers = receivers ?? new ReceiverTask[0]; }
    }

    public class ConcurrentReceiverGroup
    {
        internal readonly ReceiverTask[] Receivers;
        public ConcurrentReceiverGroup(params ReceiverTask[] receivers) { Receivers = receivers ?? new ReceiverTask[0]; }
    }

    // Exclusive work runs alone; concurrent work runs together. A waiting exclusive stops new concurrent work
    // from starting, and after each exclusive the waiting concurrent work gets its turn, so neither starves.
    public class Interleave : ReceiverTask
    {
        private readonly object sync = new object();
        private readonly ReceiverTask[] teardown, exclusive, concurrent;
        private readonly Queue<Action<Action>> waitingExclusive = new Queue<Action<Action>>();
        private readonly Queue<Action<Action>> waitingConcurrent = new Queue<Action<Action>>();
        private bool exclusiveRunning;
        private int concurrentRunning;

        internal Interleave(TeardownReceiverGroup teardown, ExclusiveReceiverGroup exclusive, ConcurrentReceiverGroup concurrent)
        {
            this.teardown = teardown == null ? new ReceiverTask[0] : teardown.Receivers;
            this.exclusive = exclusive == null ? new ReceiverTask[0] : exclusive.Receivers;
            this.concurrent = concurrent == null ? new ReceiverTask[0] : concurrent.Receivers;
        }

        internal override void Start(Executor exec, Action onFired)
        {
            CombineWith(this);
            if (onFired != null) ThreadPool.QueueUserWorkItem(delegate { onFired(); });
        }

        /// <summary>Runs the other interleave's receivers under this one's rules: its exclusive ones alone, its concurrent ones together.</summary>
        public void CombineWith(Interleave other)
        {
            // Teardown receivers are started like exclusive ones, and the interleave keeps serving
            // every group after one fires, unlike the CCR, where a teardown handler runs
            // exclusively and then retires the whole interleave.
            foreach (ReceiverTask r in other.teardown) r.Start(RunExclusive, null);
            foreach (ReceiverTask r in other.exclusive) r.Start(RunExclusive, null);
            foreach (ReceiverTask r in other.concurrent) r.Start(RunConcurrent, null);
        }

        private void RunExclusive(Action<Action> work)
        {
            lock (sync) waitingExclusive.Enqueue(work);
            Pump(false);
        }

        private void RunConcurrent(Action<Action> work)
        {
            lock (sync) waitingConcurrent.Enqueue(work);
            Pump(false);
        }

        private void Pump(bool afterExclusive)
        {
            List<Action<Action>> start = new List<Action<Action>>();
            Action done;
            lock (sync)
            {
                if (exclusiveRunning) return;
                if (waitingConcurrent.Count > 0 && (waitingExclusive.Count == 0 || afterExclusive))
                {
                    while (waitingConcurrent.Count > 0) start.Add(waitingConcurrent.Dequeue());
                    concurrentRunning += start.Count;
                    done = ConcurrentDone;
                }
                else if (waitingExclusive.Count > 0 && concurrentRunning == 0)
                {
                    exclusiveRunning = true;
                    start.Add(waitingExclusive.Dequeue());
                    done = ExclusiveDone;
                }
                else return;
            }
            foreach (Action<Action> work in start)
                ThreadPool.QueueUserWorkItem(delegate { work(Arbiter.Once(done)); });
        }

        private void ExclusiveDone()
        {
            lock (sync) exclusiveRunning = false;
            Pump(true);
        }

        private void ConcurrentDone()
        {
            lock (sync) concurrentRunning--;
            Pump(false);
        }
    }

    public static class Arbiter
    {
        public static Receiver<T> Receive<T>(bool persist, Port<T> port, Handler<T> handler)
        {
            return new Receiver<T>(persist, port, handler, null, null);
        }

        public static Receiver<T> ReceiveWithIterator<T>(bool persist, Port<T> port, IteratorHandler<T> handler)
        {
            return new Receiver<T>(persist, port, null, handler, null);
        }

        public static Choice Choice<T0, T1>(PortSet<T0, T1> portSet, Handler<T0> handler0, Handler<T1> handler1)
        {
            return new Choice(delegate(Choice c)
            {
                return new ReceiverTask[]
                {
                    new Receiver<T0>(false, portSet.P0, handler0, null, c),
                    new Receiver<T1>(false, portSet.P1, handler1, null, c)
                };
            });
        }

        public static Interleave Interleave(TeardownReceiverGroup teardown, ExclusiveReceiverGroup exclusive, ConcurrentReceiverGroup concurrent)
        {
            return new Interleave(teardown, exclusive, concurrent);
        }

        /// <summary>
        /// Takes no DispatcherQueue, unlike the CCR's Arbiter.Activate, whose first argument is the
        /// queue the tasks run on; here handlers go to the .NET thread pool, and a task that is not
        /// a ReceiverTask is skipped without effect.
        /// </summary>
        public static void Activate(params ITask[] tasks)
        {
            if (tasks == null) return;
            foreach (ITask task in tasks)
            {
                ReceiverTask receiver = task as ReceiverTask;
                if (receiver != null) receiver.Start(OnPool, null);
            }
        }

        internal static void OnPool(Action<Action> work)
        {
            ThreadPool.QueueUserWorkItem(delegate { work(delegate { }); });
        }

        // Runs the iterator up to its next yield; the yielded task is activated and resumes it once it has fired.
        internal static void Step(IEnumerator<ITask> steps, Action end)
        {
            bool more = false;
            Guard(delegate { more = steps.MoveNext(); });
            if (!more)
            {
                Guard(steps.Dispose);
                end();
                return;
            }
            ReceiverTask next = steps.Current as ReceiverTask;
            Action resume = delegate { Step(steps, end); };
            if (next != null) next.Start(OnPool, resume);
            else ThreadPool.QueueUserWorkItem(delegate { resume(); });
        }

        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Console.WriteLine("Unhandled exception in a CCR handler: " + e); }
        }

        internal static Action Once(Action action)
        {
            if (action == null) return delegate { };
            int fired = 0;
            return delegate { if (Interlocked.Exchange(ref fired, 1) == 0) action(); };
        }
    }
}
