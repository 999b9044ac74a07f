/*
 * Keeps the most recent holder gripper coordinate per device, converted from incoming IotData, for
 * lookup by machine name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Common;
using DTFramework.Common.Log;
using Pipeline.IotDataConverter;
using DTFramework;
using DTFramework.Common;
using DTFramework.DTFramework.Common;

namespace SMTFactoryManager
{
    class SMTFactoryManagerIotDataSubscriberBase : IotDataSubscriberBase
    {
        private readonly ConcurrentDictionary<String, HolderGripperCoor> coors = new();

        public override void OnError(Exception error) { Logger.Error(error.Message); }
        /// <summary>
        /// Each new item overwrites its device's entry, so only the latest value is kept. An
        /// unknown name gets the default value.
        /// </summary>
        public override void OnNext(IotData value) { coors[value.DeviceName] = IotDataJsonConverter.Convert<HolderGripperCoor>(value); }
        public HolderGripperCoor GetHolderGripperCoor(String machineName) { return coors.GetValueOrDefault(machineName); }
    }
}
