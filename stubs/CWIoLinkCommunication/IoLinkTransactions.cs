/*
 * Stand-in for the vendor's CWIoLinkCommunication library: the IO-Link transactions (ISDU read and
 * write, process data read and output write) and their answers.
 */
using CWBaseDefinitions;

namespace CWIoLinkCommunication
{
	public enum enumIOLinkDirection { IOLINK_DIRECTION_INPUT, IOLINK_DIRECTION_OUTPUT }

	/// <summary>
	/// Answer fields of an ISDU transaction.
	/// </summary>
	public abstract class IOLinkIsduTransactionInfo : BaseTransactionInfo
	{
		/// <summary>
		/// IO-Link error code of the device (0 = OK) and its additional code.
		/// </summary>
		public byte IoLinkErrorCode;
		public byte IoLinkAdditionalCode;
	}

	/// <summary>
	/// Read of an index/subindex; DataResponse holds the device's data.
	/// </summary>
	public class IOLinkReadTransactionInfo : IOLinkIsduTransactionInfo
	{
		public int ReadIndex;
		public int ReadSubIndex;
		public byte[] DataResponse;

		public static BaseTransactionInfo MakeReadTransaction(string communicationReference, int index, int subindex, object tag)
		{
			return new IOLinkReadTransactionInfo { CommunicationReference = communicationReference, ReadIndex = index, ReadSubIndex = subindex, Tag = tag };
		}
	}

	/// <summary>
	/// Write of DataRequest to an index/subindex.
	/// </summary>
	public class IOLinkWriteTransactionInfo : IOLinkIsduTransactionInfo
	{
		public int WriteIndex;
		public int WriteSubIndex;
		public byte[] DataRequest;

		public static BaseTransactionInfo MakeWriteTransaction(string communicationReference, int index, int subindex, byte[] data, object tag)
		{
			return new IOLinkWriteTransactionInfo { CommunicationReference = communicationReference, WriteIndex = index, WriteSubIndex = subindex, DataRequest = data, Tag = tag };
		}
	}

	/// <summary>
	/// Read of the input or output process data.
	/// </summary>
	public class IOLinkReadProcessDataInfo : BaseTransactionInfo
	{
		public enumIOLinkDirection Direction;
		public byte[] DataResponse;

		public static BaseTransactionInfo MakeReadTransaction(string communicationReference, enumIOLinkDirection direction, object tag)
		{
			return new IOLinkReadProcessDataInfo { CommunicationReference = communicationReference, Direction = direction, Tag = tag };
		}
	}

	/// <summary>
	/// Write of the output process data with its validity.
	/// </summary>
	public class IOLinkWriteOutputProcessDataInfo : BaseTransactionInfo
	{
		public bool Valid;
		public byte[] DataRequest;

		public static BaseTransactionInfo MakeWriteTransaction(string communicationReference, bool valid, byte[] data)
		{
			return new IOLinkWriteOutputProcessDataInfo { CommunicationReference = communicationReference, Valid = valid, DataRequest = data };
		}
	}
}
