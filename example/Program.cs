/*
 * Loads the SMTFactoryManager component by reflection, takes its main and stream interfaces by
 * enum, and drives it from the console. Start-up steps run and print their result codes. Each
 * input line then either queries a device's gripper coordinates or is streamed as device data, and
 * end of input runs the shutdown steps.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Common;
using Component;
using DTFramework.DTFramework.Common;
using SMTFactoryManager;

class Program : IComponentManager
{
    /// <summary>
    /// Calls each step in the given order and prints its name with its result code, such as "Init:
    /// SUCCESS".
    /// </summary>
    static void Run(params (String Name, Func<ComponentApiResultCode> Step)[] steps)
    {
        foreach (var (name, step) in steps)
            Console.WriteLine($"{name}: {step()}");
    }

    static void Main()
    {
        var host = new Program();
        // Create is static, so Invoke gets no target and no arguments.
        var component = (IComponent)Assembly.Load("SMTFactoryManager").GetType("SMTFactoryManager.CreateComponent")
            .GetMethod("Create").Invoke(null, null);
        IComponentInterface main = null, stream = null;
        component.GetComponentInterface((uint)ISMTFactoryManagerInterfaceMain.MAIN_INTERFACE_ENUM, ref main);
        component.GetComponentInterface((uint)ISMTFactoryManagerStreamInterface.STREAM_INTERFACE_ENUM, ref stream);
        Console.WriteLine(component.GetName());
        Run(("PreLoad", () => component.PreLoad(host)), ("RequestInterface", () => component.RequestInterface(host)),
            ("Init", component.Init), ("Start", component.Start));
        String line;
        while ((line = Console.ReadLine()) != null)
        {
            // A count of 2 keeps any spaces inside the data, so "M1 {"X": 1}" gives "M1" and
            // "{"X": 1}"; both branches read words[1], so a line needs a space.
            var words = line.Split(' ', 2);
            if (words[0] == "query")
            {
                var reply = new TaskCompletionSource<HolderGripperCoor>();
                ((ISMTFactoryManagerInterfaceMain)main).QueryHolderGripperCoor(words[1], (coor, token) => reply.SetResult(coor), new QueryDataToken());
                // Result blocks until the callback has set the reply.
                var found = reply.Task.Result;
                Console.WriteLine(found == null ? $"{words[1]}: no coordinates" : $"{words[1]}: X {found.X}, Y {found.Y}, Z {found.Z}");
            }
            else
                ((ISMTFactoryManagerStreamInterface)stream).AddNewData(new IotData { DeviceName = words[0], Data = words[1] });
        }
        Run(("PreStop", component.PreStop), ("Stop", component.Stop), ("DeInit", component.DeInit), ("FreeInterface", component.FreeInterface));
    }
}
