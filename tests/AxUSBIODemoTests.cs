/*
 * Tests that the AxUSBIODemo wrapper throws InvalidActiveXStateException from each member until a
 * control is attached, and forwards calls to an attached USBIODemoStub.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using AxUSBIODemoLib;
using USBIODemoStubs;
using Xunit;

public class AxUSBIODemoTests
{
    /// <summary>
    /// Comparing the ToString of both exceptions checks the member name and the invoke kind
    /// together.
    /// </summary>
    private static void AssertUnattached(string member, AxHost.ActiveXInvokeKind kind, Action call)
    {
        // The exception's text names the member and the kind of call, in the runtime's own form.
        Assert.Equal(new AxHost.InvalidActiveXStateException(member, kind).ToString(),
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => call()).ToString());
    }

    /// <summary>
    /// One property get, one property set and one method invoke cover each kind of failure text.
    /// </summary>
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

    private static AxUSBIODemo Attached(object control)
    {
        var ax = new AxUSBIODemo();
        AxHostActivator.Attach(ax, control);
        return ax;
    }

    [Fact]
    public void PortOneReadsBackWhatWasWritten()
    {
        AxUSBIODemo ax = Attached(new USBIODemoStub(1));
        // 165 must come back unchanged through both the P1Write getter and P1Read.
        ax.P1Write = 165;
        Assert.Equal(165, ax.P1Write);
        Assert.Equal(165, ax.P1Read);
    }

    [Fact]
    public void GetNoIsTheAttachedControlsNumber()
    {
        // The stub's constructor argument, 7, must come back as GetNo.
        Assert.Equal(7, Attached(new USBIODemoStub(7)).GetNo);
    }

    [Fact]
    public void ShowAboutBoxReachesTheControl()
    {
        var control = new USBIODemoStub(1);
        Attached(control).ShowAboutBox();
        Assert.Equal(1, control.AboutBoxCount);
    }

    [Fact]
    public void AttachingAnotherObjectLeavesTheWrapperUnattached()
    {
        // With a plain object in place of a stub, every member must still throw as it does when
        // unattached.
        AssertEachMemberThrows(Attached(new object()));
    }

    [Fact]
    public void DetachSinkWithoutASinkDoesNotThrow()
    {
        // DetachSink is non-public, so reflection calls it; the test passes as long as a fresh
        // wrapper throws nothing.
        typeof(AxUSBIODemo).GetMethod("DetachSink", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new AxUSBIODemo(), null);
    }
}
