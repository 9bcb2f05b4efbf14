// Stands in for System.ServiceProcess.ServiceController (Windows service control), which mono
// does not implement on Linux. Each service is a file named after it in the folder that the
// environment variable HTTPZIP_SERVICES names; the file holds the service's status (Running,
// Stopped, Paused). A service exists when its file exists. Only the members httpZip calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController : IDisposable
    {
        private ServiceControllerStatus status;
        private bool known;

        public ServiceController(string name) { ServiceName = name; }

        public string ServiceName { get; private set; }

        private static string Folder { get { return Environment.GetEnvironmentVariable("HTTPZIP_SERVICES") ?? ""; } }

        private string StateFile { get { return Path.Combine(Folder, ServiceName); } }

        public static ServiceController[] GetServices()
        {
            List<ServiceController> list = new List<ServiceController>();
            if (Directory.Exists(Folder))
                foreach (string f in Directory.GetFiles(Folder))
                    list.Add(new ServiceController(Path.GetFileName(f)));
            return list.ToArray();
        }

        /// <summary>Throws InvalidOperationException when the service does not exist.</summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (!known)
                    Refresh();
                return status;
            }
        }

        public void Refresh()
        {
            if (!File.Exists(StateFile))
                throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
            status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(StateFile).Trim());
            known = true;
        }

        private void Set(ServiceControllerStatus from, ServiceControllerStatus to)
        {
            Refresh();
            if (status != from && !(from == ServiceControllerStatus.Running && status == ServiceControllerStatus.Paused))
                throw new InvalidOperationException("Cannot change service " + ServiceName + " from " + status + ".");
            File.WriteAllText(StateFile, to.ToString());
            known = false;
        }

        public void Stop() { Set(ServiceControllerStatus.Running, ServiceControllerStatus.Stopped); }

        public void Start() { Set(ServiceControllerStatus.Stopped, ServiceControllerStatus.Running); }

        public void Continue() { Set(ServiceControllerStatus.Paused, ServiceControllerStatus.Running); }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            for (Refresh(); status != desiredStatus; Refresh())
                Thread.Sleep(250);
        }

        public void Close() { known = false; }

        public void Dispose() { Close(); }
    }
}
