// Stand-in for the DT framework component host's API, which can't be had here.
using System;

namespace Component
{
    public enum ComponentApiResultCode { SUCCESS, FAIL }

    public interface IComponentManager { }

    public interface IComponentInterface
    {
        uint GetVersion();
        String GetName();
    }

    public interface IComponent
    {
        String GetName();
        ComponentApiResultCode PreLoad(IComponentManager querier);
        ComponentApiResultCode RequestInterface(IComponentManager querier);
        ComponentApiResultCode Init();
        ComponentApiResultCode Start();
        ComponentApiResultCode PreStop();
        ComponentApiResultCode Stop();
        ComponentApiResultCode DeInit();
        ComponentApiResultCode FreeInterface();
        ComponentApiResultCode GetComponentInterface(uint interfaceEnum, ref IComponentInterface outComponentInterface);
    }
}
