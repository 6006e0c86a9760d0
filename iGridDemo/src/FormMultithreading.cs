/*
 * Three background threads post numbered messages into a shared concurrent queue at different
 * rates, and a timer on the UI thread drains that queue into the grid, so only the UI thread ever
 * touches the grid. Load adds the columns, starts the threads with one shared cancellation token
 * and then starts the timer. FormClosing cancels the token and joins all three threads before
 * disposing the token source, so no thread reads a disposed token.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public partial class FormMultithreading : Form
    {
        /// <summary>
        /// One queued message: the posting thread's number and that thread's own running message
        /// count.
        /// </summary>
        private struct ThreadMessage
        {
            public int ThreadNo;
            public int MessageNo;
        }

        private Thread fThread1;
        private Thread fThread2;
        private Thread fThread3;

        /// <summary>
        /// Each counter is written only by its own worker thread, so no locking is needed; the
        /// first message from each thread is numbered 1.
        /// </summary>
        private int fMessageNo1;
        private int fMessageNo2;
        private int fMessageNo3;

        private CancellationTokenSource fCTS = new CancellationTokenSource();

        /// <summary>
        /// Workers enqueue into it and the timer tick dequeues from it, which hands messages across
        /// threads without locks.
        /// </summary>
        private ConcurrentQueue<ThreadMessage> fMessageQueue = new ConcurrentQueue<ThreadMessage>();

        public FormMultithreading()
        {
            InitializeComponent();
        }

        private void FormMultithreading_Load(object sender, EventArgs e)
        {
            fGrid.Cols.Add("ID", 30);
            fGrid.Cols.Add("Message", 200);

            fThread1 = new Thread(Thread1Procedure);
            // The token goes in as the object parameter of the thread procedure and is cast back
            // there.
            fThread1.Start(fCTS.Token);

            fThread2 = new Thread(Thread2Procedure);
            fThread2.Start(fCTS.Token);

            fThread3 = new Thread(Thread3Procedure);
            fThread3.Start(fCTS.Token);

            fTimerShowMessages.Start();
        }

        private void FormMultithreading_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each thread checks the token between 100 ms sleeps, so each Join waits roughly one
            // sleep at most.
            fCTS.Cancel();

            fThread1.Join();
            fThread2.Join();
            fThread3.Join();

            fCTS.Dispose();
        }

        private void Thread1Procedure(object data)
        {
            CancellationToken ct = (CancellationToken)data;
            // The wait is split into 100 ms slices so cancellation is seen quickly rather than
            // after the whole period: 5 slices give about one message per 0.5 s here, 15 give 1.5
            // s in thread 2, and 30 give 3 s in thread 3.
            while (true)
            {
                for (int i = 0; i < 5; i++)
                {
                    if (ct.IsCancellationRequested)
                        return;

                    Thread.Sleep(100);
                }

                fMessageNo1++;
                fMessageQueue.Enqueue(new ThreadMessage { ThreadNo = 1, MessageNo = fMessageNo1 });
            }
        }

        private void Thread2Procedure(object data)
        {
            CancellationToken ct = (CancellationToken)data;
            while (true)
            {
                for (int i = 0; i < 15; i++)
                {
                    if (ct.IsCancellationRequested)
                        return;

                    Thread.Sleep(100);
                }

                fMessageNo2++;
                fMessageQueue.Enqueue(new ThreadMessage { ThreadNo = 2, MessageNo = fMessageNo2 });
            }
        }

        private void Thread3Procedure(object data)
        {
            CancellationToken ct = (CancellationToken)data;
            while (true)
            {
                for (int i = 0; i < 30; i++)
                {
                    if (ct.IsCancellationRequested)
                        return;

                    Thread.Sleep(100);
                }

                fMessageNo3++;
                fMessageQueue.Enqueue(new ThreadMessage { ThreadNo = 3, MessageNo = fMessageNo3 });
            }
        }

        private void fTimerShowMessages_Tick(object sender, EventArgs e)
        {
            // Skips BeginUpdate and EndUpdate entirely on ticks where nothing arrived.
            if (fMessageQueue.Count > 0)
            {
                fGrid.BeginUpdate();
                ThreadMessage tm;
                while (fMessageQueue.TryDequeue(out tm))
                {
                    // New rows go to the top, so the newest message is shown first; the ID is the
                    // row count after the insert, so the fifth message received overall gets ID 5.
                    iGRow newRow = fGrid.Rows.Insert(0);
                    newRow.Cells[0].Value = fGrid.Rows.Count;
                    newRow.Cells[1].Value = string.Format("Thread #{0} posted message #{1}", tm.ThreadNo, tm.MessageNo);
                    switch (tm.ThreadNo)
                    {
                        case 1:
                            newRow.CellStyle.BackColor = Color.LightBlue;
                            break;
                        case 2:
                            newRow.CellStyle.BackColor = Color.LightGreen;
                            break;
                        case 3:
                            newRow.CellStyle.BackColor = Color.LightSalmon;
                            break;
                    }
                }
                fGrid.EndUpdate();
            }
        }
    }
}
