/*
 * Receives each callback of the CATLib._DCATEvents interface and turns it into an event object
 * that it passes to the owning AxCAT, with that AxCAT as sender. For the direct I/O and error
 * callbacks, values that handlers change on the event object are copied back into the by-reference
 * arguments once the AxCAT call returns.
 */
using System.Runtime.InteropServices;
namespace AxCATLib {
    /// <summary>
    /// With ClassInterfaceType.None, only the implemented _DCATEvents interface is exposed, and no
    /// class interface is generated.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCATEventMulticaster : CATLib._DCATEvents {
        private AxCAT	parent;

        public AxCATEventMulticaster(AxCAT parent) {
            this.parent = parent;
        }

        public virtual void DataEvent(int status) {
            _DCATEvents_DataEventEvent	e = new _DCATEvents_DataEventEvent(status);
            parent.RaiseOnDataEvent(parent, e);
        }

        public virtual void DirectIOEvent(int eventNumber, ref int pData, ref string pString) {
            _DCATEvents_DirectIOEventEvent	e = new _DCATEvents_DirectIOEventEvent(eventNumber, pData, pString);
            parent.RaiseOnDirectIOEvent(parent, e);
            // Handlers can change e.pData and e.pString, so writing them back hands those changes
            // to the caller through the ref arguments.
            pData = e.pData;
            pString = e.pString;
        }

        public virtual void ErrorEvent(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse) {
            _DCATEvents_ErrorEventEvent	e = new _DCATEvents_ErrorEventEvent(resultCode, resultCodeExtended, errorLocus, pErrorResponse);
            parent.RaiseOnErrorEvent(parent, e);
            pErrorResponse = e.pErrorResponse;
        }
    }
}
