// Stand-in for the update web service, which can't be had here: hosts IService1 over
// BasicHttpBinding at the address in src/App.config until it is stopped.
// Usage: mono Service.exe [current version, default 1.0.0.0]
using System;
using System.ServiceModel;
using System.Threading;
using QiDian.ServiceReference1;

class Service1 : IService1
{
    static Version current = new Version("1.0.0.0");

    // Registration and licence calls: always refused.
    public int GetCpu(string Cpu, string HD, int Num) { return 0; }
    public bool getAct(string Cpu, string HD, string Act) { return false; }

    public bool getUpdate(string Ver)
    {
        Version v;
        return Version.TryParse(Ver, out v) && v >= current;
    }

    public bool getYijian(string txt)
    {
        Console.WriteLine(txt);
        return true;
    }

    static void Main(string[] args)
    {
        if (args.Length > 0) current = new Version(args[0]);
        var host = new ServiceHost(typeof(Service1));
        host.AddServiceEndpoint(typeof(IService1), new BasicHttpBinding(), "http://localhost:8733/Service1");
        host.Open();
        Console.WriteLine("listening, current version " + current);
        Thread.Sleep(Timeout.Infinite);
    }
}
