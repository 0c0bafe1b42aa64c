/*
 * Stand-in for the vendor's job manager (CodeWrights.JobManager): queued jobs run one after the
 * other on a worker thread of the manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace CodeWrights.JobManager
{
	/// <summary>
	/// Runs a job; bSynchronous tells whether it runs on the thread that queued it.
	/// </summary>
	public delegate bool delAsyncJobExecute(clsAsyncJob job, bool bSynchronous);

	/// <summary>
	/// A job: its id, its name and the method that runs it.
	/// </summary>
	public class clsAsyncJob
	{
		private readonly delAsyncJobExecute m_Executor;

		public clsAsyncJob(int id, string name, delAsyncJobExecute executor)
		{
			Id = id;
			Name = name;
			m_Executor = executor;
		}

		public int Id { get; }
		public string Name { get; }

		internal bool Execute(bool synchronous)
		{
			return m_Executor != null && m_Executor(this, synchronous);
		}
	}

	/// <summary>
	/// Queues jobs and runs them in order on one background worker thread, started with the first job.
	/// </summary>
	public class clsJobManager
	{
		private readonly bool m_Synchronous;
		private readonly int m_MaxQueued;
		private readonly string m_Name;
		private readonly Queue<clsAsyncJob> m_Jobs = new Queue<clsAsyncJob>();
		private Thread m_Worker;

		/// <param name="synchronous">true: a job runs at once on the thread that queues it.</param>
		/// <param name="maxQueued">most jobs waiting at a time; -1: no limit.</param>
		/// <param name="owner">the type of the manager's owner.</param>
		/// <param name="name">the owner's name, given to the worker thread.</param>
		public clsJobManager(bool synchronous, int maxQueued, Type owner, string name)
		{
			m_Synchronous = synchronous;
			m_MaxQueued = maxQueued;
			m_Name = name ?? owner.Name;
		}

		/// <summary>
		/// Queues a job; false when it is not accepted (null, or the queue is full).
		/// </summary>
		public bool QueueJob(clsAsyncJob job)
		{
			if (job == null)
				return false;
			if (m_Synchronous)
				return Run(job, true);
			lock (m_Jobs)
			{
				if (m_MaxQueued >= 0 && m_Jobs.Count >= m_MaxQueued)
					return false;
				m_Jobs.Enqueue(job);
				Monitor.Pulse(m_Jobs);
				if (m_Worker == null)
				{
					m_Worker = new Thread(Work) { IsBackground = true, Name = m_Name + " jobs" };
					m_Worker.Start();
				}
			}
			return true;
		}

		private void Work()
		{
			while (true)
			{
				clsAsyncJob job;
				lock (m_Jobs)
				{
					while (m_Jobs.Count == 0)
						Monitor.Wait(m_Jobs);
					job = m_Jobs.Dequeue();
				}
				Run(job, false);
			}
		}

		private static bool Run(clsAsyncJob job, bool synchronous)
		{
			try
			{
				return job.Execute(synchronous);
			}
			catch (Exception x)
			{
				Trace.WriteLine(job.Name + " failed: " + x, "clsJobManager");
				return false;
			}
		}
	}
}
