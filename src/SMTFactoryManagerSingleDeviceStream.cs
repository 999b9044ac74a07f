/*
 * Fans each IotData item, completion or error out to the subscribers held by its publisher. It
 * does this synchronously, in list order, on the caller's thread.
 */
using System;
using DTFramework.DTFramework.Common;
using Config;

namespace SMTFactoryManager
{
    public class SMTFactoryManagerSingleDeviceStream : ISMTFactoryManagerSingleDeviceStreamInterface
    {
        private readonly SMTFactoryManagerIotDataPublisherBase publisher = new();

        public uint GetVersion() { return ISMTFactoryManagerSingleDeviceStreamInterface.Version; }
        public void AddNewData(IotData data)
        {
            // OnNext routes here too, so either path reaches each subscriber once per call. An
            // exception thrown by one observer stops delivery to the observers after it.
            foreach (var observer in publisher.GetSubscriber())
                observer.OnNext(data);
        }
        public void OnCompleted()
        {
            foreach (var observer in publisher.GetSubscriber())
                observer.OnCompleted();
        }
        public void OnError(Exception error)
        {
            foreach (var observer in publisher.GetSubscriber())
                observer.OnError(error);
        }
        public void OnNext(IotData value) { AddNewData(value); }
        public string GetName() { return SMTFactoryManagerStreamInfo.SMTFactoryManagerStreamComponentName; }
        public IDisposable Subscribe(IObserver<IotData> observer) { return publisher.Subscribe(observer); }
    }
}
