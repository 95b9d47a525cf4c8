// Stand-in for the USB licence dongle library (Dongle). No dongle can be had here, so
// VerifyDongle always answers that no valid key is present. It reads no file, and no setting
// changes that: the licence check stays in force.
namespace Dongle
{
    public enum VerifyState
    {
        OK,
        NotFound
    }

    public class VerifyInfo
    {
        private readonly VerifyState verifyState;

        public VerifyInfo(VerifyState verifyState)
        {
            this.verifyState = verifyState;
        }

        public VerifyState VerifyState
        {
            get { return verifyState; }
        }
    }

    public static class DongleUtility
    {
        public static VerifyInfo VerifyDongle(string publicKeyXml, string authFileName)
        {
            return new VerifyInfo(VerifyState.NotFound);
        }
    }
}
