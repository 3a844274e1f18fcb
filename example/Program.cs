// Example: AxUSBIODemo on the stand-in control of stubs/ (device number 1); each argument, a
// byte, is written to port 1 and read back.
public static class Program {
    
    public static void Main(string[] args) {
        AxUSBIODemoLib.AxUSBIODemo usbio = new AxUSBIODemoLib.AxUSBIODemo();
        try {
            System.Console.WriteLine("P1Read = {0}", usbio.P1Read);
        }
        catch (System.Windows.Forms.AxHost.InvalidActiveXStateException e) {
            System.Console.WriteLine("before attach: {0}", e);
        }
        USBIODemoStubs.USBIODemoStub control = new USBIODemoStubs.USBIODemoStub(1);
        USBIODemoStubs.AxHostActivator.Attach(usbio, control);
        System.Console.WriteLine("GetNo = {0}", usbio.GetNo);
        foreach (string arg in args) {
            usbio.P1Write = byte.Parse(arg);
            System.Console.WriteLine("P1Write = {0}, P1Read = {1}", usbio.P1Write, usbio.P1Read);
        }
        usbio.ShowAboutBox();
        System.Console.WriteLine("about box asked for {0} time(s)", control.AboutBoxCount);
    }
}
