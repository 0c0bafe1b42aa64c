/*
 * Business object of an IO-Link device DTM: the commands of the device's indices with their
 * roles in upload and download, the cyclic readers and the routing of command answers.
 */
using System.Collections.Generic;
using CWBaseDefinitions;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Cmds;
using SELBERO.PROTOCOL.IOLINK.Cmds;

namespace SELBERO.PROTOCOL.IOLINK.BusinessObject
{
	/// <summary>
	/// Business object with IO-Link commands.
	/// </summary>
	public abstract class IoLinkBaseBo : BaseBo
	{
		/// <summary>
		/// A command with its roles.
		/// </summary>
		private class CmdEntry
		{
			public IoLinkBaseCmd Cmd;
			public bool Writable;
			public bool Download;
			public bool Upload;
		}

		private readonly List<CmdEntry> m_Cmds = new List<CmdEntry>();
		private readonly List<CyclicCmdReader> m_Readers = new List<CyclicCmdReader>();

		/// <summary>
		/// Creates the business object for the DTM data in dataPath.
		/// </summary>
		public IoLinkBaseBo(string dataPath, bool standardDataset, bool dataStorage)
			: base(dataPath)
		{
		}

		/// <summary>
		/// Adds a command: writable by the user, part of the download, part of the upload.
		/// </summary>
		public void AddCmd(IoLinkBaseCmd cmd, bool writable, bool download, bool upload, bool reserved)
		{
			m_Cmds.Add(new CmdEntry { Cmd = cmd, Writable = writable, Download = download, Upload = upload });
		}

		/// <summary>
		/// The command that carries variable varId, null if none.
		/// </summary>
		public IoLinkBaseCmd GetCmd(int varId)
		{
			CmdEntry entry = m_Cmds.Find(delegate(CmdEntry e) { return e.Cmd.ContainsVariable(varId); });
			return entry == null ? null : entry.Cmd;
		}

		/// <summary>
		/// Variables of the commands the user does not write show the device value.
		/// </summary>
		public override bool IsDeviceValue(int id)
		{
			return m_Cmds.Exists(delegate(CmdEntry e) { return !e.Writable && e.Cmd.ContainsVariable(id); });
		}

		/// <summary>
		/// Commands read by an upload.
		/// </summary>
		public List<IoLinkBaseCmd> UploadCmds
		{
			get { return m_Cmds.FindAll(delegate(CmdEntry e) { return e.Upload; }).ConvertAll(delegate(CmdEntry e) { return e.Cmd; }); }
		}

		/// <summary>
		/// Commands written by a download.
		/// </summary>
		public List<IoLinkBaseCmd> DownloadCmds
		{
			get { return m_Cmds.FindAll(delegate(CmdEntry e) { return e.Download && e.Writable; }).ConvertAll(delegate(CmdEntry e) { return e.Cmd; }); }
		}

		/// <summary>
		/// Adds a reader that polls while the communication is set.
		/// </summary>
		public void AddCyclicDataReader(CyclicCmdReader reader)
		{
			m_Readers.Add(reader);
		}

		/// <summary>
		/// Writes the value of one variable to the device through its command.
		/// </summary>
		public void DownloadValue(int varId, DATASET ds)
		{
			IoLinkBaseCmd cmd = GetCmd(varId);
			if (cmd != null && CommModule != null)
			{
				CommModule.TransactionRequest(cmd.GetWriteTransaction(CommModule.CommunicationReference, cmd.GetVarSubindex(varId)), this);
			}
		}

		/// <summary>
		/// Hands a command's answer to the command.
		/// </summary>
		public override void OnTransactionResponse(BaseTransactionInfo TInfo)
		{
			IoLinkBaseCmd cmd = TInfo.Tag as IoLinkBaseCmd;
			if (cmd != null)
			{
				cmd.OnResponse(TInfo);
			}
		}

		protected internal override void OnCommunicationSet()
		{
			m_Readers.ForEach(delegate(CyclicCmdReader r) { r.Start(); });
		}

		protected internal override void OnCommunicationReleased()
		{
			m_Readers.ForEach(delegate(CyclicCmdReader r) { r.Stop(); });
		}
	}
}
