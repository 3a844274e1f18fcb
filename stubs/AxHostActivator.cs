// Stand-in for the part of Windows' AxHost that creates the ActiveX control: Mono's AxHost cannot
// create one on Linux, so this hands the host a control and attaches it, by reflection.
namespace USBIODemoStubs {
    
    
    public static class AxHostActivator {
        
        /// <summary>
        /// Sets the control as the host's ActiveX instance (what GetOcx returns) and calls the
        /// host's AttachInterfaces. It does not call CreateSink, which ends the process under Mono.
        /// </summary>
        public static void Attach(System.Windows.Forms.AxHost host, object control) {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(System.Windows.Forms.AxHost).GetField("instance", flags).SetValue(host, control);
            typeof(System.Windows.Forms.AxHost).GetMethod("AttachInterfaces", flags).Invoke(host, null);
        }
    }
}
