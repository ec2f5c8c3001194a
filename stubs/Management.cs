// Stand-in for System.Management (WMI), which Mono does not implement: WMI is a Windows service
// that cannot be had here. Only the members frmMain calls, answering its Win32_Process queries
// (ProcessID, ExecutablePath, Description, with "WHERE ProcessId = N") from the machine's
// real processes. The build uses it where the OS is not Windows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            get { object value; return m_values.TryGetValue(name, out value) ? value : null; }
            internal set { m_values[name] = value; }
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string m_query;

        public ManagementObjectSearcher(string query)
        {
            m_query = query;
        }

        public void Dispose() { }

        public ManagementObjectCollection Get()
        {
            if (!Regex.IsMatch(m_query, @"\bFROM\s+Win32_Process\b", RegexOptions.IgnoreCase))
                throw new NotSupportedException("Only Win32_Process is served: " + m_query);

            Match where = Regex.Match(m_query, @"\bWHERE\s+ProcessId\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            ManagementObjectCollection result = new ManagementObjectCollection();
            foreach (Process process in Process.GetProcesses())
            {
                if (where.Success && process.Id.ToString() != where.Groups[1].Value) continue;

                string path = null, description;
                try { path = process.MainModule.FileName; } catch { }
                try { description = (path != null ? Path.GetFileName(path) : process.ProcessName); }
                catch (InvalidOperationException) { continue; }    // it has ended: WMI leaves it out

                ManagementObject entry = new ManagementObject();
                entry["ProcessID"] = (uint)process.Id;
                entry["ExecutablePath"] = path;
                entry["Description"] = description;
                result.Add(entry);
            }
            return result;
        }
    }
}
