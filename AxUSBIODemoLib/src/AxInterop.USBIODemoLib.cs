/*
 * Hosts a COM ActiveX control in Windows Forms through AxHost, and passes three byte properties
 * and AboutBox on to the control's dispatch interface once the control is attached. AxHost calls
 * the overrides in a fixed order: AttachInterfaces fills the ocx field from GetOcx, CreateSink
 * then connects an event multicaster to the control's connection point, and DetachSink later
 * releases that connection. Every forwarding member checks ocx first and throws
 * InvalidActiveXStateException while it is null. Warning 1591 about missing XML documentation is
 * turned off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace AxUSBIODemoLib {
    
    
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{55565734-ad42-4683-b8db-b93334b6f3a7}")]
    public class AxUSBIODemo : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and every forwarding member reads null here
        /// as a control that is not yet live.
        /// </summary>
        private USBIODemoLib._DUSBIODemo ocx;
        
        private AxUSBIODemoEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Set by CreateSink and used by DetachSink to break the event connection made on ocx.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxUSBIODemo() : 
                base("55565734-ad42-4683-b8db-b93334b6f3a7") {
            // Sends the designer's About box request to AboutBox below, which also needs ocx to be
            // attached.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual byte GetNo {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GetNo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GetNo = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual byte P1Write {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("P1Write", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.P1Write;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("P1Write", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P1Write = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual byte P1Read {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("P1Read", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.P1Read;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("P1Read", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P1Read = value;
            }
        }

        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxUSBIODemoEventMulticaster(this);
                // Registers the multicaster as the sink for the events interface on ocx. If ocx is
                // null or the connection fails, the exception is swallowed and no events are
                // delivered.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(USBIODemoLib._DUSBIODemoEvents));
            }
            catch (System.Exception ) {
            }
        }
        protected override void DetachSink() {
            try {
                // Every Exception from Disconnect is caught and dropped, so a failure here does
                // not stop the control's teardown.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        protected override void AttachInterfaces() {
            try {
                // If GetOcx or the cast throws, the exception is discarded and ocx stays null.
                // Later property or AboutBox calls then throw InvalidActiveXStateException.
                this.ocx = ((USBIODemoLib._DUSBIODemo)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    /// Receives the control's events through the connection point that CreateSink sets up, and
    /// keeps only a reference to the owning AxUSBIODemo.
    /// </summary>
    public class AxUSBIODemoEventMulticaster : USBIODemoLib._DUSBIODemoEvents {
        
        private AxUSBIODemo parent;
        
        public AxUSBIODemoEventMulticaster(AxUSBIODemo parent) {
            this.parent = parent;
        }
    }
}
#pragma warning restore 1591
