using System;
using System.ComponentModel;
using System.IO;
using IntelliLock.Licensing;
using Licensing;
using TA.PlayerControls;
using Xunit;

// The licence check keeps its state in statics (the host, the cache, the files it looks for), so
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TA.PlayerControls.Tests
{
    public class LicenceCheckTests
    {
        [Fact]
        public void LicensedControlsAreRefusedWithoutALicence()
        {
            foreach (Action create in new Action[] { () => new AALabel(), () => new AATextBox(), () => new AABrowseControl() })
            {
                TypeInitializationException refusal = Assert.Throws<TypeInitializationException>(create);
                Assert.IsType<LicenseException>(refusal.InnerException);
            }
            Assert.Equal(LicenseStatus.LicenseFileNotFound, eTrvi4N7OSp1c26Uyq.ProtectionHost.GetInstance().GetStatus());
        }

        [Fact]
        public void LicenceWithABadSignatureIsRefused()
        {
            string path = RuntimeLicenseProvider.FormatLicenseMessage(RuntimeLicenseProvider.LicenseFileName);
            File.WriteAllText(path, "<License><TrialDays>0</TrialDays><Signature>AAAA</Signature></License>");
            try
            {
                RuntimeLicenseProvider.ClearSortedList(RuntimeLicenseProvider.LicenseCache);
                Assert.Null(new RuntimeLicenseProvider().GetLicense(LicenseManager.CurrentContext, typeof(AALabel), null, false));
                Assert.Equal(LicenseStatus.InvalidSignature, eTrvi4N7OSp1c26Uyq.ProtectionHost.GetInstance().GetStatus());
            }
            finally
            {
                File.Delete(path);
                RuntimeLicenseProvider.ClearSortedList(RuntimeLicenseProvider.LicenseCache);
            }
        }
    }
}
