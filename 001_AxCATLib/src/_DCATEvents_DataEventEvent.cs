/*
 * Carries the status value of a data event to its handlers.
 */
namespace AxCATLib {
    public class _DCATEvents_DataEventEvent {
        public int	status;

        public _DCATEvents_DataEventEvent(int status) {
            this.status = status;
        }
    }
}
