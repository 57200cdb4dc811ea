using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Timers;

namespace FenbeNor.ThreadSafeQueue
{
    public class ThreadSafeQueue : INotifyPropertyChanged
    {
        System.Timers.Timer tmrDispatch;

        public event Dispatch DataDispatched;
        /// <summary>
        /// True while auto dispatch is on: set by the constructor that starts tmrDispatch and by
        /// EnableAutoDispatch, so Push restarts only a timer that an empty Pop stopped.
        /// </summary>
        private bool bTmrEnabled;

        public delegate void Dispatch(object item);

        readonly object lockObject = new object();
        ConcurrentQueue<object> ObjQueue = new ConcurrentQueue<object>();

        private double m_DispatchInterval = 5; //ms Default is 5ms.
        public ThreadSafeQueue()
        {
            // The timer is made but left off, so DispatchInterval and EnableAutoDispatch can be used.
            tmrDispatch = new System.Timers.Timer();
            tmrDispatch.Interval = m_DispatchInterval;
            tmrDispatch.Elapsed += new ElapsedEventHandler(tmrDispatch_Elapsed);
            bTmrEnabled = false;
        }

        public ThreadSafeQueue(double DispatchInterval)
        {
            m_DispatchInterval = DispatchInterval;

            tmrDispatch = new System.Timers.Timer();
            tmrDispatch.Interval = m_DispatchInterval;
            tmrDispatch.Elapsed += new ElapsedEventHandler(tmrDispatch_Elapsed);
            tmrDispatch.Enabled = true;
            bTmrEnabled = true;
        }

        public double DispatchInterval
        {
            get { return m_DispatchInterval; }
            set
            {
                m_DispatchInterval = value;
                tmrDispatch.Interval = m_DispatchInterval;
            }
        }

        public bool EnableAutoDispatch
        {
            get { return this.tmrDispatch.Enabled; }
            set
            {
                lock (lockObject)
                {
                    bTmrEnabled = value;
                    tmrDispatch.Enabled = value;
                }
            }
        }
        /// <summary>
        /// Enqueue an Item to the queue.
        /// </summary>
        /// <param name="item"></param>
        public void Push(Object item)
        {
            try
            {
                // Under the lock Pop takes, so an empty Pop cannot stop the timer after this item is
                // queued and the timer found running.
                lock (lockObject)
                {
                    ObjQueue.Enqueue(item);
                    if (bTmrEnabled)
                        if (!tmrDispatch.Enabled)
                        {
                            tmrDispatch.Enabled = true;
                            tmrDispatch.Start();
                        }
                }

                Notify(QueueProperties.ObjectAdded.ToString());
            }
            catch (Exception ex)
            {
            }
        }

        public Object Pop()
        {
            Object item = null;
            try
            {
                lock (lockObject)
                {
                    if (ObjQueue.Count > 0)
                    {
                        // Clear may swap in a new queue between the Count check and this call,
                        // which leaves item null.
                        ObjQueue.TryDequeue(out item);
                    }
                    else
                    {
                        // An empty queue stops the timer so ticks do not fire while idle; Push starts
                        // it again.
                        if (bTmrEnabled)
                            if (tmrDispatch.Enabled)
                            {
                                tmrDispatch.Enabled = false;
                                tmrDispatch.Stop();
                            }
                    }
                }
            }
            catch { }
            // A null return means nothing was taken, so a queued null item is removed without an
            // ObjectRemoved notification.
            if (item != null)
            {
                Notify(QueueProperties.ObjectRemoved.ToString());
            }
            return item;
        }

        /// <summary>
        /// Returns the Number of items in the Queue
        /// </summary>
        public int Count
        {
            get
            {
                return ObjQueue.Count;
            }
        }

        /// <summary>
        /// Clears the entire Queue 
        /// </summary>
        public void Clear()
        {
            // Swaps in a new instance rather than draining the existing one.
            ObjQueue = new ConcurrentQueue<Object>();
            Notify(QueueProperties.QueueItemsCleared.ToString());
        }

        /// <summary>
        /// Runs on a thread-pool thread at each interval and hands over at most one item per tick;
        /// at the 5 ms default that is up to about 200 items a second.
        /// </summary>
        private void tmrDispatch_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                Object o = Pop();
                if (DataDispatched != null)
                {
                    if (o != null)
                    {
                        DataDispatched(o);
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                // The property name is the QueueProperties member name, such as "ObjectAdded".
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion INotifyPropertyChanged Members

    }

    public enum QueueProperties
    {
        ObjectAdded,
        ObjectRemoved,
        QueueItemsCleared
    }
}
