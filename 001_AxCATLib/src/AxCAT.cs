namespace AxCATLib {
    /// <summary>
    /// Hosts the CAT control (CATClass) as an ActiveX control and raises its events as .NET
    /// events; AxCATEventMulticaster is the sink that the control's connection point calls.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{23df002f-b58b-4cf8-8cc2-1b1e479928dd}")]
    public class AxCAT : System.Windows.Forms.AxHost {
        private AxCATEventMulticaster	eventMulticaster;
        private System.Windows.Forms.AxHost.ConnectionPointCookie	cookie;

        public AxCAT() :
                base("23df002f-b58b-4cf8-8cc2-1b1e479928dd") {
        }

        public event _DCATEvents_DataEventEventHandler DataEvent;
        public event _DCATEvents_DirectIOEventEventHandler DirectIOEvent;
        public event _DCATEvents_ErrorEventEventHandler ErrorEvent;

        /// <summary>
        /// Called by AxHost once the control exists: the multicaster is advised on the control's
        /// _DCATEvents connection point.
        /// </summary>
        protected override void CreateSink() {
            this.eventMulticaster = new AxCATEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(CATLib._DCATEvents));
        }

        protected override void DetachSink() {
            if ((this.cookie != null)) {
                this.cookie.Disconnect();
                this.cookie = null;
            }
        }

        internal void RaiseOnDataEvent(object sender, _DCATEvents_DataEventEvent e) {
            if ((this.DataEvent != null)) {
                this.DataEvent(sender, e);
            }
        }

        internal void RaiseOnDirectIOEvent(object sender, _DCATEvents_DirectIOEventEvent e) {
            if ((this.DirectIOEvent != null)) {
                this.DirectIOEvent(sender, e);
            }
        }

        internal void RaiseOnErrorEvent(object sender, _DCATEvents_ErrorEventEvent e) {
            if ((this.ErrorEvent != null)) {
                this.ErrorEvent(sender, e);
            }
        }
    }
}
