using System;
using DTFramework.DTFramework.Common;
using Config;

namespace SMTFactoryManager
{
    /// <summary>
    /// Stream for a single device, covering both the receiving and the republishing side of the
    /// interface.
    /// </summary>
    public class SMTFactoryManagerSingleDeviceStream : ISMTFactoryManagerSingleDeviceStreamInterface
    {
        public uint GetVersion() { throw null; }
        public void AddNewData(IotData data) { throw null; }
        public void OnCompleted() { throw null; }
        public void OnError(Exception error) { throw null; }
        public void OnNext(IotData value) { throw null; }
        public string GetName() { throw null; }
        /// <summary>
        /// A subscriber disposes the returned object to stop receiving data.
        /// </summary>
        public IDisposable Subscribe(IObserver<IotData> observer) { throw null; }
    }
}
