/*
 * Communication of an IO-Link device DTM: connects through the frame's IO-Link master port
 * channel, runs the business object's transactions over it one after the other on a worker
 * thread, uploads and downloads the commands and reports the device's IO-Link events.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CWBaseDefinitions;
using CWGenericBase;
using CWIoLinkCommunication;
using Jigfdt.Fdt100;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;
using SELBERO.PROTOCOL.IOLINK.BusinessObject;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.PROTOCOL.IOLINK.Events;

namespace SELBERO.PROTOCOL.IOLINK.Communication
{
	/// <summary>
	/// Communication module of an IO-Link device DTM.
	/// </summary>
	public abstract class IoLinkDeviceComm : BaseDeviceComm, IFdtCommunicationEvents
	{
		private readonly Queue<Action> m_Queue = new Queue<Action>();
		private IFdtCommunication m_Channel;
		private IOLinkXMLConverter m_Converter;
		private Thread m_Worker;

		/// <summary>
		/// Raised with the IO-Link events the device reports.
		/// </summary>
		public event EventHandler<EventArgsIoLinkEventData> IoLinkEventListChanged;

		public override bool SetChannel(IFdtCommunication channel)
		{
			m_Channel = channel;
			return !Configuration.DirectConnect || Connect();
		}

		/// <summary>
		/// Connects to the device on the channel if the connect validator accepts it.
		/// </summary>
		public bool Connect()
		{
			CWBaseXMLConverter converter;
			ConnectValidator validator;
			string message;

			if (m_Channel == null || CommunicationReference != null)
			{
				return false;
			}
			GetCommunicationHelpers(out converter, out validator);
			m_Converter = (IOLinkXMLConverter)converter;
			if (!validator.Validate(m_Converter.FromConnectResponseXml(m_Channel.ConnectRequest(this, DTMModule.SystemTag)), out message))
			{
				m_Channel.DisconnectRequest();
				DTMModule.Events.OnErrorMessage(message);
				return false;
			}

			CommunicationReference = Guid.NewGuid().ToString();
			m_Worker = new Thread(Work) { IsBackground = true, Name = "IO-Link communication" };
			m_Worker.Start();
			BOModule.OnCommunicationSet();
			DTMModule.OnConnectionStateChanged(true);
			return true;
		}

		public override void DisconnectRequest()
		{
			if (CommunicationReference == null)
			{
				return;
			}
			CommunicationReference = null;
			lock (m_Queue)
			{
				Monitor.PulseAll(m_Queue);
			}
			m_Worker.Join();
			m_Channel.DisconnectRequest();
			BOModule.OnCommunicationReleased();
			DTMModule.OnConnectionStateChanged(false);
		}

		/// <summary>
		/// Queues a transaction (a disconnect still runs what is queued); the answer is handed to requester on the worker thread.
		/// Without a connection it is answered at once with NOT_CONNECTED.
		/// </summary>
		public override void TransactionRequest(BaseTransactionInfo transaction, INotifyTransactionResponse requester)
		{
			if (!Enqueue(delegate { Run(transaction); requester.OnTransactionResponse(transaction); }))
			{
				transaction.CommError = CommunicationError.NOT_CONNECTED;
				requester.OnTransactionResponse(transaction);
			}
		}

		/// <summary>
		/// Reads every upload command, then takes the device values into the DTM values.
		/// </summary>
		public override bool PerformUpload()
		{
			IoLinkBaseBo bo = (IoLinkBaseBo)BOModule;
			return Enqueue(delegate
			{
				foreach (IoLinkBaseCmd cmd in bo.UploadCmds)
				{
					BaseTransactionInfo read = cmd.GetReadTransaction(CommunicationReference);
					Run(read);
					bo.OnTransactionResponse(read);
					if (IoLinkBaseCmd.Succeeded(read))
					{
						cmd.CopyDeviceValuesToWrite();
					}
				}
			});
		}

		/// <summary>
		/// Writes every download command from the DTM values.
		/// </summary>
		public override bool PerformDownload()
		{
			IoLinkBaseBo bo = (IoLinkBaseBo)BOModule;
			return Enqueue(delegate
			{
				foreach (IoLinkBaseCmd cmd in bo.DownloadCmds)
				{
					BaseTransactionInfo write = cmd.GetWriteTransaction(CommunicationReference);
					Run(write);
					bo.OnTransactionResponse(write);
				}
			});
		}

		/// <summary>
		/// Device events from the channel.
		/// </summary>
		void IFdtCommunicationEvents.OnEvents(string eventsXml)
		{
			EventHandler<EventArgsIoLinkEventData> handler = IoLinkEventListChanged;
			if (handler != null && m_Converter != null)
			{
				handler(this, new EventArgsIoLinkEventData(m_Converter.FromEventsXml(eventsXml)));
			}
		}

		private bool Enqueue(Action work)
		{
			lock (m_Queue)
			{
				if (CommunicationReference == null)
				{
					return false;
				}
				m_Queue.Enqueue(work);
				Monitor.PulseAll(m_Queue);
				return true;
			}
		}

		/// <summary>
		/// Sends one transaction over the channel and fills in its answer.
		/// </summary>
		private void Run(BaseTransactionInfo transaction)
		{
			try
			{
				m_Converter.FromResponseXml(transaction, m_Channel.TransactionRequest(m_Converter.ToRequestXml(transaction)));
			}
			catch (Exception ex)
			{
				transaction.CommError = CommunicationError.PROTOCOL_ERROR;
				BOModule.Tracer.Exception(TRACE_MODULE.TRC_COMM, ex);
			}
		}

		private void Work()
		{
			while (true)
			{
				Action work;
				lock (m_Queue)
				{
					while (m_Queue.Count == 0 && CommunicationReference != null)
					{
						Monitor.Wait(m_Queue);
					}
					if (m_Queue.Count == 0)
					{
						return;
					}
					work = m_Queue.Dequeue();
				}
				try
				{
					work();
				}
				catch (Exception ex)
				{
					BOModule.Tracer.Exception(TRACE_MODULE.TRC_COMM, ex);
				}
			}
		}
	}
}
