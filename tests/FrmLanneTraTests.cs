/*
 * Drives a shown frmLanneTra through its controls and, by reflection, through its private fields
 * and methods. It checks the title and licence text, the work-folder setup, repeated start and
 * stop of a read, the delete flag, closing and the licence refusals. Each test gets its own temp
 * work folder and starts with IFAD_KEYDIR cleared, so the stub sees no adapters until a test
 * creates adapter and key folders; Dispose undoes both.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>
    /// Each test shows a real frmLanneTra, whose Load creates the adapter, with a work folder and an
    /// adapter folder (IFAD_KEYDIR) of its own.
    /// </summary>
    public class FrmLanneTraTests : IDisposable
    {
        /// <summary>
        /// A Guid in N format (32 hex digits, no dashes) keeps parallel or leftover runs from
        /// sharing a folder.
        /// </summary>
        readonly string sDir = Path.Combine(Path.GetTempPath(), "LanneTraTest" + Guid.NewGuid().ToString("N"));
        readonly frmLanneTra oForm = new frmLanneTra();

        public FrmLanneTraTests()
        {
            Directory.CreateDirectory(sDir);
            // The variable is process-wide, so it is cleared to keep a value set by another test
            // from giving this form adapters.
            Environment.SetEnvironmentVariable("IFAD_KEYDIR", null);
            oForm.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            oForm.Dispose();
            Environment.SetEnvironmentVariable("IFAD_KEYDIR", null);
            Directory.Delete(sDir, true);
        }

        FieldInfo Field(string sName)
        {
            // Returns null when no such private instance field exists, so a wrong name fails at
            // GetValue or SetValue.
            return typeof(frmLanneTra).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        object Call(string sName)
        {
            // Invokes a parameterless private instance method and returns its boxed result, for
            // example the int from CheckMakeDir.
            return typeof(frmLanneTra).GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oForm, null);
        }

        Control Ctl(string sName)
        {
            return oForm.Controls[sName];
        }

        [Fact]
        public void StartShowsTitleLicenceAndWarning()
        {
            string sLic = (string)Field("sKeyDongel").GetValue(oForm);

            Assert.Equal("QUAVENOR Key Download 23 [" + Application.ProductVersion + "]", oForm.Text);
            Assert.Equal(sLic, Ctl("TBLic").Text);
            Assert.Contains("mit dem Key: " + sLic, Ctl("TBAchtung").Text);
            Assert.False(((CheckBox)Ctl("CBKeydel")).Checked);
            Assert.Equal(0, oForm.iDelKey);
        }

        [Fact]
        public void WorkFolderGetsTempAndEuOrIsEmptied()
        {
            Field("sWorkPath").SetValue(oForm, sDir);
            Assert.Equal(1, Call("CheckMakeDir"));
            Assert.True(Directory.Exists(Path.Combine(sDir, "TEMP")));
            Assert.True(Directory.Exists(Path.Combine(sDir, "EU")));

            Field("sWorkPath").SetValue(oForm, Path.Combine(sDir, "missing"));
            // A work path that does not exist yields -1 and clears the path text box.
            Assert.Equal(-1, Call("CheckMakeDir"));
            Assert.Equal("", Ctl("TBWorkPath").Text);
        }

        [Fact]
        public void ReadWithoutAdapterEndsAndStartsAgain()
        {
            Field("sWorkPath").SetValue(oForm, sDir);
            Button oBut = (Button)Ctl("ButStartStop");

            // Two rounds show that after a finished read the same button can start another one.
            for (int iRun = 0; iRun < 2; iRun++)
            {
                oBut.PerformClick();
                Assert.Equal("Stop Leseprocess", oBut.Text);

                // Polls for up to 10 seconds and pumps messages so the form's timer can notice the
                // end of the read; with no adapter the read ends at iRunStatus -1.
                DateTime dtEnd = DateTime.Now.AddSeconds(10);
                while (DateTime.Now < dtEnd && (oForm.iRunStatus != -1 || oBut.Text != "Start Leseprocess"))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(-1, oForm.iRunStatus);
                Assert.Equal("Start Leseprocess", oBut.Text);
            }
        }

        [Fact]
        public void KeyLoeschenSetsDeleteFlag()
        {
            CheckBox oBox = (CheckBox)Ctl("CBKeydel");

            oBox.Checked = true;
            Assert.Equal(1, oForm.iDelKey);
            oBox.Checked = false;
            Assert.Equal(0, oForm.iDelKey);
        }

        [Fact]
        public void BeendenClosesWindow()
        {
            ((Button)Ctl("ButEXIT")).PerformClick();

            Assert.True(oForm.IsDisposed);
        }

        /// <summary>
        /// Runs the read on this thread, as the timer would show its end in a modal box.
        /// </summary>
        string ReadRefused()
        {
            // Preset the way starting a read would set them, so RunReaderThread runs straight
            // through on the test thread and leaves -2 with its message in sKeyMeld.
            oForm.iRunStatus = 0;
            Field("bThReadRun").SetValue(oForm, true);
            Call("RunReaderThread");
            Assert.Equal(-2, oForm.iRunStatus);
            return oForm.sKeyMeld;
        }

        [Fact]
        public void LicenceCheckRefusesNoKeyOtherKeyAndSeveralKeys()
        {
            string sKeys = Path.Combine(sDir, "keys");
            Field("sWorkPath").SetValue(oForm, sDir);
            Environment.SetEnvironmentVariable("IFAD_KEYDIR", sKeys);

            // An adapter folder with no key folder inside, so the stub reports an empty key
            // number.
            Directory.CreateDirectory(Path.Combine(sKeys, "A1"));
            Assert.Equal("Es wurde kein GARTENIA/QUAVENOR- Key gefunden", ReadRefused());

            Directory.CreateDirectory(Path.Combine(sKeys, "A1", "K1"));
            // The stub reports key K1 as SIM-K1, which the form refuses as a different key.
            Assert.Contains("nicht für diesen Key [SIM-K1]", ReadRefused());

            Directory.CreateDirectory(Path.Combine(sKeys, "A2", "K2"));
            Assert.Contains("mehrere Key gefunden", ReadRefused());
        }
    }
}
