// Stand-in for Windows PowerShell's hosting API (System.Management.Automation). NuGet's
// System.Management.Automation is built for .NET 10, not net48. Only the members that
// NASMBuilder.BuildFromScript calls are here. A pipeline hands its script to real PowerShell as a
// separate process: pwsh -NoProfile -NonInteractive -Command "& '<script>' <values>", each value written
// as a PowerShell literal. Each line that pwsh writes to standard output becomes one PSObject; when pwsh
// exits non-zero with text on standard error, Invoke throws with that text.
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace System.Management.Automation
{
    public class PSObject
    {
        private object value;

        public PSObject(object value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return this.value == null ? "" : this.value.ToString();
        }
    }
}

namespace System.Management.Automation.Runspaces
{
    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace()
        {
            return new Runspace();
        }
    }

    /// <summary>
    /// Each pipeline starts its own pwsh process, so opening and closing the runspace hold nothing.
    /// </summary>
    public class Runspace
    {
        public void Open()
        {
        }

        public void Close()
        {
        }

        public Pipeline CreatePipeline()
        {
            return new Pipeline();
        }
    }

    public class CommandParameter
    {
        public CommandParameter(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public class CommandParameterCollection : Collection<CommandParameter>
    {
    }

    public class Command
    {
        public Command(string command, bool isScript)
        {
            this.CommandText = command;
            this.Parameters = new CommandParameterCollection();
        }

        public string CommandText { get; private set; }
        public CommandParameterCollection Parameters { get; private set; }
    }

    public class CommandCollection : Collection<Command>
    {
    }

    public class Pipeline
    {
        public Pipeline()
        {
            this.Commands = new CommandCollection();
        }

        public CommandCollection Commands { get; private set; }

        public Collection<PSObject> Invoke()
        {
            string script = string.Join("; ", this.Commands.Select(command => "& " + Literal(command.CommandText) +
                string.Concat(command.Parameters.Select(parameter => (parameter.Name == null ? " " : " -" + parameter.Name + " ") + Literal(parameter.Value)))));
            ProcessStartInfo processInfo = new ProcessStartInfo("pwsh");
            processInfo.Arguments = "-NoProfile -NonInteractive -Command \"" + script.Replace("\"", "\\\"") + "\"";
            processInfo.RedirectStandardOutput = true;
            processInfo.RedirectStandardError = true;
            processInfo.UseShellExecute = false;
            processInfo.CreateNoWindow = true;
            using (Process process = Process.Start(processInfo))
            {
                // Standard error is read on its own task, so that neither pipe can fill and stall pwsh.
                var standardError = process.StandardError.ReadToEndAsync();
                Collection<PSObject> output = new Collection<PSObject>();
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    output.Add(new PSObject(line));
                }
                process.WaitForExit();
                if (process.ExitCode != 0 && standardError.Result.Length != 0)
                {
                    throw new InvalidOperationException(standardError.Result);
                }
                return output;
            }
        }

        /// <summary>
        /// A string array becomes @('a','b'), anything else a quoted string 'a'; single quotes are doubled.
        /// </summary>
        private static string Literal(object value)
        {
            string[] values = value as string[];
            if (values != null)
            {
                return "@(" + string.Join(",", values.Select(Literal)) + ")";
            }
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }
    }
}
