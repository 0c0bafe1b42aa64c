/*
 * Reads one command from the device at a fixed period while the communication is set.
 */
using System.Threading;
using SELBERO.DTM.Dtm;
using SELBERO.PROTOCOL.IOLINK.Cmds;

namespace SELBERO.DTM.Cmds
{
	/// <summary>
	/// Polls a command; each answer reaches the business object like any other read.
	/// </summary>
	public class CyclicCmdReader
	{
		private readonly BaseDTM m_Dtm;
		private readonly IoLinkBaseCmd m_Cmd;
		private readonly int m_Period;
		private Timer m_Timer;

		/// <summary>
		/// Creates a reader of cmd every periodMs milliseconds.
		/// </summary>
		public CyclicCmdReader(BaseDTM dtm, IoLinkBaseCmd cmd, int periodMs, bool startNow)
		{
			m_Dtm = dtm;
			m_Cmd = cmd;
			m_Period = periodMs;
		}

		/// <summary>
		/// Starts polling.
		/// </summary>
		public void Start()
		{
			lock (this)
			{
				if (m_Timer == null)
				{
					m_Timer = new Timer(OnTimer, null, 0, m_Period);
				}
			}
		}

		/// <summary>
		/// Stops polling.
		/// </summary>
		public void Stop()
		{
			lock (this)
			{
				if (m_Timer != null)
				{
					m_Timer.Dispose();
					m_Timer = null;
				}
			}
		}

		private void OnTimer(object state)
		{
			string reference = m_Dtm.CommModule.CommunicationReference;
			if (reference != null && Monitor.TryEnter(m_Cmd))
			{
				try
				{
					m_Dtm.CommModule.TransactionRequest(m_Cmd.GetReadTransaction(reference), m_Dtm.BOModule);
				}
				finally
				{
					Monitor.Exit(m_Cmd);
				}
			}
		}
	}
}
