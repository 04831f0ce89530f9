/*
 * Holds the values of a direct I/O event; handlers may change pData and pString, and the
 * multicaster then copies them back to its caller.
 */
namespace AxCATLib {
    public class _DCATEvents_DirectIOEventEvent {
        public int	eventNumber;
        public int	pData;
        public string	pString;

        public _DCATEvents_DirectIOEventEvent(int eventNumber, int pData, string pString) {
            this.eventNumber = eventNumber;
            this.pData = pData;
            this.pString = pString;
        }
    }
}
