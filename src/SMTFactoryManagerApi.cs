/*
 * Declares the names, interface enum values, version fields and interface contracts that
 * components use to find and call the factory manager and its stream.
 */
using System;
using System.Security.AccessControl;
using DTFramework.DTFramework.Common;

namespace SMTFactoryManager
{
    public static class SMTFactoryManagerComponentInfo
    {
        public const String SMTFactoryManagerComponentName = "SMTFactoryManager";

        /// <summary>
        /// Values run from 0: main is 0, stream is 1 and deserialize is 2. Callers cast them to
        /// uint when asking for an interface.
        /// </summary>
        public enum SMTFactoryManagerInterface : int
        {
            SMTFACTORYMANAGERMAIN,
            SMTFACTORYMANAGERSTREAM,
            DATAMANAGERDESERIALIZE
        };
    }

    public static class SMTFactoryManagerStreamInfo
    {
        public const String SMTFactoryManagerStreamComponentName = "SMTFactoryManagerStream";

        public enum SMTFactoryManagerStreamInterface : int
        {
            /// <summary>
            /// This is 0, the same number as SMTFACTORYMANAGERMAIN in the other enum, so a bare
            /// number does not show which enum it came from.
            /// </summary>
            SINGLEDEVICESTREAM
        };
    }
    
    public interface ISMTFactoryManagerSingleDeviceStreamInterface : ISMTFactoryManagerStreamInterface
    {
        public const SMTFactoryManagerStreamInfo.SMTFactoryManagerStreamInterface SINGLEDEVICESTREAM_INTERFACE_ENUM = 
            SMTFactoryManagerStreamInfo.SMTFactoryManagerStreamInterface.SINGLEDEVICESTREAM;

        public static UInt32 Version = 0;
    }

    public interface ISMTFactoryManagerStreamInterface : Component.IComponentInterface, IObserver<IotData>, IObservable<IotData>
    {
        /// @brief The interface for registration to DataManager for forwarding data to downstream component
        public const SMTFactoryManagerComponentInfo.SMTFactoryManagerInterface STREAM_INTERFACE_ENUM = 
            SMTFactoryManagerComponentInfo.SMTFactoryManagerInterface.SMTFACTORYMANAGERSTREAM;

        /// <summary>
        /// In SMTFactoryManagerSingleDeviceStream this pushes data to each current subscriber, as
        /// its OnNext does too.
        /// </summary>
        public void AddNewData(IotData data);
    }

    public interface IDataManagerDeserializeInterface
    {
        public const SMTFactoryManagerComponentInfo.SMTFactoryManagerInterface DESERIALIZE_INTERFACE_ENUM =
            SMTFactoryManagerComponentInfo.SMTFactoryManagerInterface.DATAMANAGERDESERIALIZE;

        public static UInt32 Version;
    }
}
