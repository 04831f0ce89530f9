/*
 * Holds the values of an error event; pErrorResponse starts with the caller's value, and the
 * multicaster returns whatever a handler leaves there through its ref argument.
 */
namespace AxCATLib {
    public class _DCATEvents_ErrorEventEvent {
        public int	resultCode;
        public int	resultCodeExtended;
        public int	errorLocus;
        public int	pErrorResponse;

        public _DCATEvents_ErrorEventEvent(int resultCode, int resultCodeExtended, int errorLocus, int pErrorResponse) {
            this.resultCode = resultCode;
            this.resultCodeExtended = resultCodeExtended;
            this.errorLocus = errorLocus;
            this.pErrorResponse = pErrorResponse;
        }
    }
}
