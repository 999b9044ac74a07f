// Stand-in for the DT framework, its data pipeline and the Config library, which can't be had here.
using System;
using System.Collections.Generic;
using System.Text.Json;
using DTFramework.DTFramework.Common;

namespace DTFramework.DTFramework.Common
{
    public class IotData
    {
        public String DeviceName { get; set; }
        public String Data { get; set; }
    }
}

namespace DTFramework.Common
{
    public class IotDataPublisherBase
    {
        protected IList<IObserver<IotData>> subscribers = new List<IObserver<IotData>>();

        public IDisposable Subscribe(IObserver<IotData> observer)
        {
            subscribers.Add(observer);
            return new Subscription(() => subscribers.Remove(observer));
        }

        private class Subscription(Action dispose) : IDisposable
        {
            public void Dispose() { dispose(); }
        }
    }
}

namespace DTFramework
{
    public abstract class IotDataSubscriberBase : IObserver<IotData>
    {
        public virtual void OnCompleted() { }
        public abstract void OnError(Exception error);
        public abstract void OnNext(IotData value);
    }
}

namespace DTFramework.Common.Log
{
    public static class Logger
    {
        public static void Error(String message) { Console.Error.WriteLine(message); }
    }
}

namespace Pipeline.IotDataConverter
{
    public static class IotDataJsonConverter
    {
        public static T Convert<T>(IotData data) { return JsonSerializer.Deserialize<T>(data.Data); }
    }
}

// The Config library: nothing in it is called, but its namespace needs a type.
namespace Config { static class Settings { } }
