/*
 * Declares the callback signatures for radio-type changes and status-message notifications.
 */
namespace BaseManager
{
    #region delegate for event

    public delegate void RadioTypeChangedEventHandler( Sbg.Common.RadioType radio );
    public delegate void StatusChangedEventHandler( string message );

    #endregion
}
