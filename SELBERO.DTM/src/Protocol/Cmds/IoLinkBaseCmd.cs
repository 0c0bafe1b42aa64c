/*
 * Base of the IO-Link commands: one index (or the process data) mapped onto variables of the
 * business object. Derived commands encode the variables into the index's bytes (GetCmdData) and
 * decode the device's bytes into them (SetCmdData).
 */
using System;
using CWBaseDefinitions;
using CWGenericBase;
using CWIoLinkCommunication;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// An IO-Link index or the process data and the variables it carries.
	/// </summary>
	public abstract class IoLinkBaseCmd
	{
		/// <summary>
		/// Offsets of the high-order and low-order byte of a big-endian 16-bit value.
		/// </summary>
		protected const int CORLOW = 0;
		protected const int CORHIGH = 1;

		private readonly BaseBo m_Bo;
		private readonly ushort m_Index;
		private readonly bool m_ProcessData;
		private readonly enumIOLinkDirection m_Direction;
		private DATASET m_DataSet = DATASET.ENDAT;

		/// <summary>
		/// Ids of the variables by slot; -1 marks an unused slot.
		/// </summary>
		protected readonly int[] VarList;

		protected IoLinkBaseCmd(BaseBo bo, ushort iolinkindex, params int[] varIds)
		{
			m_Bo = bo;
			m_Index = iolinkindex;
			VarList = varIds;
		}

		protected IoLinkBaseCmd(BaseBo bo, enumIOLinkDirection direction, params int[] varIds)
		{
			m_Bo = bo;
			m_ProcessData = true;
			m_Direction = direction;
			VarList = varIds;
		}

		public ushort Index { get { return m_Index; } }

		/// <summary>
		/// True if variable varId belongs to this command.
		/// </summary>
		public bool ContainsVariable(int varId)
		{
			return varId >= 0 && Array.IndexOf(VarList, varId) >= 0;
		}

		/// <summary>
		/// Variable of a slot in the dataset of the current transaction; null for an unused slot.
		/// </summary>
		protected CWGenericDataType GetObject(int index)
		{
			if (index < 0 || index >= VarList.Length || VarList[index] < 0)
			{
				return null;
			}
			return m_Bo.GetObject(m_DataSet, VarList[index]);
		}

		/// <summary>
		/// Bytes to write for a subindex (0 = whole record); null for a command that is only read.
		/// </summary>
		protected virtual byte[] GetCmdData(byte iolinksubindex)
		{
			return null;
		}

		/// <summary>
		/// Decodes the device's bytes into the variables; true if decoded.
		/// </summary>
		protected abstract bool SetCmdData(byte iolinksubindex, byte[] response);

		/// <summary>
		/// Subindex that writes variable varId alone: its slot + 1 when the command has several
		/// variables, else 0 (whole record).
		/// </summary>
		public virtual byte GetVarSubindex(int varId)
		{
			return (byte)((VarList.Length > 1 && ContainsVariable(varId)) ? Array.IndexOf(VarList, varId) + 1 : 0);
		}

		/// <summary>
		/// Transaction reading the command from the device.
		/// </summary>
		public BaseTransactionInfo GetReadTransaction(string communicationReference)
		{
			if (m_ProcessData)
			{
				return IOLinkReadProcessDataInfo.MakeReadTransaction(communicationReference, m_Direction, this);
			}
			return IOLinkReadTransactionInfo.MakeReadTransaction(communicationReference, m_Index, 0, this);
		}

		/// <summary>
		/// Transaction writing the whole command from the WRITE dataset.
		/// </summary>
		public BaseTransactionInfo GetWriteTransaction(string communicationReference)
		{
			return GetWriteTransaction(communicationReference, 0);
		}

		/// <summary>
		/// Transaction writing a subindex of the command from the WRITE dataset.
		/// </summary>
		public BaseTransactionInfo GetWriteTransaction(string communicationReference, byte subindex)
		{
			byte[] data;
			lock (this)
			{
				m_DataSet = DATASET.WRITE;
				data = GetCmdData(subindex);
				m_DataSet = DATASET.ENDAT;
			}
			if (m_ProcessData)
			{
				BaseTransactionInfo pd = IOLinkWriteOutputProcessDataInfo.MakeWriteTransaction(communicationReference, true, data);
				pd.Tag = this;
				return pd;
			}
			return IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationReference, m_Index, subindex, data, this);
		}

		/// <summary>
		/// Takes the answer of one of this command's transactions into the device values (ENDAT).
		/// </summary>
		/// <returns>True if the device accepted the transaction.</returns>
		public bool OnResponse(BaseTransactionInfo TInfo)
		{
			if (!Succeeded(TInfo))
			{
				return false;
			}

			IOLinkReadTransactionInfo read = TInfo as IOLinkReadTransactionInfo;
			IOLinkReadProcessDataInfo pd = TInfo as IOLinkReadProcessDataInfo;
			IOLinkWriteTransactionInfo write = TInfo as IOLinkWriteTransactionInfo;

			lock (this)
			{
				if (read != null)
				{
					return SetCmdData((byte)read.ReadSubIndex, read.DataResponse);
				}
				if (pd != null)
				{
					return SetCmdData(0, pd.DataResponse);
				}
				if (write != null && write.WriteSubIndex == 0)
				{
					return SetCmdData(0, write.DataRequest);
				}
				if (write != null && write.WriteSubIndex <= VarList.Length && VarList[write.WriteSubIndex - 1] >= 0)
				{
					int id = VarList[write.WriteSubIndex - 1];
					m_Bo.GetObject(DATASET.ENDAT, id).Value = m_Bo.GetObject(DATASET.WRITE, id).Value;
				}
			}
			return true;
		}

		/// <summary>
		/// True if the device answered a transaction without a communication or IO-Link error.
		/// </summary>
		public static bool Succeeded(BaseTransactionInfo TInfo)
		{
			IOLinkIsduTransactionInfo isdu = TInfo as IOLinkIsduTransactionInfo;
			return TInfo.CommError == CommunicationError.NONE && (isdu == null || isdu.IoLinkErrorCode == 0);
		}

		/// <summary>
		/// Copies the device values (ENDAT) of the command's variables into the WRITE dataset.
		/// </summary>
		public void CopyDeviceValuesToWrite()
		{
			foreach (int id in VarList)
			{
				if (id >= 0)
				{
					m_Bo.GetObject(DATASET.WRITE, id).Value = m_Bo.GetObject(DATASET.ENDAT, id).Value;
				}
			}
		}
	}
}
