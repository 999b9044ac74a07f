/*
 * Gives the stream direct access, by reference, to the subscriber list held by the IotData
 * publisher base.
 */
using System;
using System.Collections.Generic;
using DTFramework.Common;
using DTFramework.DTFramework.Common;

namespace SMTFactoryManager
{
    class SMTFactoryManagerIotDataPublisherBase : IotDataPublisherBase
    {
        public ref IList<IObserver<IotData>> GetSubscriber() { return ref subscribers; }
    }
}
