/*
 * Drives the configuration form through its buttons, then checks what it shows in its text
 * controls, found by name, or what it saved to the XML file in the current directory. Each test
 * instance makes a fresh temporary directory holding a copy of the configuration file, plugs in
 * the emulated cable and shows a new form, and Dispose undoes this. The flash tests reach the
 * emulated FT312D through FTDI. Its vendor string block is a static array that outlives each test,
 * so what a read flash returns depends on earlier write string commands in the process.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FT312DConfiguration;
using FTD2XX_NET;
using Xunit;

namespace FT312DConfiguration.Tests
{
    // Drives the real form in a temporary current directory that holds a copy of the shipped configuration file
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Pairs by index with elements: the i-th text box shows the i-th child of the UART
        /// element, so txtURL goes with uri.
        /// </summary>
        static readonly string[] fields = { "txtManufacturer", "txtModel", "txtVersion", "txtSerial", "txtDescription", "txtURL" };
        static readonly string[] elements = { "manufacturer", "model", "version", "serial", "description", "uri" };
        const string configFile = "FT312DConfiguration.xml";

        readonly string startDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A random name under the temp path, so no two test instances share a directory or a
        /// configuration file.
        /// </summary>
        readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly frmFT312DConfiguration form;

        public FormTests()
        {
            Directory.CreateDirectory(directory);
            // File.Copy throws if the configuration file is not beside the test assembly, which
            // fails every test at construction.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configFile), Path.Combine(directory, configFile));
            // The form and FileValues both resolve configFile against the current directory, so it
            // is set before the form is made; StartShowsTheConfigurationFile expects the fields
            // filled as soon as the form is shown.
            Environment.CurrentDirectory = directory;
            // CablePlugged is static, and ReadFlashWithCableUnplugged leaves it false.
            FTDI.CablePlugged = true;
            form = new frmFT312DConfiguration();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The old directory is restored first so the temporary one is no longer the process's
            // current directory when it is deleted.
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(directory, true);
        }

        Control Find(string name)
        {
            // Searches child controls at any depth and takes the first match; an unknown name
            // throws IndexOutOfRangeException.
            return form.Controls.Find(name, true)[0];
        }

        void Press(string button)
        {
            ((Button)Find(button)).PerformClick();
        }

        string[] Fields()
        {
            return fields.Select(f => Find(f).Text).ToArray();
        }

        void Type(params string[] values)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                Find(fields[i]).Text = values[i];
            }
        }

        static string[] FileValues()
        {
            // Loads the file from disk on each call, so it sees what the form has just written.
            XElement uart = XDocument.Load(configFile).Root.Element("UART");
            return elements.Select(e => uart.Element(e).Value).ToArray();
        }

        [Fact]
        public void StartShowsTheConfigurationFile()
        {
            Assert.Equal(FileValues(), Fields());
        }

        [Fact]
        public void ReadFileShowsChangedValues()
        {
            // Replaces the model text wherever it occurs in the file, not only inside the model
            // element.
            File.WriteAllText(configFile, File.ReadAllText(configFile).Replace(FileValues()[1], "Changed model"));
            Press("btnReadFile");
            Assert.Equal("Changed model", Find("txtModel").Text);
            Assert.Equal(FileValues(), Fields());
        }

        [Fact]
        public void ReadFileWithoutConfigurationFile()
        {
            File.Delete(configFile);
            Press("btnReadFile");
            Assert.Equal("Config file Missing", Find("btnResult").Text);
        }

        [Fact]
        public void WriteFileSavesTypedValues()
        {
            string[] typed = { "Maker", "Model 2", "2.1", "SN42", "A description", "http://example.com/x" };
            Type(typed);
            Press("btnWriteFile");
            Assert.Equal("PASS", Find("btnResult").Text);
            Assert.Equal(typed, FileValues());
        }

        [Fact]
        public void WriteFileThatCannotBeSavedFails()
        {
            // FileShare.Read lets others read but not write, so the form's save fails while this
            // stream is open.
            using (new FileStream(configFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Press("btnWriteFile");
            }
            Assert.Equal("FAIL", Find("btnResult").Text);
        }

        [Fact]
        public void WriteFileWithEmptyFieldFails()
        {
            string before = File.ReadAllText(configFile);
            Find("txtSerial").Text = "";
            Press("btnWriteFile");
            Assert.Equal("FAIL", Find("btnResult").Text);
            // The file is byte for byte unchanged, so an empty field stops the save before
            // anything is written.
            Assert.Equal(before, File.ReadAllText(configFile));
        }

        [Fact]
        public void ClearScreenEmptiesFields()
        {
            Press("btnClearScreen");
            Assert.All(Fields(), Assert.Empty);
            Assert.Empty(Find("textBox1").Text);
        }

        [Fact]
        public void ExitClosesTheForm()
        {
            // as a person's click on the window would, wait for the window manager to make the form active
            form.Activate();
            // At most 100 waits of 20 ms, about two seconds, pumping messages so activation can
            // arrive.
            for (int i = 0; i < 100 && Form.ActiveForm != form; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Press("btnExit");
            // A shown, non-modal form is disposed when it closes.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void WriteFlashThenReadFlashReturnsTypedStrings()
        {
            string[] typed = { "Future Technology Devices International Ltd.", "FT", "1.2", "FT312D42", "Vendor string test", "http://ftdi.example" };
            Type(typed);
            Press("btnWriteFlash");
            Assert.Equal("PASS", Find("btnResult").Text);
            Press("btnClearScreen");
            Press("btnReadFlash");
            Assert.Equal("PASS", Find("btnResult").Text);
            Assert.Equal(typed, Fields());
        }

        [Fact]
        public void WriteFlashCutsAFieldLongerThanItsSlot()
        {
            string[] typed = { new string('M', 70), "FT", "1.2", "FT312D42", "Vendor string test", "http://ftdi.example" };
            Type(typed);
            Press("btnWriteFlash");
            Press("btnClearScreen");
            Press("btnReadFlash");
            // The 70-character manufacturer comes back cut to its first 63 characters.
            typed[0] = typed[0].Substring(0, 63);
            Assert.Equal(typed, Fields());
        }

        [Fact]
        public void EraseFlashLeavesNoVendorString()
        {
            Press("btnEraseFlash");
            Assert.Equal("PASS", Find("btnResult").Text);
            Press("btnReadFlash");
            Assert.Contains("No Vendor String", Find("textBox1").Text);
        }

        [Fact]
        public void WriteFlashWithEmptyFieldAsksForAllFields()
        {
            Find("txtURL").Text = "";
            Press("btnWriteFlash");
            Assert.Equal("ENTER ALL FIELDS", Find("btnResult").Text);
        }

        [Fact]
        public void ReadFlashWithCableUnplugged()
        {
            // With the cable unplugged, GetNumberOfDevices reports zero and GetDeviceList returns
            // FT_DEVICE_NOT_FOUND.
            FTDI.CablePlugged = false;
            Press("btnReadFlash");
            Assert.Equal("Connect Test Cable", Find("btnResult").Text);
        }
    }
}
