namespace SybeNix.Runtime.Code.BusinessLogic.InMemoryQueueing
{
    public enum InMemoryQueueType
    {
        /// <summary>
        /// Work for the user interface thread, taken when the application is idle.
        /// </summary>
        UpdateGui,

        /// <summary>
        /// A tree item whose state image is to be shown again; it is handed on to UpdateGui.
        /// </summary>
        StateImage,

        /// <summary>
        /// Gathered additional column data of a tree item; it is handed on to UpdateGui.
        /// </summary>
        AdditionalColumn,

        /// <summary>
        /// An object handed over by another instance of the program through its address scheme;
        /// it is handed on to HandleIncomingObject.
        /// </summary>
        UriSchemeQueue,

        HandleIncomingObject
    }
}
