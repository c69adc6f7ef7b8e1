/*
 * Parses an optional offline file and an optional server, user and password. It builds a
 * MicroscopeImpl, passing those credentials if given and no arguments otherwise. Show prints the
 * connection state, session and server, and shows IsLocked after two LockSession calls and one
 * UnlockSession. It then prints the runtime type of all twelve function groups and, if an offline
 * file was given, loads it. Main disposes the microscope before printing IsConnected, and the
 * finally block calls Dispose again.
 */
namespace Rendario.Applications.SAL.Example
{
    using System;
    using System.Diagnostics;
    using Rendario.Applications.SAL.Infrastructure;
    using Rendario.Applications.SAL.Microscope;

    /// <summary>
    /// the example program: connects to the microscope, shows its session and function groups
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// runs the example
        /// </summary>
        /// <param name="args">
        /// [--offline FILE] [server user password]
        /// </param>
        /// <returns>
        /// 0 on success, 1 on an error, 2 on wrong arguments
        /// </returns>
        public static int Main(string[] args)
        {
            string offlineFile = null;
            // The --offline pair is only recognised first: "--offline a.config srv u p" leaves
            // offlineFile "a.config" and args "srv u p".
            if (args.Length >= 2 && args[0] == "--offline")
            {
                offlineFile = args[1];
                args = args[2..];
            }

            // Zero remaining arguments selects the parameterless constructor.
            if (args.Length != 0 && args.Length != 3)
            {
                Console.Error.WriteLine("usage: example [--offline FILE] [server user password]");
                return 2;
            }

            Trace.Listeners.Add(new ConsoleTraceListener());
            MicroscopeImpl microscope = null;
            try
            {
                microscope = args.Length == 3 ? new MicroscopeImpl(args[0], args[1], args[2]) : new MicroscopeImpl();
                Show(microscope, offlineFile);
                // IsConnected is printed after Dispose, so the output shows the disposed state.
                microscope.Dispose();
                Console.WriteLine("IsConnected after Dispose: " + microscope.IsConnected());
                return 0;
            }
            catch (Exception exception)
            {
                // Only the message and one level of inner exception are printed.
                Console.Error.WriteLine("error: " + exception.Message);
                if (exception.InnerException != null)
                {
                    Console.Error.WriteLine("cause: " + exception.InnerException.Message);
                }

                return 1;
            }
            finally
            {
                microscope?.Dispose();
            }
        }

        /// <summary>
        /// prints the session, locks it and reads the function groups
        /// </summary>
        /// <param name="microscope">
        /// the microscope
        /// </param>
        /// <param name="offlineFile">
        /// the offline config file, or null
        /// </param>
        private static void Show(MicroscopeImpl microscope, string offlineFile)
        {
            string user = null, role = null;
            microscope.GetCurrentSession(ref user, ref role);
            Console.WriteLine("IsConnected: " + microscope.IsConnected() + ", IsOffline: " + microscope.IsOffline());
            // IMicroscope exposes SessionInformation as object, so a different runtime type would
            // throw InvalidCastException here, which Main reports as exit code 1.
            Console.WriteLine("server: " + ((SessionInformation)microscope.SessionInformation).ServerAddress);
            Console.WriteLine("user: " + user + ", role: " + role);

            microscope.LockSession();
            Console.WriteLine("IsLocked after LockSession: " + microscope.IsLocked);
            microscope.LockSession();
            Console.WriteLine("IsLocked after LockSession: " + microscope.IsLocked);
            microscope.UnlockSession();
            Console.WriteLine("IsLocked after UnlockSession: " + microscope.IsLocked);

            object[] groups =
            {
                microscope.AutoFunctions, microscope.Beams, microscope.GasInjection, microscope.Imaging,
                microscope.Instrument, microscope.InstrumentServices, microscope.SpecimenCurrent, microscope.Patterning,
                microscope.Positioning, microscope.RetractableDevices, microscope.Vacuum, microscope.SpecimenExchange,
            };
            // A null group would throw NullReferenceException on GetType, which Main turns into
            // exit code 1.
            foreach (var group in groups)
            {
                Console.WriteLine("function group: " + group.GetType().FullName);
            }

            if (offlineFile != null)
            {
                microscope.LoadOfflineConfiguration(offlineFile);
                // This address comes from the static offline configuration, not from the session's
                // address printed earlier.
                Console.WriteLine("offline server: " + OffLineSalConfigurationSingleton.Configuration.ConnectionSettings.ServerAddress);
            }
        }
    }
}
