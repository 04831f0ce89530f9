/*
 * Signature for data event handlers, which receive the owning AxCAT as sender.
 */
namespace AxCATLib {
    public delegate void _DCATEvents_DataEventEventHandler(object sender, _DCATEvents_DataEventEvent e);
}
