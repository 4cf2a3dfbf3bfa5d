// Stand-in for the Chilkat FTP component (Chilkat.Ftp2), a licensed library that no package
// registry serves. It answers as a component that was never unlocked: UnlockComponent always
// refuses, and every other call fails as it does on a locked component. It never opens a
// connection.
namespace Chilkat
{
    public class Ftp2
    {
        private const string _notUnlocked = "The component is not unlocked: UnlockComponent was refused.";

        public string Hostname { get; set; }

        public string ListPattern { get; set; }

        public string LastErrorText { get; private set; }

        public int NumFilesAndDirs
        {
            get { return -1; }
        }

        public bool UnlockComponent(string unlockCode)
        {
            return Fail();
        }

        public bool Connect()
        {
            return Fail();
        }

        public bool Disconnect()
        {
            return Fail();
        }

        public bool ChangeRemoteDir(string remoteDirPath)
        {
            return Fail();
        }

        public string DirTreeXml()
        {
            Fail();
            return null;
        }

        public bool GetIsDirectory(int index)
        {
            return Fail();
        }

        public string GetFilename(int index)
        {
            Fail();
            return null;
        }

        public int GetSize(int index)
        {
            Fail();
            return -1;
        }

        public long GetSize64(int index)
        {
            Fail();
            return -1;
        }

        public bool GetFile(string remoteFilename, string localFilename)
        {
            return Fail();
        }

        public void Dispose()
        {
        }

        private bool Fail()
        {
            LastErrorText = _notUnlocked;
            return false;
        }
    }
}
