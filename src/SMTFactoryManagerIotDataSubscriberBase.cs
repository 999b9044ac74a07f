using System;
using DTFramework;
using DTFramework.Common;
using DTFramework.DTFramework.Common;

namespace SMTFactoryManager
{
    /// <summary>
    /// Overrides only error and data handling; completion handling stays with
    /// IotDataSubscriberBase.
    /// </summary>
    class SMTFactoryManagerIotDataSubscriberBase : IotDataSubscriberBase
    {
        public override void OnError(Exception error) { throw null; }
        public override void OnNext(IotData value) { throw null; }
    }
}
