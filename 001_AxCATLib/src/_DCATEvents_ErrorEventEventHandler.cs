/*
 * Signature for error event handlers, which receive the owning AxCAT as sender.
 */
namespace AxCATLib {
    public delegate void _DCATEvents_ErrorEventEventHandler(object sender, _DCATEvents_ErrorEventEvent e);
}
