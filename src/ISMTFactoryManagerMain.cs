/*
 * Caches the latest holder gripper coordinate for each device and answers queries for it through a
 * callback. IotData pushed into the component's observer methods goes to an internal single-device
 * stream, which hands each item to its subscribers. Start subscribes the internal cache subscriber
 * to that stream, and Stop disposes that subscription. A query looks the cache up on a worker
 * thread, then calls the caller's callback with the result and the caller's own token.
 */
using System;
using Common;
using Component;
using Config;
using DTFramework.Common;
using DTFramework.Common.Log;
using DTFramework.DTFramework.Common;
using Pipeline.IotDataConverter;
using System.Threading.Tasks;

namespace SMTFactoryManager
{
    public interface ISMTFactoryManagerInterfaceMain : Component.IComponentInterface, IObserver<IotData>, IObservable<IotData>
    {
        /// <summary>
        /// Numeric value 0; GetComponentInterface compares the requested uint against it to hand
        /// back this component.
        /// </summary>
        public const SMTFactoryManagerComponentInfo.SMTFactoryManagerInterface MAIN_INTERFACE_ENUM =
            SMTFactoryManagerComponentInfo.SMTFactoryManagerInterface.SMTFACTORYMANAGERMAIN;

        public static UInt32 Version = 0;

        void QueryHolderGripperCoor(String machineName, QueryHolderGripperCoorCallback cb, QueryDataToken queryToken);
    }

    class SMTFactoryManagerComponent : ISMTFactoryManagerInterfaceMain, Component.IComponent
    {
        private readonly SMTFactoryManagerSingleDeviceStream stream = new();
        private readonly SMTFactoryManagerIotDataSubscriberBase subscriber = new();
        private IDisposable subscription;

        /// <summary>
        /// Runs the cache lookup on the thread pool, awaits it, then calls cb with the coordinate
        /// found (or the default for an unknown machine name) and passes queryToken back unchanged
        /// so the caller can match reply to query. Because this is async void,
        /// QueryHolderGripperCoor may return before cb runs.
        /// </summary>
        private async void Callback(String machineName, QueryHolderGripperCoorCallback cb, QueryDataToken queryToken)
        {
            cb(await Task.Run(() => subscriber.GetHolderGripperCoor(machineName)), queryToken);
        }

        public uint GetVersion() { return ISMTFactoryManagerInterfaceMain.Version; }
        public void OnCompleted() { stream.OnCompleted(); }
        public void OnError(Exception error) { stream.OnError(error); }
        public void OnNext(IotData value) { stream.OnNext(value); }
        public IDisposable Subscribe(IObserver<IotData> observer) { return stream.Subscribe(observer); }

        public void QueryHolderGripperCoor(String machineName, QueryHolderGripperCoorCallback cb,
            QueryDataToken queryToken) { Callback(machineName, cb, queryToken); }

        public String GetName() { return SMTFactoryManagerComponentInfo.SMTFactoryManagerComponentName; }
        public ComponentApiResultCode PreLoad(IComponentManager querier) { return ComponentApiResultCode.SUCCESS; }
        public ComponentApiResultCode RequestInterface(IComponentManager querier) { return ComponentApiResultCode.SUCCESS; }
        public ComponentApiResultCode Init() { return ComponentApiResultCode.SUCCESS; }
        public ComponentApiResultCode Start()
        {
            subscription = stream.Subscribe(subscriber);
            return ComponentApiResultCode.SUCCESS;
        }
        public ComponentApiResultCode PreStop() { return ComponentApiResultCode.SUCCESS; }
        public ComponentApiResultCode Stop()
        {
            // Stop must follow Start, since subscription is assigned only there and is null before
            // the first Start.
            subscription.Dispose();
            return ComponentApiResultCode.SUCCESS;
        }
        public ComponentApiResultCode DeInit() { return ComponentApiResultCode.SUCCESS; }
        public ComponentApiResultCode FreeInterface() { return ComponentApiResultCode.SUCCESS; }
        /// <summary>
        /// The main enum yields this component and the stream enum yields the inner stream. Any
        /// other value, DATAMANAGERDESERIALIZE included, returns FAIL and leaves
        /// outComponentInterface as it was.
        /// </summary>
        public ComponentApiResultCode GetComponentInterface(uint interfaceEnum, ref IComponentInterface outComponentInterface)
        {
            if (interfaceEnum == (uint)ISMTFactoryManagerInterfaceMain.MAIN_INTERFACE_ENUM)
                outComponentInterface = this;
            else if (interfaceEnum == (uint)ISMTFactoryManagerStreamInterface.STREAM_INTERFACE_ENUM)
                outComponentInterface = stream;
            else
                return ComponentApiResultCode.FAIL;
            return ComponentApiResultCode.SUCCESS;
        }
    }
    class CreateComponent
    {
        public static Component.IComponent Create() { return new SMTFactoryManagerComponent(); }
    }
}
