namespace SELBERO.PF.OqtOmt.Dtm
{	
	#region enumDtmInstance
        /// <summary>
		/// EnumDTMInstance is an enumeration containing dtm instance types
		/// </summary>
		public enum enumDtmInstance
		{
			#region Members

			/// <summary>
			/// Not set
			/// </summary>
			notset = 0,			

			/// <summary>
			/// Unknown DTM instance
			/// </summary>
			unknown=1,

			/// <summary>
			/// DTM instance physical layer.
			/// used when user specific menu for IO-Link
			/// physical layer is selected
			/// </summary>
			physicalLayer = 2,

			/// <summary>
			/// DTM instance datalink layer.
			/// used when user specific menu for IO-Link
			/// datalink layer is selected.
			/// </summary>
			dataLinkLayer = 3,

			/// <summary>
			/// DTM instance application layer.
			/// used when user specific menu for IO-Link
			/// application layer is selected.
			/// </summary>
			applicationLayer = 4,

			/// <summary>
			/// DTM instance device application.
			/// used when user specific menu for device
			/// is selected.
			/// </summary>
			application = 5,

			/// <summary>
			/// DTM instance communication.
			/// used when user specific menu for communication
			/// is selected.
			/// </summary>
			communication = -1,

			#endregion
		}		
		#endregion	
}
