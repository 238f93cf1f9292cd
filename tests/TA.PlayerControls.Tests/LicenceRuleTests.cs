using System;
using System.IO;
using System.Text;
using System.Threading;
using eMOYlN13CKHpeI1PR3;
using IntelliLock.Licensing;
using Licensing;
using Microsoft.Win32;
using Xunit;

namespace TA.PlayerControls.Tests
{
    public class LicenceRuleTests
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef");
        private static readonly byte[] Iv = Encoding.ASCII.GetBytes("fedcba9876543210");

        [Fact]
        public void EvaluationStateReadsBackOnlyWithItsKey()
        {
            RuntimeLicenseProvider.LicenseData state = new RuntimeLicenseProvider.LicenseData();
            state.Version = 3;
            state.ExpiryDate = new DateTime(2026, 12, 1);
            state.Quantity = 7;
            state.IssueDate = new DateTime(2026, 12, 2, 10, 30, 0);
            byte[] stored = Convert.FromBase64String(state.Encrypt(Key, Iv));

            RuntimeLicenseProvider.LicenseData read = new RuntimeLicenseProvider.BlockDecryptor(Key, Iv).Decrypt(stored);
            Assert.Equal(new object[] { 3, state.ExpiryDate, 7, state.IssueDate }, new object[] { read.Version, read.ExpiryDate, read.Quantity, read.IssueDate });

            byte[] otherKey = (byte[])Key.Clone();
            otherKey[0] ^= 1;
            Assert.Null(new RuntimeLicenseProvider.BlockDecryptor(otherKey, Iv).Decrypt(stored));
        }

        [Fact]
        public void LicenceTermsAreReadButAnUnverifiedSignatureIsRejected()
        {
            RuntimeLicenseProvider.KeyVerifier terms = new RuntimeLicenseProvider.KeyVerifier();
            Assert.True(terms.TryLoadLicense(Encoding.UTF8.GetBytes("<License><TrialDays>30</TrialDays><TrialEndDate>2027-01-31</TrialEndDate><Signature>AAAA</Signature></License>")));
            Assert.Equal(30, terms.TrialDays);
            Assert.Equal(new DateTime(2027, 1, 31), terms.TrialEndDate);
            Assert.False(terms.VerifyKey(RuntimeLicenseProvider.PublicKeyBlob));
            Assert.False(new RuntimeLicenseProvider.KeyVerifier().TryLoadLicense(Encoding.UTF8.GetBytes("<License><TrialDays>30</TrialDays></License>")));
        }

        [Fact]
        public void TrackersExpireAtTheirLimits()
        {
            string store = "TAPlayerControlsTests" + Guid.NewGuid().ToString("N");
            string licenceFile = Path.Combine(Path.GetTempPath(), store);
            LicenseHandler host = eTrvi4N7OSp1c26Uyq.ProtectionHost.GetInstance();
            host.SetLicenseFile(licenceFile);
            RuntimeLicenseProvider.LicenseSecret = store;
            RuntimeLicenseProvider.LicenseKey2 = store;
            RuntimeLicenseProvider.KeyVerifier terms = new RuntimeLicenseProvider.KeyVerifier();
            try
            {
                // Days: Version equal to TrialDays is still inside the trial, one more day expires it.
                terms.TrialDays = 2;
                RuntimeLicenseProvider.LicenseData days = new RuntimeLicenseProvider.LicenseData();
                days.Version = 2;
                days.ExpiryDate = DateTime.Today;
                RuntimeLicenseProvider.DayCountTracker dayTracker = new RuntimeLicenseProvider.DayCountTracker(terms, days, typeof(AALabel), Key, Iv);
                dayTracker.Timer = IdleTimer();
                AssertTickExpires(dayTracker.OnTimerTick, () => days.Version = 3);

                // Uses: the tick that brings Quantity to the limit expires.
                terms.CheckIntervalMinutes = 2;
                RuntimeLicenseProvider.LicenseData uses = new RuntimeLicenseProvider.LicenseData();
                uses.Quantity = 0;
                RuntimeLicenseProvider.SessionHandle session = new RuntimeLicenseProvider.SessionHandle(terms, uses, typeof(AALabel), Key, Iv);
                session.Timer = IdleTimer();
                AssertTickExpires(session.OnTimerTick, () => { });

                // End date: IssueDate at TrialEndDate expires. Both lie ahead of the clock, so the
                // tick keeps the stored IssueDate.
                RuntimeLicenseProvider.LicenseData seen = new RuntimeLicenseProvider.LicenseData();
                seen.IssueDate = DateTime.Now.AddDays(1);
                terms.TrialEndDate = seen.IssueDate.AddTicks(1);
                RuntimeLicenseProvider.HostHandle endDate = new RuntimeLicenseProvider.HostHandle(terms, seen, typeof(AALabel), Key, Iv);
                endDate.eN9hr1jqf = IdleTimer();
                AssertTickExpires(endDate.OnTimerTick, () => terms.TrialEndDate = seen.IssueDate);
            }
            finally
            {
                RuntimeLicenseProvider.LicenseSecret = null;
                RuntimeLicenseProvider.LicenseKey2 = null;
                File.Delete(licenceFile + ".status");
                File.Delete(Path.Combine(Path.GetDirectoryName(typeof(RuntimeLicenseProvider).Assembly.Location), store));
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/" + store);
                using (RegistryKey software = Registry.CurrentUser.OpenSubKey("Software", true))
                {
                    foreach (string name in software.GetSubKeyNames())
                    {
                        if (name.StartsWith(store, StringComparison.OrdinalIgnoreCase))
                        {
                            software.DeleteSubKeyTree(name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One tick leaves the licence in evaluation; after the step, the next tick expires it.
        /// </summary>
        private static void AssertTickExpires(Action<object> tick, Action step)
        {
            LicenseHandler host = eTrvi4N7OSp1c26Uyq.ProtectionHost.GetInstance();
            host.SetLicenseStatus(LicenseStatus.EvaluationMode);
            tick(null);
            Assert.Equal(LicenseStatus.EvaluationMode, host.GetStatus());
            step();
            tick(null);
            Assert.Equal(LicenseStatus.EvaluationExpired, host.GetStatus());
        }

        private static Timer IdleTimer()
        {
            return new Timer(state => { }, null, Timeout.Infinite, Timeout.Infinite);
        }
    }
}
