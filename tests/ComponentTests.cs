/*
 * xUnit tests that create the component directly through CreateComponent.Create. They check
 * interface lookup by enum and the lifecycle result codes. They also check that a subscriber gets
 * data from both interfaces until it is disposed, and that queries answer with the latest
 * coordinate and the caller's token.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Common;
using Component;
using DTFramework.DTFramework.Common;
using SMTFactoryManager;
using Xunit;

public class ComponentTests
{
    /// <summary>
    /// Records each notification as a string in arrival order, so a test can compare the whole
    /// sequence at once.
    /// </summary>
    class Recorder : List<String>, IObserver<IotData>
    {
        public void OnCompleted() { Add("completed"); }
        public void OnError(Exception error) { Add(error.Message); }
        public void OnNext(IotData value) { Add(value.Data); }
    }

    /// <summary>
    /// Fails the test unless the stream lookup returns SUCCESS.
    /// </summary>
    static IComponentInterface GetStream(IComponent component)
    {
        IComponentInterface found = null;
        Assert.Equal(ComponentApiResultCode.SUCCESS, component.GetComponentInterface((uint)ISMTFactoryManagerStreamInterface.STREAM_INTERFACE_ENUM, ref found));
        return found;
    }

    [Fact]
    public void HostFindsInterfacesByEnumAndRunsTheLifecycle()
    {
        var component = CreateComponent.Create();
        var found = GetStream(component);
        // The next line checks that this failed lookup still leaves found holding the stream
        // interface.
        Assert.Equal(ComponentApiResultCode.FAIL, component.GetComponentInterface((uint)IDataManagerDeserializeInterface.DESERIALIZE_INTERFACE_ENUM, ref found));
        Assert.Equal("SMTFactoryManagerStream", found.GetName());
        component.GetComponentInterface((uint)ISMTFactoryManagerInterfaceMain.MAIN_INTERFACE_ENUM, ref found);
        // The main interface is the component object itself.
        Assert.Same(component, found);
        Assert.All(new[] { component.PreLoad(null), component.RequestInterface(null), component.Init(), component.Start(),
            component.PreStop(), component.Stop(), component.DeInit(), component.FreeInterface() },
            result => Assert.Equal(ComponentApiResultCode.SUCCESS, result));
    }

    [Fact]
    public void SubscriberGetsStreamAndMainDataUntilDisposed()
    {
        var main = (ISMTFactoryManagerInterfaceMain)CreateComponent.Create();
        var stream = (ISMTFactoryManagerStreamInterface)GetStream((IComponent)main);
        var recorder = new Recorder();
        var subscription = main.Subscribe(recorder);
        stream.AddNewData(new IotData { Data = "streamed" });
        main.OnNext(new IotData { Data = "pushed" });
        main.OnError(new Exception("failed"));
        main.OnCompleted();
        subscription.Dispose();
        stream.AddNewData(new IotData { Data = "late" });
        // "late" is missing because it is sent after Dispose, and OnError records only the
        // exception's message.
        Assert.Equal(new[] { "streamed", "pushed", "failed", "completed" }, recorder);
    }

    [Fact]
    public async Task QueryAnswersLatestCoordinateWithCallersToken()
    {
        var main = (ISMTFactoryManagerInterfaceMain)CreateComponent.Create();
        ((IComponent)main).Start();
        // Two reports for the same device, so the query must answer with the second one, (7, 8,
        // 9).
        main.OnNext(new IotData { DeviceName = "M1", Data = "{\"X\":1.5,\"Y\":2,\"Z\":0}" });
        main.OnNext(new IotData { DeviceName = "M1", Data = "{\"X\":7,\"Y\":8,\"Z\":9}" });
        var token = new QueryDataToken();
        var reply = new TaskCompletionSource<(HolderGripperCoor, QueryDataToken)>();
        main.QueryHolderGripperCoor("M1", (coor, queryToken) => reply.SetResult((coor, queryToken)), token);
        // Records compare by value, so a new HolderGripperCoor(7, 8, 9) matches the stored one,
        // while the token must be the very instance passed in.
        Assert.Equal((new HolderGripperCoor(7, 8, 9), token), await reply.Task);
        var unknown = new TaskCompletionSource<HolderGripperCoor>();
        main.QueryHolderGripperCoor("M9", (coor, queryToken) => unknown.SetResult(coor), token);
        // A device with no reports is still answered through the callback, with null.
        Assert.Null(await unknown.Task);
    }
}
