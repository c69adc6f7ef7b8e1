// MicroscopeImplBase keeps its connection in static fields: the tests run one at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Rendario.Applications.SAL.Tests
{
    using System;
    using System.Configuration;
    using System.IO;
    using Rendario.Applications.SAL.AutoFunctions;
    using Rendario.Applications.SAL.Beams;
    using Rendario.Applications.SAL.GasInjection;
    using Rendario.Applications.SAL.Imaging;
    using Rendario.Applications.SAL.Infrastructure;
    using Rendario.Applications.SAL.Instrument;
    using Rendario.Applications.SAL.InstrumentServices;
    using Rendario.Applications.SAL.Microscope;
    using Rendario.Applications.SAL.Patterning;
    using Rendario.Applications.SAL.Positioning;
    using Rendario.Applications.SAL.RetractableDevices;
    using Rendario.Applications.SAL.SpecimenExchange;
    using Rendario.Applications.SAL.Vacuum;
    using Xunit;

    /// <summary>
    /// Each test builds its own MicroscopeImpl inside a using block, so it is disposed before the
    /// next test starts; the last test shows that a disposed microscope reports no connection.
    /// </summary>
    public class MicroscopeTests
    {
        [Fact]
        public void ConnectsFromTheAppConfig()
        {
            // The parameterless constructor connects at once, with no Connect call before
            // IsConnected, and takes its server address from the test's application configuration.
            using (var microscope = new MicroscopeImpl())
            {
                Assert.True(microscope.IsConnected());
                Assert.Equal("testserver", microscope.GetConfiguration().ConnectionSettings.ServerAddress);
            }
        }

        [Fact]
        public void ConnectsWithServerUserAndPassword()
        {
            // Only server, user and password are passed, yet the role comes back as "Factory", so
            // the role is not one of the inputs.
            using (var microscope = new MicroscopeImpl("testserver", "operator", "secret"))
            {
                string user = null, role = null;
                // GetCurrentSession answers through ref parameters, so both locals are seeded with
                // null and then overwritten.
                microscope.GetCurrentSession(ref user, ref role);
                Assert.True(microscope.IsConnected());
                Assert.Equal("operator", user);
                Assert.Equal("Factory", role);
            }
        }

        [Fact]
        public void ConnectsWithAGivenConfiguration()
        {
            using (var microscope = new MicroscopeImpl(new SALConfiguration(new ConnectionSettings("given"))))
            {
                Assert.True(microscope.IsConnected());
                // SessionInformation is exposed under a wider type, so the cast is needed to read
                // ServerAddress, which holds the address from the given settings.
                Assert.Equal("given", ((SessionInformation)microscope.SessionInformation).ServerAddress);
            }

            // An empty server address does not fail; the session falls back to "localhost".
            using (var microscope = new MicroscopeImpl(new SALConfiguration(new ConnectionSettings(string.Empty))))
            {
                Assert.Equal("localhost", ((SessionInformation)microscope.SessionInformation).ServerAddress);
            }

            // a second microscope shares the connection of the first and still hands out its groups
            using (var first = new MicroscopeImpl())
            using (var second = new MicroscopeImpl(new SALConfiguration(new ConnectionSettings("given"))))
            {
                // Reading a group of the second instance must succeed even though that instance
                // did not open the connection itself.
                Assert.IsType<SpecimenExchangeFunctionGroup>(second.SpecimenExchange);
            }
        }

        [Fact]
        public void FailsWithoutAUsableConfiguration()
        {
            // A null configuration comes out as a SALException wrapping
            // ConfigurationErrorsException, so callers catch one type and read the cause from the
            // inner exception.
            var exception = Assert.Throws<SALException>(() => new MicroscopeImpl(null));
            Assert.IsType<ConfigurationErrorsException>(exception.InnerException);

            // the password cannot be decrypted (and on Linux no password can), so the setting is skipped
            var settings = new ConnectionSettings("given");
            settings.LoginSettings.Add(new LoginSetting("operator", "not a password"));
            exception = Assert.Throws<SALException>(() => new MicroscopeImpl(new SALConfiguration(settings)));
            Assert.IsType<SALServerConnectionException>(exception.InnerException);
            // The inner exception has a fixed message and wraps its own cause, which the next line
            // requires to be present.
            Assert.Equal("Cannot connect to server", exception.InnerException.Message);
            Assert.NotNull(exception.InnerException.InnerException);

            // connecting again fails when no login setting can be used now, even after an earlier success
            settings = new ConnectionSettings("given");
            // This connect succeeds with no login settings at all; only after a setting is added
            // to the same object does the next connect fail.
            using (var microscope = new MicroscopeImpl(new SALConfiguration(settings)))
            {
                settings.LoginSettings.Add(new LoginSetting("operator", "not a password"));
                exception = Assert.Throws<SALException>(() => new MicroscopeImpl(new SALConfiguration(settings)));
                Assert.IsType<SALServerConnectionException>(exception.InnerException);
            }
        }

        [Fact]
        public void HandsOutEachFunctionGroupOnce()
        {
            using (var microscope = new MicroscopeImpl())
            {
                // Each pair holds a delegate reading one group property and the concrete type it
                // must yield; delegates let each property be read twice so the reads can be
                // compared.
                var groups = new (Func<object> Read, Type Type)[]
                {
                    (() => microscope.AutoFunctions, typeof(AutoFunctionsFunctionGroup)),
                    (() => microscope.Beams, typeof(BeamsFunctionGroup)),
                    (() => microscope.GasInjection, typeof(GasInjectionFunctionGroup)),
                    (() => microscope.Imaging, typeof(ImagingFunctionGroup)),
                    (() => microscope.Instrument, typeof(InstrumentFunctionGroup)),
                    (() => microscope.InstrumentServices, typeof(InstrumentServiceFunctionGroup)),
                    (() => microscope.SpecimenCurrent, typeof(SpecimenCurrentFunctionGroup)),
                    (() => microscope.Patterning, typeof(PatterningFunctionGroup)),
                    (() => microscope.Positioning, typeof(PositioningFunctionGroupCapProbe)),
                    (() => microscope.RetractableDevices, typeof(RetractableDevicesFunctionGroup)),
                    (() => microscope.Vacuum, typeof(VacuumFunctionGroup)),
                    (() => microscope.SpecimenExchange, typeof(SpecimenExchangeFunctionGroup)),
                };
                foreach (var group in groups)
                {
                    var first = group.Read();
                    Assert.IsType(group.Type, first);
                    // The second read must return the very same instance, so each group is kept
                    // after it is made.
                    Assert.Same(first, group.Read());
                }

                // Groups are wired together: each holds the microscope that made it, Imaging holds
                // the same Beams the microscope exposes, and AutoFunctions holds the same Imaging.
                Assert.Same(microscope, ((FunctionGroupBase)microscope.Beams).Microscope);
                Assert.Same(microscope, ((FunctionGroupBase)microscope.Patterning).Microscope);
                Assert.Same(microscope.Beams, ((ImagingFunctionGroup)microscope.Imaging).Beams);
                Assert.Same(microscope.Imaging, ((AutoFunctionsFunctionGroup)microscope.AutoFunctions).Imaging);

                // Setting a group that is already set throws a SALException; reading Vacuum in the
                // loop above is what set it here.
                var exception = Assert.Throws<SALException>(() => microscope.Vacuum = new VacuumFunctionGroup(null, null));
                Assert.Equal("Property value already being set.", exception.Message);
            }
        }

        [Fact]
        public void NamesTheFunctionGroupThatCannotBeCreated()
        {
            // With null configuration, session and microscope, creating a group fails, which shows
            // how such failures are reported.
            var manager = new FunctionGroupManager(null, null, null);

            var beams = Assert.Throws<SALFunctionGroupException>(() => manager.Beams);
            // Creating Imaging depends on Beams, so the Beams failure becomes the inner exception
            // of the Imaging failure.
            var imaging = Assert.Throws<SALFunctionGroupException>(() => manager.Imaging);

            Assert.Equal("Cannot create function group 'Beams'", beams.Message);
            Assert.Equal("Cannot create function group 'Imaging'", imaging.Message);
            // The outer message names the group that was asked for, and the inner one names the
            // group whose creation failed first.
            Assert.Equal(beams.Message, imaging.InnerException.Message);
        }

        [Fact]
        public void CountsLocksAndNamesTheLoggedInUser()
        {
            using (var microscope = new MicroscopeImpl())
            {
                // Locks are counted: two LockSession calls need two UnlockSession calls before
                // IsLocked turns false.
                microscope.LockSession();
                microscope.LockSession();
                microscope.UnlockSession();
                Assert.True(microscope.IsLocked);
                microscope.UnlockSession();
                Assert.False(microscope.IsLocked);

                string user = null, role = null;
                microscope.GetCurrentSession(ref user, ref role);
                // Before any Login, the user is reported as "Factory", the same value the role has
                // after login.
                Assert.Equal("Factory", user);
                // Login on an open microscope replaces the session user but leaves the role as it
                // was.
                microscope.Login("testserver", "operator", "secret");
                microscope.GetCurrentSession(ref user, ref role);
                Assert.Equal("operator", user);
                Assert.Equal("Factory", role);
            }
        }

        [Fact]
        public void LoadsTheOfflineConfiguration()
        {
            var file = Path.GetTempFileName();
            try
            {
                using (var microscope = new MicroscopeImpl())
                {
                    // The file has a sal element with a server address and one login setting;
                    // loading it replaces what OffLineSalConfigurationSingleton holds.
                    File.WriteAllText(file, "<configuration><sal serverAddress=\"offline\"><loginSetting name=\"operator\" encryptedPassword=\"x\" /></sal></configuration>");
                    microscope.LoadOfflineConfiguration(file);
                    var settings = OffLineSalConfigurationSingleton.Configuration.ConnectionSettings;
                    Assert.Equal("offline", settings.ServerAddress);
                    Assert.Equal("operator", Assert.Single(settings.LoginSettings).Name);

                    // A missing file, a file with no sal element and a sal element with an empty
                    // server address each throw ConfigurationErrorsException.
                    Assert.Throws<ConfigurationErrorsException>(() => microscope.LoadOfflineConfiguration(file + ".missing"));
                    File.WriteAllText(file, "<configuration />");
                    Assert.Throws<ConfigurationErrorsException>(() => microscope.LoadOfflineConfiguration(file));
                    File.WriteAllText(file, "<configuration><sal serverAddress=\"\"><loginSetting name=\"operator\" /></sal></configuration>");
                    Assert.Throws<ConfigurationErrorsException>(() => microscope.LoadOfflineConfiguration(file));
                    // After these failed loads the singleton still holds the last good
                    // configuration.
                    Assert.Equal("offline", OffLineSalConfigurationSingleton.Configuration.ConnectionSettings.ServerAddress);
                }
            }
            finally
            {
                // The temp file is deleted in finally, so a failed assertion does not leave it
                // behind.
                File.Delete(file);
            }
        }

        [Fact]
        public void DisposeDisconnectsAndDropsTheGroups()
        {
            var microscope = new MicroscopeImpl();
            // The group is read before Dispose so it can be compared with the group of the next
            // instance.
            var specimenCurrent = microscope.SpecimenCurrent;
            microscope.Dispose();

            Assert.False(microscope.IsConnected());
            var exception = Assert.Throws<SALException>(() => microscope.Beams);
            // After Dispose, reading a group throws instead of returning the dropped one.
            Assert.Equal("Connect to Instrument Server first using 'Connect()' method.", exception.Message);

            using (var next = new MicroscopeImpl())
            {
                // A new microscope builds fresh groups tied to itself rather than reusing those of
                // a disposed one.
                Assert.NotSame(specimenCurrent, next.SpecimenCurrent);
                Assert.Same(next, ((FunctionGroupBase)next.SpecimenCurrent).Microscope);
            }
        }
    }
}
