using System;
using System.Linq;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Holds only the command names exchanged with the indexing service, each beginning with a
    /// colon. Since these are const, their values are compiled into any calling assembly, so
    /// changing one requires rebuilding every client and the service together. Values must stay
    /// distinct, and their casing differs between commands, so a case-sensitive match on the
    /// receiving side would fail on any altered spelling.
    /// </summary>
    public class ClientRequest
    {
        #region Constants
        /// <summary>
        /// Constant for INDEX command standalone
        /// </summary>
        public const string INDEX = ":INDEX";

        /// <summary>
        /// Constant for RESET Index Module variables
        /// </summary>
        public const string RESET = ":ResetVariables";

        /// <summary>
        /// Constant for Loaddll for Reset Index Module variables
        /// </summary>
        public const string LOAD_DLL = ":LoadDll";

        /// <summary>
        /// Constant for SEARCH command
        /// </summary>
        public const string SEARCH = ":Search";

        /// <summary> 
        /// Constant for CREATE command 
        /// </summary> 
        public const string CREATE = ":CreateInstance";

        /// <summary> 
        /// Constant for Isobject instantiated command 
        /// </summary> 
        public const string IS_INSTANTIATED = ":IsSearchObjectInstantiated";

        /// <summary> 
        /// Constant for Get list of fields as a comma seperated string from the database 
        /// </summary> 
        public const string GETLIST_OF_FIELDS = ":GetListOfFieldsForIndexing";

        /// <summary> 
        /// Constant for Get list of fields as a comma seperated string from an Xml file 
        /// </summary> 
        public const string GETLIST_FROM_XML = ":GetDllNameAndCategoryFromXmlFile";

        /// <summary>
        /// this constant specifies the name of the tag containing dll name and special param
        /// </summary>
        public const string PARAMS = ":PARAMS";
        
        #endregion
    }
}
