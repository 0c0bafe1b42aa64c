namespace SELBERO.PF.OqtOmt.Dtm
{	
	/// <summary>
	/// Enumeration for eventlist item type to be created dynamically
	/// </summary>
	public enum enumDtmEventListItemType
	{
		/// <summary>
		/// to item for normal iolink events
		/// </summary>
		IoLinkEvent,

		/// <summary>
		/// to item for event communication set
		/// </summary>
		CommunicationSet,

		/// <summary>
		/// to item for event communication released
		/// </summary>
		CommunicationReleased
	}
	
}
