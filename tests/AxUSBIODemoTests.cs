using System;
using System.Windows.Forms;
using AxUSBIODemoLib;
using Xunit;

public class AxUSBIODemoTests
{
    private static void AssertUnattached(string member, AxHost.ActiveXInvokeKind kind, Action call)
    {
        // The exception's text names the member and the kind of call, in the runtime's own form.
        Assert.Equal(new AxHost.InvalidActiveXStateException(member, kind).ToString(),
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => call()).ToString());
    }

    private static void AssertEachMemberThrows(AxUSBIODemo ax)
    {
        AssertUnattached("GetNo", AxHost.ActiveXInvokeKind.PropertyGet, () => { byte b = ax.GetNo; });
        AssertUnattached("P1Write", AxHost.ActiveXInvokeKind.PropertySet, () => ax.P1Write = 1);
        AssertUnattached("P1Read", AxHost.ActiveXInvokeKind.PropertyGet, () => { byte b = ax.P1Read; });
        AssertUnattached("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke, ax.AboutBox);
    }

    [Fact]
    public void MembersThrowBeforeTheControlIsAttached()
    {
        AssertEachMemberThrows(new AxUSBIODemo());
    }
}
