using System;
using Common;
using Component;
using Config;
using DTFramework.Common;
using DTFramework.Common.Log;
using DTFramework.DTFramework.Common;
using Pipeline.IotDataConverter;

namespace SMTFactoryManager
{
    /// <summary>
    /// Lifecycle calls come from the component host; coordinate queries come from other components.
    /// </summary>
    class SMTFactoryManagerComponent : ISMTFactoryManagerInterfaceMain, Component.IComponent
    {
        /// <summary>
        /// async void, so callers cannot await it and exceptions thrown inside it do not reach
        /// them; results are delivered through cb.
        /// </summary>
        private async void Callback(String machineName, QueryHolderGripperCoorCallback cb, QueryDataToken queryToken) { throw null; }

        public uint GetVersion() { throw null; }
        public void OnCompleted() { throw null; }
        public void OnError(Exception error) { throw null; }
        public void OnNext(IotData value) { throw null; }
        public IDisposable Subscribe(IObserver<IotData> observer) { throw null; }

        /// <summary>
        /// The reply arrives later via cb, and queryToken travels with the request.
        /// </summary>
        public void QueryHolderGripperCoor(String machineName, QueryHolderGripperCoorCallback cb,
            QueryDataToken queryToken) { throw null; }

        public String GetName() { throw null; }
        /// <summary>
        /// Lifecycle order implied by the names: PreLoad, RequestInterface, Init, Start, then
        /// PreStop, Stop, DeInit, FreeInterface.
        /// </summary>
        public ComponentApiResultCode PreLoad(IComponentManager querier) { throw null; }
        public ComponentApiResultCode RequestInterface(IComponentManager querier) { throw null; }
        public ComponentApiResultCode Init() { throw null; }
        public ComponentApiResultCode Start() { throw null; }
        public ComponentApiResultCode PreStop() { throw null; }
        public ComponentApiResultCode Stop() { throw null; }
        public ComponentApiResultCode DeInit() { throw null; }
        public ComponentApiResultCode FreeInterface() { throw null; }
        /// <summary>
        /// interfaceEnum carries an enum value as uint; the matching interface is written into
        /// outComponentInterface.
        /// </summary>
        public ComponentApiResultCode GetComponentInterface(uint interfaceEnum, ref IComponentInterface outComponentInterface) { throw null; }
    }
    class CreateComponent
    {
        /// <summary>
        /// Factory the host calls to obtain the component instance.
        /// </summary>
        public static Component.IComponent Create() { throw null; }
    }
}
