// Stand-in for the USBIODemo ActiveX control and the USB I/O board behind it, which are not on
// this machine: port 1's pins are wired to its output latch, and the about box is only counted.
namespace USBIODemoStubs {
    
    
    public class USBIODemoStub : USBIODemoLib._DUSBIODemo {
        
        /// <summary>
        /// How many times the about box was asked for.
        /// </summary>
        public int AboutBoxCount;
        
        private byte latch;
        
        public USBIODemoStub(byte deviceNumber) {
            this.GetNo = deviceNumber;
        }
        
        public byte GetNo { get; set; }
        
        public byte P1Write {
            get {
                return this.latch;
            }
            set {
                this.latch = value;
            }
        }
        
        /// <summary>
        /// The pins follow the latch; setting them changes nothing.
        /// </summary>
        public byte P1Read {
            get {
                return this.latch;
            }
            set {
            }
        }
        
        public void AboutBox() {
            this.AboutBoxCount++;
        }
    }
}
