/*
 * Signature for direct I/O event handlers, which receive the owning AxCAT as sender.
 */
namespace AxCATLib {
    public delegate void _DCATEvents_DirectIOEventEventHandler(object sender, _DCATEvents_DirectIOEventEvent e);
}
