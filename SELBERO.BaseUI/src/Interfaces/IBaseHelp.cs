namespace SELBERO.BaseUI.Interfaces
{
    /// <summary>
    /// Provides access to Help callbacks
    /// </summary>
    public interface IBaseHelp
    {
        /// <summary>
        /// This function gets or sets the part of the OnlineHelp which we would show.
        /// This is very important, it is NOT explizitly the URL of the HTML page.
        /// It is a generic name which is referenced to the system wide OnlineHelp table
        /// which contains the URL and the instance/application to start the OnlineHelp in.
        /// </summary>
        /// <value>The string which references the systemwide OnlineHelp table.</value>
        /// <remarks>
        /// The OnlineHelp table is per default: FSSupportFiles\Configuration\OnlineHelpTable.ini.
        /// This file will not be overridden by setup installs (we will use the filename of .IBH instead).
        /// Therefore we advise to customize this table instead of setting up a separate.
        /// If the HelpContext is not found in the table, we will look into the asset of the instancename.
        /// </remarks>
        string HelpContextId { get; set; }
        /// <summary>
        /// The second parameter to specify the part of the helpfile to show.
        /// If HelpWithinHtml parameter is "true", this is the HTML-Anchor.
        /// If the first parameter does not reference to a HTML-File, then this parameter does NOT have to be specified.
        /// </summary>
        /// <value>The anchor.</value>
        /// <notice>
        /// A HTML-Anchor looks like: "http://www.microsoft.com/order/sharepoint.htm#B"
        /// ("B" here is the Anchor).
        /// </notice>
        string HelpAnchor { get; set; }
    }
}
